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
    /// Looks up a single refund by the merchant's refund number.
    /// </summary>
    public class SearchRefundOrderForm : BaseForm
    {
        public string outRefundNo { get; set; }

    }
}
