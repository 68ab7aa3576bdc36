namespace RetouchHelper
{
    /// <summary>
    /// These are local client settings, and AutoLoginToken lets the user sign in again without
    /// entering a password.
    /// </summary>
    public class CommonConfig
    {
        /// <summary>
        /// 下载根目录
        /// </summary>
        public string DownloadPath { get; set; }

        /// <summary>
        /// 上传根目录
        /// </summary>
        public string UploadPath { get; set; }

        /// <summary>
        /// 登录手机号
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 自动登录TOKEN（电脑本地保存）
        /// </summary>
        public string AutoLoginToken { get; set; }
    }
}
