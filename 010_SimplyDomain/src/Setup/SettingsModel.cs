/*
 * Lets the settings dialog's page models edit clones of the company, other, vendor/customer and
 * linked-account singletons, so the live settings stay untouched while the dialog is open. On OK,
 * SaveOptions writes all four inside one transaction. Only when the transaction succeeds are the
 * clones installed as the singletons; otherwise the OK is cancelled.
 */
using System.ComponentModel;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Domain.Entities;
using Simply.Domain.General;
using Simply.Domain.Setup.Settings;
using Simply.Domain.Setup.Settings.VendorPurchase;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
	/// <summary>
	/// The company settings dialog. Its pages edit copies of the company's settings (tCompany,
	/// tCompOth, tCompVC, linked accounts); OK saves them in one transaction and then makes them
	/// the company's, so a failed save leaves the company's settings unchanged.
	/// </summary>
	public class SettingsModel : GenericDialogModel
	{
		private Company m_company;
		private CompOther m_compOther;
		private CompVC m_compVC;
		private LinkedAccounts m_linkedAccounts;

		private CompanySystemModel m_companySystemModel;
		private VendorOptionsModel m_vendorOptionsModel;
		private VendorDutyModel m_vendorDutyModel;

		public SettingsModel()
		{
			// Clones are taken once at construction. On a successful OK they replace the
			// singletons, overwriting any change made to the singletons in between.
			m_company = Company.Instance.Clone() as Company;
			m_compOther = CompOther.Instance.Clone() as CompOther;
			m_compVC = CompVC.Instance.Clone() as CompVC;
			m_linkedAccounts = LinkedAccounts.Instance.Clone() as LinkedAccounts;

			// CompanySystemModel and VendorDutyModel both receive m_compOther, so an edit made
			// through one page is visible to the other.
			m_companySystemModel = new CompanySystemModel(m_compOther, m_company);
			m_vendorOptionsModel = new VendorOptionsModel(m_compVC);
			m_vendorDutyModel = new VendorDutyModel(m_compOther, m_linkedAccounts);
		}

		public CompanySystemModel CompanySystemModel
		{
			get { return m_companySystemModel; }
		}

		public VendorOptionsModel VendorOptionsModel
		{
			get { return m_vendorOptionsModel; }
		}

		public VendorDutyModel VendorDutyModel
		{
			get { return m_vendorDutyModel; }
		}

		public override void OnOKClicked(object sender, CancelEventArgs e)
		{
			// SaveOptions itself always returns true, so this branch turns on DoTransaction's
			// result alone.
			if (SimplySystem.Instance.TransactionManager.DoTransaction(new BoolTransactionMethod(SaveOptions)))
			{
				// The singletons are replaced only after the save has succeeded, so a failed save
				// leaves the live settings as they were.
				Company.Instance.SetInstance(m_company);
				CompOther.Instance.SetInstance(m_compOther);
				CompVC.Instance.SetInstance(m_compVC);
				LinkedAccounts.Instance.SetInstance(m_linkedAccounts);
			}
			else
			{
				// Setting Cancel tells the caller not to complete the OK.
				e.Cancel = true;
			}
		}

		private bool SaveOptions()
		{
			m_company.SaveSetting();
			m_compOther.SaveSetting();
			m_compVC.SaveSetting();
			m_linkedAccounts.SaveSetting();
			return true;
		}
	}
}
