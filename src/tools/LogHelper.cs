/*
 * Writes log lines through two log4net loggers named loginfo and logerror, whose output is set by
 * the log4net configuration; both methods swallow their own exceptions so logging never throws
 * into callers.
 */
using System;
using log4net;

namespace DalneVia.tools
{
    class LogHelper
    {
        // 获取日志对象
        public static readonly ILog logerror = log4net.LogManager.GetLogger("logerror");
        public static readonly ILog loginfo = log4net.LogManager.GetLogger("loginfo");

        /// <summary>
        /// 记录日志
        /// </summary>
        public static void WriteLog(string info)
        {
            try
            {
                // This string-only overload goes to loginfo at Info level, which is where
                // ConfigUtil and HotKeyUtil send their exception text.
                if (loginfo.IsInfoEnabled)
                {
                    loginfo.Info(info);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>  
        /// 记录日志
        /// </summary>  
        public static void WriteLog(String info, Exception se)
        {
            try
            {
                if (logerror.IsErrorEnabled)
                {
                    logerror.Error(info, se);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
