namespace DalneVia.form
{
    /// <summary>
    /// Account login: the account (merchant number or phone), its password and the bank code of this installation.
    /// </summary>
    public class LoginForm : BaseForm
    {
        public string username { get; set; }
        public string password { get; set; }
        public string bankCode { get; set; }
    }
}
