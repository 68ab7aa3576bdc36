/*
 * Stopping, or closing while running, must wait for the download flag to clear before runStatus
 * drops to 0 and the form is disposed. The class has no Order attribute, so NUnit runs it after
 * the ordered JobTests and RuleTests.
 */
using NUnit.Framework;
using System;
using System.Windows.Forms;

namespace RetouchHelper.Tests
{
    /// <summary>
    /// 停止和运行中关闭。关闭会调用 Application.Exit，之后的模态窗体不再显示，所以这个测试最后运行。
    /// </summary>
    public class CloseTests : TestBase
    {
        [Test]
        public void StopAndCloseWaitForWorkers()
        {
            this.SignIn();
            Album album = this.AddAlbum("a1");
            album.UnDownloadQty = 3;
            this.SetField("runStatus", 1);
            this.Answer(DialogResult.OK);
            this.Call("btnStop_Click", this.main, EventArgs.Empty);
            this.SetField("isDownload", true);
            // While isDownload is true the tick must leave runStatus at 3; only after it clears
            // does the stop finish and the album's undownloaded count reset.
            this.Call("timerStop_Tick", this.main, EventArgs.Empty);
            Assert.That(this.Field<int>("runStatus"), Is.EqualTo(3));
            this.SetField("isDownload", false);
            this.Call("timerStop_Tick", this.main, EventArgs.Empty);
            Assert.That(this.Field<int>("runStatus"), Is.EqualTo(0));
            Assert.That(album.UnDownloadQty, Is.EqualTo(0));

            this.SetField("runStatus", 1);
            this.Answer(DialogResult.Yes);
            this.Answer(DialogResult.OK);
            // Yes confirms the close, and the OK answers the processing notice; Cancel must be
            // true so the form stays open until the next tick finishes the stop and disposes it.
            FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            this.Call("frmMain_FormClosing", this.main, closing);
            Assert.That(closing.Cancel, Is.True);
            this.Call("timerStop_Tick", this.main, EventArgs.Empty);

            Assert.That(this.messages, Is.EqualTo(new[] { "修图助手正在处理中，处理完成后会自动停止！", "确定要关闭修图助手？", "修图助手正在处理中，处理完成后会自动关闭！" }));
            Assert.That(this.main.IsDisposed, Is.True);
        }
    }
}
