/*
 * Exercises each main-form feature once against the Server started for every test. It calls
 * frmMain's private handlers and worker methods through TestBase's reflection helpers. Any modal
 * box a call raises is answered from the queue built with Answer and On, in the order queued.
 * Because of that, the answers for a call are queued before it, and the recorded messages are
 * compared at the end. Order(1) runs this class before RuleTests, and the albums, photographers
 * and photos it uses are the ones WriteData seeds.
 */
extern alias server;
using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SeedData = server::RetouchServer.SeedData;
using Server = server::RetouchServer.Server;

namespace RetouchHelper.Tests
{
    /// <summary>
    /// 每个功能一个简短测试，经由主窗体的事件处理和后台任务
    /// </summary>
    [Order(1)]
    public class JobTests : TestBase
    {
        [Test]
        public void VersionCheckOffersUpgradeOnlyWhenServerIsNewer()
        {
            this.SignIn();
            this.main.Show();
            Assert.That(this.messages, Is.Empty);

            // With the seed version, showing the form raised no box; after the server's version is
            // raised, a new frmMain is created and shown so that the upgrade prompt appears and is
            // answered No.
            Field<SeedData>(typeof(Server), this.server, "data").Version = "99.0";
            this.Answer(DialogResult.No);
            this.main.Dispose();
            this.main = new frmMain();
            this.main.Show();
            Assert.That(this.messages, Is.EqualTo(new[] { "修图助手检测到新版本，是否立即升级？" }));
        }

        [Test]
        public void LoadMovesUpdaterFilesOutOfUpgradePackage()
        {
            // Lays out an extracted package whose updater files sit in
            // Upgrade\RetouchHelper\Upgrade. That is the top-level folder CopyFolder in
            // stubs/Upgrade skips. After Show the test expects Upgrade.exe moved up into Upgrade
            // and the extracted RetouchHelper folder gone.
            string upgradePath = Path.Combine(Application.StartupPath, "Upgrade");
            Directory.CreateDirectory(Path.Combine(upgradePath, "RetouchHelper", "Upgrade"));
            File.WriteAllText(Path.Combine(upgradePath, "RetouchHelper", "Upgrade", "Upgrade.exe"), "new");
            this.SignIn();

            this.main.Show();

            Assert.That(File.ReadAllText(Path.Combine(upgradePath, "Upgrade.exe")), Is.EqualTo("new"));
            Assert.That(Directory.Exists(Path.Combine(upgradePath, "RetouchHelper")), Is.False);
        }

        [Test]
        public void SignInChecksFieldsAndPassword()
        {
            // Three handlers run on the login form in turn: an empty mobile and then a wrong
            // password each raise a box answered OK, and the right password signs in.
            this.On(f =>
            {
                Find<TextBox>(f, "txtMobile").Text = "";
                Find<Button>(f, "btnLogin").PerformClick();
            });
            this.Answer(DialogResult.OK);
            this.On(f =>
            {
                Find<TextBox>(f, "txtMobile").Text = Mobile;
                Find<TextBox>(f, "txtPassword").Text = "wrong";
                Find<Button>(f, "btnLogin").PerformClick();
            });
            this.Answer(DialogResult.OK);
            this.On(f =>
            {
                Find<TextBox>(f, "txtPassword").Text = Password;
                Find<Button>(f, "btnLogin").PerformClick();
            });

            // Nobody is signed in yet, so this Show is what brings up the login form the queued
            // handlers fill in.
            this.main.Show();

            Assert.That(this.messages, Is.EqualTo(new[] { "请输入手机号码！", "手机号码或密码错误" }));
            Assert.That(this.Field<Label>("lblName").Text, Is.EqualTo("李修图"));
            Assert.That(this.Field<Label>("lblMoible").Text, Is.EqualTo(Mobile));
            Assert.That(CommonUtil.GetConfig().Mobile, Is.EqualTo(Mobile));
        }

