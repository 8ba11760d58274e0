/*
 * Two SHA-1 helpers over a string's UTF-8 bytes: one returns the 20-byte hash as Base64, the other
 * a 16-character lowercase hex prefix.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace DataLayer.Models
{
    public class CryptoService
    {
        public string encrypt(string plaintext)
        {
            System.Security.Cryptography.SHA1 sha = new System.Security.Cryptography.SHA1Managed();
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] data = encoding.GetBytes(plaintext);
            byte[] hash = sha.ComputeHash(data);
            return Convert.ToBase64String(hash);
        }

        public string getHashValue(string encryptedString)
        {

            SHA1 sha1Hash = SHA1.Create();
            byte[] sourceBytes = Encoding.UTF8.GetBytes(encryptedString);
            byte[] hashBytes = sha1Hash.ComputeHash(sourceBytes);
            // BitConverter gives dash-separated hex pairs. Removing the dashes leaves 40
            // characters, and the first 16 of them (8 bytes) are kept.
            string hashcode = BitConverter.ToString(hashBytes).Replace("-", "").ToLower().Substring(0, 16);
            return hashcode;

        }
    }
}
