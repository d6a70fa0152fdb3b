using System;
using System.Security.Cryptography;
using System.Text;

namespace Trading
{
    /// <summary>
    /// Keeps a setting's secret (the SMS account password) encrypted at rest: Encrypt gives Base64 text of the secret
    /// protected for the current user of this machine; Decrypt reverses it.
    /// </summary>
    public static class EncryptionHelper
    {
        public static string Encrypt(string plainText)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(plainText), null, DataProtectionScope.CurrentUser));
        }

        public static string Decrypt(string cipherText)
        {
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(cipherText), null, DataProtectionScope.CurrentUser));
        }
    }
}
