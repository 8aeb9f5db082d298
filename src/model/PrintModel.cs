/*
 * Bundles one print job's data: a port name, main and footer text for two sections, an optional
 * bitmap, and a print type string.
 */
using System.Windows.Forms;
using DalneVia.inter;
namespace DalneVia.model
{
    public class PrintModel
    {
        public string portName { get; set; }
        public string mainData { get; set; }
        public string footData { get; set; }

        public System.Drawing.Bitmap bitmap { get; set; }

        public string secondMainData { get; set; }

        public string secondfootData { get; set; }

        public string printType { get; set; }

    }
}
