using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using DalneVia.result;

namespace DalneVia.tools
{
    /// <summary>
    /// The session that login sets up (merchant, cookies, product description, terminal number) and
    /// the paths and fixed values shared by the program.
    /// </summary>
    public partial class CommonUtil
    {
        /// <summary>the merchant or cashier that is logged in; null before login and after logout</summary>
        public static MchModel mchModel = null;

        /// <summary>the session cookies of the login reply, sent with every request</summary>
        public static string HTTP_SKEY = "";
        public static string HTTP_SAUTHID = "";

        /// <summary>product description sent with each payment (findTradeRemark / addTradeRemark)</summary>
        public static string BODY = "";

        /// <summary>this terminal's number (findEquipmentNumber / addEquipmentNumber), sent as deviceInfo</summary>
        public static string DEVICES_NUM = "";

        /// <summary>what SetMsgDialog edits</summary>
        public static readonly string TYPE_BODY = "1";
        public static readonly string TYPE_TERMINAL = "2";

        /// <summary>prefix of the cashier address that identifies this terminal by its MAC</summary>
        public static readonly string MAC_SIGN = "PC_";

        /// <summary>the client type sent with payments and in the fixed-code link</summary>
        public static readonly string DEVICE_TORDARIA_TYPE_PC = "PC";

        public static readonly string PIC_PATH_QRCODE = System.IO.Path.Combine(getAppcationStartupPath(), "pic", "qrcode");
        public static readonly string PIC_PATH_PAYTYPE = System.IO.Path.Combine(getAppcationStartupPath(), "pic", "paytype");
        public static readonly string DESKTOP_DIRECTORY = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

        /// <summary>
        /// Keeps the logged-in merchant and fills the code-to-text maps and the service types that the
        /// pay lists and the channel list read.
        /// </summary>
        public static void setMchModel(MchModel model)
        {
            mchModel = model;
            if (model == null)
            {
                return;
            }
            DynamicDataUtil.REFUND_STATE_MAP = model.refundStateMap ?? new Dictionary<string, string>();
            DynamicDataUtil.TRADE_STATE_MAP = model.tradeStateMap ?? new Dictionary<string, string>();
            DynamicDataUtil.PAY_TYPE_MAP = model.payTypeMap ?? new Dictionary<string, string>();
            DynamicDataUtil.APIPROVIDER_MAP = model.apiProviderMap ?? new Dictionary<string, string>();
            DynamicDataUtil.SERVICE_TYPE = model.serviceType ?? "";
        }

        public static void setHttpCook(string skey, string sauthid)
        {
            HTTP_SKEY = skey ?? "";
            HTTP_SAUTHID = sauthid ?? "";
        }

        /// <summary>
        /// The id that limits lists and counts to one cashier: the cashier's own id, or null for an
        /// admin, who sees the whole merchant.
        /// </summary>
        public static string GetId()
        {
            if (mchModel != null && "0".Equals(mchModel.isAdmin))
            {
                return mchModel.id;
            }
            return null;
        }

        /// <summary>
        /// The MAC address of the first network interface that has one, as hex digits; "" if none.
        /// </summary>
        public static string GetMacAddress()
        {
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    string mac = ni.GetPhysicalAddress().ToString();
                    if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && mac.Length > 0 && mac.Any(c => c != '0'))
                    {
                        return mac;
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("CommonUtil.GetMacAddress============" + e);
            }
            return "";
        }

        public static string getAppcationStartupPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        }
    }
}
