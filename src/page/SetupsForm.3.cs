using System.Windows.Forms;

using DalneVia.contant;
using DalneVia.dialog;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.print;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

using ZXing;
using System.Web;
using System.Drawing.Imaging;
using ZXing.Common;
using DalneVia.tools.zxing;

using Newtonsoft.Json;
using Tesseract;
using DevComponents.DotNetBar.SuperGrid;
using Microsoft.VisualBasic;
using System.Drawing.Text;
using System.Xml.Serialization;

namespace DalneVia.page
{
    /// <summary>
    /// 设置中心窗体
    /// @since 20160830
    /// </summary>
    public partial class SetupsForm : Widget_Form {
    }
}
