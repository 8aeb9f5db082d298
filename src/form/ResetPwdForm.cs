/*
 * Holds telephone, userId, the old password and the new one entered twice, as strings. Nothing
 * here compares password with repPassword.
 */
using System.Windows.Forms;
using DalneVia.tools;
using Newtonsoft.Json;
using DalneVia.result;
using DalneVia.model;

namespace DalneVia.form
{
    public class ResetPwdForm : BaseForm
    {
        public string telephone { get; set; }
        public string userId { get; set; }
        public string oldPassword { get; set; }
        public string password { get; set; }
        public string repPassword { get; set; }

    }
}
