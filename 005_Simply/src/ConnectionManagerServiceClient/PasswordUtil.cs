/*
 * Implements IPasswordUtil on top of SymmetricEncrypter. Each call builds a fresh encrypter, so
 * each uses the Default key set chosen in its constructor.
 */
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace Simply.ConnectionManagerServiceClient
{
	/// <summary>
	/// No class interface is generated, so COM clients reach these methods only through
	/// IPasswordUtil.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class PasswordUtil : IPasswordUtil
	{
		public PasswordUtil()
		{
		}


		/// <summary>
		/// Encrypts a cleartext password.
		/// </summary>
		/// <param name="password">Cleartext password</param>
		/// <param name="encrypted">Password encrypted by EncryptString()</param>
		public void Encrypt(ref string password, out string encrypted)
		{
			StringEncrypter encrypter = new SymmetricEncrypter();

			encrypted = encrypter.EncryptString(password);
		}

		/// <summary>
		/// Decrypts an encrypted password.
		/// </summary>
		/// <param name="encrypted">Password encrypted by EncryptString()</param>
		/// <param name="password">Cleartext password</param>
		public void Decrypt(ref string encrypted, out string password)
		{
			StringEncrypter encrypter = new SymmetricEncrypter();

			password = encrypter.DecryptString(encrypted);
		}

		/// <summary>
		/// Compares password entered by user with the stored encrypted password.
		/// </summary>
		/// <param name="tryPassword">Cleartext password entered by user</param>
		/// <param name="realEncryptedPassword">Stored encrypted password</param>
		/// <param name="bValid">true if encryption of tryPassword matches realEncryptedPassword</param>
		public void ValidPassword(ref string tryPassword, ref string realEncryptedPassword, out bool bValid)
		{

			StringEncrypter encrypter = new SymmetricEncrypter();
			
			// The key and IV are fixed, so the same password always encrypts to the same text.
			// That lets the check compare ciphertexts instead of decrypting.
			string tryEncrypted = encrypter.EncryptString(tryPassword);

			// The comparison is ordinal and case-sensitive, as Base64 text differs by case.
			if(0==string.CompareOrdinal
						(
							tryEncrypted, 
							realEncryptedPassword
						)
			)
				bValid = true;

			else
				bValid = false;
		}
	}
}
