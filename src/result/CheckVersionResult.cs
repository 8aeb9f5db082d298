/*
 * Reply to a version check, returned by UpdateUtil.CheckVersion; checkVersionClass carries the
 * release number, name, description, file path, file md5 and update flags.
 */
namespace DalneVia.result
{
	public class CheckVersionResult : BaseResult
	{
		public CheckVersionClass checkVersionClass { get; set; }
	}
	public class CheckVersionClass {
		public int id {get;set;}
		public string verName {get;set;}
		public int verCode {get;set;}
		public string updated_at {get;set;}
		public string subDesc {get;set;}
		public int downCount {get;set;}
		public int isUpdate {get;set;}
		public string filePath {get;set;}
		public string fileMd5 {get;set;}
		public int updateVersion {get;set;}
	}
}
