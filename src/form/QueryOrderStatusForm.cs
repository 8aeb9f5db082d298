/*
 * Holds the service, outTradeNo and userId strings used to ask for one order's status, with no
 * logic.
 */
using System.Windows.Forms;
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.model;

namespace DalneVia.form
{
    public class QueryOrderStatusForm : BaseForm
    {


        public string service { get; set; }
        public string outTradeNo { get; set; }
        public string userId { get; set; }
     

    }
}
