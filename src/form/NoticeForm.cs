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
    /// Notice screen. The member name mehtod is spelled this way wherever it is used.
    /// </summary>
    public class NoticeForm : BaseForm
    {

        public string mehtod { get; set; }

    }
}
