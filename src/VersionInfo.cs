namespace RetouchHelper
{
    /// <summary>
    /// 版本信息
    /// </summary>
    public class VersionInfo
    {
        /// <summary>
        /// 是否是最新的版本
        /// </summary>
        public bool IsNewest { get; set; }

        /// <summary>
        /// 最新的版本号
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 下载包的地址
        /// </summary>
        public string DownloadUrl { get; set; }
    }
}
