using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;

namespace Simply.Domain.Setup.Settings.VendorPurchase
{
	/// <summary>
	/// The payables Duty page: whether duty is tracked on imported items and the linked account
	/// the duty is charged to. It edits copies of the company settings and linked accounts;
	/// SettingsModel saves them.
	/// </summary>
	public class VendorDutyModel : GenericModel
	{
		private CompOther m_compOther;
		private LinkedAccounts m_linkedAccounts;
		private AccountListModel m_listModel;

		public VendorDutyModel(CompOther compOther, LinkedAccounts linkedAccounts)
		{
			m_compOther = compOther;
			m_linkedAccounts = linkedAccounts;
		}

		public bool TrackDuty
		{
			get { return m_compOther.TrackDuty; }
			set { m_compOther.TrackDuty = value; }
		}

		/// <summary>The import duty account (a postable liability account).</summary>
		public IAcctNum AcTrackDuty
		{
			get { return m_linkedAccounts.AcTrackDuty; }
			set { m_linkedAccounts.AcTrackDuty = value; }
		}

		/// <summary>The accounts the duty account is chosen from: postable liability accounts.</summary>
		public AccountListModel ListModel
		{
			get
			{
				if (m_listModel == null)
				{
					m_listModel = new AccountListModel(new AcctEnterListFilter(AcctEnterListFilter.qPOSTABLE | AcctEnterListFilter.qLIAB));
				}
				return m_listModel;
			}
		}
	}
}
