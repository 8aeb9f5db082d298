namespace DalneVia.form
{
    /// <summary>
    /// The QR login being waited for: its login sequence and the QR picture shown.
    /// </summary>
    public class LoginQrSearchForm : BaseForm
    {
        public string loginId { get; set; }
        public string picPath { get; set; }
    }
}
