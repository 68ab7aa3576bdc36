/*
 * Central helper for the forms: it shows message boxes, appends errors to error.log, keeps
 * config.json and AlbumSetting.json beside the executable, and sends every server call through
 * Post. Post stamps common fields, adds the logged-in user's token and turns any network or parse
 * failure into a RequestError result. The login methods set the shared loginUser that later Post
 * calls read, so a successful login must come before calls that need the token. Photo transfer
 * first fetches temporary OSS credentials from the server and caches them until their Expire time,
 * then moves the file through OSS and reports completion to the server. One lock object guards the
 * log file, the album settings file and the cached credentials.
 */
using Aliyun.OSS;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace RetouchHelper
{
    /// <summary>
    /// 公共方法：消息框、日志、本地配置、登录信息和服务端接口调用
    /// </summary>
    public static class CommonUtil
    {
        //同步锁
        private static readonly object locker = new object();
        //当前登录用户
        private static UserInfo loginUser;
        //下载配置（按下载类型缓存）
        private static Dictionary<int, DownloadConfig> dictDownloadConfig = new Dictionary<int, DownloadConfig>();
        //上传配置
        private static UploadConfig uploadConfig;

        /// <summary>
        /// 本地配置文件
        /// </summary>
        private static string ConfigFile
        {
            // Resolved from the executable's folder rather than the working directory, so the same
            // file is used however the program is started.
            get { return Application.StartupPath + "\\config.json"; }
        }

        /// <summary>
        /// 相册设置文件
        /// </summary>
        private static string AlbumSettingFile
        {
            get { return Application.StartupPath + "\\AlbumSetting.json"; }
        }

        //提示消息
        public static void ShowMsg(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //错误消息
        public static void ShowErrorMsg(string msg)
        {
            MessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        //确认消息
        public static bool ShowConfirm(string msg)
        {
            // Returns true only when the user picks Yes.
            return MessageBox.Show(msg, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        //记录错误日志
        public static void WriteErrorLog(Exception ex, string msg = "")
        {
            // The empty catch swallows any failure while logging, so reporting an error never
            // throws into the caller.
            try
            {
                string text = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}\r\n{2}\r\n", DateTime.Now, msg, ex);
                // Taken under the shared lock so concurrent callers append whole entries instead
                // of colliding on the file.
                lock (locker)
                {
                    File.AppendAllText(Application.StartupPath + "\\error.log", text, Encoding.UTF8);
                }
            }
            catch
            {
            }
        }

        //读取本地配置
        public static CommonConfig GetConfig()
        {
            // Returns null when no config file exists yet; UserLogin falls back to a new
            // CommonConfig in that case.
            if (!File.Exists(ConfigFile))
            {
                return null;
            }
            return JsonConvert.DeserializeObject<CommonConfig>(File.ReadAllText(ConfigFile, Encoding.UTF8));
        }

        //保存本地配置
        public static void SaveConfig(CommonConfig config)
        {
            // Overwrites the whole file with indented JSON.
            File.WriteAllText(ConfigFile, JsonConvert.SerializeObject(config, Formatting.Indented), Encoding.UTF8);
        }

        //得到登录用户
        public static UserInfo GetLoginUser()
        {
            return loginUser;
        }

        //用户登录
        public static ApiResult<UserInfo> UserLogin(string mobile, string password, bool isAutoLogin)
        {
            UserLoginP param = new UserLoginP() { Mobile = mobile, Password = password, IsAutoLogin = isAutoLogin };
            ApiResult<UserInfo> result = Post<UserInfo>("user/login", param);
            // On success the returned user becomes the session user, so later Post calls carry its
            // token.
            if (result.Code == 0)
            {
                loginUser = result.Data;
                CommonConfig config = GetConfig() ?? new CommonConfig();
                config.Mobile = mobile;
                // The mobile is always saved, but the auto-login token is stored only when
                // isAutoLogin is set; otherwise it is cleared to null so a previously stored token
                // is no longer used.
                config.AutoLoginToken = isAutoLogin ? result.Data.AutoLoginToken : null;
                SaveConfig(config);
            }
            return result;
        }

        //自动登录
        public static ApiResult<UserInfo> UserAutoLogin(string token)
        {
            // Unlike UserLogin this leaves the local config untouched, so the stored token stays
            // as it is.
            ApiResult<UserInfo> result = Post<UserInfo>("user/autologin", new UserAutoLoginP() { LoginToken = token });
            if (result.Code == 0)
            {
                loginUser = result.Data;
            }
            return result;
        }

        //清除登录信息
        public static void ClearLoginInfo()
        {
            // Clearing the session user first makes later Post calls go out without a token; the
            // config is rewritten only if a file already exists, and none is created.
            loginUser = null;
            CommonConfig config = GetConfig();
            if (config != null)
            {
                config.AutoLoginToken = null;
                SaveConfig(config);
            }
        }

        //检查版本
        public static VersionInfo CheckVersion()
        {
            ApiResult<VersionInfo> result = Post<VersionInfo>("version/check", new CheckVersionP() { Version = Application.ProductVersion });
            // Null covers both a non-zero server code and a failed request.
            return result.Code == 0 ? result.Data : null;
        }

        //启动前检查
        public static bool CheckRun(string downloadPath, string uploadPath)
        {
            //创建目录
            Directory.CreateDirectory(downloadPath);
            // CreateDirectory leaves existing folders as they are, so both paths exist before they
            // are reported to the server.
            Directory.CreateDirectory(uploadPath);

            CheckRunP param = new CheckRunP()
            {
                DownloadPath = downloadPath,
                UploadPath = uploadPath,
                LocalTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            ApiResult<object> result = Post<object>("client/checkrun", param);
            // Any non-zero code is shown to the user here, so callers only need to stop on false.
            if (result.Code != 0)
            {
                ShowErrorMsg(result.Msg);
                return false;
            }
            return true;
        }

        //搜索相册
        public static ApiResult<List<Album>> SearchAlbum(int status, string exceptIds)
        {
            return Post<List<Album>>("album/search", new AlbumSearchP() { Status = status, ExceptIds = exceptIds });
        }

        //搜索相册的摄影师
        public static ApiResult<List<AlbumUserInfo>> SearchAlbumUser(string albumId)
        {
            // UserType is always sent as 1.
            return Post<List<AlbumUserInfo>>("album/users", new AlbumUserSearchP() { AlbumID = albumId, UserType = 1 });
        }

        //搜索相册的新照片
        public static ApiResult<List<Photo>> SearchPhoto(Album album)
        {
            // Every filter comes from the Album object itself, so its filter fields must be filled
            // before calling.
            PhotoSearchP param = new PhotoSearchP()
            {
                AlbumID = album.ID,
                PhotographerIds = album.PhotographerIDs,
                CreateTime = album.CreateTime,
                ShootTime = album.ShootTime,
                IsOnlySign = album.IsOnlySign,
                IsHasRetouch = album.IsHasRetouch,
                IsHasDisplay = album.IsHasDisplay,
                PhotoStyle = album.PhotoStyle
            };
            return Post<List<Photo>>("photo/search", param);
        }

        //读取相册设置
        public static AlbumSetting GetAlbumSetting(string albumId)
        {
            AlbumSetting setting;
            // Reads the whole settings file on each call; an unknown album id gives null.
            return ReadAlbumSettings().TryGetValue(albumId, out setting) ? setting : null;
        }

        //保存相册设置
        public static void SaveAlbumSetting(AlbumSetting setting)
        {
            // The whole dictionary is read, changed and written under the lock, so two concurrent
            // saves cannot drop each other's entry; an existing entry with the same AlbumID is
            // replaced.
            lock (locker)
            {
                Dictionary<string, AlbumSetting> dict = ReadAlbumSettings();
                dict[setting.AlbumID] = setting;
                File.WriteAllText(AlbumSettingFile, JsonConvert.SerializeObject(dict, Formatting.Indented), Encoding.UTF8);
            }
        }

        //得到过滤器文本
        public static string GetFilterText(AlbumSetting setting)
        {
            FilterTextP param = new FilterTextP()
            {
                CreateTime = setting.CreateTime,
                ShootTime = setting.ShootTime,
                PhotographerNames = setting.PhotographerNames,
                IsOnlySign = setting.IsOnlySign,
                IsHasRetouch = setting.IsHasRetouch,
                IsHasDisplay = setting.IsHasDisplay,
                IsShootFolder = setting.IsShootFolder,
                PhotoStyle = setting.PhotoStyle
            };
            ApiResult<string> result = Post<string>("album/filtertext", param);
            // Any failure gives an empty string rather than null.
            return result.Code == 0 ? result.Data : "";
        }

        //得到摄影师文件夹
        public static string GetPhotographerFolder(string photographerId)
        {
            ApiResult<string> result = Post<string>("photographer/folder", new EntityP() { ID = photographerId });
            // Both a failed call and a null Data give an empty string, so the result can be
            // appended to a path without a null check.
            return result.Code == 0 && result.Data != null ? result.Data : "";
        }

        //下载照片
        public static HandleResult DownloadPhoto(PhotoQueue photo, string folderName)
        {
            try
            {
                // 3 for original photos and 2 otherwise; the same number selects the cached
                // credentials and is reported back in download/completed.
                int downloadType = photo.IsOrigi ? 3 : 2;
                DownloadConfig downloadConfig = GetDownloadConfig(downloadType);
                if (downloadConfig == null)
                {
                    return new HandleResult((int)ApiResCode.RequestError, "得到照片下载配置为空");
                }

                //原图放在原图文件夹，避免和直播图重名覆盖
                string folderPath = GetConfig().DownloadPath + "\\" + folderName;
                if (photo.IsOrigi)
                {
                    folderPath += "\\原图";
                }
                Directory.CreateDirectory(folderPath);

                // A new client is built per call from the cached temporary credentials, and
                // ImageUrl is used as the object key in the bucket.
                OssClient client = new OssClient(downloadConfig.Endpoint, downloadConfig.AccessKeyID, downloadConfig.AccessKeySecret, downloadConfig.SecurityToken);
                OssObject ossObject = client.GetObject(downloadConfig.Bucket, photo.ImageUrl);
                // File.Create overwrites an existing file of the same name.
                using (FileStream file = File.Create(folderPath + "\\" + photo.FileName))
                {
                    ossObject.Content.CopyTo(file);
                }

                //通知下载完成
                DownloadCompletedP param = new DownloadCompletedP() { ID = photo.ID, DownloadType = downloadType };
                // Completion is reported only after the file is fully written, and the server's
                // code and message become the result, so a failed notice is returned even though
                // the file is on disk.
                ApiResult<object> result = Post<object>("download/completed", param);
                return new HandleResult(result.Code, result.Msg);
            }
            catch (Exception ex)
            {
                // Exceptions from configuration, OSS or file IO are logged with the file name and
                // returned as RequestError, so callers always get a result.
                WriteErrorLog(ex, "下载照片出错：" + photo.FileName);
                return new HandleResult((int)ApiResCode.RequestError, ex.Message);
            }
        }

        //得到上传配置
        public static UploadConfig GetUploadConfig()
        {
            lock (locker)
            {
                // Fetched again when absent or expired; a failed refresh sets the cache to null,
                // so the next call tries again.
                if (uploadConfig == null || uploadConfig.Expire <= DateTime.Now)
                {
                    ApiResult<OssUploadConfig> result = Post<OssUploadConfig>("upload/config", new BaseParam());
                    uploadConfig = result.Code == 0 ? new UploadConfig(result.Data) : null;
                }
                return uploadConfig;
            }
        }

        //上传照片
        public static UploadResult UploadPhoto(string albumId, string fileName, string filePath, string fileExt)
        {
            try
            {
                UploadConfig config = GetUploadConfig();
                if (config == null)
                {
                    return new UploadResult((int)ApiResCode.RequestError, "得到照片上传配置为空");
                }

                // The object gets a random name, for example RootPath r and extension .JPG give r/
                // followed by 32 hex digits and .jpg; the user's file name is sent separately in
                // upload/completed.
                string key = config.RootPath + "/" + Guid.NewGuid().ToString("N") + fileExt.ToLower();
                OssClient client = new OssClient(config.Endpoint, config.AccessKeyID, config.AccessKeySecret, config.SecurityToken);
                client.PutObject(config.Bucket, key, filePath);

                //通知上传完成
                UploadCompletedP param = new UploadCompletedP() { AlbumID = albumId, FileName = fileName, FilePath = key };
                ApiResult<UploadCompletedR> result = Post<UploadCompletedR>("upload/completed", param);
                UploadResult uploadResult = new UploadResult(result.Code, result.Msg);
                // AlbumID is filled only on success, because Data is only read then.
                if (result.Code == 0)
                {
                    uploadResult.AlbumID = result.Data.AlbumID;
                }
                return uploadResult;
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex, "上传照片出错：" + fileName);
                return new UploadResult((int)ApiResCode.RequestError, ex.Message);
            }
        }

        //清空缓存数据
        public static void ClearData(bool isClearUser)
        {
            lock (locker)
            {
                // Dropping the cached credentials forces fresh ones on next use; the user is kept
                // unless isClearUser is set.
                dictDownloadConfig.Clear();
                uploadConfig = null;
                if (isClearUser)
                {
                    loginUser = null;
                }
            }
        }

        //得到下载配置
        private static DownloadConfig GetDownloadConfig(int downloadType)
        {
            lock (locker)
            {
                DownloadConfig config;
                // Fetched when this type has no entry or its entry has expired; on failure null is
                // returned and the dictionary is left unchanged.
                if (!dictDownloadConfig.TryGetValue(downloadType, out config) || config.Expire <= DateTime.Now)
                {
                    ApiResult<OssDownloadConfig> result = Post<OssDownloadConfig>("download/config", new DownloadConfigP() { DownloadType = downloadType });
                    if (result.Code != 0)
                    {
                        return null;
                    }
                    config = new DownloadConfig(result.Data);
                    dictDownloadConfig[downloadType] = config;
                }
                return config;
            }
        }

        //读取全部相册设置
        private static Dictionary<string, AlbumSetting> ReadAlbumSettings()
        {
            if (!File.Exists(AlbumSettingFile))
            {
                // A missing file gives an empty dictionary, so lookups and SaveAlbumSetting work
                // on first use.
                return new Dictionary<string, AlbumSetting>();
            }
            return JsonConvert.DeserializeObject<Dictionary<string, AlbumSetting>>(File.ReadAllText(AlbumSettingFile, Encoding.UTF8));
        }

        //调用服务端接口
        private static ApiResult<T> Post<T>(string action, BaseParam param)
        {
            param.tt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            param.ct = 4;
            param.cv = typeof(CommonUtil).Assembly.GetName().Version.Major;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    // Read once into a local so a concurrent ClearData cannot null it between the
                    // check and the use.
                    UserInfo user = loginUser;
                    if (user != null)
                    {
                        client.Headers["token"] = user.Token;
                    }
                    // The URL is the ApiUrl app setting concatenated directly with action, so
                    // ApiUrl must end with the path separator.
                    string json = client.UploadString(ConfigurationManager.AppSettings["ApiUrl"] + action, JsonConvert.SerializeObject(param));
                    return JsonConvert.DeserializeObject<ApiResult<T>>(json);
                }
            }
            catch (Exception ex)
            {
                // Network errors, HTTP error statuses and JSON errors all become a RequestError
                // result, so callers of Post need no try/catch of their own.
                WriteErrorLog(ex, "接口请求失败：" + action);
                return new ApiResult<T>(ApiResCode.RequestError, "接口请求失败：" + ex.Message);
            }
        }
    }
}
