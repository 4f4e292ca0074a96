/*
 * Encrypts strings with Rijndael, using the key and IV set by SelectKeySet. The base constructor
 * calls SelectKeySet with KeySet.Default. Ciphertext is carried as Base64 text.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Simply.ConnectionManagerServiceClient
{
	/// <summary>
	/// Contains methods for encrypting and decrypting strings.
	/// </summary>
	public class SymmetricEncrypter : StringEncrypter
	{
		
		public SymmetricEncrypter()
		{
		}

		private byte[] m_SymmetricKey;
		private byte[] m_IV;

		public override void SelectKeySet(KeySet nKeySet)
		{
			switch(nKeySet)
			{
				case KeySet.Test:
					// Both arrays are 16 bytes: a 128-bit key, and an IV that matches Rijndael's
					// default 128-bit block.
					m_SymmetricKey = new byte[16]; // placeholder key
					m_IV = new byte[16]; // placeholder IV
					break;

				case KeySet.Default:
					m_SymmetricKey = new byte[16]; // placeholder key
					m_IV = new byte[16]; // placeholder IV
					break;

				default:
					throw new System.ArgumentOutOfRangeException("The requested keyset was not valid.");
			}
		}

		public override string EncryptString(string strSecret)
		{		
			RijndaelManaged rDel = new RijndaelManaged();

			MemoryStream memStreamEncryptedSecret = new MemoryStream();
			CryptoStream encStream = new CryptoStream
				(
				 memStreamEncryptedSecret, 
				 rDel.CreateEncryptor(m_SymmetricKey, m_IV), 
				 CryptoStreamMode.Write
				);

			StreamWriter strmEncryptWriter = new StreamWriter(encStream);

			// StreamWriter encodes the text as UTF-8 into the crypto stream.
			strmEncryptWriter.Write(strSecret);

			// Closing the writer also closes the crypto stream, which writes the final padded
			// block. Reading the MemoryStream before this would lose that block. ToArray still
			// works on the closed MemoryStream.
			strmEncryptWriter.Close();
			encStream.Close();

			// Write the encrypted bytes to a 64-base string of characters
			byte[] bytesEncryptedCertificate = memStreamEncryptedSecret.ToArray();

			return Convert.ToBase64String(bytesEncryptedCertificate);
		}

		/// <summary>
		/// Empty input returns empty at once. EncryptString never produces empty text, since even
		/// an empty string encrypts to one padded block.
		/// </summary>
		public override string DecryptString(string strEncrypted)
		{
			// No data?  Don't try to decrypt it.
			if (strEncrypted == "")
				return "";

			byte[] sEncrypted = Convert.FromBase64String(strEncrypted);
			RijndaelManaged rDel = new RijndaelManaged();
			MemoryStream memStreamEncryptedSecret = new MemoryStream(sEncrypted);
			// A wrong key or altered data can fail the padding check and throw
			// CryptographicException during ReadToEnd.
			CryptoStream decStream = new CryptoStream(memStreamEncryptedSecret, rDel.CreateDecryptor(m_SymmetricKey, m_IV), CryptoStreamMode.Read);
			StreamReader strmDecryptedSecretReader = new StreamReader(decStream);

			string strDecryptedSecret = strmDecryptedSecretReader.ReadToEnd();
			
			strmDecryptedSecretReader.Close();
			decStream.Close();

			return strDecryptedSecret;
		}
	}
}
