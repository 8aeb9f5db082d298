/*
 * Holds proxy settings as four strings: address, port, user name and password. Each property only
 * reads and writes its private field with no checks, so an empty or non-numeric port is kept
 * exactly as given.
 */
using System;
using DalneVia.tools;
using DalneVia.result;
using DalneVia.model;
using System.Windows.Forms;

namespace DalneVia.form
{
    public class ProxyForm : BaseForm
    {
        private String _proxyIp;
        private string _proxyPort;
        private string _proxyUserName;
        private String _proxyPwd;

        public string ProxyIp
        {
            get { return _proxyIp; }
            set { _proxyIp = value; }
        }

        public string ProxyPort
        {
            get { return _proxyPort; }
            set { _proxyPort = value; }
        }

        public string ProxyUserName
        {
            get { return _proxyUserName; }
            set { _proxyUserName = value; }
        }

        public string ProxyPwd
        {
            get { return _proxyPwd; }
            set { _proxyPwd = value; }
        }

      
    }
}
