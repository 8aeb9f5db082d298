/*
 * Plain data holder with text, name, type and value strings plus an isSuccess flag.
 */
namespace DalneVia.model
{
    public class CommonModel
    {
        
        public string text { get; set; }

        public string name { get; set; }

        public string type { get; set; }

        public string value { get; set;  }

        public bool isSuccess { get; set; }
    }
}
