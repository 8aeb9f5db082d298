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
    /// Holds the commodity name that is sent as the trade remark.
    /// </summary>
    public class TradeRemarkForm : BaseForm
    {
        public string commodityName { get; set; }


    }
}
