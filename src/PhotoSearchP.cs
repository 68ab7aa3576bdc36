namespace RetouchHelper
{
    /// <summary>
    /// Takes the filter values copied from an album. The ID, creation-time and shoot-time lists are
    /// comma-separated strings, and an empty string applies no filter for that field.
    /// </summary>
    public class PhotoSearchP : BaseParam
    {
        /// <summary>
        /// 相册ID
        /// </summary>
        public string AlbumID { get; set; }

        /// <summary>
        /// 摄影师ID（逗号拼接）
        /// </summary>
        public string PhotographerIds { get; set; }

        /// <summary>
        /// 创建时间（逗号拼接）
        /// </summary>
        public string CreateTime { get; set; }

        /// <summary>
        /// 拍摄时间（逗号拼接）
        /// </summary>
        public string ShootTime { get; set; }

        /// <summary>
        /// 是否已签
        /// </summary>
        public bool IsOnlySign { get; set; }

        /// <summary>
        /// 是否已修图
        /// </summary>
        public bool IsHasRetouch { get; set; }

        /// <summary>
        /// 是否已展示
        /// </summary>
        public bool IsHasDisplay { get; set; }

        /// <summary>
        /// 相册风格值（取图片首位数字拼接起来）
        /// </summary>
        public int PhotoStyle { get; set; }
    }
}
