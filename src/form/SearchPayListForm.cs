using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.http;
using DalneVia.util;
using DalneVia.dialog;
using DalneVia.model;
using DalneVia.control;
using DalneVia.tordaria;

namespace DalneVia.form
{
    /// <summary>
    /// Paged payment-list search. The list fields carry several filter values in one string.
    /// </summary>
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
