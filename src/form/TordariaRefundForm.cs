/*
 * Holds the string fields of a refund request: outTradeNo, refundMoney, totalFee, bankCode,
 * client, user identifiers and body. Amounts are kept as text, not as numbers.
 */
using System.Windows.Forms;
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.model;

namespace DalneVia.form
{
    public class TordariaRefundForm : BaseForm
    {

        public string outTradeNo { get; set; }
        public string client { get; set; }
        public string refundMoney { get; set; }
        public string bankCode { get; set; }
        public string totalFee { get; set; }
        public string userId { get; set; }
        public string userName { get; set; }
        public string body { get; set; }

    }
}
