namespace DalneVia.form
{
    /// <summary>
    /// Asks for an SMS code for the registered phone of a merchant.
    /// </summary>
    public class ForgetPwdForm : BaseForm
    {
        public string telephone { get; set; }
    }
}
