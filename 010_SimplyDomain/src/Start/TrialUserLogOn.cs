/*
 * Trial log-on variant that writes five placeholder UserLog rows with consecutive ids before the
 * real user's shared row, and removes them again on log-off. The base id chosen in LogOnShared is
 * kept in m_nCurrUsingFakeId so that LogOff finds the same block. Each row stores the product id
 * as its serial instead of the base's encrypted value.
 */
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Start
{
	public class TrialUserLogOn : UserLogOn
	{
		#region Instance Variables

		private const int FAKEUSERID1 = 1233977338;
		private const int FAKEUSERID2 = 1233977332;
		private const int FAKEUSERCOUNT = 5;
		private int m_nCurrUsingFakeId;

		#endregion // Instance Variables

		#region Virtual Methods.

		protected override bool TrialUsersOnly()
		{
			return true;
		}

		protected override void FillInUserLogInfo(UserLog userlog, int userId, string productId, string serial, bool exclusive)
		{
			base.FillInUserLogInfo(userlog, userId, productId, serial, exclusive);
			// This overwrites the encrypted serial set by the base with productId as passed.
			userlog.Serial = productId;
		}

		protected override bool LogOnShared(object param)
		{
			int fakeUserId = FAKEUSERID1;
			// If a row already exists at the first base id, the second base is used. Example: with
			// no row at FAKEUSERID1, ids FAKEUSERID1 through FAKEUSERID1+4 are written.
			if (UserLog.DoesExist(fakeUserId))
				fakeUserId = FAKEUSERID2;
			for (int i = 0; i < FAKEUSERCOUNT; i++)
			{
				UserLog log = new UserLog(fakeUserId + i);
				FillInUserLogInfo(log, log.UserId, CommonData.KeyCode, CommonData.Serial, /*exclusive*/false);
				log.Save();
			}
			// The id is kept per instance, so LogOff must run on the same object. A fresh instance
			// holds 0 and removes no placeholders.
			m_nCurrUsingFakeId = fakeUserId;
			return base.LogOnShared(param);
		}

		protected override bool LogOff(object param)
		{
			bool success = base.LogOff(param);
			if (m_nCurrUsingFakeId != 0 && UserLog.DoesExist(m_nCurrUsingFakeId))
			{
				for (int i = 0; i < FAKEUSERCOUNT; i++)
					success = RemoveUserFromLogOnTable(i + m_nCurrUsingFakeId);
			}
			return success;
		}

		#endregion //Virtual Methods.
	}
}
