namespace RetouchHelper
{
    /// <summary>
    /// OSS上传配置(接口获取的配置)
    /// </summary>
    public class OssUploadConfig
    {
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
        /// 密钥过期时间(单位分钟)
        /// </summary>
        public int Expire { get; set; }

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
