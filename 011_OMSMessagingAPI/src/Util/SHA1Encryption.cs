/*
 * Hashes a password string with SHA-1 and returns the digest as Base64. setpassword stores the
 * text, and getpassword hashes it again on each call.
 */
using System;
using System.Security.Cryptography;

namespace OMSMessagingAPI.Util
{
    public class SHA1Encryption
    {
        public SHA1Encryption()
        {
        }
        private String password;

        /// <summary>
        /// Bytes come from Encoding.Default, so the same text can give different hashes where the
        /// default encoding differs. A SHA-1 digest is 20 bytes, which becomes a 28-character
        /// Base64 string. A null password makes GetBytes throw ArgumentNullException.
        /// </summary>
        public String encryptDate(String password)
        {
            using (SHA1 sha1 = new SHA1Managed())
            {
                byte[] pword = System.Text.Encoding.Default.GetBytes(password);
                byte[] encbytes = sha1.ComputeHash(pword);
                return Convert.ToBase64String(encbytes);
            }
        }
        public void setpassword(String password)
        {
            this.password = password;
        }

        /// <summary>
        /// Returns the hash of the stored text, not the text itself. Called before setpassword, it
        /// passes null to encryptDate and throws.
        /// </summary>
        public String getpassword()
        {
            return encryptDate(password);
        }
    }
}
