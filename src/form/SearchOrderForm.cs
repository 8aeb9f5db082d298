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
    /// Looks up one order by the merchant-side order number.
    /// </summary>
    public class SearchOrderForm : BaseForm
    {
        public string orderNoMch { get; set; }

    }
}
