using System;
using System.Security.Cryptography;
using System.Text;

namespace DataLayer.Helpers
{
    /// <summary>
    /// PKCS#5 v1.5 (PBKDF1-style) key derivation with MD5 for DES-CBC, as Java's
    /// PBEWithMD5AndDES does: MD5 is applied md5iterations times to password + salt, the first 8
    /// bytes are the DES key and the next 8 the IV. With more than one segment, each further
    /// segment hashes the previous segment's result + password + salt the same way, and the
    /// segments are concatenated (the key and IV still come from the first 16 bytes).
    /// </summary>
    public class PKCSKeyGenerator
    {
        private const int HashLength = 16;
        private readonly byte[] key = new byte[8];
        private readonly byte[] iv = new byte[8];

        public PKCSKeyGenerator(string keystring, byte[] salt, int md5iterations, int segments)
        {
            byte[] passwordAndSalt = new byte[Encoding.UTF8.GetByteCount(keystring) + salt.Length];
            int passwordLength = Encoding.UTF8.GetBytes(keystring, 0, keystring.Length, passwordAndSalt, 0);
            Array.Copy(salt, 0, passwordAndSalt, passwordLength, salt.Length);

            byte[] keyMaterial = new byte[HashLength * segments];
            byte[] previous = new byte[0];
            using (MD5 md5 = MD5.Create())
            {
                for (int segment = 0; segment < segments; segment++)
                {
                    byte[] result = new byte[previous.Length + passwordAndSalt.Length];
                    Array.Copy(previous, result, previous.Length);
                    Array.Copy(passwordAndSalt, 0, result, previous.Length, passwordAndSalt.Length);
                    for (int i = 0; i < md5iterations; i++)
                        result = md5.ComputeHash(result);
                    Array.Copy(result, 0, keyMaterial, segment * HashLength, HashLength);
                    previous = result;
                }
            }
            Array.Copy(keyMaterial, 0, key, 0, 8);
            Array.Copy(keyMaterial, 8, iv, 0, 8);
        }

        /// <summary>
        /// A DES-CBC decryptor with PKCS#5/PKCS#7 padding for the derived key and IV.
        /// </summary>
        public ICryptoTransform Decryptor
        {
            get
            {
                using (DES des = DES.Create())
                {
                    des.Mode = CipherMode.CBC;
                    des.Padding = PaddingMode.PKCS7;
                    return des.CreateDecryptor(key, iv);
                }
            }
        }
    }
}
