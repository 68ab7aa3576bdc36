/*
 * Turns upload settings fetched from the server into a client-side config. Credentials, endpoint,
 * storage root and file rules are copied as given. The expiry given in minutes becomes an absolute
 * local time, using the same rule as the download config.
 */
using System;

namespace RetouchHelper
{
    /// <summary>
    /// 上传配置(包含AccessKey等敏感信息,请不要记录到日志中)
    /// </summary>
    public class UploadConfig
    {
        public UploadConfig(OssUploadConfig config)
        {
            this.Bucket = config.Bucket;
            this.AccessKeyID = config.AccessKeyID;
            this.AccessKeySecret = config.AccessKeySecret;
            this.SecurityToken = config.SecurityToken;
            this.Endpoint = config.Endpoint;
            this.IsCname = config.IsCname;
            // RootPath is kept exactly as sent. The Photo type's ImageUrl comment notes that OSS
            // addresses need this root.
            this.RootPath = config.RootPath;
            // A positive Expire such as 20 becomes now plus 20 minutes. Zero or a negative value,
            // including a missing one that deserializes to zero, falls back to 50 minutes. The
            // time counts from construction, not from when the server issued the token.
            if (config.Expire > 0)
            {
                this.Expire = DateTime.Now.AddMinutes(config.Expire);
            }
            else
            {
                this.Expire = DateTime.Now.AddMinutes(50);
            }
            // The file rules are copied without validation. Sizes carry no unit in this type, and
            // FileExts stays one comma-separated string, so any splitting happens where it is
            // used.
            this.FileExts = config.FileExts;
            this.MaxFileSize = config.MaxFileSize;
            this.MaxFileSizeText = config.MaxFileSizeText;
            this.MinFileSize = config.MinFileSize;
            // The regex is stored as text and neither compiled nor tested here, so a malformed
            // pattern only shows up where it is applied.
            this.FileNameRegex = config.FileNameRegex;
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
        /// 存储的根目录，以如2016/5/test1的格式表示
        /// </summary>
        public string RootPath { get; set; }

        /// <summary>
        /// 密钥过期时间
        /// </summary>
        public DateTime Expire { get; set; }

        /// <summary>
        /// 允许的文件类型，多个文件扩展名用英文逗号分隔
        /// </summary>
        public string FileExts { get; set; }

        /// <summary>
        /// 最大文件大小
        /// </summary>
        public int MaxFileSize { get; set; }

        /// <summary>
        /// 最大文件大小文本(app端显示用)
        /// </summary>
        public string MaxFileSizeText { get; set; }

        /// <summary>
        /// 最小文件大小
        /// </summary>
        public int MinFileSize { get; set; }

        /// <summary>
        /// 文件名正则
        /// </summary>
        public string FileNameRegex { get; set; }
    }
}
