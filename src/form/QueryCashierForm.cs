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
    /// Cashier lookup. Paging values stay strings, as the request expects.
    /// </summary>
    public class QueryCashierForm : BaseForm
    {


        public string page { get; set; }
        public string pageSize { get; set; }
        public string searchContent { get; set; }

    }
}
