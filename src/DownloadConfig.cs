/*
 * Turns download credentials fetched from the server into a client-side config. The expiry arrives
 * as a count of minutes and becomes an absolute local time.
 */
using System;

namespace RetouchHelper
{
    /// <summary>
    /// 下载配置(包含AccessKey等敏感信息,请不要记录到日志中)
    /// </summary>
    public class DownloadConfig
    {
        public DownloadConfig(OssDownloadConfig config)
        {
            this.Bucket = config.Bucket;
            this.AccessKeyID = config.AccessKeyID;
            this.AccessKeySecret = config.AccessKeySecret;
            this.SecurityToken = config.SecurityToken;
            this.Endpoint = config.Endpoint;
            this.IsCname = config.IsCname;

            // A positive Expire is added to the current time. For example, 30 gives now plus 30
            // minutes. Zero or a negative value falls back to 50 minutes.
            if (config.Expire > 0)
            {
                // The clock starts when this object is built, so any time spent between the server
                // response and construction is not subtracted.
                this.Expire = DateTime.Now.AddMinutes(config.Expire);
            }
            else
            {
                // The fallback also applies when the server omits Expire, because an absent int
                // deserializes to zero.
                this.Expire = DateTime.Now.AddMinutes(50);
            }
        }

        /// <summary>
        /// OSS的Bucket名称
        /// </summary>
        public string Bucket { get; set; }

        /// <summary>
        /// 阿里云子账号ID
        /// </summary>
        public string AccessKeyID { get; set; }

        /// <summary>
        /// 阿里云子账号密钥
        /// </summary>
        public string AccessKeySecret { get; set; }
        /// <summary>
        /// 阿里云临时令牌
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
        /// 密钥过期时间
        /// </summary>
        public DateTime Expire { get; set; }
    }
}
