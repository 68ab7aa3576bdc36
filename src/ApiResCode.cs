namespace RetouchHelper
{
    /// <summary>
    /// 接口结果码
    /// </summary>
    public enum ApiResCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,

        /// <summary>
        /// 请求失败（网络错误或返回内容有误）
        /// </summary>
        RequestError = 1,

        /// <summary>
        /// Token过期
        /// </summary>
        TokenExpired = 21,

        /// <summary>
        /// 未登录
        /// </summary>
        NotLogin = 22,

        /// <summary>
        /// 登录信息有误
        /// </summary>
        LoginError = 23
    }
}
