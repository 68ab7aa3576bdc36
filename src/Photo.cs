namespace RetouchHelper
{
    /// <summary>
    /// 图片实体
    /// </summary>
    public class Photo
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// OSS地址（需要带RootPath）
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        ///文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 是否需要下载实况
        /// </summary>
        public bool IsDownloadLive { get; set; }

        /// <summary>
        /// 是否需要下载精修图原图
        /// </summary>
        public bool IsDownloadOrigi { get; set; }

        /// <summary>
        /// 创建人ID
        /// </summary>
        public string CreateUserID { get; set; }
    }
}
