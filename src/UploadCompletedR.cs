namespace RetouchHelper
{
    /// <summary>
    /// 单个文件上传完成响应内容
    /// </summary>
    public class UploadCompletedR
    {
        /// <summary>
        /// 新照片ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 相册ID
        /// </summary>
        public string AlbumID { get; set; }
    }
}