        [Test]
        public void AutoSignInUsesSavedToken()
        {
            // The login passes true, then ClearData(true) and a server restart follow; the test
            // expects Show to still sign in with no box at all.
            Assert.That(CommonUtil.UserLogin(Mobile, Password, true).Code, Is.EqualTo(0));
            CommonUtil.ClearData(true);
            this.RestartServer();

            this.main.Show();

            Assert.That(this.messages, Is.Empty);
            Assert.That(this.Field<Label>("lblName").Text, Is.EqualTo("李修图"));
        }

        [Test]
        public void SignOutForgetsUserAndAlbums()
        {
            Assert.That(CommonUtil.UserLogin(Mobile, Password, true).Code, Is.EqualTo(0));
            this.main.Show();
            this.AddAlbum("a1");
            // Pump runs the form's queued BeginInvoke refreshes first. Yes confirms the logout,
            // and the login form that follows must find no logged-in user. The handler then signs
            // in again, so afterwards a user exists while the albums and saved token are gone.
            Pump();
            this.Answer(DialogResult.Yes);
            this.On(f =>
            {
                Assert.That(CommonUtil.GetLoginUser(), Is.Null);
                Find<TextBox>(f, "txtPassword").Text = Password;
                Find<Button>(f, "btnLogin").PerformClick();
            });

            this.Call("linkLogout_LinkClicked", this.main, null);

            Assert.That(this.messages, Is.EqualTo(new[] { "确定要退出修图助手？" }));
            Assert.That(this.Albums, Is.Null);
            Assert.That(this.Field<DataGridView>("dgvAlbum").Rows.Count, Is.EqualTo(0));
            Assert.That(CommonUtil.GetConfig().AutoLoginToken, Is.Null);
            Assert.That(CommonUtil.GetLoginUser(), Is.Not.Null);
        }

        [Test]
        public void FoldersAreSavedToConfig()
        {
            this.SignIn();
            FolderBrowserDialog dialog = this.Field<FolderBrowserDialog>("fbdFileFolder");
            // Each handler sets SelectedPath on the form's own dialog field and answers the modal
            // form with OK, so the link handler reads the chosen path as if the user picked it.
            this.On(f =>
            {
                dialog.SelectedPath = "/tmp/下载目录";
                f.DialogResult = DialogResult.OK;
            });
            this.Call("linkDownloadPath_LinkClicked", this.main, null);
            this.On(f =>
            {
                dialog.SelectedPath = "/tmp/上传目录";
                f.DialogResult = DialogResult.OK;
            });
            this.Call("linkUploadPath_LinkClicked", this.main, null);

            Assert.That(CommonUtil.GetConfig().DownloadPath, Is.EqualTo("/tmp/下载目录"));
            Assert.That(CommonUtil.GetConfig().UploadPath, Is.EqualTo("/tmp/上传目录"));
            Assert.That(this.Field<Label>("lblDownloadPath").Text, Is.EqualTo("/tmp/下载目录"));
        }

        [Test]
        public void AddAlbumListsOnlyAlbumsNotYetAdded()
        {
            this.SignIn();
            List<string> listed = new List<string>();
            // First pass: row 0 of the picker is checked and added. The second pass records which
            // albums are offered, expecting only a2, since a1 is already added and a3 is not
            // listed. It then presses add with nothing checked, which raises a notice, and the
            // next handler closes the picker.
            this.On(f =>
            {
                DataGridView grid = Find<DataGridView>(f, "dgvAlbum");
                grid.Rows[0].Cells["AlbumCheck"].Value = true;
                Find<Button>(f, "btnAdd").PerformClick();
            });
            this.Call("btnAddAlbum_Click", this.main, EventArgs.Empty);
            this.On(f =>
            {
                foreach (DataGridViewRow row in Find<DataGridView>(f, "dgvAlbum").Rows)
                {
                    listed.Add(((Album)row.DataBoundItem).ID);
                }
                Find<Button>(f, "btnAdd").PerformClick();
            });
            this.Answer(DialogResult.OK);
            this.On(f => f.Close());
            this.Call("btnAddAlbum_Click", this.main, EventArgs.Empty);

            Assert.That(this.Albums.ConvertAll(a => a.ID), Is.EqualTo(new[] { "a1" }));
            Assert.That(listed, Is.EqualTo(new[] { "a2" }));
            Assert.That(this.messages, Is.EqualTo(new[] { "请先勾选需要添加的相册！" }));
        }

