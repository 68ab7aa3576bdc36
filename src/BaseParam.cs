namespace RetouchHelper
{
    /// <summary>
    /// 基础请求参数
    /// </summary>
    public class BaseParam
    {
        /// <summary>
        /// 请求时间
        /// </summary>
        public string tt { get; set; }

        /// <summary>
        /// 调用方类型（1：网站，2：安卓，3：ios，4：电脑客户端）
        /// </summary>
        public int ct { get; set; }

        /// <summary>
        /// 客户端版本号（没有版本就不用传了）
        /// </summary>
        public int cv { get; set; }
    }
}
