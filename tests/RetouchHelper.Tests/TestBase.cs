/*
 * Gives every test a fresh Server, a fresh frmMain and empty startup files, all over seed data
 * written once to a temp folder. Handlers open modal boxes that block the calling test. A WinForms
 * timer then answers the topmost one with the next action the test queued through Answer or On.
 * Reflection helpers reach frmMain's private handlers and fields by name. TearDown stops the
 * server, disposes the form and deletes the work and startup files.
 */
extern alias server;
using Newtonsoft.Json;
using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using Server = server::RetouchServer.Server;

namespace RetouchHelper.Tests
{
    /// <summary>
    /// 测试基类：每个测试启动服务端替身，准备主窗体，并按顺序应答弹出的消息框和对话框
    /// </summary>
    public abstract class TestBase
    {
        protected const string Mobile = "13800000001";
        protected const string Password = "123456";
        /// <summary>
        /// Includes NonPublic and Static so the same flags find private handlers, private fields
        /// and CommonUtil's static cache.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Static, so the seed folder is written once for all fixtures; WriteData returns early
        /// once it is set.
        /// </summary>
        private static string dataPath;
        protected Server server;
        protected frmMain main;
        protected string downloadPath;
        protected string uploadPath;
        protected List<string> messages;
        private Queue<Action<Form>> answers;
        /// <summary>
        /// The modal form whose answer has already been posted; while set, further ticks dequeue
        /// nothing, so one form never takes two answers.
        /// </summary>
        private Form pending;
        private Timer timer;

        [OneTimeSetUp]
        public void WriteData()
        {
            if (dataPath != null)
            {
                return;
            }
            //测试中没有消息循环，头像的异步下载会一直占着连接
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            dataPath = Path.Combine(Path.GetTempPath(), "RetouchTests-" + Guid.NewGuid().ToString("N"));
            // seed.json holds a3 with Status 1 and ph3 pointing at a file never written. The retry
            // test uses ph3. The Upload block gives the size, extension and name rules the upload
            // tests hit.
            var seed = new
            {
                Users = new[] { new { ID = "u1", Mobile, Password, Name = "李修图", HeadUrl = "head.png" } },
                Albums = new[]
                {
                    new { ID = "a1", Code = "T001", Name = "婚礼", FolderName = "婚礼", Status = 0 },
                    new { ID = "a2", Code = "T002", Name = "年会", FolderName = "年会", Status = 0 },
                    new { ID = "a3", Code = "T003", Name = "赛事", FolderName = "赛事", Status = 1 }
                },
                AlbumUsers = new[]
                {
                    new { ID = "p1", AlbumID = "a1", UserType = 1, Name = "王摄影", FolderName = "王摄影" },
                    new { ID = "p2", AlbumID = "a1", UserType = 1, Name = "赵摄影", FolderName = "" }
                },
                Photos = new[]
                {
                    new { ID = "ph1", AlbumID = "a1", CreateUserID = "p1", CreateTime = "2026-12-01 10:00", ShootTime = "2026-12-01 09:00", IsSign = true, ImageUrl = "a1/ph1.jpg", FileName = "T001_1.jpg" },
                    new { ID = "ph2", AlbumID = "a1", CreateUserID = "p2", CreateTime = "2026-12-02 10:00", ShootTime = "2026-12-02 09:00", IsSign = false, ImageUrl = "a1/ph2.jpg", FileName = "T001_2.jpg" },
                    new { ID = "ph3", AlbumID = "a2", CreateUserID = "p1", CreateTime = "2026-12-05 10:00", ShootTime = "2026-12-05 09:00", IsSign = true, ImageUrl = "a2/none.jpg", FileName = "T002_1.jpg" }
                },
                Version = "1.0.0",
                Package = "pkg.zip",
                Upload = new { Expire = 30, FileExts = ".jpg,.png", MaxFileSize = 4, MaxFileSizeText = "4K", MinFileSize = 1, FileNameRegex = "^\\w+_a\\w*_plx\\.\\w+$" }
            };
            Directory.CreateDirectory(Path.Combine(dataPath, "files"));
            File.WriteAllText(Path.Combine(dataPath, "files", "head.png"), "head");
            File.WriteAllText(Path.Combine(dataPath, "seed.json"), JsonConvert.SerializeObject(seed));
            // Writes a1's two photos into both buckets with the content "bucket-photo", which the
            // download test reads back.
            foreach (string bucket in new[] { "live", "origi" })
            {
                Directory.CreateDirectory(Path.Combine(dataPath, "oss", bucket, "a1"));
                foreach (string photo in new[] { "ph1", "ph2" })
                {
                    File.WriteAllText(Path.Combine(dataPath, "oss", bucket, "a1", photo + ".jpg"), bucket + "-" + photo);
                }
            }
        }

