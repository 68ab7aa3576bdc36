/*
 * Runs the retouching assistant's main window and its two background jobs. On load it allows only
 * one running copy, offers a pending upgrade, unpacks an upgrade package, reads the saved config
 * and makes sure a user is logged in. Start checks the folders and album list, sets runStatus to 1
 * and arms two one-shot System.Timers.Timer workers. The download job asks the server for new
 * photos per album and downloads them with retries; the upload job scans the upload folder,
 * uploads matching files and moves them into an "已上传" subfolder. Stop clears runStatus and stops
 * both timers, then the UI timer timerStop waits for both workers to go idle before resetting
 * state. Workers share locker, runStatus, isDownload and isUpload, and they reach the UI only
 * through BeginInvoke.
 */
using Aliyun.OSS;
using Aliyun.OSS.Util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Media;

namespace RetouchHelper
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Guards runStatus changes together with timer stop and restart, the isDownload and
        /// isUpload flags, and the nulling of shared collections in ClearData. Because it is
        /// static, every frmMain instance shares it.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// Both workers proceed only while this is 1. Stop writes 2 or 3, and timerStop_Tick resets
        /// it to 0 and reads 2 to decide whether to exit. It is volatile because worker loops
        /// re-read it between items to notice a stop.
        /// </summary>
        private volatile int runStatus = 0; //0：停止,1:启动，2：关闭程序，3：停止运行

        //播放声音对象
        private SoundPlayer soundPlayer;
        //相册集合
        private List<Album> lstAlbum;
        //下载线程
        private volatile bool isDownload = false;
        /// <summary>
        /// A one-shot timer (AutoReset false) that each run restarts in its finally block, so
        /// download runs never overlap. DownloadPhotos switches its interval between 10000 and
        /// 30000 ms.
        /// </summary>
        private System.Timers.Timer timerDownload;
        /// <summary>
        /// Photos still to download. It is refilled only once it is empty. It is recreated on each
        /// start and set to null when the workers stop or the user logs out.
        /// </summary>
        private Queue<PhotoQueue> queueDownload;
        //摄影师相册文件夹
        private Dictionary<string, string> dictPhotographerFolder;
        //上传线程
        private volatile bool isUpload = false;
        /// <summary>
        /// A one-shot upload timer following the same restart-in-finally pattern as timerDownload,
        /// with a 20000 ms interval.
        /// </summary>
        private System.Timers.Timer timerUpload;
        //已上传但没能移到已上传文件夹的文件（路径和修改时间，上传结果）
        private Dictionary<string, UploadResult> dictUploadedFile = new Dictionary<string, UploadResult>();
        //Callback函数
        private delegate void RefreshGridDelegate();
        /// <summary>
        /// Both delegate types carry work from timer threads to the UI thread through BeginInvoke.
        /// The refresh delegate takes no arguments; the error delegate carries the message text.
        /// </summary>
        private delegate void ShowErrorMsgDelegate(string msg);
        //是否播放声音
        private bool isPlaySound = true;

        public frmMain()
        {
            InitializeComponent();
        }

        //窗体初始化
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Appends the assembly's product version to the designer title for display.
            this.Text = this.Text + " - v" + Application.ProductVersion;
            // Both path labels start empty, so they stay blank when no config can be read further
            // down.
            this.lblDownloadPath.Text = "";
            this.lblUploadPath.Text = "";

            //防止程序被启动多次
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                // More than one process with this executable's name means another copy is already
                // running. This copy reports it, shuts down, and the return skips the rest of
                // loading.
                CommonUtil.ShowErrorMsg("修图助手已经运行中，请确认！");
                this.Dispose(true);
                this.Close();
                Application.Exit();
                return;
            }

            //检查版本升级
            VersionInfo versionInfo = CommonUtil.CheckVersion();
            // An upgrade is offered only when the check returned something that is not the newest
            // and carries a URL. A null result from the check just lets loading continue.
            if (versionInfo != null && !versionInfo.IsNewest && !string.IsNullOrEmpty(versionInfo.DownloadUrl))
            {
                if (CommonUtil.ShowConfirm("修图助手检测到新版本，是否立即升级？"))
                {
                    // The login form receives the download URL. Any result other than OK ends the
                    // application here.
                    frmLogin login = new frmLogin();
                    login.NewestDownloadUrl = versionInfo.DownloadUrl;
                    if (login.ShowDialog() != DialogResult.OK)
                    {
                        this.Dispose(true);
                        this.Close();
                        Application.Exit();
                        return;
                    }
                }
            }

            //判断是否有升级包
            string baseUpgradePath = Application.StartupPath + "\\Upgrade";
            // Package layout: files directly under Upgrade\RetouchHelper\Upgrade are copied flat
            // into Upgrade, overwriting same-named files. For example,
            // Upgrade\RetouchHelper\Upgrade\a.dll becomes Upgrade\a.dll. GetFiles returns
            // top-level files only, so subfolders of the package are not copied.
            string subUpgradePath = baseUpgradePath + "\\RetouchHelper\\Upgrade";
            if (Directory.Exists(subUpgradePath))
            {
                DirectoryInfo orgDir = new DirectoryInfo(subUpgradePath);
                FileInfo[] orgFiles = orgDir.GetFiles();
                foreach (FileInfo orgFile in orgFiles)
                {
                    string desPath = baseUpgradePath + "\\" + orgFile.Name;
                    orgFile.CopyTo(desPath, true);
                }

                // Points at the package's parent folder, so the recursive delete removes both the
                // copied-from folder and its parent.
                baseUpgradePath = baseUpgradePath + "\\RetouchHelper";
                Directory.Delete(baseUpgradePath, true);
            }

            //读取配置
            CommonConfig config = CommonUtil.GetConfig();
            // With no config, the labels stay empty and no auto-login is attempted.
            if (config != null)
            {
                this.lblDownloadPath.Text = config.DownloadPath;
                this.lblUploadPath.Text = config.UploadPath;

                //已经配置，执行自动登录
                if (!string.IsNullOrEmpty(config.AutoLoginToken))
                {
                    // The auto-login result is not checked here. GetLoginUser below decides
                    // whether the login form still has to be shown.
                    CommonUtil.UserAutoLogin(config.AutoLoginToken);
                }
            }

            //登录
            UserInfo userInfo = GetLoginUser();
            // A null user means ShowLogin has already shut the application down, so nothing more
            // is initialised.
            if (userInfo == null)
            {
                return;
            }

            //初始化用户信息
            this.InitUserInfo(userInfo);
        }

        //窗体关闭
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While idle (runStatus 0) the close proceeds untouched. While running, this close is
            // always cancelled. After confirmation, Stop(2) arms timerStop, whose tick later calls
            // Close again with runStatus back at 0, so that second pass goes through.
            if (runStatus != 0)
            {
                if (!CommonUtil.ShowConfirm("确定要关闭修图助手？"))
                {
                    e.Cancel = true;
                    return;
                }
                // The close is cancelled even after confirmation because the workers may still be
                // mid-run. The real close comes from timerStop_Tick once both are idle.
                e.Cancel = true;

                this.Stop(2);
                return;
            }
        }

        //修图相册操作
        private void dgvAlbum_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Dispatches on the designer column name. Only the two link columns, AlbumRemove and
            // DownloadOpt, lead to an action.
            string columnName = this.dgvAlbum.Columns[e.ColumnIndex].Name;
            if (columnName == "AlbumRemove")
            {
                //移除修图相册
                if (runStatus != 0)
                {
                    CommonUtil.ShowMsg("修图助手正在运行，请先停止后再移除该相册！");
                    return;
                }

                if (!CommonUtil.ShowConfirm("确定要移除该修图相册？"))
                {
                    return;
                }

                // The hidden AlbumID column holds the album ID bound from the row's Album object.
                string albumId = this.dgvAlbum.Rows[e.RowIndex].Cells["AlbumID"].Value.ToString();
                // Builds a new list of clones that leaves out the removed ID. Assigning a
                // different list instance as DataSource makes the grid rebind, because a List<T>
                // raises no change notifications when mutated in place.
                List<Album> newLstAlbum = new List<Album>();
                foreach (Album album in lstAlbum)
                {
                    if (album.ID != albumId)
                    {
                        newLstAlbum.Add(album.Clone());
                    }
                }
                lstAlbum = newLstAlbum;

                this.dgvAlbum.AutoGenerateColumns = false;
                this.dgvAlbum.DataSource = lstAlbum;
            }
            else if (columnName == "DownloadOpt")
            {
                if (runStatus != 0)
                {
                    CommonUtil.ShowMsg("修图助手正在运行，请先停止后再进行设置！");
                    return;
                }

                // The setting form gets only the album ID. After OK, RefreshGrid rebinds so values
                // changed on the Album objects show in the grid.
                string albumId = this.dgvAlbum.Rows[e.RowIndex].Cells["AlbumID"].Value.ToString();
                frmDownloadSetting frm = new frmDownloadSetting();
                frm.AlbumId = albumId;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.RefreshGrid();
                }
            }
        }

        //Mono 不把列的 UseColumnTextForLinkValue 复制到绑定生成的单元格，链接会没有文字、不能点击
        private void dgvAlbum_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every rebind, including RefreshGrid and album removal, so each newly
            // created row gets the column's link text. Both named columns are
            // DataGridViewLinkColumn, which makes the casts hold.
            foreach (DataGridViewRow row in this.dgvAlbum.Rows)
            {
                ((DataGridViewLinkCell)row.Cells["DownloadOpt"]).UseColumnTextForLinkValue = true;
                ((DataGridViewLinkCell)row.Cells["AlbumRemove"]).UseColumnTextForLinkValue = true;
            }
        }

        //添加修图相册
        private void btnAddAlbum_Click(object sender, EventArgs e)
        {
            // Like the other edit actions, adding albums is refused while the workers run, because
            // they iterate lstAlbum.
            if (runStatus != 0)
            {
                CommonUtil.ShowMsg("修图助手正在运行，请先停止后再添加修图相册！");
                return;
            }

            // After OK the grid is rebound. AddRetouchAlbum only appends to lstAlbum and does not
            // touch the grid.
            frmAddAlbum frm = new frmAddAlbum();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                this.RefreshGrid();
            }
        }

        //退出系统
        private void linkLogout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Logging out clears the album list and queue, so it is allowed only while stopped.
            if (runStatus != 0)
            {
                CommonUtil.ShowMsg("修图助手正在运行，请先停止后再退出！");
                return;
            }

            if (CommonUtil.ShowConfirm("确定要退出修图助手？"))
            {
                this.Logout();
            }
        }

        //启动修图助手
        private void btnStart_Click(object sender, EventArgs e)
        {
            //前置检查：目录设置和相册设置
            CommonConfig config = CommonUtil.GetConfig();
            // Checks run in order and stop at the first failure: config present, both folders set,
            // folders different, and at least one album.
            if (config == null)
            {
                CommonUtil.ShowErrorMsg("配置信息丢失，请重新登录！");
                return;
            }
            if (string.IsNullOrEmpty(config.DownloadPath))
            {
                CommonUtil.ShowErrorMsg("请先设置照片下载后保存的文件夹！");
                return;
            }
            if (string.IsNullOrEmpty(config.UploadPath))
            {
                CommonUtil.ShowErrorMsg("请先设置修图后照片所在的文件夹！");
                return;
            }
            // Downloads and finished retouches must live in different folders, since the upload
            // scan works on the upload folder and moves files out of it.
            if (config.DownloadPath == config.UploadPath)
            {
                CommonUtil.ShowErrorMsg("“照片下载后保存的文件夹”和“修图后照片所在的文件夹”不能设置成相同！");
                return;
            }
            if (lstAlbum == null || lstAlbum.Count == 0)
            {
                CommonUtil.ShowErrorMsg("请先添加需要修图的相册！");
                // With no albums, the error is followed by opening the add-album dialog as if its
                // button had been clicked.
                btnAddAlbum.PerformClick();
                return;
            }

            //初始化配置的目录
            bool result = CommonUtil.CheckRun(config.DownloadPath, config.UploadPath);
            // When CheckRun fails nothing changes and runStatus stays 0.
            if (result)
            {
                // Set before arming the timers, because both Elapsed handlers return at once
                // unless runStatus is 1.
                runStatus = 1;

                // Each picture box and button in these pairs shares a position, so toggling
                // visibility swaps the running and stopped look. timerStop_Tick reverses it.
                this.picStop.Visible = false;
                this.picStart.Visible = true;
                this.btnStart.Visible = false;
                this.btnStop.Visible = true;

                //开启下载线程
                this.StartDowload();

                //开启上传线程
                this.StartUpload();
            }
        }

        //停止修图助手
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Status 3 is a user stop, and the "will stop when done" message is shown.
            this.Stop(3, true);
        }

        /// <summary>
        /// Ticks every 2000 ms on the UI thread and waits until neither worker is mid-run. Only
        /// then does it finish the stop that Stop began.
        /// </summary>
        private void timerStop_Tick(object sender, EventArgs e)
        {
            if (isDownload || isUpload)
            {
                return;
            }

            timerStop.Stop();

            // The status is copied before the reset because runStatus becomes 0 here, and the
            // value 2 decides whether to exit.
            int tempStatus = runStatus;
            runStatus = 0; //停止

            // Dropping the queue discards photos not yet downloaded. Each album's pending count is
            // zeroed to match, and the next start asks the server again.
            queueDownload = null;
            CommonUtil.ClearData(false);

            foreach (Album album in lstAlbum)
            {
                album.UnDownloadQty = 0;
            }
            this.dgvAlbum.InvalidateColumn(this.AlbumUnDownloadQty.Index);

            this.picStart.Visible = false;
            this.picStop.Visible = true;
            this.btnStop.Visible = false;
            this.btnStart.Visible = true;

            // Status 2 came from frmMain_FormClosing. runStatus is now 0, so this Close passes
            // through the closing handler without being cancelled.
            if (tempStatus == 2)
            {
                //关闭软件
                this.Close();
                this.Dispose(true);
                Application.Exit();
            }
        }

        //清空记录
        private void btnClearError_Click(object sender, EventArgs e)
        {
            this.lstError.Items.Clear();
        }

        //来图提示音开关
        private void btnSoundPlay_Click(object sender, EventArgs e)
        {
            // Flips the flag that PlaySound checks. The button text and colours describe what the
            // next click will do.
            if (isPlaySound)
            {
                isPlaySound = false;
                this.btnSoundPlay.Text = "开启来图提示音";
                this.btnSoundPlay.BackColor = Color.FromArgb(0, 156, 255);
                this.btnSoundPlay.FlatAppearance.BorderColor = Color.FromArgb(0, 156, 255);
                this.btnSoundPlay.ForeColor = Color.White;
            }
            else
            {
                isPlaySound = true;
                this.btnSoundPlay.Text = "关闭来图提示音";
                this.btnSoundPlay.BackColor = Color.LightGray;
                this.btnSoundPlay.FlatAppearance.BorderColor = Color.LightGray;
                this.btnSoundPlay.ForeColor = Color.Gray;
            }
        }

        //设置下载目录
        private void linkDownloadPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Folders can change only while stopped, because the running workers read them from
            // config.
            if (runStatus != 0)
            {
                CommonUtil.ShowMsg("修图助手正在运行，请先停止后再设置！");
                return;
            }

            if (this.fbdFileFolder.ShowDialog() == DialogResult.OK)
            {
                // The chosen folder is trimmed, and an empty result is ignored.
                string newPath = fbdFileFolder.SelectedPath.Trim();
                if (newPath != "")
                {
                    // The config is read fresh, changed and saved, so other saved fields are kept.
                    // If the config is missing, nothing is saved and the label is left unchanged.
                    CommonConfig config = CommonUtil.GetConfig();
                    if (config == null)
                    {
                        CommonUtil.ShowErrorMsg("配置文件错误，请退出后重新登录！");
                        return;
                    }
                    config.DownloadPath = newPath;
                    CommonUtil.SaveConfig(config);

                    this.lblDownloadPath.Text = newPath;
                }
            }
        }

        //设置上传目录
        private void linkUploadPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same flow as the download folder, writing UploadPath instead.
            if (runStatus != 0)
            {
                CommonUtil.ShowMsg("修图助手正在运行，请先停止后再设置！");
                return;
            }

            if (this.fbdFileFolder.ShowDialog() == DialogResult.OK)
            {
                string newPath = fbdFileFolder.SelectedPath.Trim();
                if (newPath != "")
                {
                    CommonConfig config = CommonUtil.GetConfig();
                    if (config == null)
                    {
                        CommonUtil.ShowErrorMsg("配置文件错误，请退出后重新登录！");
                        return;
                    }
                    config.UploadPath = newPath;
                    CommonUtil.SaveConfig(config);

                    this.lblUploadPath.Text = newPath;
                }
            }
        }

        //打开下载目录
        private void lblDownloadPath_Click(object sender, EventArgs e)
        {
            // Opens the folder saved in config rather than the label text, via explorer with the
            // path as its argument.
            CommonConfig config = CommonUtil.GetConfig();
            if (config != null && !string.IsNullOrEmpty(config.DownloadPath))
            {
                Process.Start("explorer.exe", config.DownloadPath);
            }
        }

        //打开上传目录
        private void lblUploadPath_Click(object sender, EventArgs e)
        {
            CommonConfig config = CommonUtil.GetConfig();
            if (config != null && !string.IsNullOrEmpty(config.UploadPath))
            {
                Process.Start("explorer.exe", config.UploadPath);
            }
        }

        //异步显示错误消息
        private void ShowErrorMsg(string msg)
        {
            // Posts the message with BeginInvoke on lstError, so timer threads can call this. It
            // returns without waiting for the list to update.
            ShowErrorMsgDelegate delegateShow = new ShowErrorMsgDelegate(InvokeShowErrorMsg);
            this.lstError.BeginInvoke(delegateShow, msg);
        }

        //返回结果处理
        private T HandleResult<T>(ApiResult<T> result)
        {
            // The three login-related codes stop the assistant without a message box and log the
            // message. Any other non-success code only logs it. Both paths return default(T),
            // which is null for the photo list. For example, TokenExpired during QueryNewPhoto
            // sets runStatus to 3, and DownloadPhotos then returns at its next check.
            if (result.Code == (int)ApiResCode.TokenExpired || result.Code == (int)ApiResCode.NotLogin
                || result.Code == (int)ApiResCode.LoginError)
            {
                //Token 过期、未登录、登录信息有误、
                this.Stop(3, false);
                ShowErrorMsg(result.Msg);
                return default(T);
            }
            else if (result.Code != (int)ApiResCode.Success)
            {
                ShowErrorMsg(result.Msg);
                return default(T);
            }

            // On success the payload is returned as is, and it may itself be null or empty.
            return result.Data;
        }

        //获取登录用户信息
        private UserInfo GetLoginUser()
        {
            // Uses the stored login if there is one; otherwise the login form is shown.
            UserInfo userInfo = CommonUtil.GetLoginUser();
            if (userInfo == null)
            {
                userInfo = ShowLogin();
            }

            return userInfo;
        }

        //进入登录界面
        private UserInfo ShowLogin()
        {
            // The main form is hidden while the modal login runs. If the user is still null
            // afterwards, because the form was not closed with OK or no user could be read, the
            // application exits and callers receive null.
            UserInfo userInfo = null;
            //进入登录界面
            this.Hide();
            frmLogin frm = new frmLogin();
            DialogResult res = frm.ShowDialog();
            if (res == DialogResult.OK)
            {
                frm.Close();
                this.Show();
                userInfo = CommonUtil.GetLoginUser();
            }

            if (userInfo == null)
            {
                this.Dispose(true);
                this.Close();
                Application.Exit();
            }

            return userInfo;
        }

        //初始化用户信息
        private void InitUserInfo(UserInfo userInfo)
        {
            // The picture box loads the head image from this URL and shows the designer's
            // ErrorImage if loading fails.
            this.lblName.Text = userInfo.Name;
            this.lblMoible.Text = userInfo.Mobile;
            this.picHeadImage.ImageLocation = userInfo.HeadUrl;
        }

        //停止助手
        private void Stop(int status, bool isShowMsg = true)
        {
            // Status and timers change under locker, the same lock the workers' finally blocks use
            // before restarting. A worker that finishes after this point sees a runStatus other
            // than 1 and does not restart its timer. A worker already mid-run continues until its
            // next runStatus check.
            lock (locker)
            {
                runStatus = status;
                if (timerDownload != null)
                {
                    timerDownload.Stop();
                }
                if (timerUpload != null)
                {
                    timerUpload.Stop();
                }
            }

            // timerStop is a Windows Forms timer driven by the UI message loop. When Stop is
            // reached from a worker thread through HandleResult, the start is posted to the UI
            // thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => this.timerStop.Start()));
            }
            else
            {
                this.timerStop.Start();
            }

            // btnStop_Click and frmMain_FormClosing pass true. HandleResult passes false, so a
            // worker-triggered stop shows no message box.
            if (isShowMsg)
            {
                string msg = status == 2 ? "关闭" : "停止";
                CommonUtil.ShowMsg("修图助手正在处理中，处理完成后会自动" + msg + "！");
            }
        }

        //退出登录
        private void Logout()
        {
            // Order: clear the stored login, drop the albums and queue, then show the login form,
            // which exits the application if cancelled.
            CommonUtil.ClearLoginInfo();

            //清空列表、待下载队列、相册文件夹
            ClearData();

            UserInfo userInfo = ShowLogin();
            if (userInfo == null)
            {
                return;
            }
            this.InitUserInfo(userInfo);
        }

        //清空数据
        private void ClearData()
        {
            // The shared fields are nulled under locker because the worker methods read them.
            CommonUtil.ClearData(true);

            lock (locker)
            {
                queueDownload = null;
                lstAlbum = null;
                dictPhotographerFolder = null;
            }
            // Unbinding empties the grid after lstAlbum has been dropped.
            this.dgvAlbum.DataSource = null;
        }

        //刷新表格
        private void RefreshGrid()
        {
            // Clones every album into a new list and binds that list. A new instance is needed for
            // the DataSource assignment to rebind, as in album removal.
            List<Album> newLstAlbum = new List<Album>();
            foreach (Album album in lstAlbum)
            {
                newLstAlbum.Add(album.Clone());
            }
            lstAlbum = newLstAlbum;
            this.dgvAlbum.AutoGenerateColumns = false;
            this.dgvAlbum.DataSource = lstAlbum;
        }

        //播放声音
        private void PlaySound()
        {
            // Plays only when enabled, at most once per download batch.
            if (!isPlaySound) return;

            try
            {
                // The player is created on first use from Sound\sound02.wav under the startup
                // folder and then reused. Any exception, such as a missing file, is swallowed so
                // that sound never interrupts downloading.
                if (soundPlayer == null)
                {
                    string soundPlayFile = Application.StartupPath + "\\Sound\\sound02.wav";
                    soundPlayer = new SoundPlayer(soundPlayFile);
                }
                soundPlayer.Play();
            }
            catch
            {
            }
        }

        //得到修图相册的Id
        public string GetRetouchAlbumIds()
        {
            // Returns "" when there are no albums; otherwise the IDs are joined with commas in
            // list order. For example, IDs 12 and 15 give "12,15".
            if (lstAlbum == null || lstAlbum.Count == 0)
            {
                return "";
            }

            string albumIds = "";
            foreach (Album album in lstAlbum)
            {
                if (albumIds != "")
                {
                    albumIds += ",";
                }
                albumIds += album.ID;
            }
            return albumIds;
        }

        //增加修图相册
        public void AddRetouchAlbum(Album album)
        {
            // Ignores a null album and any album whose ID is already listed. A saved setting for
            // the ID is applied, with its filter text, before the album is appended.
            if (album == null) return;

            if (lstAlbum == null)
            {
                lstAlbum = new List<Album>();
            }
            else if (lstAlbum.Count > 0 &&  lstAlbum.Exists(a => a.ID == album.ID))
            {
                return; //重复性判断
            }
            AlbumSetting albumSetting = CommonUtil.GetAlbumSetting(album.ID);
            if (albumSetting != null)
            {
                string filterText = CommonUtil.GetFilterText(albumSetting);
                album.UpdateSetting(albumSetting, filterText);
            }
            lstAlbum.Add(album);
        }

        //更新相册设置
        public void UpdateAlbumSetting(AlbumSetting setting, string filterText)
        {
            // Matches by setting.AlbumID. Unknown IDs and a missing list are ignored, and the grid
            // is not rebound here.
            if (setting == null)
            {
                return;
            }
            if (lstAlbum == null)
            {
                return;
            }
            Album album = lstAlbum.Find(a => a.ID == setting.AlbumID);
            if (album != null)
            {
                album.UpdateSetting(setting, filterText);
            }
        }

        //得到修图相册
        public Album GetRetouchAlbum(string albumId)
        {
            // Returns null when the list is missing or has no album with that ID.
            if (lstAlbum == null) return null;
            return this.lstAlbum.Find(a => a.ID == albumId);
        }

        //查询相册新照片
        private void QueryNewPhoto(Album album)
        {
            //查询直播图
            ApiResult<List<Photo>> result = CommonUtil.SearchPhoto(album);
            // A failed or empty search returns here without changing any count.
            List<Photo> lstPhoto = HandleResult(result);
            if (lstPhoto == null || lstPhoto.Count == 0)
            {
                return;
            }

            int count = 0;
            foreach (Photo photo in lstPhoto)
            {
                // PhotoStyle 0 queues live images only, 1 queues originals only, and 2 queues
                // both. Under style 2, a photo with both flags set yields two queue items and adds
                // 2 to the count, so 3 such photos give 6.
                if (album.PhotoStyle == 0 || album.PhotoStyle == 2)
                {
                    if (photo.IsDownloadLive)
                    {
                        count++;
                        PhotoQueue pq = new PhotoQueue(photo, album.ID, false);
                        queueDownload.Enqueue(pq);
                    }
                }
                if (album.PhotoStyle == 1 || album.PhotoStyle == 2)
                {
                    if (photo.IsDownloadOrigi)
                    {
                        count++;
                        PhotoQueue pq = new PhotoQueue(photo, album.ID, true);
                        queueDownload.Enqueue(pq);
                    }
                }
            }

            // The pending count grows by everything queued for this album, and a grid repaint is
            // posted.
            lock (locker)
            {
                album.UnDownloadQty += count;
                this.RefreshUnDownloadQty();
            }
        }

        //获取摄影师相册
        private string GetPhotographerFolder(string photographerId)
        {
            // Caches folder names per photographer ID. The dictionary is created lazily and reset
            // to null by ClearData.
            string photographerFolder = "";
            if (dictPhotographerFolder == null)
            {
                dictPhotographerFolder = new Dictionary<string, string>();
            }
            if (dictPhotographerFolder.Count > 0 && dictPhotographerFolder.ContainsKey(photographerId))
            {
                photographerFolder = dictPhotographerFolder[photographerId];
            }
            else
            {
                photographerFolder = CommonUtil.GetPhotographerFolder(photographerId);
                // Empty results are not cached, so that photographer is looked up again on the
                // next photo.
                if (!string.IsNullOrEmpty(photographerFolder))
                {
                    dictPhotographerFolder.Add(photographerId, photographerFolder);
                }
            }

            return photographerFolder;
        }

        //启动下载线程
        private void StartDowload()
        {
            // Without albums no download timer is armed. A new queue is made on each start.
            if (lstAlbum == null || lstAlbum.Count == 0)
            {
                return;
            }

            queueDownload = new Queue<PhotoQueue>();

            // Any previous timer is disposed and replaced. The sender check in
            // timerDownload_Elapsed ignores a late tick from a replaced timer.
            if (timerDownload != null)
            {
                timerDownload.Dispose();
            }
            int milliSeconds = 10000; //10秒
            timerDownload = new System.Timers.Timer(milliSeconds);
            timerDownload.Elapsed += new System.Timers.ElapsedEventHandler(timerDownload_Elapsed);
            // With AutoReset off, each Start gives exactly one Elapsed, the first one 10 seconds
            // after start.
            timerDownload.AutoReset = false;
            timerDownload.Enabled = false;
            timerDownload.Start();
        }

        //下载线程
        private void timerDownload_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (locker)
            {
                // Three guards checked under the lock: the assistant must be running, no download
                // run may be in progress, and the tick must come from the current timer.
                if (runStatus != 1 || isDownload || sender != timerDownload)
                {
                    return;
                }

                // Stopping the timer and raising isDownload inside the lock keeps Stop and
                // timerStop_Tick in step with this run.
                timerDownload.Stop();
                isDownload = true;
            }

            try
            {
                DownloadPhotos();
            }
            catch (Exception ex)
            {
                // A failed run is logged and listed, and the finally block re-arms the timer, so
                // the next tick retries.
                CommonUtil.WriteErrorLog(ex, "下载任务异常，下次定时检查时重试");
                this.ShowErrorMsg("下载任务异常：" + ex.Message);
            }
            finally
            {
                lock (locker)
                {
                    // Clearing the flag lets timerStop_Tick finish a pending stop. The timer is
                    // re-armed only while runStatus is still 1.
                    isDownload = false;
                    if (runStatus == 1)
                    {
                        timerDownload.Start();
                    }
                }
            }
        }

        //下载照片
        private void DownloadPhotos()
        {
            //读取新照片
            if (queueDownload.Count == 0)
            {
                // The server is queried only when the queue is empty. Items left behind by an
                // exception are processed on the next run before any new query.
                foreach (Album album in lstAlbum)
                {
                    QueryNewPhoto(album);

                    // The stop check comes after each album, with a 200 ms pause between album
                    // queries.
                    if (runStatus != 1) //停止处理
                    {
                        return;
                    }

                    System.Threading.Thread.Sleep(200);
                }
            }

            if (queueDownload.Count == 0)
            {
                //没有照片需要下载
                this.timerDownload.Interval = 30000;
                return;
            }

            // The sound plays once per batch, before any download in it starts.
            PlaySound();

            while (queueDownload.Count > 0)
            {
                PhotoQueue photo = queueDownload.Dequeue();
                if (photo == null) continue;

                // Items whose album is no longer in the list are dropped without touching any
                // count.
                Album album = lstAlbum.Find(a => a.ID == photo.AlbumID);
                if (album == null) continue;

                string folderName = album.FolderName;
                // With IsShootFolder, a non-empty photographer folder is appended: "AlbumA" with
                // "P1" becomes "AlbumA\P1". An empty result keeps the album folder alone.
                if (album.IsShootFolder)
                {
                    //获取摄影师目录
                    string photographerFolder = this.GetPhotographerFolder(photo.CreateUserID);
                    if (!string.IsNullOrEmpty(photographerFolder))
                    {
                        folderName += "\\" + photographerFolder;
                    }
                }

                // Code 0 means the download succeeded; any other code is handled as a failure.
                HandleResult result = CommonUtil.DownloadPhoto(photo, folderName);
                if (result.Code == 0)
                {
                    // A success moves one item from pending to downloaded. Both columns are
                    // repainted.
                    album.DownloadQty++;
                    album.UnDownloadQty--;
                    this.RefreshDownloadQty();
                }
                else
                {
                    // A failed item goes back to the tail while ErrorCount is below 3. That gives
                    // 4 attempts in all: the first try plus retries at counts 0, 1 and 2. Every
                    // failure is reported, including the last, after which the item is dropped
                    // and taken off the pending count.
                    if (photo.ErrorCount < 3)
                    {
                        //小于3次，放回队列尾部
                        photo.ErrorCount++;
                        queueDownload.Enqueue(photo);
                    }
                    else
                    {
                        album.UnDownloadQty--;
                        this.RefreshUnDownloadQty();
                    }
                    // Every failed attempt is listed with the album code, file name, image kind,
                    // code and message.
                    string photoType = "直播图";
                    if (photo.IsOrigi)
                    {
                        photoType = "原图";
                    }
                    string errmsg = string.Format("下载出错：相册{0} - 照片{1} - {2} - {3} - {4}"
                        , album.Code, photo.FileName, photoType, result.Code, result.Msg);
                    this.ShowErrorMsg(errmsg);
                }
                // Pauses 100 ms between items. A stop breaks out here, leaving the rest of the
                // queue for timerStop_Tick to discard.
                System.Threading.Thread.Sleep(100);
                if (runStatus != 1) //停止处理
                {
                    break;
                }
            }

            // After a batch, the normal 10-second check interval is restored.
            this.timerDownload.Interval = 10000;
        }

        //启动上传线程
        private void StartUpload()
        {
            // Same replace-and-arm pattern as StartDowload, with a 20-second interval. There is no
            // album check here because btnStart_Click has already required albums.
            if (timerUpload != null)
            {
                timerUpload.Dispose();
            }
            int milliSeconds = 20000; //20秒
            timerUpload = new System.Timers.Timer(milliSeconds);
            timerUpload.Elapsed += new System.Timers.ElapsedEventHandler(timerUpload_Elapsed);
            timerUpload.AutoReset = false;
            timerUpload.Enabled = false;
            timerUpload.Start();
        }

        //上传线程
        private void timerUpload_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (locker)
            {
                // Same three guards as the download handler, using isUpload and timerUpload.
                if (runStatus != 1 || isUpload || sender != timerUpload)
                {
                    return;
                }

                timerUpload.Stop();
                isUpload = true;
            }

            try
            {
                this.UploadPhotos();
            }
            catch (Exception ex)
            {
                CommonUtil.WriteErrorLog(ex, "上传任务异常，下次定时检查时重试");
                this.ShowErrorMsg("上传任务异常：" + ex.Message);
            }
            finally
            {
                lock (locker)
                {
                    // Clearing isUpload lets timerStop_Tick finish a stop. The timer is re-armed
                    // only while runStatus is still 1.
                    isUpload = false;
                    if (runStatus == 1)
                    {
                        timerUpload.Start(); //重启定时器
                    }
                }
            }
        }

        //上传照片
        private void UploadPhotos()
        {
            // Each pass quietly does nothing if the config or the upload folder is missing. A
            // missing upload config is reported.
            CommonConfig config = CommonUtil.GetConfig();
            if (config == null) return;

            DirectoryInfo dir = new DirectoryInfo(config.UploadPath);
            if (!dir.Exists) return;

            //取得上传配置
            UploadConfig uploadConfig = CommonUtil.GetUploadConfig();
            if (uploadConfig == null)
            {
                this.ShowErrorMsg("得到照片上传配置为空");
                return;
            }

            // Uploaded files are moved under this subfolder. The scan below is top-level only, so
            // moved files are not picked up again.
            string overPath = config.UploadPath + "\\已上传";
            if (!Directory.Exists(overPath))
            {
                Directory.CreateDirectory(overPath);
            }

            Regex regex = null;
            //如果文件名需要校验
            if (!string.IsNullOrEmpty(uploadConfig.FileNameRegex))
            {
                // The pattern comes from the upload config. IsMatch succeeds on a match anywhere
                // in the name unless the pattern itself is anchored.
                regex = new Regex(uploadConfig.FileNameRegex);
            }

            // Only top-level files named like "IMG_a1001_plx.jpg" are considered.
            FileInfo[] files = dir.GetFiles("*_a*_plx.*", SearchOption.TopDirectoryOnly);
            if (files.Length == 0)
            {
                return;
            }

            foreach (FileInfo file in files)
            {
                if (!file.Exists) continue;

                if (!string.IsNullOrEmpty(uploadConfig.FileExts))
                {
                    // The lower-cased extension, dot included, is looked up as a substring of
                    // FileExts. For example, ".JPG" becomes ".jpg" and passes when FileExts is
                    // ".jpg,.png".
                    string fileExt = file.Extension.ToLower();
                    if (!uploadConfig.FileExts.Contains(fileExt))
                    {
                        continue;
                    }
                }

                if (regex != null)
                {
                    if (!regex.IsMatch(file.Name))
                    {
                        continue;
                    }
                }

                string albumId = "";
                bool isFit = false;
                // The first album whose Code appears anywhere in the file name wins, so list order
                // matters. With codes "A1" and "A12", "x_A12_plx.jpg" goes to "A1" if it is listed
                // first.
                foreach (Album album in lstAlbum)
                {
                    isFit = file.Name.Contains(album.Code);
                    if (isFit)
                    {
                        albumId = album.ID;
                        break;
                    }
                }
                if (!isFit)
                {
                    continue;
                }

                //检查文件最小值
                if (uploadConfig.MinFileSize > 0 && file.Length < uploadConfig.MinFileSize * 1024)
                {
                    // Sizes in the config are in KB: MinFileSize 50 means 51200 bytes. Smaller
                    // files are skipped without a message.
                    continue;
                }
                //检查文件大小限制
                if (uploadConfig.MaxFileSize > 0 && file.Length > uploadConfig.MaxFileSize * 1024)
                {
                    // Oversized files stay in the folder, so they are reported again on every
                    // pass.
                    string errmsg = string.Format("上传出错：照片{0}文件大小超过{1}", file.Name, uploadConfig.MaxFileSizeText);
                    this.ShowErrorMsg(errmsg);
                    continue;
                }

                //已上传但上次没能移走的文件只重试移动，不再上传和计数；修改过的文件重新上传
                string fileKey = file.FullName + "|" + file.LastWriteTime.Ticks;
                UploadResult result;
                bool isUploaded = this.dictUploadedFile.TryGetValue(fileKey, out result);
                if (!isUploaded)
                {
                    // Uploads only files with no stored result for this exact path and write time.
                    result = CommonUtil.UploadPhoto(albumId, file.Name, file.FullName, file.Extension);
                }
                if (result.Code == 0)
                {
                    // The album is looked up by the ID in the upload result. If none matches, the
                    // file is moved into the root of the "已上传" folder.
                    Album album = lstAlbum.Find(a => a.ID == result.AlbumID);
                    //备份已上传图片
                    try
                    {
                        string targetPath = overPath;
                        if (album != null)
                        {
                            targetPath += "\\" + album.FolderName;
                            if (!Directory.Exists(targetPath))
                            {
                                Directory.CreateDirectory(targetPath);
                            }
                        }
                        string destFile = targetPath + "\\" + file.Name;
                        // FileInfo.MoveTo fails when the destination exists, so an older copy is
                        // deleted first. There is a 200 ms pause before the move.
                        if (File.Exists(destFile))
                        {
                            //防止目标文件被占用
                            File.Delete(destFile);
                            System.Threading.Thread.Sleep(200);
                        }
                        file.MoveTo(destFile);
                        // The stored result is dropped once the file has been moved.
                        this.dictUploadedFile.Remove(fileKey);
                    }
                    catch (Exception ex1)
                    {
                        //移动失败时记下上传结果，下一次调度只重试移动
                        CommonUtil.WriteErrorLog(ex1);
                        // Keeps the successful result so the next pass retries only the move.
                        this.dictUploadedFile[fileKey] = result;
                    }

                    // The upload count rises only on the real upload, not on a move retry, and it
                    // still rises when the move fails.
                    if (album != null && !isUploaded)
                    {
                        album.UploadQty++;
                        this.RefreshUploadQty();
                    }
                }
                else
                {
                    // A failed upload leaves the file in place, so the next pass uploads it again.
                    string errmsg = string.Format("上传出错：照片{0} - {1} - {2}", file.Name, result.Code, result.Msg);
                    this.ShowErrorMsg(errmsg);
                }
                // A stop is honoured after each file, with a 100 ms pause between files.
                if (runStatus != 1) //停止处理
                {
                    break;
                }

                System.Threading.Thread.Sleep(100);
            }
        }

        //刷新待下载张数
        private void RefreshUnDownloadQty()
        {
            // All three refresh methods post to the UI thread. Repainting a column re-reads the
            // counts from the bound Album objects.
            RefreshGridDelegate delegateShow = new RefreshGridDelegate(InvokeRefreshUnDownloadQty);
            this.dgvAlbum.BeginInvoke(delegateShow);
        }

        //刷新已下载张数
        private void RefreshDownloadQty()
        {
            RefreshGridDelegate delegateShow = new RefreshGridDelegate(InvokeRefreshDownloadQty);
            this.dgvAlbum.BeginInvoke(delegateShow);
        }

        //刷新已上传张数
        private void RefreshUploadQty()
        {
            RefreshGridDelegate delegateShow = new RefreshGridDelegate(InvokeRefreshUploadQty);
            this.dgvAlbum.BeginInvoke(delegateShow);
        }

        //刷新待下载张数
        private void InvokeRefreshUnDownloadQty()
        {
            this.dgvAlbum.InvalidateColumn(this.AlbumUnDownloadQty.Index);
        }

        //刷新已下载张数
        private void InvokeRefreshDownloadQty()
        {
            // A successful download changes both the pending and the downloaded counts, so both
            // columns are repainted.
            this.dgvAlbum.InvalidateColumn(this.AlbumUnDownloadQty.Index);
            this.dgvAlbum.InvalidateColumn(this.AlbumDownloadQty.Index);
        }

        //刷新已上传张数
        private void InvokeRefreshUploadQty()
        {
            this.dgvAlbum.InvalidateColumn(this.AlbumUploadQty.Index);
        }

        //执行显示错误消息
        private void InvokeShowErrorMsg(string msg)
        {
            // Once the list holds more than 200 entries, it is cleared entirely before the new one
            // is added. At 201 entries, the next message leaves just 1.
            if (this.lstError.Items.Count > 200)
            {
                lstError.Items.Clear();
            }

            this.lstError.Items.Add(msg);

            // Index 1 is the error tab. Each new message brings it to the front.
            if (this.tabAlbum.SelectedIndex != 1)
            {
                this.tabAlbum.SelectedIndex = 1;
            }
        }
    }
}
