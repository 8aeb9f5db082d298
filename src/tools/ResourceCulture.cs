/*
 * Looks up display text by id in the Chinese language map ContantLanguage.LANGUAGE_ZHCN_MAP.
 */
using System;
using log4net;
using DalneVia.contant;

namespace DalneVia.tools
{
    /// <summary>
    /// 静态资源获取
    /// </summary>
    public class ResourceCulture
    {
        /// <summary>
        /// 获取国际化中文静态文案
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetString(string id)
        {
            try
            {
                string resource = string.Empty;
                // TryGetValue overwrites resource, so with a standard dictionary an unknown id
                // returns null rather than string.Empty; a null id throws, is logged and gives
                // string.Empty.
                ContantLanguage.LANGUAGE_ZHCN_MAP.TryGetValue(id, out resource);
                return resource;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("ResourceCulture.GetString==========" + "id:" + id + ", "  + e);
            }
            return string.Empty;
        }
    }
}
