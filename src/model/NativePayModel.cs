/*
 * Pairs a payment provider code with the path of a QR code image. Both are strings that stay null
 * until assigned.
 */
using System.Windows.Forms;
using DalneVia.inter;

namespace DalneVia.model
{
    public class NativePayModel
    {
        private string _apiCode;
        private string _qrPath;

        /// <summary>
        /// apiprovider
        /// </summary>
        public string apiCode { get { return _apiCode; } set { _apiCode = value; } }

        /// <summary>
        /// 二维码路径
        /// </summary>
        public string qrPath { get { return _qrPath; } set { _qrPath = value; } }



    }
}
