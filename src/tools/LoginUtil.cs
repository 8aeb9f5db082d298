/*
 * Carries the client through login. ToLogin reads the name and password from the login form, and
 * toLogin sends them with the configured bank code to TordariaService. On a success result,
 * successLogin stores the merchant data, sets request cookies, loads the payment-interface list on
 * a background thread, opens MainForm and saves the login choice. AutoLogin picks at start-up
 * between the saved-account path, the QR-code path through JumpQrlogin, or just showing the form,
 * and AgainLogin closes MainForm and returns to one of those screens. The static mainForm is set
 * in successLogin and read later by DoCheckVersion and AutoLogin, and the background threads fill
 * the DynamicDataUtil payment lists through apiShowList and analyzePayInfo.
 */
using DalneVia.page;
using DalneVia.result;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DalneVia.tools
{
    /// <summary>
    /// 登录处理类
    /// </summary>
    public class LoginUtil
    {
        /// <summary>
        /// 账号登录标识
        /// </summary>
        public static readonly string LOGIN_TYPE_ACCOUNT = "LOGIN_TYPE_ACCOUNT";

        /// <summary>
        /// 二维码登录标识
        /// </summary>
        public static readonly string LOGIN_TYPE_QRCODE = "LOGIN_TYPE_QRCODE";

        /// <summary>
        /// Assigned in successLogin to the window opened after a good login. DoCheckVersion places
        /// its dialog relative to it and AutoLogin minimises it, so both rely on successLogin
        /// having run first.
        /// </summary>
        public static DalneVia.page.MainForm mainForm = null;

        /// <summary>
        /// 登录请求
        /// </summary>
        /// <param name="loginname"></param>
        /// <param name="loginpass"></param>
        /// <returns></returns>
        public static DalneVia.result.LoginResult toLogin(string loginname, string loginpass)
        {
            DalneVia.form.LoginForm loginForm = new DalneVia.form.LoginForm();
            loginForm.username = loginname;
            loginForm.password = loginpass;
            // The bank code comes from configuration rather than from the user and goes out with
            // every login request.
            loginForm.bankCode = ConfigConstantUtil.GetBankCode();
            // The service result is passed back as is. ToLogin treats null as a failed request and
            // any result other than RESULT_SUCCESS as a rejected login.
            return DalneVia.inter.TordariaService.getInstance().login(loginForm);
        }

        /// <summary>
        /// 登录成功
        /// </summary>
        /// <param name="mchModel"></param>
        public static void successLogin(DalneVia.result.MchModel mchModel, DalneVia.model.QrCodeModel qrCodeModel, Form_Login form)
        {
            // All steps share one try block, so an exception in any step, for example while
            // building MainForm, skips every later step and is only logged. ToLogin, the caller,
            // still returns true.
            try
            {
                //保存商户信息
                CommonUtil.setMchModel(mchModel);

                // A non-empty fee symbol from the server replaces the currency symbol that
                // MoneyUtil.getMoneySymbol returns, and its length is kept too: a two-character
                // symbol sets MONEY_FEEFH_LENGTH to 2.
                if (!StringsUtil.IsNullOrEmptyStr(mchModel.feeFh))
                {
                    DynamicDataUtil.MONEY_SYMBOL = mchModel.feeFh;
                    DynamicDataUtil.MONEY_FEEFH_LENGTH = mchModel.feeFh.Length;
                }

                //设置请求cookie
                if (mchModel.cookieMap != null)
                {
                    // Cookie values are passed on only when the server sent a cookie map; without
                    // one, setHttpCook is not called at all.
                    CommonUtil.setHttpCook(mchModel.cookieMap.SKEY, mchModel.cookieMap.SAUTHID);
                }

                //获取支付信息
                DalneVia.model.ConfigModel configModel = ConfigUtil.getConfigModel();
                // This is the server's checksum of the payment-interface list; it is compared
                // below with the locally saved checksum to decide whether the cached list can be
                // reused.
                string apiShowListMd5 = mchModel.apiShowListMd5;

                //创建PIC目录
                if (!System.IO.Directory.Exists(CommonUtil.PIC_PATH_PAYTYPE))
                {
                    // A failure to create the icon folder is only logged, so login goes on even
                    // without that folder.
                    try
                    {
                        System.IO.Directory.CreateDirectory(CommonUtil.PIC_PATH_PAYTYPE);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("LoginUtil.analyzePayInfo 创建PIC目录异常===========" + ex);
                    }
                }

                // The list is fetched again from the server when either checksum is empty, when
                // the two differ, or when no list is cached. Only when both checksums are present
                // and equal and a cached list exists is the local copy parsed instead.
                if (StringsUtil.IsNullOrEmptyStr(apiShowListMd5) || StringsUtil.IsNullOrEmptyStr(configModel.ApiShowListMd5) || !apiShowListMd5.Equals(configModel.ApiShowListMd5) || StringsUtil.IsNullOrEmptyStr(configModel.ApiShowList))
                {
                    // The server fetch runs on its own thread so MainForm opens without waiting
                    // for it, which means the payment lists may still be empty when the main
                    // window first appears.
                    System.Threading.Thread threadGetPaysInfo = new System.Threading.Thread(new System.Threading.ThreadStart(getFromInterface));
                    threadGetPaysInfo.Start();
                }
                else
                {
                    System.Threading.Thread threadConfigInfo = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(getFromLocal));
                    // The cached list is stored encrypted; it is decrypted here on the calling
                    // thread and handed to getFromLocal as the thread's object argument.
                    threadConfigInfo.Start(DESCryptoUtil.Decrypt(configModel.ApiShowList));
                }

                //跳转首页
                mainForm = new DalneVia.page.MainForm(form);
                if (qrCodeModel.isNotAutoLogin)
                {
                    mainForm.Show();
                }
                else
                {
                    mainForm.Show();
                }

                #region 保存二维码或者账号登录信息

                //保存二维码或者账号登录信息
                Dictionary<string, string> kvs = new Dictionary<string, string>();
                // Account logins record the user name and, only when remember-password is ticked,
                // the encrypted password. Otherwise the saved password is overwritten with an
                // empty string.
                if (LOGIN_TYPE_ACCOUNT.Equals(qrCodeModel.type))
                {
                    kvs.Add("IS_QRLOGIN", "0");
                    kvs.Add("LOGIN_USERNAME", qrCodeModel.account);
                    if (qrCodeModel.isSavePass)
                    {
                        kvs.Add("LOGIN_PASSWORD", DESCryptoUtil.Encrypt(qrCodeModel.pwd));
                    }
                    else
                    {
                        kvs.Add("LOGIN_PASSWORD", "");
                    }
                }
                else if (LOGIN_TYPE_QRCODE.Equals(qrCodeModel.type))
                {
                    // QR-code logins record only the flag and the account and leave any saved
                    // password as it is. For a type matching neither constant, an empty dictionary
                    // is passed to ConfigUtil.setValue.
                    kvs.Add("IS_QRLOGIN", "1");
                    kvs.Add("LOGIN_USERNAME", qrCodeModel.account);
                }
                ConfigUtil.setValue(kvs);

                #endregion 保存二维码或者账号登录信息

                //版本检测
                System.Threading.Thread threadCheckVersion = new System.Threading.Thread(new System.Threading.ThreadStart(DoCheckVersion));
                // The version check runs on its own thread because it may download a package and
                // then block on a modal dialog.
                threadCheckVersion.Start();

                // Leftover QR-code images are removed once login has gone through.
                DeletePics();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("LoginUtil===========登录异常:" + ex);
            }
        }

        /// <summary>
        /// 进行版本检测
        /// </summary>
        public static void DoCheckVersion()
        {
            try
            {
                // IsNewVersion stays true on every early return below and is cleared only when a
                // verified package is about to be offered in the dialog.
                UpdateUtil.IsNewVersion = true;
                DalneVia.result.CheckVersionResult checkVersionResult = UpdateUtil.CheckVersion();
                // Without a success result carrying version details, the check cleans the update
                // folder and stops.
                if (checkVersionResult == null || DalneVia.contant.Contant.RESULT_SUCCESS != checkVersionResult.result || checkVersionResult.checkVersionClass == null)
                {
                    FileUtil.DeleteDir(UpdateUtil.UPDATE_TEMP_PATH, "");
                    LogHelper.WriteLog("LoginUtil.checkVersion===========null");
                    return;
                }
                DalneVia.result.CheckVersionClass checkVersionClass = checkVersionResult.checkVersionClass;

                //下载文件MD5
                string fileMd5 = checkVersionClass.fileMd5;

                // The file name is derived from the version code, so the existence check below can
                // reuse a package already downloaded for the same version.
                string downLoadFileName = UpdateUtil.GetDownloadFileName(checkVersionClass.verCode);

                //创建存储升级压缩包
                if (!System.IO.Directory.Exists(UpdateUtil.UPDATE_TEMP_PATH))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(UpdateUtil.UPDATE_TEMP_PATH);
                        FileUtil.AddSecurityControllFolder(UpdateUtil.UPDATE_TEMP_PATH);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("LoginUtil.checkVersion创建文件夹异常===========" + ex);
                    }
                }
                else
                {
                    FileUtil.DeleteDir(UpdateUtil.UPDATE_TEMP_PATH, downLoadFileName);
                }

                string downLoadFullPath = QrCodeUtil.CreateFileName(UpdateUtil.UPDATE_TEMP_PATH, downLoadFileName);
                if (!System.IO.File.Exists(downLoadFullPath))
                {
                    HttpsUtil.HttpDownloadFile(checkVersionClass.filePath, downLoadFullPath);
                    // HttpDownloadFile's outcome is judged only by whether the file now exists, so
                    // existence is checked again after the call.
                    if (!System.IO.File.Exists(downLoadFullPath))
                    {
                        LogHelper.WriteLog("LoginUtil.checkVersion.picpath===========下载文件不存在");
                        return;
                    }
                    FileUtil.AddSecurityControllFolder(downLoadFullPath);
                    LogHelper.WriteLog("LoginUtil.checkVersion===========文件下载完成，等待升级 ");
                }

                // The hash is checked for reused and fresh files alike, so a package whose hash
                // differs is deleted and downloaded again on the next check. The comparison
                // ignores case, so an upper-case server hash matches a lower-case local one.
                string checkMd5 = FileUtil.GetMD5HashFromFile(downLoadFullPath);
                if (StringsUtil.IsNullOrEmptyStr(checkMd5) || !checkMd5.Equals(fileMd5, StringComparison.CurrentCultureIgnoreCase))
                {
                    LogHelper.WriteLog("LoginUtil.checkVersion.GetMD5HashFromFile===========MD5为空或比对不一致");

                    try
                    {
                        // Attributes are reset to Normal first because File.Delete fails on a
                        // read-only file.
                        System.IO.File.SetAttributes(downLoadFullPath, System.IO.FileAttributes.Normal);
                        System.IO.File.Delete(downLoadFullPath);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("LoginUtil.checkVersion===========删除失败 downLoadFullPath " + downLoadFullPath + ex);
                    }
                    return;
                }

                //显示下载提示框
                UpdateUtil.IsNewVersion = false;
                DalneVia.dialog.DownLoadDialog downLoadDialog = new DalneVia.dialog.DownLoadDialog(checkVersionClass);
                // This runs on the version-check thread and reads the mainForm that successLogin
                // created. When the main window is hidden, the dialog is centred on screen;
                // otherwise it sits 200 px right and 100 px down from the main window's corner, so
                // a main window at (300, 50) puts it at (500, 150).
                if (!mainForm.Visible)
                {
                    downLoadDialog.StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    downLoadDialog.StartPosition = FormStartPosition.Manual;
                    downLoadDialog.Location = new System.Drawing.Point(mainForm.Location.X + 200, mainForm.Location.Y + 100);
                }
                downLoadDialog.TopMost = true;  //窗口置顶显示
                downLoadDialog.TopLevel = true;  //窗口置顶显示
                // ShowDialog blocks this background thread until the user closes the dialog.
                downLoadDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("LoginUtil.checkVersion===========检测版本出现异常" + ex);
            }
        }

        /// <summary>
        /// 从接口获取支付信息
        /// </summary>
        private static void getFromInterface()
        {
            try
            {
                // The server list is passed with true, so icons may be downloaded for its entries.
                apiShowList(DalneVia.inter.TordariaService.getInstance().apiShowList(), true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("LoginUtil.getFromInterface===========" + ex);
            }
        }

        /// <summary>
        /// This is the thread entry for the cached list. The decrypted text arrives as object,
        /// empty text stops here, and the parsed result goes to apiShowList with icon downloads
        /// turned off.
        /// </summary>
        private static void getFromLocal(Object obj)
        {
            try
            {
                string config = obj as string;
                if (StringsUtil.IsNullOrEmptyStr(config))
                {
                    return;
                }
                LogHelper.WriteLog("LoginUtil===========getFromLocal " + config);
                apiShowList(DalneVia.inter.TordariaService.getInstance().analysisApiShowList(config, false), false);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("LoginUtil.getFromLocal===========" + ex);
            }
        }

        /// <summary>
        /// 支付接口能力服务
        /// </summary>
        /// <param name="apiShowListResult"></param>
        /// <param name="isWantToDownLoad"></param>
        private static void apiShowList(DalneVia.result.ApiShowListResult apiShowListResult, bool isWantToDownLoad)
        {
            try
            {
                // A null result or one other than RESULT_SUCCESS leaves every existing payment
                // list untouched.
                if (apiShowListResult == null || DalneVia.contant.Contant.RESULT_SUCCESS != apiShowListResult.result)
                {
                    LogHelper.WriteLog("LoginUtil===========apiShowListResult is null or not success");
                    return;
                }

                //支付信息
                List<ApiShowListClass> apiShowList = apiShowListResult.apiShowListClass;
                if (apiShowList == null || apiShowList.Count == 0)
                {
                    LogHelper.WriteLog("LoginUtil===========apiShowListClass is null or Count == 0");
                    return;
                }

                // APIPAY_ALL_LIST is cleared and rebuilt on each call; the three lists that
                // analyzePayInfo fills are not cleared here.
                DynamicDataUtil.APIPAY_ALL_LIST.Clear();
                for (int i = 0; i < apiShowList.Count; i++)
                {
                    DalneVia.result.ApiShowListClass apiShow = apiShowList[i];
                    // Only entries whose apiCode is a key of APIPROVIDER_MAP are kept. The display
                    // name looked up in PAY_TYPE_MAP overrides the server's providerName only when
                    // it is non-empty.
                    if (DynamicDataUtil.APIPROVIDER_MAP.ContainsKey(apiShow.apiCode))
                    {
                        string providerName = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, apiShow.apiCode);
                        if (!StringsUtil.IsNullOrEmptyStr(providerName))
                        {
                            apiShow.providerName = providerName;
                        }
                        DynamicDataUtil.APIPAY_ALL_LIST.Add(apiShow);
                        analyzePayInfo(apiShow, isWantToDownLoad);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("LoginUtil.apiShowList===========" + ex);
            }
        }

        /// <summary>
        /// 支持服务分类解析
        /// </summary>
        /// <param name="apiShow"></param>
        private static void analyzePayInfo(ApiShowListClass apiShow, bool isWantToDownLoad)
        {
            try
            {
                // Each trade-type field holds either one type or a comma-separated list. The entry
                // joins the matching list once any type is in SERVICE_TYPE, and the break keeps it
                // to one add per list. For example, "a,b" with only "b" in SERVICE_TYPE adds the
                // entry to APIPAY_NATIVE_LIST once.
                string nativeTradeType = apiShow.nativeTradeType;
                // isContains is set only by native and micropay matches, so a fixed-code match
                // alone never starts the icon download below.
                bool isContains = false;
                if (!StringsUtil.IsNullOrEmptyStr(nativeTradeType))
                {
                    if (nativeTradeType.Contains(","))
                    {
                        // Split parts are not trimmed, so a space after a comma becomes part of
                        // the type being looked up.
                        string[] tradeTypes = nativeTradeType.Split(',');
                        if (tradeTypes != null && tradeTypes.Length > 0)
                        {
                            List<string> splitArray = new List<string>(tradeTypes);
                            for (int i = 0; i < splitArray.Count; i++)
                            {
                                if (DynamicDataUtil.SERVICE_TYPE.Contains(splitArray[i]))
                                {
                                    DynamicDataUtil.APIPAY_NATIVE_LIST.Add(apiShow);
                                    isContains = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (DynamicDataUtil.SERVICE_TYPE.Contains(nativeTradeType))
                        {
                            DynamicDataUtil.APIPAY_NATIVE_LIST.Add(apiShow);
                            isContains = true;
                        }
                    }
                }

                string microTradeType = apiShow.micropayTradeType;
                if (!StringsUtil.IsNullOrEmptyStr(microTradeType))
                {
                    if (microTradeType.Contains(","))
                    {
                        string[] tradeTypes = microTradeType.Split(',');
                        if (tradeTypes != null && tradeTypes.Length > 0)
                        {
                            List<string> splitArray = new List<string>(tradeTypes);
                            for (int i = 0; i < splitArray.Count; i++)
                            {
                                if (DynamicDataUtil.SERVICE_TYPE.Contains(splitArray[i]))
                                {
                                    DynamicDataUtil.APIPAY_MICROPAY_LIST.Add(apiShow);
                                    isContains = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (DynamicDataUtil.SERVICE_TYPE.Contains(microTradeType))
                        {
                            DynamicDataUtil.APIPAY_MICROPAY_LIST.Add(apiShow);
                            isContains = true;
                        }
                    }
                }

                string fixedTradeType = apiShow.fixedCodeTradeType;
                if (!StringsUtil.IsNullOrEmptyStr(fixedTradeType))
                {
                    if (fixedTradeType.Contains(","))
                    {
                        string[] tradeTypes = fixedTradeType.Split(',');
                        if (tradeTypes != null && tradeTypes.Length > 0)
                        {
                            List<string> splitArray = new List<string>(tradeTypes);
                            for (int i = 0; i < splitArray.Count; i++)
                            {
                                if (DynamicDataUtil.SERVICE_TYPE.Contains(splitArray[i]))
                                {
                                    DynamicDataUtil.APIPAY_FIXDCODE_LIST.Add(apiShow);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (DynamicDataUtil.SERVICE_TYPE.Contains(fixedTradeType))
                        {
                            DynamicDataUtil.APIPAY_FIXDCODE_LIST.Add(apiShow);
                        }
                    }
                }

                //下载图片
                if (isWantToDownLoad && !StringsUtil.IsNullOrEmptyStr(apiShow.bigIconUrl) && isContains)
                {
                    // Each icon downloads on its own thread. This happens only for server-fetched
                    // lists, and only when the entry matched a native or micropay type and has a
                    // big icon URL.
                    System.Threading.Thread threadPayInfo = new System.Threading.Thread(new System.Threading.ThreadStart(apiShow.download));
                    threadPayInfo.Start();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("LoginUtil.analyzePayInfo===========" + ex);
            }
        }

        /// <summary>
        /// 获取登录账号
        /// </summary>
        /// <returns></returns>
        public static string getLoginAccount()
        {
            MchModel mchModel = CommonUtil.mchModel;
            if (mchModel == null)
            {
                return "";
            }
            // An isAdmin of "0" selects the personal phone; any other value, null included,
            // selects the merchant id.
            if ("0".Equals(mchModel.isAdmin))
            {
                return mchModel.phone;
            }
            else
            {
                return mchModel.mchId;
            }
        }

        /// <summary>
        /// 获取登录姓名
        /// </summary>
        /// <returns></returns>
        public static string getLoginName()
        {
            MchModel mchModel = CommonUtil.mchModel;
            if (mchModel == null)
            {
                return "";
            }
            // The same isAdmin rule as getLoginAccount applies: "0" gives the real name, anything
            // else gives the merchant name.
            if ("0".Equals(mchModel.isAdmin))
            {
                return mchModel.realname;
            }
            else
            {
                return mchModel.mchName;
            }
        }

        public static string GetMerchantName()
        {
            MchModel mchModel = CommonUtil.mchModel;
            if (mchModel == null)
            {
                return "";
            }
            // The short merchant name is preferred, with mchName as the fallback when it is empty.
            if (!StringsUtil.IsNullOrEmptyStr(mchModel.merchantShortName))
            {
                return mchModel.merchantShortName;
            }
            else
            {
                return mchModel.mchName;
            }
        }

        public static bool JumpQrlogin(Form_Login form_Login)
        {
            // When no QR login info is available, this returns false without touching any window,
            // so callers can show the account form. Otherwise the QR window is shown and the login
            // form hidden.
            DalneVia.form.LoginQrSearchForm loginQrSearchForm = QrCodeUtil.getQrCodeInfo();
            if (loginQrSearchForm == null)
            {
                return false;
            }
            DalneVia.page.Login_Qrlogin login_Qrlogin = new DalneVia.page.Login_Qrlogin(form_Login, loginQrSearchForm);
            login_Qrlogin.Show();
            login_Qrlogin.ShowInTaskbar = true;
            form_Login.Hide();
            return true;
        }

        /// <summary>
        /// 重新登录
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="loginForm"></param>
        public static void AgainLogin(MainForm mainForm, Form_Login loginForm)
        {
            try
            {
                //清理所有窗口
                CommonUtil.CloseAllForm();

                //取消所有热键注册
                HotKeyUtil.UnRegisterCommonHotKey(mainForm, HotKeyUtil.HOTKEY_WPARAM_8801);
                // Both common hotkeys are unregistered against mainForm before it closes, and its
                // tray icon is hidden explicitly before Close.
                HotKeyUtil.UnRegisterCommonHotKey(mainForm, HotKeyUtil.HOTKEY_WPARAM_8802);
                mainForm.notifyIcon2.Visible = false;
                mainForm.Close();
                // Cached dynamic data is cleared so the next successLogin fills the payment lists
                // from an empty state.
                DynamicDataUtil.ClearCacheData();

                DalneVia.model.ConfigModel configModel = ConfigUtil.getConfigModel();
                // A saved QR preference goes back to the QR window, falling back to the account
                // form when no QR info is available. Otherwise the password box, the saved
                // password and the remember tick are all cleared, so the password must be typed
                // again.
                if (configModel != null && "1".Equals(configModel.IsQrLogin))
                {
                    if (JumpQrlogin(loginForm))
                    {
                        loginForm.Hide();
                    }
                    else
                    {
                        loginForm.ShowInTaskbar = true;
                        loginForm.Show();
                    }
                }
                else
                {
                    loginForm.textBox_loginpass.Text = "";
                    ConfigUtil.setValue("LOGIN_PASSWORD", "");
                    loginForm.checkBox_rempass.Checked = false;
                    loginForm.ShowInTaskbar = true;
                    loginForm.Show();
                }

                //关闭悬浮窗口
                CommonUtil.CloseSuspensionDialog();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("LoginUtil.AgainLogin==============" + ex);
            }
        }

        /// <summary>
        /// 删除二维码
        /// </summary>
        public static void DeletePics()
        {
            try
            {
                if (!System.IO.Directory.Exists(CommonUtil.PIC_PATH_QRCODE))
                {
                    return;
                }
                System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(CommonUtil.PIC_PATH_QRCODE);
                foreach (System.IO.FileInfo file in folder.GetFiles("*.png"))
                {
                    file.Attributes = System.IO.FileAttributes.Normal;
                    file.Delete();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("LoginUtil.DeletePics==============" + ex);
            }
        }

        /// <summary>
        /// 自动登录
        /// </summary>
        /// <param name="loginForm"></param>
        public static void AutoLogin(Form_Login loginForm)
        {
            try
            {
                //是否为二维码登录
                DalneVia.model.ConfigModel configModel = ConfigUtil.getConfigModel();
                // An empty or "0" IsQrLogin means account login. Automatic sign-in happens only
                // when a saved user name and password both exist and PAY_ISOPEN is "1"; in every
                // other case the form is simply shown.
                if (StringsUtil.IsNullOrEmptyStr(configModel.IsQrLogin) || "0".Equals(configModel.IsQrLogin))
                {
                    if (StringsUtil.IsNullOrEmptyStr(configModel.LoginUserName) || StringsUtil.IsNullOrEmptyStr(configModel.LoginPassWord))
                    {
                        loginForm.Show();
                    }
                    else
                    {
                        string payIsOpen = configModel.PAY_ISOPEN;
                        if (!StringsUtil.IsNullOrEmptyStr(payIsOpen) && "1".Equals(payIsOpen))
                        {
                            loginForm.Hide();
                            // ToLogin reads the credentials from the form's text boxes, not from
                            // configModel, so the form must already hold the saved values. Passing
                            // false suppresses its tips, and only the single tip below is shown on
                            // failure.
                            if (ToLogin(false, loginForm))
                            {
                                // mainForm was assigned by successLogin inside the ToLogin call
                                // that just returned true.
                                mainForm.ShowInTaskbar = true;
                                mainForm.WindowState = FormWindowState.Minimized;
                            }
                            else
                            {
                                loginForm.WindowState = FormWindowState.Normal;
                                loginForm.Show();
                                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000386"));
                            }
                        }
                        else
                        {
                            loginForm.Show();
                        }
                    }
                }
                else
                {
                    //二维码登录
                    loginForm.ShowInTaskbar = false;
                    loginForm.Hide();
                    if (!JumpQrlogin(loginForm))
                    {
                        loginForm.ShowInTaskbar = true;
                        loginForm.WindowState = FormWindowState.Normal;
                        loginForm.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("LoginUtil.AutoLogin===========" + ex);
            }
        }

        /// <summary>
        /// 登录访问服务器
        /// </summary>
        public static bool ToLogin(bool isNotAutoLogin, Form_Login loginForm)
        {
            try
            {
                // isNotAutoLogin controls only whether failure tips are shown; every failure path
                // returns false either way.
                string loginname = loginForm.textBox_loginname.Text;
                if (string.IsNullOrEmpty(loginname))
                {
                    if (isNotAutoLogin)
                    {
                        DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000001"));
                    }
                    return false;
                }
                string loginpass = loginForm.textBox_loginpass.Text;
                if (string.IsNullOrEmpty(loginpass))
                {
                    if (isNotAutoLogin)
                    {
                        DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000002"));
                    }
                    return false;
                }

                DalneVia.result.LoginResult loginResult = toLogin(loginname, loginpass);
                if (loginResult == null)
                {
                    if (isNotAutoLogin)
                    {
                        DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000010"));
                    }
                    return false;
                }
                if (DalneVia.contant.Contant.RESULT_SUCCESS != loginResult.result)
                {
                    if (isNotAutoLogin)
                    {
                        if (StringsUtil.IsNullOrEmptyStr(loginResult.message))
                        {
                            // An empty server message is replaced by generic text so the tip is
                            // never blank.
                            loginResult.message = ResourceCulture.GetString("TORDARIA000011");
                        }
                        DialogsUtil.ShowMessageBoxTips(loginResult.message);
                    }
                    return false;
                }

                // The login form is hidden before successLogin opens MainForm.
                loginForm.Hide();

                DalneVia.model.QrCodeModel qrCodeModel = new DalneVia.model.QrCodeModel();
                qrCodeModel.type = LOGIN_TYPE_ACCOUNT;
                qrCodeModel.pwd = loginpass;
                qrCodeModel.account = loginname;
                qrCodeModel.isNotAutoLogin = isNotAutoLogin;
                if (loginForm.checkBox_rempass.Checked)
                {
                    qrCodeModel.isSavePass = true;
                }
                else
                {
                    qrCodeModel.isSavePass = false;
                }
                // This returns true once the server has accepted the login, whatever happens
                // inside successLogin, which catches and logs its own exceptions.
                successLogin(loginResult.data, qrCodeModel, loginForm);
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from reading the form or from the login request end here; with
                // isNotAutoLogin they show the same tip as a null result.
                LogHelper.WriteLog("登录异常:" + ex);
                if (isNotAutoLogin)
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000010"));
                }
            }
            return false;
        }
    }
}
