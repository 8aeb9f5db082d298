/*
 * Holds one string, outRefundNo, used to look up a single refund.
 */
using System.Windows.Forms;
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.model;

namespace DalneVia.form
{
    public class SearchRefundOrderForm : BaseForm
    {
        public string outRefundNo { get; set; }

    }
}
