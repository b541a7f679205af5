/*
 * Encrypts and decrypts strings with DES using the provider's default cipher mode and padding, and
 * carries the ciphertext as uppercase hex text. Both directions build the key and the IV the same
 * way from the key string, so text only decrypts with the key string it was encrypted with. The
 * one-argument overloads pass a fixed built-in key string.
 */
using System;
using System.Text;
using System.Web.Security;
using System.IO;
using System.Security.Cryptography;

namespace CALRELIO.Assist
{
    /// <summary>
    /// DES加密/解密 
    /// </summary>
    public class DESEncrypt
    {
        #region ========加密========

        /// <summary>
        /// 加密
        /// </summary>
        public static string Encrypt(string Text)
        {
            return Encrypt(Text, "YOUR_DES_KEY");
        }
        /// <summary>
        /// 加密数据
        /// </summary>
        public static string Encrypt(string Text, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] inputByteArray;
            inputByteArray = Encoding.Default.GetBytes(Text);
            // HashPasswordForStoringInConfigFile returns the MD5 of sKey as hex text. Its first 8
            // characters, taken as ASCII, become the 8-byte DES key. The IV below is built the
            // same way, so the key and the IV hold the same bytes.
            des.Key = ASCIIEncoding.ASCII.GetBytes
                (System.Web.Security.FormsAuthentication.
                    HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            des.IV = ASCIIEncoding.ASCII.GetBytes
                (System.Web.Security.FormsAuthentication.
                    HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(),
                CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock pads and writes the last block; without it the tail of the plaintext
            // never reaches ms.
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // Each byte becomes two hex digits, e.g. 10 gives "0A", so the output is twice as
                // long as the ciphertext.
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }
        #endregion

        #region ========解密========
        public static string Decrypt(string Text)
        {
            return Decrypt(Text, "YOUR_DES_KEY");
        }

        /// <summary>
        /// 解密数据
        /// </summary>
        public static string Decrypt(string Text, string sKey)
        {
            try
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                
                int len;
                // Two hex characters make one byte; with an odd length the last character is
                // ignored.
                len = Text.Length / 2;
                byte[] inputByteArray = new byte[len];
                int x, i;
                for (x = 0; x < len; x++)
                {
                    i = Convert.ToInt32(Text.Substring(x * 2, 2), 16);
                    inputByteArray[x] = (byte)i;
                }
                des.Key = ASCIIEncoding.ASCII.GetBytes
                (System.Web.Security.FormsAuthentication.
                    HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
                des.IV = ASCIIEncoding.ASCII.GetBytes
                (System.Web.Security.FormsAuthentication.
                    HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(),
                CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                return Encoding.Default.GetString(ms.ToArray());
            }
            catch
            {
                // Bad hex, a wrong key or bad padding all land here, so callers get an empty
                // string instead of an exception.
                return "";
            }
        }
        #endregion

    }
}
