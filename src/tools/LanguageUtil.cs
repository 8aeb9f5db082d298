/*
 * Looks up localized strings from the assembly's Properties.Resources using the culture of the
 * thread that called InitInternational; that culture is captured once, and InitInternational must
 * run before GetString.
 */
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Threading;


namespace DalneVia.tools
{
    class LanguageUtil
    {
        private static ResourceManager resourceManager;
        private static CultureInfo cultureInfo;

        public static void InitInternational()
        {
            resourceManager = new ResourceManager("DalneVia.Properties.Resources", Assembly.GetExecutingAssembly());
            cultureInfo = Thread.CurrentThread.CurrentCulture;
            switch (cultureInfo.ToString())
            {
                case "zh-CN":
                    break;
                case "en-US":
                    break;
            }
        }

        public static string GetString(string id)
        {
            string message = "";
            try
            {
                // A missing id gives null from ResourceManager; any exception, including the null
                // manager before initialization, gives a single space.
                message = resourceManager.GetString(id, cultureInfo);
            }
            catch { message = " "; }
            return message;
        }


    }
}
