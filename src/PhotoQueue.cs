namespace RetouchHelper
{
    /// <summary>
    /// 需要操作的图片队列
    /// </summary>
    public class PhotoQueue
    {
        /// <summary>
        /// Flattens a photo into a queued transfer item. IsDownloadLive and IsDownloadOrigi are not
        /// copied; the caller decides isOrigi instead.
        /// </summary>
        public PhotoQueue(Photo photo, string albumId, bool isOrigi)
        {
            this.ID = photo.ID;
            this.AlbumID = albumId;
            this.ImageUrl = photo.ImageUrl;
            this.FileName = photo.FileName;
            this.CreateUserID = photo.CreateUserID;
            this.IsOrigi = isOrigi;
            // Each new queue item starts with no errors. ErrorCount is raised on each failed
            // attempt and counts retries for this item only.
            this.ErrorCount = 0;
        }

        /// <summary>
        /// 照片ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 相册ID
        /// </summary>
        public string AlbumID { get; set; }

        /// <summary>
        /// OSS地址
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        ///文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 创建人ID
        /// </summary>
        public string CreateUserID { get; set; }

        /// <summary>
        /// 是否下载原图
        /// </summary>
        public bool IsOrigi { get; set; }

        /// <summary>
        /// 当前是第几次发生错误了
        /// </summary>
        public int ErrorCount { get; set; }
    }
}
