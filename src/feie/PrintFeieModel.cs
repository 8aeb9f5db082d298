namespace DalneVia.feie
{
    /// <summary>
    /// Account, printer and request data for one call to the Feie cloud printer API.
    /// </summary>
    public class PrintFeieModel
    {
        public string feie_user { get; set; }
        public string feie_ukey { get; set; }
        public string feie_sn { get; set; }
        public string feie_content { get; set; }
        public string feie_url { get; set; }
        public string feie_apiname { get; set; }
    }
}
