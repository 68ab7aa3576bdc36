namespace RetouchHelper
{
    /// <summary>
    /// 单个文件上传完成请求方法参数
    /// </summary>
    public class UploadCompletedP : BaseParam
    {
        /// <summary>
        /// 相册ID
        /// </summary>
        public string AlbumID { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 文件夹路径（相对相册根目录的路径 例：root1\single\xx.jpg）
        /// </summary>
        public string FilePath { get; set; }
    }
}
