/*
 * Adds one string property, mehtod, to BaseForm and nothing else.
 */
using System.Windows.Forms;
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.model;

namespace DalneVia.form
{
    public class NoticeForm : BaseForm
    {

        public string mehtod { get; set; }

    }
}