        [Test]
        public void DownloadSettingIsSavedAndKeptWhenAlbumIsAddedAgain()
        {
            this.SignIn();
            this.AddAlbum("a1");
            // The handler fills the filter form that clicking column 6 of row 0 opens. The two
            // dates are joined by a full-width comma, which the expected FilterText shows as an
            // ASCII comma.
            this.On(f =>
            {
                Find<TextBox>(f, "txtCreateTime").Text = "2026-12-01，2026-12-02";
                Find<CheckedListBox>(f, "clbPhotographer").SetItemChecked(0, true);
                Find<CheckBox>(f, "chkOnlySign").Checked = true;
                Find<ComboBox>(f, "cboPhotoStyle").SelectedIndex = 2;
                Find<Button>(f, "btnSave").PerformClick();
            });
            this.Call("dgvAlbum_CellContentClick", this.main, new DataGridViewCellEventArgs(6, 0));

            string text = "创建时间：2026-12-01,2026-12-02；摄影师：王摄影；已手签；直播图和原图";
            Album album = this.main.GetRetouchAlbum("a1");
            Assert.That(album.FilterText, Is.EqualTo(text));
            Assert.That(album.PhotographerIDs, Is.EqualTo("p1"));
            Assert.That(album.PhotoStyle, Is.EqualTo(2));

            // Emptying lstAlbum and adding a1 again gives a new Album, so matching FilterText
            // proves the setting was kept apart from the old object.
            this.SetField("lstAlbum", new List<Album>());
            Assert.That(this.AddAlbum("a1").FilterText, Is.EqualTo(text));
        }

        [Test]
        public void RemoveAlbumOnlyWhileStopped()
        {
            this.SignIn();
            this.AddAlbum("a1");
            this.AddAlbum("a2");
            Assert.That(this.Field<DataGridView>("dgvAlbum").Rows[0].Cells["AlbumRemove"].FormattedValue, Is.EqualTo("移除"));
            // Column 10 is the remove link: while runStatus is 1 it only shows a notice, and when
            // stopped a Yes confirmation removes row 0, leaving a2.
            this.SetField("runStatus", 1);
            this.Answer(DialogResult.OK);
            this.Call("dgvAlbum_CellContentClick", this.main, new DataGridViewCellEventArgs(10, 0));
            this.SetField("runStatus", 0);
            this.Answer(DialogResult.Yes);
            this.Call("dgvAlbum_CellContentClick", this.main, new DataGridViewCellEventArgs(10, 0));

            Assert.That(this.messages, Is.EqualTo(new[] { "修图助手正在运行，请先停止后再移除该相册！", "确定要移除该修图相册？" }));
            Assert.That(this.Albums.ConvertAll(a => a.ID), Is.EqualTo(new[] { "a2" }));
        }

        [Test]
        public void StartChecksSettingsThenCreatesFolders()
        {
            // Each Start attempt fails on one setting, and the next call fixes it: first no
            // sign-in, then identical folders, then no album. SignIn also restores the separate
            // folders, and the last call must reach runStatus 1 and create both folders.
            this.Answer(DialogResult.OK);
            this.Call("btnStart_Click", this.main, EventArgs.Empty);
            this.SignIn();
            CommonConfig config = CommonUtil.GetConfig();
            config.UploadPath = config.DownloadPath;
            CommonUtil.SaveConfig(config);
            this.Answer(DialogResult.OK);
            this.Call("btnStart_Click", this.main, EventArgs.Empty);
            this.SignIn();
            this.Answer(DialogResult.OK);
            this.Call("btnStart_Click", this.main, EventArgs.Empty);
            this.AddAlbum("a1");

            this.Call("btnStart_Click", this.main, EventArgs.Empty);

            Assert.That(this.messages, Is.EqualTo(new[]
            {
                "配置信息丢失，请重新登录！",
                "“照片下载后保存的文件夹”和“修图后照片所在的文件夹”不能设置成相同！",
                "请先添加需要修图的相册！"
            }));
            Assert.That(this.Field<int>("runStatus"), Is.EqualTo(1));
            Assert.That(Directory.Exists(this.downloadPath) && Directory.Exists(this.uploadPath), Is.True);
        }

