namespace RetouchHelper
{
    /// <summary>
    /// 搜索相册的参数
    /// </summary>
    public class AlbumSearchP : BaseParam
    {
        /// <summary>
        /// 0未上传，1已上传，2已完成
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 不要包含的相册ID，多个值用英文逗号分隔
        /// </summary>
        public string ExceptIds { get; set; }

        /// <summary>
        /// 相册Id，多个值用英文逗号分隔
        /// </summary>
        public string IDs { get; set; }
    }
}
