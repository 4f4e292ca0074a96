/*
 * Defines StringEncrypter, the base for the string encryption classes, and AsymmetricEncrypter, an
 * RSA implementation. The base constructor calls the virtual SelectKeySet with KeySet.Default.
 * Every subclass therefore runs its own SelectKeySet before its constructor body and starts with
 * default key material. The base's own methods all throw NotImplementedException, so only
 * subclasses that override SelectKeySet can be constructed.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Sage.Simply.Common
{
    /// <summary>
    /// Defines a generic string encrypter.<see cref="StringEncrypter"/> 
    /// provides simple encryption algorithms so that a string can be locked 
    /// or unlocked with string keys.
    /// </summary>
    public class StringEncrypter
    {
        public StringEncrypter()
        {
            // Set the keyset to the default, as a failsafe to allow 
            // people to use old code.
            SelectKeySet(KeySet.Default);
        }

        /// <summary>
        /// Elements that come from this enum are mappedto a key inside this class.
        /// </summary>
        public enum KeySet
        {
            /// <summary>
            /// Simply2008 has the same underlying value as Default. A switch case for Default also
            /// catches it, and it cannot have a case of its own.
            /// </summary>
            Test = 0,
            /// <summary>
            /// Default key set.
            /// </summary>
            Default = 1,
            /// <summary>
            /// Currently set to Default, but here in case we need to modify the 
            /// key set between editions.
            /// </summary>
            Simply2008 = 1
        }

        public virtual string DecryptString(string strEncrypted)
        {
            throw new System.NotImplementedException("The method or operation is not implemented.");
        }

        public virtual string EncryptString(string strSecret)
        {
            throw new System.NotImplementedException("The method or operation is not implemented.");
        }

        public virtual void SelectKeySet(KeySet nKeySet)
        {
            throw new System.NotImplementedException("The method or operation is not implemented.");
        }
    }

    /// <summary>
    /// Class implementation of a StringEncrypter that utilizes asymmetric (public key) encryption
    /// </summary>
    public class AsymmetricEncrypter : StringEncrypter
    {
        public AsymmetricEncrypter()
        {
        }

        /// <summary>
        /// Only picks the XML key text. Each Encrypt or Decrypt call parses it with FromXmlString,
        /// so a malformed key shows up only then.
        /// </summary>
        public override void SelectKeySet(KeySet nKeySet)
        {
            switch (nKeySet)
            {
                case KeySet.Test:
                    m_KeyString = TestXmlKey;
                    break;
                case KeySet.Default:
                    m_KeyString = DefaultXmlKey;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("The requested keyset was not valid.");
            }
        }

        public override string EncryptString(string strSecret)
        {
            // A new provider loads the key on every call. The UTF-8 bytes are encrypted with
            // PKCS#1 v1.5 padding, which false selects over OAEP, and returned as Base64. Input
            // length is limited by key size; a 1024-bit key allows at most 117 bytes.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(m_KeyString);

            byte[] plaintext = Encoding.UTF8.GetBytes(strSecret);
            byte[] encrypted = rsa.Encrypt(plaintext, false);
            return Convert.ToBase64String(encrypted);
        }

        public override string DecryptString(string strEncrypted)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(m_KeyString);
            // Decryption needs the private parameters in the XML. A public-only key throws here,
            // before any decoding.
            if (rsa.PublicOnly)
            {
                throw new CryptographicException("Private key not supplied.");
            }
            byte[] encrypted = Convert.FromBase64String(strEncrypted);
            byte[] plaintext = rsa.Decrypt(encrypted, false);
            // Decodes as UTF-8, matching EncryptString.
            return Encoding.UTF8.GetString(plaintext);
        }
        #region Key Class Members
        /// <summary>
        /// Holds the XML key chosen by SelectKeySet. The base constructor has set it to
        /// DefaultXmlKey by the time construction finishes.
        /// </summary>
        private string m_KeyString;

        //Keys in XML format.
        private const string TestXmlKey =
            "<RSAKeyValue>TEST_RSA_KEY_PLACEHOLDER</RSAKeyValue>";

        private const string DefaultXmlKey =
            "<RSAKeyValue>DEFAULT_RSA_KEY_PLACEHOLDER</RSAKeyValue>";
        #endregion
    }
}
