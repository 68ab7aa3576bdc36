// 替身（stand-in）：OSS SDK 无法获取。这里只有 CommonUtil 调用到的成员，
// 以普通HTTP的 GET/PUT {Endpoint}/{bucket}/{key} 访问对象存储（由服务端替身提供）。
using Aliyun.OSS.Util;
using System.IO;

namespace Aliyun.OSS
{
    /// <summary>
    /// 对象存储客户端
    /// </summary>
    public class OssClient
    {
        private readonly string endpoint;
        private readonly string accessKeyId;
        private readonly string securityToken;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, string securityToken)
        {
            this.endpoint = endpoint.TrimEnd('/');
            this.accessKeyId = accessKeyId;
            this.securityToken = securityToken;
        }

        //读取对象
        public OssObject GetObject(string bucketName, string key)
        {
            MemoryStream content = new MemoryStream();
            using (Stream stream = HttpUtil.Send("GET", this.MakeUrl(bucketName, key), this.accessKeyId, this.securityToken, null))
            {
                stream.CopyTo(content);
            }
            content.Position = 0;
            return new OssObject() { Key = key, Content = content };
        }

        //上传文件
        public PutObjectResult PutObject(string bucketName, string key, string fileToUpload)
        {
            using (FileStream file = File.OpenRead(fileToUpload))
            {
                HttpUtil.Send("PUT", this.MakeUrl(bucketName, key), this.accessKeyId, this.securityToken, file).Dispose();
            }
            return new PutObjectResult();
        }

        private string MakeUrl(string bucketName, string key)
        {
            return this.endpoint + "/" + bucketName + "/" + key.TrimStart('/');
        }
    }

    /// <summary>
    /// 存储对象
    /// </summary>
    public class OssObject
    {
        /// <summary>
        /// 对象键
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 对象内容
        /// </summary>
        public Stream Content { get; set; }
    }

    /// <summary>
    /// 上传结果
    /// </summary>
    public class PutObjectResult
    {
    }
}
