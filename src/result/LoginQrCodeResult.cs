/*
 * Reply to a login QR request, giving a loginSeq and a qrType.
 */
namespace DalneVia.result
{
	public class LoginQrCodeResult : BaseResult
	{
		public LoginQrCodeClass loginQrCodeClass { get; set; }
	}
	public class LoginQrCodeClass {
		public string loginSeq { get; set; }
		public string  qrType { get; set; }
	}
}
