/*
 * Holds one string, orderNoMch, used to look up a single order.
 */
using System.Windows.Forms;
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.model;

namespace DalneVia.form
{
    public class SearchOrderForm : BaseForm
    {
        public string orderNoMch { get; set; }

    }
}
