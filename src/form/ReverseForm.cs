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
using DalneVia.dao;

namespace DalneVia.form
{
    /// <summary>
    /// Reverses the order identified by outTradeNo on behalf of userId.
    /// </summary>
    public class ReverseForm : BaseForm
    {

        public string outTradeNo { get; set; }
        public string userId { get; set; }
     

    }
}
