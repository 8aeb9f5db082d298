namespace DalneVia.form
{
    /// <summary>
    /// Verifies a paid order in the name of the user who verified it.
    /// </summary>
    public class AffirmForm : BaseForm
    {
        public string uId { get; set; }
        public string userName { get; set; }
        public string orderNoMch { get; set; }
        public string affirmUser { get; set; }
        public string client { get; set; }
    }
}