        [Test]
        public void DownloadWorkerSavesPhotosIntoAlbumFolders()
        {
            this.SignIn();
            Album album = this.AddAlbum("a1");
            album.PhotoStyle = 2;
            album.IsShootFolder = true;
            this.StartWorkers();

            // After the two calls the expected totals are two photos in both styles, 2 × 2 = 4.
            // p1's photo goes under its folder name, while p2, whose FolderName is empty, lands
            // straight in the album folder. Each original sits in a subfolder beside its live
            // copy.
            this.Call("DownloadPhotos");
            this.Call("DownloadPhotos");

            string albumPath = Path.Combine(this.downloadPath, "婚礼");
            Assert.That(File.ReadAllText(Path.Combine(albumPath, "王摄影", "T001_1.jpg")), Is.EqualTo("live-ph1"));
            Assert.That(File.ReadAllText(Path.Combine(albumPath, "王摄影", "原图", "T001_1.jpg")), Is.EqualTo("origi-ph1"));
            Assert.That(File.ReadAllText(Path.Combine(albumPath, "T001_2.jpg")), Is.EqualTo("live-ph2"));
            Assert.That(File.ReadAllText(Path.Combine(albumPath, "原图", "T001_2.jpg")), Is.EqualTo("origi-ph2"));
            Assert.That(album.DownloadQty, Is.EqualTo(4));
            Assert.That(album.UnDownloadQty, Is.EqualTo(0));
        }

        [Test]
        public void UploadWorkerUploadsMatchingFilesAndArchivesThem()
        {
            this.SignIn();
            Album album = this.AddAlbum("a1");
            Directory.CreateDirectory(this.uploadPath);
            // Only the first name passes every rule: T001 is a1's code, it matches FileNameRegex,
            // .jpg is allowed, and 2048 bytes is within limits. The .gif has an extension not in
            // FileExts, T001_3 lacks the suffix, T009 matches no added album, and the 100-byte png
            // is under MinFileSize, so all four stay.
            string[] names = { "T001_1_a1_plx.jpg", "T001_2_a1_plx.gif", "T001_3.jpg", "T009_4_a1_plx.jpg", "T001_5_a1_plx.png" };
            foreach (string name in names)
            {
                File.WriteAllBytes(Path.Combine(this.uploadPath, name), new byte[name.EndsWith(".png") ? 100 : 2048]);
            }
            this.SetField("runStatus", 1);

            this.Call("UploadPhotos");

            Assert.That(File.Exists(Path.Combine(this.uploadPath, "已上传", "婚礼", names[0])), Is.True);
            Assert.That(Array.ConvertAll(new DirectoryInfo(this.uploadPath).GetFiles(), f => f.Name), Is.EquivalentTo(new[] { names[1], names[2], names[3], names[4] }));
            Assert.That(album.UploadQty, Is.EqualTo(1));
        }

        [Test]
        public void ExpiredLoginStopsRunWithMessage()
        {
            this.SignIn();
            this.AddAlbum("a1");
            this.StartWorkers();
            // The restart drops the server's tokens, so the download call meets an expired login;
            // Pump lets the posted error reach lstError, and runStatus must be 3.
            this.RestartServer();

            this.Call("DownloadPhotos");
            Pump();

            Assert.That(this.Field<int>("runStatus"), Is.EqualTo(3));
            Assert.That(this.ErrorList.Items.Contains("登录已过期，请重新登录"), Is.True);
        }
    }
}
