namespace Simply.Domain.Start
{
	public partial class UserLogOn
	{
		/// <summary>
		/// The product-id check for a log-on: whether the key code allows this mode (multiUser for a
		/// shared log-on). Keys are issued and validated by the licensing program alone, which is not
		/// part of this code, so no key is accepted here and the check refuses every log-on that
		/// runs it (subclasses that skip it set OmitIdCheck).
		/// </summary>
		protected bool CheckValidModeForSerialNumber(string keyCode, bool multiUser)
		{
			return false;
		}
	}
}
