namespace RetouchHelper
{
    /// <summary>
    /// The login request. It carries the password in Password, so it should not be logged.
    /// </summary>
    public class UserLoginP : BaseParam
    {
        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 是否控制登录状态保存一周
        /// </summary>
        public bool IsAutoLogin { get; set; }
    }

    /// <summary>
    /// 根据登录状态自动登录的请求参数
    /// </summary>
    public class UserAutoLoginP : BaseParam
    {
        /// <summary>
        /// 登录状态保持的token
        /// </summary>
        public string LoginToken { get; set; }
    }
}
