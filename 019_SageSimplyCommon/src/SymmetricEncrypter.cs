/*
 * Encrypts strings with Rijndael under a key and IV chosen by SelectKeySet and carries the result
 * as Base64 text. The base constructor selects the default key set, so a new instance is ready to
 * use. EncryptString writes the text through a CryptoStream into memory, and DecryptString reads
 * it back the same way. Only text encrypted under the same key set decrypts correctly.
 */
using System;
using System.Security.Cryptography;
using System.IO;

namespace Sage.Simply.Common
{
    /// <summary>
    /// Class implementation of a StringEncrypter that utilizes symmetric (single key) encryption
    /// </summary>
	public class SymmetricEncrypter: StringEncrypter
	{
		/// <summary>
		/// A 16-byte key and IV give 128-bit Rijndael. The IV is fixed, so equal text always yields
		/// equal cipher text, and PasswordUtil.ValidPassword relies on that.
		/// </summary>
		private byte[] m_SymmetricKey;
		private byte[] m_IV;

		public SymmetricEncrypter()
		{
		}

        public override void SelectKeySet(KeySet nKeySet)
        {
            switch (nKeySet)
            {
                case KeySet.Test:
                    // Test Keys
                    m_SymmetricKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                    m_IV = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                    break;
                
                case KeySet.Default:
                    // These are the keys for Sage Simply-created Encrypted Data.
                    m_SymmetricKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                    m_IV = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                    break;
                default:
                    throw new ArgumentOutOfRangeException("The requested keyset was not valid.");
             }           
        }

		public override string EncryptString( string strSecret)
		{
			RijndaelManaged rijndael = new RijndaelManaged();

			// Use ms 'memory stream'.
			MemoryStream ms = new MemoryStream();

			// Closing the writer flushes its buffered text into the CryptoStream, and closing the
			// CryptoStream writes the final padded block into ms. ToArray must therefore come
			// after both. StreamWriter writes UTF-8.
			CryptoStream cs = new CryptoStream( ms, rijndael.CreateEncryptor(m_SymmetricKey, m_IV), CryptoStreamMode.Write );
			StreamWriter sw = new StreamWriter( cs );
			sw.Write( strSecret );
			sw.Close();
			cs.Close();

			// Convert memory stream to a byte array.
			byte[] cipherBytes = ms.ToArray();

			// Convert byte array to a base 64 string.
			return Convert.ToBase64String( cipherBytes );
		}

		public override string DecryptString( string strEncrypted )
		{
			// Empty input returns at once, without any decryption.
			if ( strEncrypted == "" )
				return "";

			// Convert supplied base64 string to byte array.
			byte[] cipherBytes = Convert.FromBase64String( strEncrypted );

			// Use ms 'memory stream'.
			RijndaelManaged rijndael = new RijndaelManaged();

			MemoryStream ms = new MemoryStream( cipherBytes );

			CryptoStream cs = new CryptoStream( ms, rijndael.CreateDecryptor(m_SymmetricKey, m_IV), CryptoStreamMode.Read );
			StreamReader sr = new StreamReader( cs );
			// ReadToEnd decrypts the whole stream and reads it back with StreamReader's default
			// UTF-8 decoding, matching the writer in EncryptString.
			string originalText = sr.ReadToEnd();  
			sr.Close();
			cs.Close();

			// Convert byte array to real string.
			return originalText;
		}
	}
}
