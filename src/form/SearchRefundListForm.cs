/*
 * Holds the filters of a paged refund-list search. They match SearchPayListForm except that a
 * single refundState string replaces tradeStateList, and every value stays an unparsed string.
 */
using System.Windows.Forms;
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.model;

namespace DalneVia.form
{
    public class SearchRefundListForm : BaseForm
    {
        public string userId { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
        public string page { get; set; }
        public string pageSize { get; set; }

        public string apiProviderList { get; set; }
        public string refundState { get; set; }

    }
}
