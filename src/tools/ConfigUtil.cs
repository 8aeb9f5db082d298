/*
 * Reads and writes appSettings in the running exe's config file. The methods that touch the file
 * open it lazily into the shared config field. setValue edits entries and saves, and getValue
 * reads one entry. getConfigModel fills a ConfigModel by calling getValue once per key, and
 * SearchConfigKey adds a fixed set of absent keys with default values and saves. Because every
 * method is Synchronized on the type, getConfigModel can call getValue while holding the same
 * lock, and failures in each method are logged through LogHelper and swallowed instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Runtime.CompilerServices;
using DalneVia.model;

namespace DalneVia.tools
{
    /// <summary>
    /// Wraps the exe's appSettings through one cached Configuration object and one cached
    /// ConfigModel, one thread at a time (requests read it on worker threads while screens
    /// save). Writes through setValue do not update the cached model; call
    /// getAgainClearConfigModel to reload it.
    /// </summary>
    public class ConfigUtil
    {
        /// <summary>
        /// Opened on first use by whichever method gets there first and reused after that; setting
        /// it to null makes the next call reopen the file from disk.
        /// </summary>
        private static Configuration config;
        /// <summary>
        /// Built once by getConfigModel and then returned as the same instance, so all callers
        /// share one object until it is cleared.
        /// </summary>
        private static ConfigModel configModel;

        /// <summary>
        /// 保存单个key value
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void setValue(string key, string value)
        {
            try
            {
                if (config == null)
                {
                    // ConfigurationUserLevel.None opens the exe's own .config file, not a per-user
                    // file, so saves land in that file.
                    config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                }
                // The indexer returns null for an absent key, and that choice decides between
                // adding an entry and overwriting one; e.g. setValue("PRINT_PAGE", "2") on a file
                // without that key adds it.
                if (config.AppSettings.Settings[key] == null)
                {
                    config.AppSettings.Settings.Add(key, value);
                }
                else
                {
                    config.AppSettings.Settings[key].Value = value;
                }
                // Modified mode writes only changed entries, but the file is still saved on each
                // call, so setting keys one by one costs one write per key.
                config.Save(ConfigurationSaveMode.Modified);
                // Makes reads through ConfigurationManager.AppSettings see the saved value;
                // getValue does not depend on this because it reads the config object directly.
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("ConfigUtil.setValue============" + e);
            }
        }

        /// <summary>
        /// 保存多个key value
        /// </summary>
        /// <param name="configMap"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void setValue(Dictionary<string, string> configMap)
        {
            try
            {
                if (config == null)
                {
                    config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                }
                // The file is opened before this check, so a null or empty map still leaves config
                // loaded but returns without saving.
                if (configMap == null || configMap.Count < 1)
                {
                    return;
                }
                foreach (KeyValuePair<string, string> pair in configMap)
                {
                    if (config.AppSettings.Settings[pair.Key] == null)
                    {
                        config.AppSettings.Settings.Add(pair.Key, pair.Value);
                    }
                    else
                    {
                        config.AppSettings.Settings[pair.Key].Value = pair.Value;
                    }
                }
                // One save covers the whole map; if saving throws, the in-memory config keeps the
                // edits while the file does not.
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("ConfigUtil.setValue============" + e);
            }
        }

        /// <summary>
        /// 获取key value
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string getValue(string key)
        {
            try
            {
                if (config == null)
                {
                    config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                }
                // An absent key and a failed read both give null, so callers cannot tell them
                // apart.
                if (config.AppSettings.Settings[key] == null)
                {
                    return null;
                }
                else
                {
                    return config.AppSettings.Settings[key].Value;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("ConfigUtil.setValue============" + e);
            }
            return null;
        }

        /// <summary>
        /// 获取所有的key
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static ConfigModel getConfigModel()
        {
            try
            {
                // Returns the cached instance without touching the file; a rebuild happens only
                // after the cache is set to null.
                if (configModel != null) { return configModel; }
                // The instance is cached before its fields are filled, so if anything throws
                // partway the partly filled model stays cached and later calls return it as is.
                configModel = new ConfigModel();
                // Each getValue call re-enters the type lock already held here, which Monitor
                // allows, and the first one opens the file if config is null; a missing key leaves
                // its property null.
                configModel.IsProxy = getValue("IS_PROXY");
                configModel.ProxyIp = getValue("PROXY_IP");
                configModel.ProxyPort = getValue("PROXY_PORT");
                configModel.ProxyUserName = getValue("PROXY_USERNAME");
                configModel.ProxyPwd = getValue("PROXY_PWD");

                // The key string, not the property name, decides what is read: BackCode reads
                // BANK_CODE, PRINT_COMCODE reads PRINT_COM_CODE and PAY_GETMONEY_LOCATION reads
                // PAY_MONEY_LOCATION.
                configModel.BackCode = getValue("BANK_CODE");
                configModel.ServerUrl = getValue("SERVERURL");
                configModel.Type = getValue("TYPE");
                configModel.IsQrLogin = getValue("IS_QRLOGIN");
                configModel.LoginPassWord = getValue("LOGIN_PASSWORD");
                configModel.LoginUserName = getValue("LOGIN_USERNAME");
                configModel.ApiShowList = getValue("APISHOWLIST");
                configModel.ApiShowListMd5 = getValue("APISHOWLISTMD5");
                configModel.QuickMiniOpen = getValue("QUICKMINIOPEN");
                configModel.QucikOutLogin = getValue("QUICKOUTLOGIN");
                configModel.QucikSurePay = getValue("QUICKSUREPAY");
                configModel.QuickChangePay = getValue("QUICKCHANGEPAY");
                configModel.QuickCloseDialog = getValue("QUICKCLOSEDIALOG");
                configModel.QuickRepayBack = getValue("QUICKREPAYBACK");
                configModel.QuickGoonSearch = getValue("QUICKGOONSEARCH");
                configModel.QuickPrint = getValue("QUICKPRINT");
                configModel.PRINT_NAME = getValue("PRINT_NAME");
                configModel.PRINT_PAGE = getValue("PRINT_PAGE");
                configModel.PRINT_RETURNPAGE = getValue("PRINT_RETURNPAGE");
                configModel.PRINT_TIME_INTERVAL = getValue("PRINT_TIME_INTERVAL");
                configModel.PRINT_GOPAGE = getValue("PRINT_GOPAGE");
                configModel.PRINT_AUTOPRINT = getValue("PRINT_AUTOPRINT");
                configModel.PRINT_QRCODEWIDTH = getValue("PRINT_QRCODEWIDTH");
                configModel.PRINT_FONTSIZE = getValue("PRINT_FONTSIZE");
                configModel.PRINT_LEFTNUM = getValue("PRINT_LEFTNUM");
                configModel.PRINT_PICTYPE = getValue("PRINT_PICTYPE");
                configModel.PRINT_PIC_WIDTH = getValue("PRINT_PIC_WIDTH");
                configModel.PRINT_PIC_HEIGHT = getValue("PRINT_PIC_HEIGHT");
                configModel.PRINT_PIC_PIXEL_WIDTH = getValue("PRINT_PIC_PIXEL_WIDTH");
                configModel.PRINT_PIC_PIXEL_HEIGHT = getValue("PRINT_PIC_PIXEL_HEIGHT");
                configModel.PRINT_PTL = getValue("PRINT_PTL");
                configModel.PRINT_COMCODE = getValue("PRINT_COM_CODE");
                configModel.PRINT_ETHERNET_IP = getValue("PRINT_ETHERNET_IP");
                configModel.PRINT_ETHERNET_PORT = getValue("PRINT_ETHERNET_PORT");
                configModel.PRINT_TOPNUM = getValue("PRINT_TOPNUM");
                configModel.COMMON_ISSHOWWINDOW = getValue("COMMON_ISSHOWWINDOW");
                configModel.COMMON_ISTOP = getValue("COMMON_ISTOP");
                configModel.COMMON_SEARCHCOUNT = getValue("COMMON_SEARCHCOUNT");
                configModel.COMMON_SEARCHINTERVAL = getValue("COMMON_SEARCHINTERVAL");
                configModel.PAY_QUICKKEY = getValue("PAY_QUICKKEY");
                configModel.PAY_GETMONEY = getValue("PAY_GETMONEY");
                configModel.PAY_GETMONEY_LOCATION = getValue("PAY_MONEY_LOCATION");
                configModel.PAY_CLARITY = getValue("PAY_CLARITY");
                configModel.PAY_USEDWHITEFONT = getValue("PAY_USEDWHITEFONT");
                configModel.PAY_MONEYUNIT = getValue("PAY_MONEYUNIT");
                configModel.PAY_ISOPEN = getValue("PAY_ISOPEN");
                configModel.PAY_HIDETIME = getValue("PAY_HIDETIME");
                // Reads PRINT_KEXIANCOM, which SearchConfigKey seeds with an empty string, so on a
                // seeded file this property is empty rather than null.
                configModel.PAY_KEXIANCOM = getValue("PRINT_KEXIANCOM");
                configModel.PAY_SCREENLEVEL = getValue("PAY_SCREENLEVEL");
                configModel.PAY_KEXIAN_STARTNUM = getValue("PAY_KEXIAN_STARTNUM");
                configModel.PAY_KEXIAN_ENDNUM = getValue("PAY_KEXIAN_ENDNUM");
                configModel.FEIE_ISOPEN = getValue("FEIE_ISOPEN");
                configModel.FEIE_USER = getValue("FEIE_USER");
                configModel.FEIE_UKEY = getValue("FEIE_UKEY");
                configModel.FEIE_SN = getValue("FEIE_SN");
                configModel.FEIE_URL = getValue("FEIE_URL");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("ConfigUtil.getConfigModel============" + e);
            }
            // Reached after an exception as well; the result is null only if creating the
            // ConfigModel itself failed.
            return configModel;
        }

        /// <summary>
        /// 异常情况下，搜索配置;必須形形台應用重新啟動才有效果
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SearchConfigKey()
        {
            try
            {
                if (config == null)
                {
                    config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                }
                String[] keyStrings = config.AppSettings.Settings.AllKeys;
                // A section with no keys at all gets nothing added, so defaults go only into a
                // file that already holds settings.
                if (keyStrings != null && keyStrings.Count() > 0)
                {
                    List<string> keyList = new List<string>(keyStrings);
                    // Set by any addition so the file is written only when some key was missing; a
                    // complete file causes no save.
                    bool isCommittedFalg = false;
                    // 判断添加了新配置
                    if (!keyList.Contains("PRINT_RETURNPAGE"))
                    {
                        // Each missing key gets a fixed default, e.g. PRINT_GOPAGE becomes "125"
                        // and PRINT_QRCODEWIDTH "150"; an existing value is never overwritten.
                        config.AppSettings.Settings.Add("PRINT_RETURNPAGE", "1");
                        isCommittedFalg = true;
                    }
                    if (!keyList.Contains("PRINT_TIME_INTERVAL"))
                    {
                        config.AppSettings.Settings.Add("PRINT_TIME_INTERVAL", "0");
                        isCommittedFalg = true;
                    }
                    if (!keyList.Contains("PRINT_GOPAGE"))
                    {
                        config.AppSettings.Settings.Add("PRINT_GOPAGE", "125");
                        isCommittedFalg = true;
                    }
                    if (!keyList.Contains("PRINT_QRCODEWIDTH"))
                    {
                        config.AppSettings.Settings.Add("PRINT_QRCODEWIDTH", "150");
                        isCommittedFalg = true;
                    }
                    if (!keyList.Contains("PRINT_KEXIANCOM"))
                    {
                        config.AppSettings.Settings.Add("PRINT_KEXIANCOM", "");
                        isCommittedFalg = true;
                    }
                    if (!keyList.Contains("PAY_SCREENLEVEL"))
                    {
                        config.AppSettings.Settings.Add("PAY_SCREENLEVEL", "1");
                        isCommittedFalg = true;
                    }


                    if (isCommittedFalg)
                    {
                        config.Save(ConfigurationSaveMode.Modified);
                        ConfigurationManager.RefreshSection("appSettings");
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("ConfigUtil.SearchConfigKey============" + e);
            }
        }

        /// <summary>
        /// Clears both caches under one lock and rebuilds; dropping config too makes the first
        /// getValue reopen the file, so the model reflects the file on disk rather than the earlier
        /// in-memory object.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static ConfigModel getAgainClearConfigModel()
        {
            configModel = null;
            config = null;
            return getConfigModel();
        }
    }
}
