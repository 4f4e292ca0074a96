/*
 * Declares password encryption, decryption and checking, with every result returned through an out
 * parameter.
 */
namespace Simply.ConnectionManagerServiceClient
{
	public interface IPasswordUtil
	{
		void Encrypt(ref string password, out string encrypted);

		void Decrypt(ref string encrypted, out string password);

		void ValidPassword(ref string tryPassword, ref string realEncryptedPassword, out bool bValid);
	}
}
