namespace RetouchHelper
{
    /// <summary>
    /// 获取下载配置请求方法参数
    /// </summary>
    public class DownloadConfigP : BaseParam
    {
        /// <summary>
        /// 下载类型（1直系，2实况，3精修图）
        /// </summary>
        public int DownloadType { get; set; }
    }
}
