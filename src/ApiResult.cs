/*
 * Generic response envelope that pairs a result code and message with a payload of type T and a
 * timestamp.
 */
using System;

namespace RetouchHelper
{
    public class ApiResult<T>
    {
        public ApiResult()
        {

        }
        /// <summary>
        /// Stores the enum code as its integer value and stamps OptTime with local time. The
        /// parameterless constructor leaves OptTime at DateTime.MinValue and Data at its default.
        /// </summary>
        public ApiResult(ApiResCode code, string msg)
        {
            Msg = msg;
            Code = (int)code;
            OptTime = DateTime.Now;
        }

        /// <summary>
        /// 结果码
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        /// 数据内容
        /// </summary>
        public T Data { get; set; }

        /// <summary>
        /// 请求时间
        /// </summary>
        public DateTime OptTime { get; set; }
    }
}
