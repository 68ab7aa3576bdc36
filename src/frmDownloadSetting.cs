using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RetouchHelper
{
    /// <summary>
    /// 相册下载设置窗体，由 frmMain 打开（Owner 为 frmMain）
    /// </summary>
    public partial class frmDownloadSetting : Form
    {
        /// <summary>
        /// 相册ID
        /// </summary>
        public string AlbumId { get; set; }

        public frmDownloadSetting()
        {
            InitializeComponent();
        }

        //窗体初始化
        private void frmDownloadSetting_Load(object sender, EventArgs e)
        {
            Album album = ((frmMain)this.Owner).GetRetouchAlbum(this.AlbumId);
            if (album == null)
            {
                this.Close();
                return;
            }

            this.Text = this.Text + " - " + album.Name;
            this.txtCreateTime.Text = album.CreateTime;
            this.txtShootTime.Text = album.ShootTime;
            this.chkOnlySign.Checked = album.IsOnlySign;
            this.chkHasRetouch.Checked = album.IsHasRetouch;
            this.chkHasDisplay.Checked = album.IsHasDisplay;
            this.chkShootFolder.Checked = album.IsShootFolder;
            this.cboPhotoStyle.SelectedIndex = album.PhotoStyle;

            //相册摄影师
            ApiResult<List<AlbumUserInfo>> result = CommonUtil.SearchAlbumUser(album.ID);
            if (result.Code != 0)
            {
                CommonUtil.ShowErrorMsg(result.Msg);
                return;
            }
            List<string> lstId = new List<string>((album.PhotographerIDs ?? "").Split(','));
            this.clbPhotographer.DisplayMember = "Name";
            foreach (AlbumUserInfo user in result.Data)
            {
                this.clbPhotographer.Items.Add(user, lstId.Contains(user.ID));
            }
        }

        //保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            AlbumSetting setting = new AlbumSetting();
            setting.AlbumID = this.AlbumId;
            setting.CreateTime = this.txtCreateTime.Text.Trim().Replace("，", ",");
            setting.ShootTime = this.txtShootTime.Text.Trim().Replace("，", ",");
            List<string> lstId = new List<string>();
            List<string> lstName = new List<string>();
            foreach (AlbumUserInfo user in this.clbPhotographer.CheckedItems)
            {
                lstId.Add(user.ID);
                lstName.Add(user.Name);
            }
            setting.PhotographerIDs = string.Join(",", lstId);
            setting.PhotographerNames = string.Join(",", lstName);
            setting.IsOnlySign = this.chkOnlySign.Checked;
            setting.IsHasRetouch = this.chkHasRetouch.Checked;
            setting.IsHasDisplay = this.chkHasDisplay.Checked;
            setting.IsShootFolder = this.chkShootFolder.Checked;
            setting.PhotoStyle = this.cboPhotoStyle.SelectedIndex;

            CommonUtil.SaveAlbumSetting(setting);
            string filterText = CommonUtil.GetFilterText(setting);
            ((frmMain)this.Owner).UpdateAlbumSetting(setting, filterText);

            this.DialogResult = DialogResult.OK;
        }
    }
}
