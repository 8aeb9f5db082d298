namespace DalneVia.contant
{
    /// <summary>
    /// This build's version: VERSION_PAY is sent to the server's version check, VERSION_SHOW is shown.
    /// </summary>
    public class ContantVersion
    {
        public const int VERSION_PAY = 100;
        public const string VERSION_SHOW = "1.0.0";
    }
}
