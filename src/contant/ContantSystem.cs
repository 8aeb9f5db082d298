namespace DalneVia.contant
{
    /// <summary>
    /// The kinds of installation, compared with the TYPE setting.
    /// </summary>
    public class ContantSystem
    {
        public const string TORDARIA_TYPE_ALVAVEX = "alvavex";
        public const string TORDARIA_TYPE_NORDARA = "nordara";
    }
}
