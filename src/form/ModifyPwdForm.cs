/*
 * Holds a telephone number, a phone code and a password entered twice, all as plain strings with
 * no checks.
 */
using System.Windows.Forms;
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.model;

namespace DalneVia.form
{
    public class ModifyPwdForm : BaseForm
    {
        public string telephone { get; set; }
        public string phoneCode { get; set; }
        public string password { get; set; }
        public string repPassword { get; set; }

    }
}
