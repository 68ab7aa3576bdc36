/*
 * Extends HandleResult, passing code and message to its constructor, with an AlbumID string.
 */
namespace RetouchHelper
{
    public class UploadResult : HandleResult
    {
        /// <summary>
        /// Stays null after construction until a caller assigns it.
        /// </summary>
        public string AlbumID { get; set; }
        public UploadResult(int code, string msg) : base(code, msg) { }
    }
}
