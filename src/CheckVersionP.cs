namespace RetouchHelper
{
    /// <summary>
    /// 验证最新版本号的参数
    /// </summary>
    public class CheckVersionP : BaseParam
    {
        /// <summary>
        /// 客户端版本号
        /// </summary>
        public string Version { get; set; }
    }
}
