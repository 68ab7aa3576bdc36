namespace RetouchHelper
{
    /// <summary>
    /// OSS下载配置(接口获取的配置)
    /// </summary>
    public class OssDownloadConfig
    {
        /// <summary>
        /// OSS的Bucket名称
        /// </summary>
        public string Bucket { get; set; }

        /// <summary>
        /// 阿里云AccessKeyID
        /// </summary>
        public string AccessKeyID { get; set; }

        /// <summary>
        /// 阿里云AccessKeySecret
        /// </summary>
        public string AccessKeySecret { get; set; }

        /// <summary>
        /// 阿里云临时成员令牌
        /// </summary>
        public string SecurityToken { get; set; }

        /// <summary>
        /// 阿里云域名
        /// </summary>
        public string Endpoint { get; set; }

        /// <summary>
        /// Endpoint类型 true为绑定域名时
        /// </summary>
        public bool IsCname { get; set; }

        /// <summary>
        /// 密钥过期时间(单位分钟)
        /// </summary>
        public int Expire { get; set; }
    }
}
