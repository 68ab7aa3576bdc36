/*
 * Holds one album's identity, its download and upload counts, and the photo filter it is viewed
 * with. Clone copies every property into a new instance. UpdateSetting replaces only the filter
 * properties, from an AlbumSetting plus filter text passed in separately. ID, Code, Name,
 * ActivityDate, City, FolderName and the three counts are left as they were, so a filter change
 * never resets identity or progress.
 */
namespace RetouchHelper
{
    /// <summary>
    /// 相册
    /// </summary>
    public class Album
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 拍摄日期
        /// </summary>
        public string ActivityDate { get; set; }

        /// <summary>
        /// 拍摄城市
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 文件夹名称
        /// </summary>
        public string FolderName { get; set; }

        /// <summary>
        /// 相册中需过滤的创建时间值，多个值英文逗号分隔
        /// </summary>
        public string CreateTime { get; set; }

        /// <summary>
        /// 相册中需过滤的拍摄时间值，多个值英文逗号分隔
        /// </summary>
        public string ShootTime { get; set; }

        /// <summary>
        /// 相册摄影师ID
        /// </summary>
        public string PhotographerIDs { get; set; }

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

        /// <summary>
        /// 相册过滤器文本
        /// </summary>
        public string FilterText { get; set; }

        /// <summary>
        /// 未下载数
        /// </summary>
        public int UnDownloadQty { get; set; }

        /// <summary>
        /// 已下载数
        /// </summary>
        public int DownloadQty { get; set; }

        /// <summary>
        /// 已上传数
        /// </summary>
        public int UploadQty { get; set; }

        /// <summary>
        /// Copies all eighteen properties one by one. Each property is a string, int or bool, so
        /// the copy shares no mutable state with the source. A property added to the class must
        /// also be added here, or clones will silently drop it.
        /// </summary>
        public Album Clone()
        {
            // An object initializer is used, so the copy starts from a parameterless construction
            // and then receives each value.
            return new Album()
            {
                ID = this.ID,
                Code = this.Code,
                Name = this.Name,
                ActivityDate = this.ActivityDate,
                City = this.City,
                FolderName = this.FolderName,
                CreateTime = this.CreateTime,
                ShootTime = this.ShootTime,
                PhotographerIDs = this.PhotographerIDs,
                IsOnlySign = this.IsOnlySign,
                IsHasRetouch = this.IsHasRetouch,
                IsHasDisplay = this.IsHasDisplay,
                PhotoStyle = this.PhotoStyle,
                IsShootFolder = this.IsShootFolder,
                FilterText = this.FilterText,
                UnDownloadQty = this.UnDownloadQty,
                DownloadQty = this.DownloadQty,
                UploadQty = this.UploadQty
            };
        }

        //更新过滤器相关参数
        public void UpdateSetting(AlbumSetting setting, string filterText)
        {
            // Only the filter fields are taken from the setting. Its AlbumID and PhotographerNames
            // are not copied, so the album keeps its own ID even when the setting names a
            // different album.
            CreateTime = setting.CreateTime;
            ShootTime = setting.ShootTime;
            PhotographerIDs = setting.PhotographerIDs;
            IsOnlySign = setting.IsOnlySign;
            IsHasRetouch = setting.IsHasRetouch;
            IsHasDisplay = setting.IsHasDisplay;
            // PhotoStyle is copied as a single int, without splitting or checking.
            PhotoStyle = setting.PhotoStyle;
            IsShootFolder = setting.IsShootFolder;
            // FilterText comes from the argument, not the setting. The displayed text matches the
            // new filter values only if the caller built it from the same setting.
            FilterText = filterText;
        }
    }
}
