/*
 * Log-on variant that supplies its own license alert texts and skips the single-user serial-number
 * check on exclusive log-on.
 */
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Start
{
	public class OMEUserLogOn : UserLogOn
	{
		#region Properties

		protected override string BadLicenseMessage
		{
			get
			{
				return SimplyLanguage.Instance.GetString("LogOn", "ALRT_BADLICENSE");
			}
		}

		protected override string InSuffLicenseMessage
		{
			get
			{
				return SimplyLanguage.Instance.GetString("LogOn", "ALRT_INSUFFLICENSE");
			}
		}

		#endregion // Properties

		#region Virtual Methods.

		/// <summary>
		/// Returns true without calling CheckValidModeForSerialNumber, leaving validLicense and
		/// validProdId as the caller set them, so exclusive log-on goes straight to the
		/// transaction.
		/// </summary>
		protected override bool CheckLicAndProdIdInExcl(ref bool validLicense, ref bool validProdId)
		{
			return true;
		}

		protected override void FillInUserLogInfo(UserLog userlog, int userId, string productId, string serial, bool exclusive)
		{
			base.FillInUserLogInfo(userlog, userId, productId, serial, exclusive);
		}

		#endregion //Virtual Methods.
	}
}
