/*
 * Provides two password helpers. HashEncrypter is a one-way salted SHA-1 hasher shaped like
 * StringEncrypter, and PasswordUtil offers static ref/out wrappers over SymmetricEncrypter.
 * HashEncrypter gets its salt from SelectKeySet, which the base constructor calls with
 * KeySet.Default before any subclass constructor body runs. Hashing puts the salt in front of the
 * secret, and validation re-hashes the secret and compares the hex text. PasswordUtil builds a new
 * SymmetricEncrypter on every call, so every call uses the default key set.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Sage.Simply.Common
{
    /// <summary>
    /// Implementation of a SHA1 Hash Encrypter
    /// </summary>
    public class HashEncrypter : StringEncrypter
    {
		/// <summary>
		/// Set only by SelectKeySet. Because the base constructor calls it, the field already holds
		/// the default salt once construction finishes.
		/// </summary>
		private string m_Salt;

        /// <summary>
        /// Creates a new hash encrypter
        /// </summary>
        public HashEncrypter()
        {
        }

        /// <summary>
        /// Allows an existing keyset to be selected for hash computation
        /// </summary>
        /// <param name="nKeySet">A keyset defined in the StringEncrypter class</param>
        public override void SelectKeySet(KeySet nKeySet)
        {
            // Any value other than Test or Default throws. Simply2008 shares Default's value, so
            // it selects the default salt too.
            switch (nKeySet)
            {
                case KeySet.Test:
                    m_Salt = "TEST_SALT_PLACEHOLDER";
                    break;
                case KeySet.Default:
                    m_Salt="DEFAULT_SALT_PLACEHOLDER";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("The requested keyset was not valid.");
            }
        }

        /// <summary>
        /// Just uses compute hash, called EncryptString because it helps to create a common interface
        /// </summary>
        /// <param name="strSecret"></param>
        public override string EncryptString(string strSecret)
        {
            // Gives the same output as HashString, so the result cannot be turned back into the
            // secret.
            return HashString(strSecret);
        }
        /// <summary>
        /// Not supported, will throw an exception
        /// </summary>
        public override string DecryptString(string strEncrypted)
        {
            throw new NotSupportedException("DecryptString() not supported for hash operations.");
        }
        /// <summary>
        /// Performs the hash computation.
        /// </summary>
        /// <param name="strSecret"></param>
        /// <returns></returns>
        public string HashString(string strSecret)
        {
            // Puts the salt before the secret, encodes the result as UTF-8 and hashes it with
            // SHA-1. The 20 hash bytes become 40 lowercase hex digits, two per byte, so byte 0x0A
            // becomes "0a". A null secret concatenates as empty.
            SHA1 cryptoAlgorithm = SHA1.Create();
            byte[] hash = cryptoAlgorithm.ComputeHash(Encoding.UTF8.GetBytes(m_Salt + strSecret));
            StringBuilder hashString = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                hashString.Append(hash[i].ToString("x2"));
            }
            return hashString.ToString();
        }
        /// <summary>
        /// Validates the supplied string againse the stored hash.
        /// </summary>
        /// <param name="strSecret">String to hash and check.</param>
        /// <param name="strHash">String value representing the hash</param>
        /// <returns></returns>
        public bool ValidateHash(string strSecret, string strHash)
        {
            string strExpected = HashString(strSecret);
            
            // Case is ignored, so a hash stored in uppercase hex still validates.
            StringComparer strComparer = StringComparer.OrdinalIgnoreCase;

            if ( strComparer.Compare(strExpected, strHash)  == 0)
                return true;
            else
                return false;
        }
    }

    /// <summary>
    /// This class offers compatibility with the old raltaza layout, 
    /// </summary>
    public class PasswordUtil
    {
        /// <summary>
        /// The new SymmetricEncrypter selects the default key set in its base constructor. password
        /// is only read, and encrypted is overwritten with Base64 cipher text.
        /// </summary>
        public static void Encrypt(ref string password, ref string encrypted)
        {
            StringEncrypter encrypter = new SymmetricEncrypter();
            encrypted = encrypter.EncryptString(password);
        }

        /// <summary>
        /// Decrypts Base64 text with the default key set into password. An empty encrypted value
        /// yields an empty password.
        /// </summary>
        public static void Decrypt(ref string encrypted, ref string password)
        {
            StringEncrypter encrypter = new SymmetricEncrypter();
            password = encrypter.DecryptString(encrypted);
        }

        public static void ValidPassword(ref string tryPassword, ref string realEncryptedPassword, out bool bValid)
        {
            // Encrypt the try password.
            StringEncrypter encrypter = new SymmetricEncrypter();
            string tryEncryptedPassword = encrypter.EncryptString(tryPassword);

            // Encrypts the attempt and compares cipher texts ordinally. This works because the
            // same key and IV always turn equal text into equal output.
            if (String.CompareOrdinal(tryEncryptedPassword, realEncryptedPassword) == 0)
                bValid = true;
            else
                bValid = false;
        }
    } // end of class PasswordUtil
} // end of namespace Common
