using DataLayer.Models;
using Xunit;

namespace TelteRex.Tests
{
    /// <summary>Rules in the first commit's code that need no host.</summary>
    public class RulesTests
    {
        [Fact]
        public void PaybackPartnerKeyIsDerivedFromTheEncryptedPartnerKey()
        {
            // "PK-4711" encrypted with PBEWithMD5AndDES (19 MD5 rounds, zero salt) under the secret,
            // and the expected key worked out with Python's hashlib and cryptography.
            string key = new PBEncryptionDecryption().getPartnerAuthoriationKey("LM1", "ROOTS_TXN_0001", "RootsPartnerSecret", "ujsb1oQlK+U=");
            Assert.Equal("62ac98b83db4c935", key);
        }
    }
}
