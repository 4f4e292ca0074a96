using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Journals.GeneralJournal
{
	/// <summary>
	/// The side a general journal's taxes are on: sales taxes (receivables, the tax authorities'
	/// sales accounts) or purchase taxes (payables, their purchase accounts).
	/// </summary>
	public abstract class GJTaxModuleState
	{
		private GeneralJournalModel m_journal;

		protected GJTaxModuleState(GeneralJournalModel journal)
		{
			m_journal = journal;
		}

		public static GJTaxModuleState CreateTaxModuleState(bool isSalesTax, GeneralJournalModel journal)
		{
			if (isSalesTax)
				return new SalesTaxState(journal);
			return new PurchaseTaxState(journal);
		}

		protected GeneralJournalModel Journal
		{
			get { return m_journal; }
		}

		/// <summary>
		/// The module the tax lines are saved under.
		/// </summary>
		public abstract MODULES Module { get; }

		/// <summary>
		/// The journal's lines on this side's tax accounts (GJSalesTaxModel.TaxAcctPrestore).
		/// </summary>
		public abstract IBasicList TaxAcctsPrestored { get; }

		/// <summary>
		/// The tax codes used on this side.
		/// </summary>
		public abstract TaxCodeUtil TaxUtil { get; }

		private class SalesTaxState : GJTaxModuleState
		{
			public SalesTaxState(GeneralJournalModel journal) : base(journal)
			{
			}

			public override MODULES Module
			{
				get { return MODULES.SALES; }
			}

			public override IBasicList TaxAcctsPrestored
			{
				get { return Journal.TaxAcctsSales; }
			}

			public override TaxCodeUtil TaxUtil
			{
				get { return new TaxCodeUtilAR(); }
			}
		}

		private class PurchaseTaxState : GJTaxModuleState
		{
			public PurchaseTaxState(GeneralJournalModel journal) : base(journal)
			{
			}

			public override MODULES Module
			{
				get { return MODULES.VEN; }
			}

			public override IBasicList TaxAcctsPrestored
			{
				get { return Journal.TaxAcctsPurchase; }
			}

			public override TaxCodeUtil TaxUtil
			{
				get { return new TaxCodeUtilAP(); }
			}
		}
	}
}
