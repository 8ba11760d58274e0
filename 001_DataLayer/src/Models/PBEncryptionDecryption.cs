/*
 * Derives a partner authorization value. A stored, encrypted partner key is decrypted with a
 * supplied secret and appended to a caller value. The result is encrypted by CryptoService and
 * then hashed. getDecryptedKey does the decryption step and, being static, can also be called on
 * its own.
 */
using DataLayer.Helpers;
using System;
using System.Linq;
using System.Text;

namespace DataLayer.Models
{
    public class PBEncryptionDecryption
    {
        /// <summary>
        /// The result is the hash of the encrypted concatenation. If decryption, encryption or
        /// hashing throws, the message is written to the console and the empty initial value is
        /// returned instead.
        /// </summary>
        public string getPartnerAuthoriationKey(string lmid, string valuestringToEncrypt, string privateKey, string partnerAuthKey)
        {
            string TradeXPrtAuthKey = "";

            try
            {
                CryptoService cs = new CryptoService();
                //To get PartnerKey from encrpted PartnerAuthkey
                string partnerKey = getDecryptedKey(privateKey, partnerAuthKey);


                //To encrypt the concat of signed in T_ID and PartnerKey
                string concatEncrypt = cs.encrypt(valuestringToEncrypt + partnerKey);

                //Hashing it
                TradeXPrtAuthKey = cs.getHashValue(concatEncrypt);
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
            return TradeXPrtAuthKey;

        }

        /// <summary>
        /// To decrypt the encrypted text using the given strong keys
        /// </summary>
        public static string getDecryptedKey(string secretKey, string encryptedText)
        {
            // Null or empty input is returned unchanged, so no Base64 parsing or decryption is
            // tried on it.
            if (string.IsNullOrEmpty(encryptedText))
                return encryptedText;
            else
            {
                byte[] salt = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                var key = new PKCSKeyGenerator(secretKey, salt, 19, 1);
                var decryptor = key.Decryptor;
                // The input must be Base64. Malformed text makes FromBase64String throw, which
                // getPartnerAuthoriationKey turns into an empty result.
                byte[] encryptedData = Convert.FromBase64String(encryptedText);
                byte[] plainText = decryptor.TransformFinalBlock(encryptedData, 0, encryptedData.Length);
                return Encoding.UTF8.GetString(plainText);
            }
        }
    }
}
