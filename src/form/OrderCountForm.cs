/*
 * Holds the string parameters of an order-count query: start and end time, countMethod,
 * freeQueryTime, userId and apiProvider. None of the times are parsed here.
 */
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using System.Windows.Forms;
using DalneVia.model;

namespace DalneVia.form
{
    public class OrderCountForm : BaseForm
    {

        public string startTime { get; set; }
        public string endTime { get; set; }
        public string countMethod { get; set; }
        public string freeQueryTime { get; set; }
        public string userId { get; set; }

       public string apiProvider { get;set; }


    }
}
