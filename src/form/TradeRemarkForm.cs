/*
 * Holds one string, commodityName, on top of BaseForm, with no other logic.
 */
using System.Windows.Forms;
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.model;

namespace DalneVia.form
{
    public class TradeRemarkForm : BaseForm
    {
        public string commodityName { get; set; }


    }
}
