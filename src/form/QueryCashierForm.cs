/*
 * Holds paging values and a search text for a cashier query, all as unparsed strings.
 */
using System.Windows.Forms;
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.model;

namespace DalneVia.form
{
    public class QueryCashierForm : BaseForm
    {


        public string page { get; set; }
        public string pageSize { get; set; }
        public string searchContent { get; set; }

    }
}
