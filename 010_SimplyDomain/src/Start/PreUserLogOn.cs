/*
 * Log-on variant whose only change is the alert text for an exclusive database, taken from the
 * LogOn resources.
 */
using Simply.Domain.Utility;

namespace Simply.Domain.Start
{
	public class PreUserLogOn : BasicUserLogOn
	{
		protected override string MUErrorMessage
		{
			get
			{
				return SimplyLanguage.Instance.GetString("LogOn", "ALRT_DBEXCLSIVEMU");
			}
		}
	}
}
