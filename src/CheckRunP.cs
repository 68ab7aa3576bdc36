namespace RetouchHelper
{
    /// <summary>
    /// Reports the client's folder paths and local clock to the server. LocalTime is sent as a
    /// string, not as a DateTime.
    /// </summary>
    public class CheckRunP : BaseParam
    {
        /// <summary>
        /// 客户端配置的上传文件夹位置
        /// </summary>
        public string UploadPath { get; set; }

        /// <summary>
        /// 客户端配置的下载文件夹位置
        /// </summary>
        public string DownloadPath { get; set; }

        /// <summary>
        /// 客户端所在电脑的时间
        /// </summary>
        public string LocalTime { get; set; }
    }
}
