/*
 * Holds the filters of a paged payment-list search: userId, start and end date, page, pageSize,
 * apiProviderList and tradeStateList. All of them are kept as plain strings.
 */
using System.Windows.Forms;
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.model;

namespace DalneVia.form
{
    public class SearchPayListForm : BaseForm
    {
        public string userId { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
        public string page { get; set; }
        public string pageSize { get; set; }

        public string apiProviderList { get; set; }
        public string tradeStateList { get; set; }


    }
}
