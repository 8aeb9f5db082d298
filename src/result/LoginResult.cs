/*
 * Login reply whose data field holds the merchant record, MchModel.
 */
namespace DalneVia.result
{
	public class LoginResult : BaseResult
	{
		public MchModel data { get; set; }
	}
}
