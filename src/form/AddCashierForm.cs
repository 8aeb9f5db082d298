namespace DalneVia.form
{
    /// <summary>
    /// A cashier to add (no id) or to edit (id), with the rights given as "1" or "0".
    /// </summary>
    public class AddCashierForm : BaseForm
    {
        public string id { get; set; }
        public string phone { get; set; }
        public string realname { get; set; }
        public string deptname { get; set; }
        public string isRefundAuth { get; set; }
        public string isOrderAuth { get; set; }
        public string isTotalAuth { get; set; }
        public string isActivityAuth { get; set; }
        public bool enabled { get; set; }
    }
}