        [SetUp]
        public void SetUpMain()
        {
            // Cleaning before each test as well as after keeps files left by an aborted run from
            // leaking into the next.
            this.CleanStartupPath();
            CommonUtil.ClearData(true);
            this.StartServer();
            // A unique work folder per test; its subfolders are not created here, because
            // StartChecksSettingsThenCreatesFolders expects Start to create them.
            string work = Path.Combine(Path.GetTempPath(), "RetouchWork-" + Guid.NewGuid().ToString("N"));
            this.downloadPath = Path.Combine(work, "下载");
            this.uploadPath = Path.Combine(work, "上传");

            this.messages = new List<string>();
            this.answers = new Queue<Action<Form>>();
            this.pending = null;
            // A System.Windows.Forms.Timer ticks only while messages are pumped. The modal loop of
            // a box that blocks the test pumps them, so that is when this timer answers.
            this.timer = new Timer() { Interval = 100 };
            this.timer.Tick += this.AnswerTopForm;
            this.timer.Start();

            this.main = new frmMain();
            // Reading Handle creates the window without showing it, which BeginInvoke on the form
            // needs.
            IntPtr handle = this.main.Handle;
        }

        [TearDown]
        public void TearDownMain()
        {
            this.server.Stop();
            this.SetField("runStatus", 0);
            this.timer.Stop();
            if (!this.main.IsDisposed)
            {
                this.main.Dispose();
            }
            this.CleanStartupPath();
            // downloadPath's parent is the per-test work folder, removed with everything in it.
            if (Directory.Exists(Path.GetDirectoryName(this.downloadPath)))
            {
                Directory.Delete(Path.GetDirectoryName(this.downloadPath), true);
            }
        }

        //在 ApiUrl 的端口上启动服务端替身
        protected void StartServer()
        {
            this.server = new Server(new Uri(ConfigurationManager.AppSettings["ApiUrl"]).Port, dataPath);
            this.server.Start();
        }

        //重启服务端替身（忘记所有登录token）
        protected void RestartServer()
        {
            this.server.Stop();
            this.StartServer();
        }

        private void CleanStartupPath()
        {
            foreach (string name in new[] { "config.json", "AlbumSetting.json", "error.log" })
            {
                File.Delete(Path.Combine(Application.StartupPath, name));
            }
            if (Directory.Exists(Path.Combine(Application.StartupPath, "Upgrade")))
            {
                Directory.Delete(Path.Combine(Application.StartupPath, "Upgrade"), true);
            }
        }

        //应答最上层的模态窗体（消息框或对话框）
        private void AnswerTopForm(object sender, EventArgs e)
        {
            if (this.pending != null)
            {
                return;
            }
            Form top = null;
            // The last visible modal form in OpenForms is taken, the one opened most recently.
            foreach (Form form in Application.OpenForms)
            {
                if (form.Modal && form.Visible)
                {
                    top = form;
                }
            }
            if (top == null)
            {
                return;
            }
            // With nothing queued, the text is recorded as unexpected and the form is cancelled,
            // so the test goes on and fails on messages instead of hanging.
            Action<Form> action = this.answers.Count > 0 ? this.answers.Dequeue() : f =>
            {
                this.messages.Add("意外：" + TextOf(f));
                f.DialogResult = DialogResult.Cancel;
            };
            this.pending = top;
            // The answer is posted onto the form's message loop and runs after this tick; setting
            // DialogResult on a modal form closes it and returns from ShowDialog.
            top.BeginInvoke(new Action(() =>
            {
                this.pending = null;
                action(top);
            }));
        }

