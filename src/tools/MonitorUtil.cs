/*
 * Holds a single static on/off flag, false at start, shared across the program.
 */
namespace DalneVia.tools
{
    /// <summary>
    /// 剪切板监控工具类
    /// </summary>
    public class MonitorUtil
    {
        public static bool IS_MONITOR_ACTIVE = false;
    }
}
