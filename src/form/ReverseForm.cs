/*
 * Holds the outTradeNo and userId strings that identify the trade to reverse.
 */
using System.Windows.Forms;
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.model;

namespace DalneVia.form
{
    public class ReverseForm : BaseForm
    {

        public string outTradeNo { get; set; }
        public string userId { get; set; }
     

    }
}
