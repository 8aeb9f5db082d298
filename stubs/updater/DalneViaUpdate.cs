// Stand-in for DalneViaUpdate.exe, the separate updater program that the cashier client starts
// (UpdateUtil.StartUpdate) after it has downloaded an update package, checked its MD5 and unpacked
// it (DownLoadDialog). The real updater is not available; this plain replacement does its job:
// it waits for the client to end, copies the unpacked files into the program folder, records what
// it did in DalneViaUpdate.log there and starts the client again.
// Arguments: "<unpacked folder>" "<program folder>" [<client exe file name>]
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace DalneViaUpdate
{
    public class Program
    {
        public static int Main(string[] args)
        {
            string logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DalneViaUpdate.log");
            try
            {
                if (args.Length < 2 || !Directory.Exists(args[0]))
                {
                    Log(logPath, "nothing to update: " + string.Join(" ", args));
                    return 1;
                }
                string source = Path.GetFullPath(args[0]);
                string target = Path.GetFullPath(args[1]);
                logPath = Path.Combine(target, "DalneViaUpdate.log");

                //等待客户端退出
                Thread.Sleep(1000);
                int count = 0;
                foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                {
                    //下载的压缩包本身不复制
                    if (file.EndsWith(".rar", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    string dest = Path.Combine(target, file.Substring(source.Length).TrimStart('/', '\\'));
                    Directory.CreateDirectory(Path.GetDirectoryName(dest));
                    CopyFile(file, dest);
                    count++;
                }
                Log(logPath, "updated " + count + " file(s) from " + source + " into " + target);

                if (args.Length > 2)
                {
                    ProcessStartInfo info = new ProcessStartInfo(Path.Combine(target, args[2]));
                    info.UseShellExecute = false;
                    info.WorkingDirectory = target;
                    Process.Start(info);
                    Log(logPath, "started " + info.FileName);
                }
                return 0;
            }
            catch (Exception e)
            {
                Log(logPath, "update failed: " + e);
            }
            return 1;
        }

        /// <summary>
        /// The client may still hold its files for a moment after it ends, so a copy is tried again.
        /// </summary>
        private static void CopyFile(string source, string dest)
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    File.Copy(source, dest, true);
                    return;
                }
                catch (IOException)
                {
                    if (i >= 10)
                    {
                        throw;
                    }
                    Thread.Sleep(500);
                }
            }
        }

        private static void Log(string logPath, string msg)
        {
            try
            {
                File.AppendAllText(logPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }
}
