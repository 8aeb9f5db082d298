namespace DalneVia.form
{
    /// <summary>
    /// Version check: the bank code of this installation and this build's version code.
    /// </summary>
    public class CheckVersionForm : BaseForm
    {
        public string bankCode { get; set; }
        public int verCode { get; set; }
    }
}
