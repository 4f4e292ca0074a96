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

		/// <summary>
		/// The copies are taken when the page is first read, so a page of the same dialog read
		/// after another page was saved starts from the saved settings.
		/// </summary>
		public NameTerminologyModel()
		{
		}

		private CompNames Names
		{
			get { return m_compNames ?? (m_compNames = CompNames.Instance.Clone() as CompNames); }
		}

		private CompTerminologies Terms
		{
			get { return m_compTerms ?? (m_compTerms = CompTerminologies.Instance.Clone() as CompTerminologies); }
		}

		public CompName CompName
		{
			get { return Names.GetByLanguage(SimplyLanguage.Instance); }
		}

		public CompTerm CompTerm
		{
			get { return Terms.GetByLanguage(SimplyLanguage.Instance); }
		}

		public override void OnOKClicked(object sender, CancelEventArgs e)
		{
			if (SimplySystem.Instance.TransactionManager.DoTransaction(new BoolTransactionMethod(SaveOptions)))
			{
				CompNames.Instance.SetInstance(Names);
				CompTerminologies.Instance.SetInstance(Terms);
				CompanySetupObserver.Instance.OnNameTerminologyChange();
			}
			else
			{
				e.Cancel = true;
			}
		}

		private bool SaveOptions()
		{
			Names.SaveSetting();
			Terms.SaveSetting();
			return true;
		}
	}
}
