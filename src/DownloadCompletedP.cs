namespace RetouchHelper
{
    /// <summary>
    /// 单个文件下载完成请求方法参数
    /// </summary>
    public class DownloadCompletedP : BaseParam
    {
        /// <summary>
        /// 图片ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 下载类型（1直系，2实况，3精修图）
        /// </summary>
        public int DownloadType { get; set; }
    }
}
