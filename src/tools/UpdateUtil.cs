/*
 * Supports self-update: CheckVersion asks the service for release details using the configured
 * bank code and this build's version, GetDownloadFileName names the archive for a version, and
 * StartUpdate ends any running updater and launches a fresh one from the application directory.
 * UPDATE_TEMP_PATH points at the download folder under the startup path.
 */
using System;
using System.Diagnostics;
using DalneVia.contant;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.model;
using DalneVia.result;

namespace DalneVia.tools
{
    public class UpdateUtil
    {

        /// <summary>
        /// Compared against running process names with ".exe" appended, since ProcessName carries
        /// no extension.
        /// </summary>
        private static readonly String UPADTE_PROCESS = "DalneViaUpdate.exe";
        /*
             * 主程序文件名
             */
        public static readonly String DALNEVIA_EXE = "DalneVia.exe";
        /**
         * 下载目录
         */
        public static readonly String UPDATE_TEMP_DIR = "spaytemp";
        /**
         * 下载目录地址
         */
        public static readonly String UPDATE_TEMP_PATH = System.IO.Path.Combine(CommonUtil.getAppcationStartupPath(), UPDATE_TEMP_DIR);
        /// <summary>
        /// Starts true; nothing in this class changes it.
        /// </summary>
        public static bool IsNewVersion = true;

        /// <summary>
        /// Returns null when reading config or calling the service throws; callers must check for
        /// null before reading checkVersionClass.
        /// </summary>
        public static CheckVersionResult CheckVersion()
        {
            try
            {
                ConfigModel configModel = ConfigUtil.getConfigModel();
                CheckVersionForm checkVersionForm = new CheckVersionForm();
                // verCode comes from a constant, so the check always reports this build's own
                // version.
                checkVersionForm.bankCode = configModel.BackCode;
                checkVersionForm.verCode = ContantVersion.VERSION_PAY;
                return TordariaService.getInstance().checkinVersion(checkVersionForm);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("UpdateUtil.CheckVersion================" + ex);
            }
            return null;
        }

        /// <summary>
        /// The file name is built from the version number alone, for example verCode 361 gives
        /// "DalneVia_361.rar".
        /// </summary>
        public static String GetDownloadFileName(int verCode)
        {
            return "DalneVia_" + verCode + ".rar";
        }

        /**
         * TordariaPC启动updater进程进行更新操作
         * 
         * @param processArgs
         * @return
         */
        public static bool StartUpdate(String processArgs)
        {
            try
            {
                try
                {
                    // Any exception while listing or killing stops the scan of the remaining
                    // processes but is only logged, so the launch below still runs.
                    Process[] processList = Process.GetProcesses();
                    Process tempProcess = null;
                    foreach (Process t in processList)
                    {
                        tempProcess = t;
                        // The match ignores case, so a process named "dalneviaupdate" is also
                        // killed.
                        if ((tempProcess.ProcessName + ".exe").Equals(UPADTE_PROCESS, StringComparison.CurrentCultureIgnoreCase))
                        {
                            //结束正在运行的更新进程
                            tempProcess.Kill();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("UpdateUtil.StartUpdate===========获取本机进程出现异常 " + ex);
                }

                Process myproc = new Process();
                //设置流程属性
                myproc.EnableRaisingEvents = false;
                //隐藏窗体
                myproc.StartInfo.CreateNoWindow = true;
                // UseShellExecute must be false for the three stream redirections below to be
                // allowed.
                myproc.StartInfo.UseShellExecute = false;
                myproc.StartInfo.RedirectStandardInput = true;
                myproc.StartInfo.RedirectStandardOutput = true;
                myproc.StartInfo.RedirectStandardError = true;
                myproc.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                //执行更新程序
                myproc.StartInfo.FileName = System.IO.Path.Combine(CommonUtil.getAppcationStartupPath(), UPADTE_PROCESS);
                myproc.StartInfo.Arguments = processArgs;
                //启动
                myproc.Start();
                // Returns as soon as the process starts; the updater's exit code and output are
                // never awaited or read.
                return true;
            }
            catch (Exception ex)
            {
                // Start failures, such as a missing updater file, are logged with the arguments
                // and reported as false.
                LogHelper.WriteLog("UpdateUtil.StartUpdate===========" + processArgs + ",=====" + ex);
            }
            return false;
        }
    }
}
