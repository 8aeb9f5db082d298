/*
 * Holds the string fields of a native-pay request. They are like MicroPayForm's, but service and
 * apiCode replace authCode, and the class does no validation itself.
 */
using System.Windows.Forms;
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.model;

namespace DalneVia.form
{
    public class NativePayForm : BaseForm
    {
        public string money { get; set; }
        public string service { get; set; }
        public string body { get; set; }
        public string client { get; set; }
        public string deviceInfo { get; set; }
        public string userName { get; set; }
        public string uId { get; set; }
        public string apiCode { get; set; }
    }
}
