using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Setup.Settings
{
	/// <summary>
	/// The company settings' System page: cash-basis accounting and the date it starts. It edits
	/// copies of the company settings; SettingsModel saves them.
	/// </summary>
	public class CompanySystemModel : GenericModel
	{
		private CompOther m_compOther;
		private Company m_company;

		public CompanySystemModel(CompOther compOther, Company company)
		{
			m_compOther = compOther;
			m_company = company;
		}

		public bool UseCashBasisAccounting
		{
			get { return m_compOther.IsCashAccounting; }
			set { m_compOther.IsCashAccounting = value; }
		}

		/// <summary>The date from which the books are kept on a cash basis (tCompany dtCashDate).</summary>
		public SimplyDate CashAccountingDate
		{
			get { return new SimplyDate(m_company.CashDate); }
			set { m_company.CashDate = value == null ? null : value.Date; }
		}
	}
}
