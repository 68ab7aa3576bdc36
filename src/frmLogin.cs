using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace RetouchHelper
{
    /// <summary>
    /// 登录窗体。设置了 NewestDownloadUrl 时启动升级程序后关闭。
    /// </summary>
    public partial class frmLogin : Form
    {
        /// <summary>
        /// 最新版本升级包的下载地址
        /// </summary>
        public string NewestDownloadUrl { get; set; }

        public frmLogin()
        {
            InitializeComponent();
        }

        //窗体初始化
        private void frmLogin_Load(object sender, EventArgs e)
        {
            //启动升级程序
            if (!string.IsNullOrEmpty(this.NewestDownloadUrl))
            {
                try
                {
                    string upgradeFile = Path.Combine(Application.StartupPath, "Upgrade", "Upgrade.exe");
                    Process.Start(upgradeFile, "\"" + this.NewestDownloadUrl + "\"");
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    return;
                }
                catch (Exception ex)
                {
                    CommonUtil.WriteErrorLog(ex, "启动升级程序失败");
                    CommonUtil.ShowErrorMsg("启动升级程序失败：" + ex.Message);
                }
            }

            CommonConfig config = CommonUtil.GetConfig();
            if (config != null)
            {
                this.txtMobile.Text = config.Mobile;
            }
        }

        //登录
        private void btnLogin_Click(object sender, EventArgs e)
        {
            string mobile = this.txtMobile.Text.Trim();
            string password = this.txtPassword.Text;
            if (mobile == "")
            {
                CommonUtil.ShowMsg("请输入手机号码！");
                this.txtMobile.Focus();
                return;
            }
            if (password == "")
            {
                CommonUtil.ShowMsg("请输入密码！");
                this.txtPassword.Focus();
                return;
            }

            ApiResult<UserInfo> result = CommonUtil.UserLogin(mobile, password, this.chkAutoLogin.Checked);
            if (result.Code != 0)
            {
                CommonUtil.ShowErrorMsg(result.Msg);
                return;
            }

            this.DialogResult = DialogResult.OK;
        }
    }
}
