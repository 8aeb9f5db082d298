/*
 * Holds the string fields of a micro-pay request (money, authCode, body, client, device and user
 * identifiers) on top of BaseForm, with no logic of its own.
 */
using System.Windows.Forms;
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.model;
using DalneVia.print;

namespace DalneVia.form
{
    public class MicroPayForm : BaseForm
    {

        public string money { get; set; }
        public string authCode { get; set; }
        public string body { get; set; }
        public string client { get; set; }
        public string deviceInfo { get; set; }
        public string userName { get; set; }
        public string uId { get; set; }
    }
}
