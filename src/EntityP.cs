namespace RetouchHelper
{
    /// <summary>
    /// 需要根据ID单个查询的参数
    /// </summary>
    public class EntityP : BaseParam
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
    }
}
