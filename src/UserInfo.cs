namespace RetouchHelper
{
    /// <summary>
    /// The signed-in user returned by the login call. Token is used for requests, and
    /// AutoLoginToken is kept for later automatic sign-in.
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// 用户TOKEN
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 用户昵称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 登录手机号
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 头像图片URL
        /// </summary>
        public string HeadUrl { get; set; }

        /// <summary>
        /// 自动登录TOKEN
        /// </summary>
        public string AutoLoginToken { get; set; }
    }
}
