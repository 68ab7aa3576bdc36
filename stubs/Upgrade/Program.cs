// 替身（stand-in）：升级程序。下载参数给出的升级包（zip，内含 RetouchHelper 文件夹），
// 解压到程序的 Upgrade 文件夹，把 Upgrade\RetouchHelper 中除 Upgrade 子文件夹外的文件覆盖到程序目录，
// 然后重新启动程序。Upgrade 子文件夹由程序下次启动时自己移动。
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;

namespace Upgrade
{
    /// <summary>
    /// 升级程序
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            string upgradePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            string appPath = Path.GetDirectoryName(upgradePath);
            try
            {
                //下载升级包
                string zipFile = Path.GetTempFileName();
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(args[0], zipFile);
                }

                //等待程序退出
                for (int i = 0; i < 50 && IsAppRunning(); i++)
                {
                    Thread.Sleep(200);
                }

                //解压到Upgrade文件夹
                using (ZipArchive zip = ZipFile.OpenRead(zipFile))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        string target = Path.Combine(upgradePath, entry.FullName);
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        if (entry.Name != "")
                        {
                            entry.ExtractToFile(target, true);
                        }
                    }
                }
                File.Delete(zipFile);

                //覆盖程序文件
                CopyFolder(Path.Combine(upgradePath, "RetouchHelper"), appPath, true);

                //重新启动程序。Mono下通过改名的运行时启动，本程序也以这个名字运行，所以等本程序退出后再启动
                string runtime = Path.Combine(appPath, "RetouchHelper");
                string exe = Path.Combine(appPath, "RetouchHelper.exe");
                if (File.Exists(runtime))
                {
                    string command = string.Format("-c \"sleep 2; exec '{0}' '{1}'\"", runtime, exe);
                    Process.Start(new ProcessStartInfo("/bin/sh", command) { UseShellExecute = false, WorkingDirectory = appPath });
                }
                else
                {
                    Process.Start(new ProcessStartInfo(exe) { WorkingDirectory = appPath });
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("升级失败：" + ex);
                return 1;
            }
        }

        //程序是否还在运行
        static bool IsAppRunning()
        {
            int selfId = Process.GetCurrentProcess().Id;
            return Array.Exists(Process.GetProcessesByName("RetouchHelper"), p => p.Id != selfId);
        }

        //复制文件夹（顶层的Upgrade子文件夹除外）
        static void CopyFolder(string source, string target, bool isTop)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(source))
            {
                string name = Path.GetFileName(dir);
                if (isTop && name == "Upgrade")
                {
                    continue;
                }
                CopyFolder(dir, Path.Combine(target, name), false);
            }
        }
    }
}
