/*
 * Base of each *Result class here, carrying the shared result, code, reqFeqTime and message
 * fields.
 */
using DalneVia.contant;

namespace DalneVia.result
{
    public class BaseResult
    {
        /// <summary>
        /// Starts as RESULT_FAIL, so a reply whose result is never set reads as failed.
        /// </summary>
        private int _result = Contant.RESULT_FAIL;

        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        public string code { get; set; }
        public int reqFeqTime { get; set; }
        public string message { get; set; }
    }
}
