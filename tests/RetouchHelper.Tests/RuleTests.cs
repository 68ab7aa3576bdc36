/*
 * Checks the rules the features rely on. Each test drives one rule directly, through a CommonUtil
 * call or a frmMain worker. The resulting state is read back by reflection. Order(2) places it
 * after JobTests.
 */
using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.IO;

namespace RetouchHelper.Tests
{
    /// <summary>
    /// 功能所依赖的规则：重试、配置过期、文件大小和错误列表上限
    /// </summary>
    [Order(2)]
    public class RuleTests : TestBase
    {
        [Test]
        public void FailedDownloadIsTriedFourTimesThenDropped()
        {
            this.SignIn();
            Album album = this.AddAlbum("a2");
            this.StartWorkers();

            this.Call("DownloadPhotos");
            Pump();

            Assert.That(this.ErrorList.Items.Count, Is.EqualTo(4));
            Assert.That(this.ErrorList.Items[3].ToString(), Does.StartWith("下载出错：相册T002 - 照片T002_1.jpg - 直播图 - 1 - "));
            Assert.That(this.Field<Queue<PhotoQueue>>("queueDownload").Count, Is.EqualTo(0));
            Assert.That(album.DownloadQty, Is.EqualTo(0));
        }

        [Test]
        public void ConfigsAreFetchedAgainAfterExpire()
        {
            this.SignIn();
            UploadConfig upload = CommonUtil.GetUploadConfig();
            // While unexpired, the same cached object comes back; backdating Expire must force a
            // fetch that brings a new SecurityToken. The download config is checked the same way
            // through the dictionary entry at key 2.
            Assert.That(CommonUtil.GetUploadConfig(), Is.SameAs(upload));
            upload.Expire = DateTime.Now.AddSeconds(-1);
            Assert.That(CommonUtil.GetUploadConfig().SecurityToken, Is.Not.EqualTo(upload.SecurityToken));

            PhotoQueue photo = new PhotoQueue(new Photo() { ID = "ph1", ImageUrl = "a1/ph1.jpg", FileName = "T001_1.jpg" }, "a1", false);
            Assert.That(CommonUtil.DownloadPhoto(photo, "婚礼").Code, Is.EqualTo(0));
            Dictionary<int, DownloadConfig> cache = Field<Dictionary<int, DownloadConfig>>(typeof(CommonUtil), null, "dictDownloadConfig");
            DownloadConfig download = cache[2];
            download.Expire = DateTime.Now.AddSeconds(-1);
            Assert.That(CommonUtil.DownloadPhoto(photo, "婚礼").Code, Is.EqualTo(0));
            Assert.That(cache[2].SecurityToken, Is.Not.EqualTo(download.SecurityToken));
        }

        [Test]
        public void OversizeFileIsReportedAndKept()
        {
            this.SignIn();
            this.AddAlbum("a1");
            Directory.CreateDirectory(this.uploadPath);
            // 5 × 1024 bytes is over the seeded MaxFileSize of 4 ("4K"), so the file is reported
            // and left in place rather than moved.
            File.WriteAllBytes(Path.Combine(this.uploadPath, "T001_9_a1_plx.jpg"), new byte[5 * 1024]);
            this.SetField("runStatus", 1);

            this.Call("UploadPhotos");
            Pump();

            Assert.That(this.ErrorList.Items[0], Is.EqualTo("上传出错：照片T001_9_a1_plx.jpg文件大小超过4K"));
            Assert.That(File.Exists(Path.Combine(this.uploadPath, "T001_9_a1_plx.jpg")), Is.True);
        }

        [Test]
        public void ErrorListIsClearedPast200()
        {
            // i runs from 0 to 200, giving 201 entries; the next message clears the list before
            // adding itself and switches tabAlbum to index 1.
            for (int i = 0; i <= 200; i++)
            {
                this.Call("InvokeShowErrorMsg", "错误" + i);
            }
            Assert.That(this.ErrorList.Items.Count, Is.EqualTo(201));

            this.Call("InvokeShowErrorMsg", "最新错误");

            Assert.That(this.ErrorList.Items.Count, Is.EqualTo(1));
            Assert.That(this.Field<System.Windows.Forms.TabControl>("tabAlbum").SelectedIndex, Is.EqualTo(1));
        }
    }
}
