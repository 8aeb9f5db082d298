/*
 * Returns the entry assembly, cached after its first lookup, and builds dotted resource-name
 * prefixes from the current and common style types supplied by CustomStyle.
 */
using System.Reflection;
using System.Text;
using DalneVia.contant;


namespace DalneVia.tools
{
    public class AssemblyUtil
    {
        /// <summary>
        /// Null until GetAssembly first runs, then shared by all callers.
        /// </summary>
        private static Assembly asm;
        public static Assembly GetAssembly()
        {
            if (asm == null)
            {
                asm = Assembly.GetEntryAssembly();
            }
            return asm;
        }

        /// <summary>
        /// 图片前缀
        /// </summary>
        public static string GetPicPathPrefix()
        {
            StringBuilder sb = new StringBuilder();
            // The prefix ends with a dot, so a file name can be appended directly.
            sb.Append("DalneVia.Resources.").Append(CustomStyle.GetStyleType()).Append(".");
            return sb.ToString();
        }

        /// <summary>
        /// 公共图片前缀
        /// </summary>
        public static string GetCommonPicPathPrefix()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("DalneVia.Resources.").Append(CustomStyle.GetCommonStyleType()).Append(".");
            return sb.ToString();
        }
    }
}
