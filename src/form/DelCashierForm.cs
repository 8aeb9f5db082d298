namespace DalneVia.form
{
    /// <summary>
    /// A cashier to delete; isDelete is set by the dialog when the delete succeeded.
    /// </summary>
    public class DelCashierForm : BaseForm
    {
        public string id { get; set; }
        public string isDelete { get; set; }
    }
}
