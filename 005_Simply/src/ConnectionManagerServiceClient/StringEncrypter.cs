/*
 * Defines the common shape of the string encrypters; each subclass supplies its own key selection,
 * encryption and decryption.
 */
using System;
using System.Security.Cryptography;

namespace Simply.ConnectionManagerServiceClient
{
	/// <summary>
	/// Base class for encrypting strings.
	/// </summary>
	public class StringEncrypter
	{
		public enum KeySet
		{
			Test,
			Default,
			/// <summary>
			/// Simply2008 has the same value as Default, so it selects the same keys.
			/// </summary>
			Simply2008 = Default
		};

		public StringEncrypter()
		{
			// This virtual call runs the subclass override before the subclass constructor body,
			// so every subclass starts on Default. A plain StringEncrypter throws here.
			SelectKeySet(KeySet.Default);
		}

		//
		// Implementations need to override THREE methods: 
		//
		// EncryptString()
		// DecryptString()
		// SelectKeySet()
		//
		public virtual string EncryptString(string strSecret)
		{
			throw new NotImplementedException("The method or operation is not implemented.");
		}

		public virtual string DecryptString(string strEncrypted)
		{
		   throw new NotImplementedException("The method or operation is not implemented.");
		}

		public virtual void SelectKeySet(KeySet nKeySet)
		{
			throw new NotImplementedException("The method or operation is not implemented.");
		}

	}
}
