namespace RetouchHelper
{
    /// <summary>
    /// 过滤器文本的请求方法参数
    /// </summary>
    public class FilterTextP : BaseParam
    {
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }

        /// <summary>
        /// 拍摄时间
        /// </summary>
        public string ShootTime { get; set; }

        /// <summary>
        /// 摄影师姓名
        /// </summary>
        public string PhotographerNames { get; set; }

        /// <summary>
        /// 是否只看已手签的图
        /// </summary>
        public bool IsOnlySign { get; set; }

        /// <summary>
        /// 是否只看已修图的
        /// </summary>
        public bool IsHasRetouch { get; set; }

        /// <summary>
        /// 是否只看已展示的
        /// </summary>
        public bool IsHasDisplay { get; set; }

        /// <summary>
        /// 是否只看文件夹的图
        /// </summary>
        public bool IsShootFolder { get; set; }

        /// <summary>
        /// 风格值
        /// </summary>
        public int PhotoStyle { get; set; }
    }
}
