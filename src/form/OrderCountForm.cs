using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.http;
using DevComponents.DotNetBar;
using DalneVia.dialog;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DalneVia.control;
using System.Windows.Forms;
using DalneVia.util;
using DalneVia.model;

namespace DalneVia.form
{
    /// <summary>
    /// Sales statistics query. The times are strings and are passed on as entered.
    /// </summary>
    public class OrderCountForm : BaseForm
    {

        public string startTime { get; set; }
        public string endTime { get; set; }
        public string countMethod { get; set; }
        public string freeQueryTime { get; set; }
        public string userId { get; set; }

       /// <summary>
       /// Filters the statistics to one payment provider.
       /// </summary>
       public string apiProvider { get;set; }


    }
}
