/*
 * Computes a salted SHA-1 hash of a string. The salt, set to the Default value by the base
 * constructor, is put before the secret, and the digest is returned as hex text. ValidateHash
 * hashes a secret again and compares the result.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Simply.ConnectionManagerServiceClient
{
	/// <summary>
	/// Contains SHA-1 hash methods
	/// </summary>
	public class HashEncrypter : StringEncrypter
	{
		
		public HashEncrypter()
		{
		}

		private string m_Salt;

		public override void SelectKeySet(KeySet nKeySet)
		{
			switch(nKeySet)
			{
				case KeySet.Test:
				{
					m_Salt = @"<TEST_SALT>";
					break;
				}

				case KeySet.Default:
				{
					m_Salt = @"<DEFAULT_SALT>";
					break;
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("The requested keyset was not valid.");
				}
			}
		}

		//
		// Returns the SHA-1 hash of the salt value + the string
		//
		public override string EncryptString(string strSecret)
		{
			return HashString(strSecret);
		}

		//
		// This operation is not supported for hash functions
		//
		public override string DecryptString(string strEncrypted)
		{
			throw new NotSupportedException("DecryptString() not supported for hash operations.");
		}


		//
		// Returns the SHA-1 hash of the salt value + the string
		//
		public string HashString(string strSecret)
		{
			SHA1 objSHA1 = SHA1.Create();
			byte[] arrHashed;
			byte[] arrKey;

			System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();

			// A null secret concatenates as empty, so it hashes the salt alone.
			arrKey = enc.GetBytes(m_Salt + strSecret);
			
			arrHashed = objSHA1.ComputeHash(arrKey);
			
			//Convert the hashed password (byte array) to a string
			StringBuilder sb = new StringBuilder();
			for(int i=0; i<arrHashed.Length; i++)
			{
				// "x2" gives two lowercase hex digits per byte, so the 20-byte digest becomes a
				// 40-character string.
				sb.Append(arrHashed[i].ToString("x2"));
			}

			return sb.ToString();			
		}


		//
		// Returns true if the secret matches the hash, using hash encoding and using a case-insensitive match.
		//
		public bool ValidateHash(string strSecret, string strHash)
		{
			string strValidHash = HashString(strSecret);

			// Ignoring case lets a stored hash written in uppercase hex still match.
			if(System.StringComparer.OrdinalIgnoreCase.Compare(strValidHash, strHash)==0)
				return true;

			return false;			
		}
	}
}
