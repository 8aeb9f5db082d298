using System;
using System.Security.Cryptography;
using System.Text;

namespace DalneVia.tools
{
    /// <summary>
    /// DES对称性加密
    /// </summary>
    public class DESCryptoUtil
    {
        /// <summary>
        /// 对字符串进行DES加密
        /// </summary>
        /// <param name="str">待加密字符串</param>
        /// <returns>加密后的BASE64编码的字符串</returns>
        public static string Encrypt(string str)
        {
            string strReturn = string.Empty;
            try
            {
                if (StringsUtil.IsNullOrEmptyStr(str))
                    return strReturn;
                byte[] byStr = System.Text.Encoding.UTF8.GetBytes(str);
                System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();  //实例化加/解密类对象

                des.Key = System.Text.Encoding.ASCII.GetBytes("CHANGEME");//定义密钥 
                des.Mode = CipherMode.ECB;                           //定义密钥类型 
                des.Padding = PaddingMode.None;                       //定义填充类型 white space padding is used as 
                //                                                       defaulta padding algorithm by JDK 1.5, 
                //                                                       this causes a problem when using Rijndael 
                //                                                       engine from BouncyCastle library (Java encryption library)

                //以下代码是解决长度必须是8的倍数
                int paddedLength = (int)Math.Ceiling((double)byStr.Length / 8) * 8;
                byte[] paddedBytes = new byte[paddedLength];
                Array.Copy(byStr, paddedBytes, byStr.Length);

                strReturn = Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(paddedBytes, 0, paddedBytes.Length));//对字符串进行加密，并以Base64编码的形式返回加密字符串
                if (StringsUtil.IsNullOrEmptyStr(strReturn))
                {
                    strReturn = "";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("DESCryptoUtil.Encrypt============" + ex);
            }
            return strReturn;
        }

        /// <summary>
        /// 对DES加密后的字符串进行解密
        /// </summary>
        /// <param name="str">待解密字符串</param>
        /// <returns>解密后的字符串</returns>
        public static string Decrypt(string str)
        {
            string strReturn = string.Empty;
            try
            {
                if (StringsUtil.IsNullOrEmptyStr(str))
                    return strReturn;
                byte[] byStr = System.Convert.FromBase64String(str);
                System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();  //实例化加/解密类对象 

                des.Key = System.Text.Encoding.ASCII.GetBytes("CHANGEME");//定义密钥 
                des.Mode = CipherMode.ECB;                           //定义密钥类型 
                des.Padding = PaddingMode.None;                       //定义填充类型 white space padding is used as 
                //                                                       defaulta padding algorithm by JDK 1.5, 
                //                                                       this causes a problem when using Rijndael 
                //                                                       engine from BouncyCastle library (Java encryption library)


                byte[] decryptedBytes = des.CreateDecryptor().TransformFinalBlock(byStr, 0, byStr.Length);

                //以下代码是解决长度必须是8的倍数
                int paddedLength = (int)Math.Ceiling((double)decryptedBytes.Length / 8) * 8;
                byte[] paddedBytes = new byte[paddedLength];
                Array.Copy(decryptedBytes, paddedBytes, decryptedBytes.Length);
                strReturn = System.Text.Encoding.UTF8.GetString(paddedBytes).TrimEnd('\0');//以字符串的格式返回解密后的字符串，去掉加密时补齐的0

                if (strReturn.Equals(""))
                {
                    strReturn = "";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("DESCryptoUtil.Decrypt============" + ex);
            }
            return strReturn;
        }
    }
}
