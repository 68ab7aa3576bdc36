namespace RetouchHelper
{
    /// <summary>
    /// This is the result of a local operation. Code 0 means success, and any other value is an
    /// error.
    /// </summary>
    public class HandleResult
    {
        /// <summary>
        ///  结果码（0成功，其他错误）
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        ///  操作描述
        /// </summary>
        public string Msg { get; set; }

        public HandleResult(int code, string msg)
        {
            this.Code = code;
            this.Msg = msg;
        }
    }
}
