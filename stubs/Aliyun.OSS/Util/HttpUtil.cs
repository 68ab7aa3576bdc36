// 替身（stand-in）的内部帮助类：发送对象存储的HTTP请求。
using System.IO;
using System.Net;

namespace Aliyun.OSS.Util
{
    /// <summary>
    /// HTTP请求帮助类
    /// </summary>
    public static class HttpUtil
    {
        //发送请求，返回响应内容（失败时抛出WebException）
        public static Stream Send(string method, string url, string accessKeyId, string securityToken, Stream body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Headers["x-oss-access-key-id"] = accessKeyId;
            request.Headers["x-oss-security-token"] = securityToken;
            if (body != null)
            {
                request.ContentLength = body.Length;
                using (Stream requestStream = request.GetRequestStream())
                {
                    body.CopyTo(requestStream);
                }
            }
            return request.GetResponse().GetResponseStream();
        }
    }
}
