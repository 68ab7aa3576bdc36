namespace RetouchHelper
{
    /// <summary>
    /// 相册过滤器设置
    /// </summary>
    public class AlbumSetting
    {
        /// <summary>
        /// Every string starts out empty rather than null, so a new setting can be sent or compared
        /// without null checks. An empty value is taken to mean no filter on that field.
        /// </summary>
        public AlbumSetting()
        {
            this.AlbumID = "";
            this.CreateTime = "";
            this.ShootTime = "";
            this.PhotographerIDs = "";
            this.PhotographerNames = "";
            // These flags already default to false; setting them here just states the "no filter"
            // starting state.
            this.IsOnlySign = false;
            this.IsHasRetouch = false;
            this.IsHasDisplay = false;
            // PhotoStyle is not set here and keeps its default of 0.
            this.IsShootFolder = false;
        }

        /// <summary>
        /// 相册ID
        /// </summary>
        public string AlbumID { get; set; }

        /// <summary>
        /// 相册中需过滤的创建时间值，多个值英文逗号分隔
        /// </summary>
        public string CreateTime { get; set; }

        /// <summary>
        /// 相册中需过滤的拍摄时间值，多个值英文逗号分隔
        /// </summary>
        public string ShootTime { get; set; }

        /// <summary>
        /// 相册中需过滤的摄影师ID，多个用英文逗号分隔
        /// </summary>
        public string PhotographerIDs { get; set; }

        /// <summary>
        /// 相册中需过滤的摄影师名称，多个用英文逗号分隔
        /// </summary>
        public string PhotographerNames { get; set; }

        /// <summary>
        /// 相册中是否只过滤已手签
        /// </summary>
        public bool IsOnlySign { get; set; }

        /// <summary>
        /// 相册中是否只过滤已修图
        /// </summary>
        public bool IsHasRetouch { get; set; }

        /// <summary>
        /// 相册中是否只过滤已展示
        /// </summary>
        public bool IsHasDisplay { get; set; }

        /// <summary>
        /// 是否文件夹
        /// </summary>
        public bool IsShootFolder { get; set; }

        /// <summary>
        /// 相册风格值（取图片首位数字拼接起来）
        /// </summary>
        public int PhotoStyle { get; set; }
    }
}
