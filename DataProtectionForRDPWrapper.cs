using LiteDB;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace 服务器批量管理工具
{
    /// <summary>
    /// Converts passwords to and from uppercase hex of a current-user DPAPI blob. This is the form
    /// stored in the database and written to .rdp files.
    /// </summary>
    public class DataProtectionForRDPWrapper
    {
        static DataProtector Protector = new DataProtector(DataProtector.Store.USE_USER_STORE);

        public static string Encrypt(string text_password)
        {
            // UTF-16 bytes; Decrypt must decode with the same encoding or the text comes back
            // garbled.
            return ToHex(Protector.Encrypt(Encoding.Unicode.GetBytes(text_password), null, "password"));
        }
        public static string Decrypt(string enc_password)
        {
            byte[] encData = HexToBytes(enc_password);

            return Encoding.Unicode.GetString(Protector.Decrypt(encData, null, "password"));
        }

        static byte[] Str2Bytes(string str)
        {
            return Encoding.Unicode.GetBytes(str);
        }
        static string Bytes2Str(byte[] bytes)
        {
            return Encoding.Unicode.GetString(bytes);
        }

        private static string ToHex(byte[] bytes)
        {
            string str = string.Empty;

            for (int i = 0; i < bytes.Length; i++)
            {
                // Each byte becomes two uppercase digits, e.g. 0x0A gives "0A", so the output is
                // twice as long as the byte array.
                str += Convert.ToString(bytes[i], 16).PadLeft(2, '0').ToUpper();
            }

            return str;
        }

        /// <summary>
        /// 将16进制字符串转换成字节数组
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        private static byte[] HexToBytes(string hex)
        {
            try
            {
                // Reads two characters per byte, so "0A1B" gives two bytes. An odd length throws
                // on the last pair, and that error is rethrown wrapped.
                int length = hex.Length;
                byte[] bytes = new byte[length / 2];
                for (int i = 0; i < length; i += 2)
                {
                    bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
                }

                return bytes;
            }
            catch (Exception ex)
            {
                throw new Exception("", ex);
            }
        }
    }
}
