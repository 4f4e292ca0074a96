/*
 * Checks the password helpers in Sage.Simply.Common and in the connection manager service client.
 * Their encryption decrypts back to the same text, validation accepts only the exact password, and
 * the hash encrypter's result depends on its selected key set. All of these helpers pass strings
 * by ref or out and give their results through parameters rather than return values.
 */
using System;
using Sage.Simply.Common;
using Xunit;
using ClientPasswordUtil = Simply.ConnectionManagerServiceClient.PasswordUtil;

namespace Accounting.Tests.Common
{
    public class PasswordUtilTests
    {
        [Fact]
        public void EncryptedPasswordDecryptsToItselfAndValidatesAndAWrongOneDoesNot()
        {
            string password = "Secret-123";
            string encrypted = string.Empty;
            PasswordUtil.Encrypt(ref password, ref encrypted);
            // Encrypt writes its result into the second ref parameter, so the empty string is only
            // a slot to be filled.
            Assert.NotEqual(password, encrypted);

            string decrypted = string.Empty;
            PasswordUtil.Decrypt(ref encrypted, ref decrypted);
            Assert.Equal(password, decrypted);

            bool valid;
            // ValidPassword reports its result through the out flag rather than a return value.
            PasswordUtil.ValidPassword(ref password, ref encrypted, out valid);
            Assert.True(valid);

            // This differs only in the case of its first letter, which shows that the password
            // comparison is case-sensitive.
            string wrong = "secret-123";
            PasswordUtil.ValidPassword(ref wrong, ref encrypted, out valid);
            Assert.False(valid);
        }

        [Fact]
        public void HashValidatesOnlyItsSecretUnderTheKeySetTheConstructorSelects()
        {
            HashEncrypter hasher = new HashEncrypter();
            string hash = hasher.EncryptString("Secret-123");

            // The stored hash is compared without regard to case.
            Assert.True(hasher.ValidateHash("Secret-123", hash.ToUpperInvariant()));
            // Case does matter for the secret itself, even though it does not matter for the
            // stored hash.
            Assert.False(hasher.ValidateHash("secret-123", hash));

            // The constructor selects the default key set; another key set gives another hash.
            HashEncrypter other = new HashEncrypter();
            other.SelectKeySet(StringEncrypter.KeySet.Default);
            // Choosing the default key set explicitly gives the same hash as the constructor,
            // which shows that the constructor picks that set.
            Assert.Equal(hash, other.HashString("Secret-123"));
            other.SelectKeySet(StringEncrypter.KeySet.Test);
            Assert.NotEqual(hash, other.HashString("Secret-123"));
            // A key set value outside the enum is rejected with ArgumentOutOfRangeException rather
            // than being ignored.
            Assert.Throws<ArgumentOutOfRangeException>(() => other.SelectKeySet((StringEncrypter.KeySet)7));
        }

        [Fact]
        public void ConnectionManagerClientPasswordUtilRoundTripsAndValidates()
        {
            ClientPasswordUtil util = new ClientPasswordUtil();
            string password = "Secret-123";
            string encrypted;
            util.Encrypt(ref password, out encrypted);

            string decrypted;
            util.Decrypt(ref encrypted, out decrypted);
            Assert.Equal(password, decrypted);

            bool valid;
            string wrong = "Secret-124";
            // The wrong password differs from the right one only in its last digit.
            util.ValidPassword(ref wrong, ref encrypted, out valid);
            Assert.False(valid);
            util.ValidPassword(ref password, ref encrypted, out valid);
            Assert.True(valid);
        }
    }
}
