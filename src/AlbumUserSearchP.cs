namespace RetouchHelper
{
    /// <summary>
    /// 搜索相册人员的参数
    /// </summary>
    public class AlbumUserSearchP : BaseParam
    {
        /// <summary>
        /// 相册ID
        /// </summary>
        public string AlbumID { get; set; }

        /// <summary>
        /// 人员类型（0修图，1取片）
        /// </summary>
        public int UserType { get; set; }
    }
}
