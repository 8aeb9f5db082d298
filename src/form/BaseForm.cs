namespace DalneVia.form
{
    /// <summary>
    /// Base of every request: the merchant and the key that signs the request. The key itself is never sent.
    /// </summary>
    public class BaseForm
    {
        public string mchId { get; set; }
        public string signKey { get; set; }
    }
}
