/*
 * Encrypts strings with RSA, using the XML key string chosen by SelectKeySet. The base constructor
 * calls SelectKeySet with KeySet.Default. Ciphertext is returned and accepted as Base64 text of
 * the UTF-8 bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Simply.ConnectionManagerServiceClient
{

	/// <summary>
	/// Contains methods for encrypting and decrypting strings.
	/// </summary>
	public class AsymmetricEncrypter : StringEncrypter
	{

		public AsymmetricEncrypter()
		{
		}

		private string m_KeyString;

		public override void SelectKeySet(KeySet nKeySet)
		{
			switch(nKeySet)
			{
				case KeySet.Test:
				{
					m_KeyString = "<RSA_TEST_PRIVATE_KEY_XML>";
					break;
				}

				case KeySet.Default:
				{
					m_KeyString = "<RSAKeyValue><Modulus>qoPW87ww8NLoqBEMfXrRzbenuOZrzNO+FGVfNp+ZzvgrQZRBKqXKZsx8tUSpO4U49mLeuE3mM8tiROG+TJi048hJHUjelNAgPlEU7Oi9BwfRQusncz1fMYwCMF34+xsEEHluTuaKG3wDYUDbeK4os5XzSk560MXxtGglmDEkBjE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
					break;
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("The requested keyset was not valid.");
				}
			}
		}

		// Encrypt a string using RSA encryption
		public override string EncryptString(string strSecret)
		{
			byte[] bytesEncrypted;
			RSACryptoServiceProvider rsaEncryptor = new RSACryptoServiceProvider();

			rsaEncryptor.FromXmlString(m_KeyString);

			byte[] secret = Encoding.UTF8.GetBytes(strSecret);

			// false selects PKCS#1 v1.5 padding. The input may be at most the key size in bytes
			// minus 11. The random padding makes each call return different text for the same
			// input.
			bytesEncrypted = rsaEncryptor.Encrypt(secret, false);
		
			return Convert.ToBase64String(bytesEncrypted);
		}


		// Decrypt a string using RSA encryption
		public override string DecryptString(string strEncrypted) 
		{
			byte[] bytesDecrypted;
			RSACryptoServiceProvider rsaDecryptor = new RSACryptoServiceProvider();
			
			// A key string with only Modulus and Exponent, as the Default set has, gives a
			// public-only provider, so decryption then throws below.
			rsaDecryptor.FromXmlString(m_KeyString);
			// Private key needed for decryption
			if (rsaDecryptor.PublicOnly)
				throw new CryptographicException("Private key not supplied.");
		
			byte[] bytesEncrypted = Convert.FromBase64String(strEncrypted);
			bytesDecrypted = rsaDecryptor.Decrypt(bytesEncrypted, false);

			return (Encoding.UTF8.GetString(bytesDecrypted));
		}
	}
}
