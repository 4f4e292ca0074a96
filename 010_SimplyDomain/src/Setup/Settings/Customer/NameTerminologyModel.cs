using System.ComponentModel;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Domain.Entities;
using Simply.Domain.General;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup.Settings.Customer
{
	/// <summary>
	/// A Names page of the company settings: the ledgers' additional-information titles (tCompNam)
	/// and terminology (tCompTrm) in the user's language. It edits copies of the settings and saves
	/// them on OK, then makes them the company's.
	/// </summary>
	public class NameTerminologyModel : GenericDialogModel
	{
		private CompNames m_compNames;
		private CompTerminologies m_compTerms;

		public NameTerminologyModel()
		{
			m_compNames = CompNames.Instance.Clone() as CompNames;
			m_compTerms = CompTerminologies.Instance.Clone() as CompTerminologies;
		}

		public CompName CompName
		{
			get { return m_compNames.GetByLanguage(SimplyLanguage.Instance); }
		}

		public CompTerm CompTerm
		{
			get { return m_compTerms.GetByLanguage(SimplyLanguage.Instance); }
		}

		public override void OnOKClicked(object sender, CancelEventArgs e)
		{
			if (SimplySystem.Instance.TransactionManager.DoTransaction(new BoolTransactionMethod(SaveOptions)))
			{
				CompNames.Instance.SetInstance(m_compNames);
				CompTerminologies.Instance.SetInstance(m_compTerms);
				CompanySetupObserver.Instance.OnNameTerminologyChange();
			}
			else
			{
				e.Cancel = true;
			}
		}

		private bool SaveOptions()
		{
			m_compNames.SaveSetting();
			m_compTerms.SaveSetting();
			return true;
		}
	}
}
