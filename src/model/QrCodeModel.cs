/*
 * Holds a code type with account and password strings, plus two login flags that default to false.
 */
using System.Windows.Forms;
using DalneVia.inter;

namespace DalneVia.model
{
    public class QrCodeModel
    {
        /// <summary>
        /// 类型 -收款码类型
        /// </summary>
        public string type { get; set; }

        public string account { get; set; }

        public string pwd { get; set; }

        public bool isNotAutoLogin { get; set; }

        public bool isSavePass { get; set; }

    }
}
