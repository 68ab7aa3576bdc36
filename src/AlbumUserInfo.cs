namespace RetouchHelper
{
    /// <summary>
    /// 相册人员
    /// </summary>
    public class AlbumUserInfo
    {
        /// <summary>
        /// 人员ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
    }
}
