using System.ComponentModel;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.General;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.GeneralJournal
{
	/// <summary>
	/// Model of the general journal's tax dialog. Each journal line posted to a tax account of a
	/// tax authority gets one tax line, whose authority, code, taxable and other tax amounts the
	/// user fills in; the lines are the journal's own SalesTaxLines.
	/// </summary>
	public class GJSalesTaxModel : GenericDialogModel
	{
		/// <summary>
		/// A journal line on a tax authority's tax account, noted before the tax dialog opens.
		/// One is kept per authority whose account it is; the first one of a journal line is its
		/// header.
		/// </summary>
		public class TaxAcctPrestore
		{
			private bool m_isAcctHeader;
			private IAcctNum m_accountNumber;
			private double m_amount;
			private int m_taxID;
			private string m_taxName;
			private short m_gjTaxLineNum;

			public bool IsAcctHeader
			{
				get { return m_isAcctHeader; }
				set { m_isAcctHeader = value; }
			}

			public IAcctNum AccountNumber
			{
				get { return m_accountNumber; }
				set { m_accountNumber = value; }
			}

			/// <summary>The line's amount, signed by the account's type.</summary>
			public double Amount
			{
				get { return m_amount; }
				set { m_amount = value; }
			}

			/// <summary>The tax authority whose tax account it is.</summary>
			public int TaxID
			{
				get { return m_taxID; }
				set { m_taxID = value; }
			}

			public string TaxName
			{
				get { return m_taxName; }
				set { m_taxName = value; }
			}

			public short GJTaxLineNum
			{
				get { return m_gjTaxLineNum; }
				set { m_gjTaxLineNum = value; }
			}
		}

		private GeneralJournalModel m_journal;
		private int m_taxRevision;
		private bool m_redoLines;
		private bool m_entering;

		public GJSalesTaxModel(GeneralJournalModel journal)
		{
			m_journal = journal;
			m_taxRevision = TaxInfoCache.Instance.GetLatestTaxRevision();
		}

		public GeneralJournalModel Journal
		{
			get { return m_journal; }
		}

		public int TaxRevision
		{
			get { return m_taxRevision; }
			set { m_taxRevision = value; }
		}

		/// <summary>
		/// Set when the tax lines no longer match the journal's tax account lines: the dialog
		/// builds them again.
		/// </summary>
		public bool RedoLines
		{
			get { return m_redoLines; }
			set { m_redoLines = value; }
		}

		/// <summary>
		/// Sales taxes (true) or purchase taxes. Changing the side while the tax lines are being
		/// entered builds them again from that side's tax account lines; otherwise (a recalled
		/// entry brings its own lines) the lines are left to the caller.
		/// </summary>
		public bool IsSales
		{
			get { return m_journal.IsSalesTax; }
			set
			{
				if (m_journal.IsSalesTax != value)
				{
					m_journal.IsSalesTax = value;
					if (m_entering)
						BuildLines();
				}
			}
		}

		public IBasicList TaxLines
		{
			get { return m_journal.SalesTaxLines; }
		}

		private GJTaxModuleState ModuleState
		{
			get { return GJTaxModuleState.CreateTaxModuleState(IsSales, m_journal); }
		}

		/// <summary>
		/// Prepares the dialog: notes the journal's tax account lines and, when there are no tax
		/// lines yet or they must be redone, builds them. With no tax account line on the chosen
		/// side but some on the other, the other side is taken.
		/// </summary>
		public void InitializeData()
		{
			m_journal.CheckTaxAccounts(true);
			if (ModuleState.TaxAcctsPrestored.Count == 0
				&& GJTaxModuleState.CreateTaxModuleState(!IsSales, m_journal).TaxAcctsPrestored.Count > 0)
			{
				m_journal.IsSalesTax = !IsSales;
				m_redoLines = true;
			}
			if (m_redoLines || TaxLines.Count == 0)
				BuildLines();
			m_entering = true;
		}

		public override void OnOKClicked(object sender, CancelEventArgs e)
		{
			m_entering = false;
		}

		public override void OnCancelClicked()
		{
			m_entering = false;
		}

		/// <summary>
		/// One tax line per journal line on a tax account (its header), taxed by the line's
		/// amount. A line whose account belongs to one authority only gets that authority.
		/// </summary>
		private void BuildLines()
		{
			TaxLines.Clear();
			IBasicList prestored = ModuleState.TaxAcctsPrestored;
			foreach (TaxAcctPrestore header in prestored)
			{
				if (!header.IsAcctHeader)
					continue;
				GJSalesTaxLine line = new GJSalesTaxLine(this);
				line.AccountNumber = header.AccountNumber;
				line.GJTaxLineNum = header.GJTaxLineNum;
				line.TaxAmount = new Money(header.Amount, m_journal.CurrencyUsed);
				line.TaxableAmt = new Money(0.0, m_journal.CurrencyUsed);
				line.OtherTaxAmt = new Money(0.0, m_journal.CurrencyUsed);
				int authCount = 0;
				int authID = 0;
				foreach (TaxAcctPrestore acct in prestored)
				{
					if (acct.GJTaxLineNum == header.GJTaxLineNum)
					{
						authCount++;
						authID = acct.TaxID;
					}
				}
				if (authCount == 1)
					line.TaxAuthID = authID;
				line.IsEdited = false;
				TaxLines.Add(line);
			}
			m_redoLines = false;
		}

		/// <summary>
		/// The authorities a line may take: those whose tax account its journal line is posted
		/// to; with a tax code chosen, only those the code has a detail for.
		/// </summary>
		public void TaxName_BuildList(object sender, GridEventArgs e)
		{
			GJSalesTaxLine line = e.SelectedLine as GJSalesTaxLine;
			ListItemCollection list = new ListItemCollection();
			if (line != null)
			{
				foreach (TaxAcctPrestore acct in ModuleState.TaxAcctsPrestored)
				{
					if (acct.GJTaxLineNum != line.GJTaxLineNum)
						continue;
					if (line.TaxCodeID != 0
						&& TaxInfoCache.Instance.GetTaxCodeDetail(line.TaxCodeID, acct.TaxID, m_taxRevision) == null)
						continue;
					list.AddOneDataLine(acct.TaxName, acct.TaxID);
				}
			}
			e.CurrentItem = list;
		}

		/// <summary>
		/// The tax codes a line may take: this side's codes valid in a general journal for the
		/// line's authority (none before an authority is chosen).
		/// </summary>
		public void TaxCode_BuildList(object sender, GridEventArgs e)
		{
			GJSalesTaxLine line = e.SelectedLine as GJSalesTaxLine;
			if (line == null || line.TaxAuthID == 0)
				e.CurrentItem = new ListItemCollection();
			else
				e.CurrentItem = ModuleState.TaxUtil.GetTaxCodeListForGJ(m_taxRevision, line.TaxAuthID);
		}
	}
}
