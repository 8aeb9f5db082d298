/*
 * Holds the client's settings as a flat set of string properties. These cover server and login
 * data, proxy settings, window shortcut keys, print, general and payment settings, and cloud-print
 * account data. Every property reads and writes its private field directly, with no checks or
 * conversion. Ports, sizes, intervals and on/off flags are therefore all kept as text, and any
 * parsing happens outside this class. Each value is null until assigned.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DalneVia.model
{
    public class ConfigModel
    {
        //返回码
        private string _backCode = null;
        /// <summary>
        /// Server address and login fields. IsQrLogin is a string, not a bool, so its flag value is
        /// text.
        /// </summary>
        private string _serverurl = null;
        private string _type = null;
        private string _isQrlogin = null;
        private string _loginUserName = null;
        /// <summary>
        /// The password is held as a plain string with the other login data, and LoginPassWord
        /// returns it exactly as stored.
        /// </summary>
        private string _loginPassWord = null;

        //代理
        private string _isProxy = null;
        /// <summary>
        /// Proxy address, port and credentials. IsProxy is text, and ProxyPort is not checked to be
        /// a number or a valid port.
        /// </summary>
        private string _proxyIP = null;
        private string _proxyPort = null;
        private string _proxyUserName = null;
        private string _proxyPwd = null;

        /// <summary>
        /// _apiShowListMd5 is stored beside _apiShowList, but nothing in this class computes or
        /// compares it. Keeping the two in step is up to whoever sets them.
        /// </summary>
        private string _apiShowListMd5;
        private string _apiShowList;

        // 窗口快捷键
        private string _quickMiniOpen;
        /// <summary>
        /// One field per window shortcut, each holding its key as text and exposed by a property of
        /// matching name.
        /// </summary>
        private string _qucikOutLogin;
        private string _qucikSurePay;
        private string _quickChangePay;
        private string _quickCloseDialog;
        private string _quickRepayBack;
        private string _quickGoonSearch;
        private string _quickPrint;


        // 打印设置
        private string _printName;
        /// <summary>
        /// Page counts, interval, sizes and margins are all strings, and a null or non-numeric
        /// value is not caught here.
        /// </summary>
        private string _printPage;
        private string _printReturnPage;
        private string _printTimeInterval;
        private string _printGoPage;
        private string _printQrcodeWidth;//二维码宽度
        private string _printAutoPrint;//自动打印
        private string _printFontSize;//字体大小
        private string _printLeftNum;//左边距
        private string _printTopNum;//上边距
        /// <summary>
        /// The picture type, plus two pairs of sizes: _printPicWidth and _printPicHeight, and a
        /// separate pixel width and height.
        /// </summary>
        private string _printPicType;
        private string _printPicWidth;
        private string _printPicHeight;
        private string _printPicPixelWidth;
        private string _printPicPixelHeight;
        /// <summary>
        /// Printer connection settings: _printPtl, a COM code, and an Ethernet IP and port, all
        /// kept as text.
        /// </summary>
        private string _printPtl;
        private string _printComCode;
        private string _printEthernetIp;
        private string _printEthernetPort;

        //通用设置
        private string _commonIsShowWindow;
        /// <summary>
        /// General settings, including the search count and search interval as text.
        /// </summary>
        private string _commonIsTop;
        private string _commonSearchCount;
        private string _commonSearchInterval;

        //支付设置
        private string _payQuickKey;
        /// <summary>
        /// Payment display settings. Numeric-looking ones such as _payHideTime and _payClarity are
        /// strings too.
        /// </summary>
        private string _payGetMoney;
        private string _payGetMoneyLocation;
        private string _payClarity;
        private string _payUsedWhiteFont;
        private string _payMoneyUnit;
        private string _payIsOpen;
        private string _payHideTime;
        private string _payKeXianCom;
        private string _payScreenLevel;//第二屏播放设置 0 1 2 3
        private string _payKeXianStartNum;//第二屏播放设置
        private string _payKeXianEndNum;//第二屏播放设置

        /// <summary>
        /// The properties below map one-to-one onto the fields above. Their names do not always
        /// follow the field names, and they are declared in a different order.
        /// </summary>
        public string BackCode { get { return _backCode; } set { _backCode = value; } }
        public string ServerUrl { get { return _serverurl; } set { _serverurl = value; } }
        public string Type { get { return _type; } set { _type = value; } }

        public string LoginUserName { get { return _loginUserName; } set { _loginUserName = value; } }

        public string IsQrLogin { get { return _isQrlogin; } set { _isQrlogin = value; } }
        public string LoginPassWord { get { return _loginPassWord; } set { _loginPassWord = value; } }
        public string ProxyPort { get { return _proxyPort; } set { _proxyPort = value; } }
        public string IsProxy { get { return _isProxy; } set { _isProxy = value; } }

        public string ProxyIp { get { return _proxyIP; } set { _proxyIP = value; } }
        public string ProxyUserName { get { return _proxyUserName; } set { _proxyUserName = value; } }
        public string ProxyPwd { get { return _proxyPwd; } set { _proxyPwd = value; } }
        public string ApiShowListMd5 { get { return _apiShowListMd5; } set { _apiShowListMd5 = value; } }
        public string ApiShowList { get { return _apiShowList; } set { _apiShowList = value; } }

        public string QuickMiniOpen { get { return _quickMiniOpen; } set { _quickMiniOpen = value; } }
        public string QucikOutLogin { get { return _qucikOutLogin; } set { _qucikOutLogin = value; } }
        public string QucikSurePay { get { return _qucikSurePay; } set { _qucikSurePay = value; } }
        public string QuickChangePay { get { return _quickChangePay; } set { _quickChangePay = value; } }
        public string QuickCloseDialog { get { return _quickCloseDialog; } set { _quickCloseDialog = value; } }
        public string QuickRepayBack { get { return _quickRepayBack; } set { _quickRepayBack = value; } }
        public string QuickGoonSearch { get { return _quickGoonSearch; } set { _quickGoonSearch = value; } }
        public string QuickPrint { get { return _quickPrint; } set { _quickPrint = value; } }



        /// <summary>
        /// Print properties use upper-case names. PRINT_TIME_INTERVAL and PRINT_PICTYPE are
        /// declared out of field order.
        /// </summary>
        public string PRINT_NAME { get { return _printName; } set { _printName = value; } }
        public string PRINT_PAGE { get { return _printPage; } set { _printPage = value; } }
        public string PRINT_RETURNPAGE { get { return _printReturnPage; } set { _printReturnPage = value; } }
        public string PRINT_GOPAGE { get { return _printGoPage; } set { _printGoPage = value; } }
        public string PRINT_QRCODEWIDTH { get { return _printQrcodeWidth; } set { _printQrcodeWidth = value; } }
        public string PRINT_TIME_INTERVAL { get { return _printTimeInterval; } set { _printTimeInterval = value; } }
        public string PRINT_AUTOPRINT { get { return _printAutoPrint; } set { _printAutoPrint = value; } }//自动打印
        public string PRINT_FONTSIZE { get { return _printFontSize; } set { _printFontSize = value; } }//字体大小
        public string PRINT_LEFTNUM { get { return _printLeftNum; } set { _printLeftNum = value; } }//左边距
        public string PRINT_TOPNUM { get { return _printTopNum; } set { _printTopNum = value; } }//上边距
        public string PRINT_PIC_WIDTH { get { return _printPicWidth; } set { _printPicWidth = value; } }
        public string PRINT_PIC_HEIGHT { get { return _printPicHeight; } set { _printPicHeight = value; } }
        public string PRINT_PIC_PIXEL_WIDTH { get { return _printPicPixelWidth; } set { _printPicPixelWidth = value; } }
        public string PRINT_PIC_PIXEL_HEIGHT { get { return _printPicPixelHeight; } set { _printPicPixelHeight = value; } }
        public string PRINT_PICTYPE { get { return _printPicType; } set { _printPicType = value; } }

        public string PRINT_PTL { get { return _printPtl; } set { _printPtl = value; } }
        public string PRINT_COMCODE { get { return _printComCode; } set { _printComCode = value; } }
        public string PRINT_ETHERNET_IP { get { return _printEthernetIp; } set { _printEthernetIp = value; } }
        public string PRINT_ETHERNET_PORT { get { return _printEthernetPort; } set { _printEthernetPort = value; } }

        public string COMMON_ISSHOWWINDOW { get { return _commonIsShowWindow; } set { _commonIsShowWindow = value; } }
        public string COMMON_ISTOP { get { return _commonIsTop; } set { _commonIsTop = value; } }
        public string COMMON_SEARCHCOUNT { get { return _commonSearchCount; } set { _commonSearchCount = value; } }
        public string COMMON_SEARCHINTERVAL { get { return _commonSearchInterval; } set { _commonSearchInterval = value; } }

        /// <summary>
        /// Payment properties. PAY_KEXIAN_STARTNUM and PAY_KEXIAN_ENDNUM are declared further down,
        /// after the cloud-print group.
        /// </summary>
        public string PAY_QUICKKEY { get { return _payQuickKey; } set { _payQuickKey = value; } }
        public string PAY_GETMONEY { get { return _payGetMoney; } set { _payGetMoney = value; } }
        public string PAY_GETMONEY_LOCATION { get { return _payGetMoneyLocation; } set { _payGetMoneyLocation = value; } }
        public string PAY_CLARITY { get { return _payClarity; } set { _payClarity = value; } }
        public string PAY_USEDWHITEFONT { get { return _payUsedWhiteFont; } set { _payUsedWhiteFont = value; } }
        public string PAY_MONEYUNIT { get { return _payMoneyUnit; } set { _payMoneyUnit = value; } }
        public string PAY_ISOPEN { get { return _payIsOpen; } set { _payIsOpen = value; } }
        public string PAY_HIDETIME { get { return _payHideTime; } set { _payHideTime = value; } }
        public string PAY_KEXIANCOM { get { return _payKeXianCom; } set { _payKeXianCom = value; } }
        public string PAY_SCREENLEVEL { get { return _payScreenLevel; } set { _payScreenLevel = value; } }//第二屏播放设置 0 1 2 3

        //飞鹅云打印
        private string _feieIsOpen;
        private string _feieUser;
        /// <summary>
        /// _feieUkey holds a key as a plain string and is returned as stored.
        /// </summary>
        private string _feieUkey;
        private string _feieSn;
        private string _feieUrl;
        public string FEIE_ISOPEN { get { return _feieIsOpen; } set { _feieIsOpen = value; } }
        public string FEIE_USER { get { return _feieUser; } set { _feieUser = value; } }
        public string FEIE_UKEY { get { return _feieUkey; } set { _feieUkey = value; } }
        public string FEIE_SN { get { return _feieSn; } set { _feieSn = value; } }
        public string FEIE_URL { get { return _feieUrl; } set { _feieUrl = value; } }

        /// <summary>
        /// These expose _payKeXianStartNum and _payKeXianEndNum, which are declared with the other
        /// payment fields. No check ties the start value to the end value.
        /// </summary>
        public string PAY_KEXIAN_STARTNUM { get { return _payKeXianStartNum; } set { _payKeXianStartNum = value; } }//第二屏播放设置
        public string PAY_KEXIAN_ENDNUM { get { return _payKeXianEndNum; } set { _payKeXianEndNum = value; } }//第二屏播放设置

    }
}
