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
    public class DataProtectionForRDPWrapper
    {
        static DataProtector Protector = new DataProtector(DataProtector.Store.USE_USER_STORE);

        public static string Encrypt(string text_password)
        {
            return (string)ToHex(Protector.Encrypt(((Encoding.Unicode)).GetBytes(text_password), null, "password"));
        }
        public static string Decrypt(string enc_password)
        {
            byte[] encData = HexToBytes((string)enc_password);

            return (string)((Encoding.Unicode)).GetString(Protector.Decrypt(encData, null, "password"));
        }

        static byte[] Str2Bytes(object str)
        {
            return ((Encoding.Unicode)).GetBytes((string)str);
        }
        static string Bytes2Str(object bytes)
        {
            return ((Encoding.Unicode)).GetString((byte[])bytes);
        }

        private static string ToHex(object bytes)
        {
            string str = string.Empty;

            for (int i = 0; i < ((byte[])bytes).Length; i++)
            {
                str += Convert.ToString((byte)((byte[])bytes)[i], 16).PadLeft(2, '0').ToUpper();
            }

            return str;
        }

        /// <summary>
        /// 将16进制字符串转换成字节数组
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private static byte[] HexToBytes(object bytes)
        {
            try
            {
                int length = ((string)bytes).Length;
                byte[] able = new byte[length / 2];
                for (int i = 0; i < length; i += 2)
                {
                    able[i / 2] = Convert.ToByte(((string)bytes).Substring(i, 2), 16);
                }

                return able;
            }
            catch (Exception ex)
            {
                throw new Exception("", ex);
            }
        }
    }
}
