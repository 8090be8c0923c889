/*
 * Static helpers that trim text, turn text into a byte, int, double or decimal, and encrypt text
 * with DES into an uppercase hex string and back. The number conversions return 0 instead of
 * throwing. Encrypt and Decrypt build the key and IV from a pass phrase in the same way. So text
 * decrypts only with the key it was encrypted with, and on a machine with the same default code
 * page.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using System.Text;
using System.Net.Mail;
using System.Web.Security;




namespace TalteLix.Components
{
    public class CommHandler
    {
        public CommHandler()
        {
        }

        /// <summary>
        /// 去除前后和中间的空格
        /// </summary>
        public static string FormatNullString(string s)
        {
            // A null argument throws NullReferenceException at Replace; Trim then strips leading
            // and trailing white space.
            s = s.Replace(" ", " ");
            return s.Trim();
        }

        //--------------将字符型转换为数值类型----------
        #region StringToValueType
        //字符串转换为Byte类型
        public static byte StringToByte(string str)
        {
            byte retVal = 0;

            if (str == "True")
            {
                str = "1";
            }
            try
            {
                // "True" was mapped to 1 above and the rest parses as base 2, so "101" gives 5;
                // "False", other non-binary text or more than eight digits throws and leaves 0.
                retVal = System.Convert.ToByte(str, 2);
            }
            catch
            {

            }
            return retVal;
        }

        //字符串转换为Int类型
        public static int StringToInt(string str)
        {
            int retVal = 0;
            try
            {
                // Any failure (null, non-numeric, out of range) leaves 0, so a 0 result does not
                // tell bad input from "0"; parsing follows the current culture, as in the double
                // and decimal versions.
                retVal = int.Parse(str);
            }
            catch
            {

            }
            return retVal;
        }

        //字符串转换为doubel类型
        public static double StringToDouble(string str)
        {
            double retVal = 0;
            try
            {
                retVal = double.Parse(str);
            }
            catch
            {

            }
            return retVal;
        }
        //字符串转换为decimal
        public static decimal StringToDecimal(string str)
        {
            decimal retVal = 0;
            try
            {
                retVal = decimal.Parse(str);
            }
            catch
            {

            }
            return retVal;
        }

        #endregion
        //----------------------------------------------
        //加密
        //----------------------------------------------
        #region Encrypt and Decrypt
        public static string Encrypt(string Text)
        {
            // Uses a fixed built-in key, so only the one-argument Decrypt reads this output back.
            return Encrypt(Text, "YOUR-KEY");
        }

        public static string Encrypt(string Text, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] inputByteArray;
            inputByteArray = System.Text.Encoding.Default.GetBytes(Text);
            // Key and IV are both the first 8 characters of the hex MD5 string of sKey, taken as
            // ASCII, which gives the 8 bytes DES needs.
            des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Writes the padded last block (PKCS7 by default), so output is a multiple of 8 bytes:
            // 5 input bytes give 8 bytes (16 hex characters), and 8 input bytes give 16 bytes (32
            // characters).
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }

        //解密
        public static string Decrypt(string Text)
        {
            return Decrypt(Text, "YOUR-KEY");
        }

        public static string Decrypt(string Text, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            int len;
            // Two hex characters make one byte; an odd trailing character is dropped, and a
            // non-hex pair throws FormatException.
            len = Text.Length / 2;
            byte[] inputByteArray = new byte[len];
            int x;
            for (x = 0; x < len; x++)
            {
                int i = System.Convert.ToInt32(Text.Substring(x * 2, 2), 16);
                inputByteArray[x] = (byte)i;
            }

            des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // A wrong key or altered text usually fails the padding check here with a
            // CryptographicException.
            cs.FlushFinalBlock();
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }
        #endregion
    }

}
