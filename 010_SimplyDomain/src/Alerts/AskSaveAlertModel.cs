/*
 * Copies the stored "always save" preference when constructed and lets callers change that local
 * copy. SaveChanges writes the copy back only if it differs, inside a transaction, and then
 * reloads the user preferences.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Domain.Entities;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Utility;

namespace Simply.Domain.Alerts
{
	/// <summary>
	/// Holds the user's "always save" choice and stores it in the user preferences.
	/// </summary>
	public class AskSaveAlertModel
	{
		private bool m_alwaysSave;

		public AskSaveAlertModel()
		{
			m_alwaysSave = UserPreference.Instance.AlwaysSave;
		}

		public bool AlwaysSave
		{
			get
			{
				return m_alwaysSave;
			}
			set
			{
				m_alwaysSave = value;
			}
		}

		public bool SaveChanges()
		{
			UserPreference userPreference = UserPreference.Instance;
			// An unchanged value skips both the transaction and the reload, and still counts as
			// success.
			if (m_alwaysSave == userPreference.AlwaysSave)
				return true;

			// UpdateAlwaysSaveFlag is the transaction body; the preference reload runs only when
			// DoTransaction reports true.
			if (SimplySystem.Instance.TransactionManager.DoTransaction(new BoolTransactionMethod(UpdateAlwaysSaveFlag)))
			{
				SADataSync.ReloadSNUserPref(User.Instance.ID, false);
				return true;
			}
			return false;
		}

		public bool UpdateAlwaysSaveFlag()
		{
			UserPreference userPreference = UserPreference.Instance;
			userPreference.AlwaysSave = m_alwaysSave;
			userPreference.Save();
			return true;
		}
	}
}
