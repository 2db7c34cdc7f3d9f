/*
 * Wraps the Windows DPAPI `ProtectedData` calls. The protection scope is chosen once in the
 * constructor and shared by `Encrypt` and `Decrypt`, so data must be unprotected with the same
 * scope and entropy it was protected with.
 */
using System.Security.Cryptography;

namespace 服务器批量管理工具
{
    /// <summary>
    /// 数据保护（DPAPI），由 ProtectedData 完成
    /// </summary>
    public class DataProtector
    {
        public enum Store { USE_MACHINE_STORE, USE_USER_STORE }

        private readonly DataProtectionScope scope;

        public DataProtector(Store store)
        {
            // Any value other than `USE_USER_STORE` maps to `LocalMachine`, under which any
            // account on the same machine can unprotect the data.
            scope = store == Store.USE_USER_STORE ? DataProtectionScope.CurrentUser : DataProtectionScope.LocalMachine;
        }

        public byte[] Encrypt(byte[] plainText, byte[] optionalEntropy, string dataDescription)
        {
            return ProtectedData.Protect(plainText, optionalEntropy, scope);
        }

        public byte[] Decrypt(byte[] cipherText, byte[] optionalEntropy, string dataDescription)
        {
            return ProtectedData.Unprotect(cipherText, optionalEntropy, scope);
        }
    }
}