        //下一个弹出的窗体由 action 处理
        protected void On(Action<Form> action)
        {
            this.answers.Enqueue(action);
        }

        //下一个弹出的消息框：记下内容并按 result 回答
        protected void Answer(DialogResult result)
        {
            this.On(f =>
            {
                this.messages.Add(TextOf(f));
                f.DialogResult = result;
            });
        }

        protected static string TextOf(Form form)
        {
            // Message-box forms expose their text through the private msgbox_text field; any other
            // form falls back to its caption.
            FieldInfo field = form.GetType().GetField("msgbox_text", Any);
            return field != null ? (string)field.GetValue(form) : form.Text;
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls; a name that is not found throws, since the first element
            // of an empty array is read.
            return (T)form.Controls.Find(name, true)[0];
        }

        //调用主窗体的方法（包括私有的事件处理和后台任务）
        protected object Call(string name, params object[] args)
        {
            // Exceptions thrown inside the method come back wrapped in TargetInvocationException.
            return typeof(frmMain).GetMethod(name, Any).Invoke(this.main, args);
        }

        protected T Field<T>(string name)
        {
            return (T)typeof(frmMain).GetField(name, Any).GetValue(this.main);
        }

        protected void SetField(string name, object value)
        {
            typeof(frmMain).GetField(name, Any).SetValue(this.main, value);
        }

        protected static T Field<T>(Type type, object target, string name)
        {
            return (T)type.GetField(name, Any).GetValue(target);
        }

        //处理窗体消息（执行 BeginInvoke 的刷新）
        protected static void Pump()
        {
            // Five rounds of DoEvents with 20 ms sleeps, about 100 ms, let posted BeginInvoke
            // updates run on the test thread.
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        //登录并设置下载、上传文件夹
        protected void SignIn()
        {
            // Signs in with false, unlike AutoSignInUsesSavedToken, which passes true to test the
            // saved token.
            Assert.That(CommonUtil.UserLogin(Mobile, Password, false).Code, Is.EqualTo(0));
            CommonConfig config = CommonUtil.GetConfig();
            config.DownloadPath = this.downloadPath;
            config.UploadPath = this.uploadPath;
            CommonUtil.SaveConfig(config);
        }

        //进入运行状态，后台任务由测试直接调用（定时器不启动）
        protected void StartWorkers()
        {
            // A new queue and an unstarted System.Timers.Timer replace the form's own, so the
            // workers run only when a test calls them.
            this.SetField("runStatus", 1);
            this.SetField("queueDownload", new Queue<PhotoQueue>());
            this.SetField("timerDownload", new System.Timers.Timer());
        }

        //把相册加入修图列表
        protected Album AddAlbum(string albumId)
        {
            // The album comes from the server's search list. The object returned is the one
            // GetRetouchAlbum gives back, which is what later assertions and changes act on.
            Album album = CommonUtil.SearchAlbum(0, "").Data.Find(a => a.ID == albumId);
            this.main.AddRetouchAlbum(album);
            // RefreshGrid fills dgvAlbum, so tests that click cells by row index find the album's
            // row.
            this.Call("RefreshGrid");
            return this.main.GetRetouchAlbum(albumId);
        }

        protected List<Album> Albums
        {
            get { return this.Field<List<Album>>("lstAlbum"); }
        }

        protected ListBox ErrorList
        {
            get { return this.Field<ListBox>("lstError"); }
        }
    }
}
