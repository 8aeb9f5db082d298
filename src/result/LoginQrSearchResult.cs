/*
 * Reply to a login QR lookup, with its own code and msg beside BaseResult's, plus the merchant
 * record.
 */
namespace DalneVia.result
{
	public class LoginQrSearchResult : BaseResult
	{
		public LoginQrSearchClass loginQrSearchClass { get; set; }
	}
	public class LoginQrSearchClass {
		public int code {get;set;}
		public string msg {get;set;}
		public MchModel data {get;set;}
	}
}
