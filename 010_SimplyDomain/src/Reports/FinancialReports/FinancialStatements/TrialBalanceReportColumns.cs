using System;
using System.Collections.Generic;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using HAlign = Sage.Simply.DataTypes.HAlign;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	///<summary>
	///This control handles the trial balance normal and comparative.
	///</summary>
	public class TrialBalanceReportColumns : BalanceTrialReportColumns
	{
		/// <summary>
		/// Foreign balance columns take the same width as the money columns so base and foreign
		/// amounts line up.
		/// </summary>
		readonly int FOREIGNWIDTH = ReportColumns.MoneyWidth;

		/// <summary>
		/// Column IDs of the trial balance's own columns.
		/// </summary>
		public enum EnumReportColumns
		{
			/// <summary>
			/// The foreign balance column InitDefault adds (ID 3).
			/// </summary>
			LocalBalanceColumn = 3
		}

		///<summary> Default Constructor </summary>
		public TrialBalanceReportColumns()
		{
		}

		/// <summary>
		/// Each balance column gets its own header instead of one header spanning the balance
		/// group.
		/// </summary>
		public override bool ShareBalanceColumnHeaders
		{
			get
			{
				return false;
			}
		}

		//Trial Balance needs another column so showing account numbers is always visible 
		public override int NumberOfStaticColumns
		{
			get
			{
				// One extra static column keeps the account number in view beside the account name
				// when the report scrolls sideways.
				return base.NumberOfStaticColumns + 1;
			}
		}

		//TB always has its account number visible
		protected override bool HasAccountNumber
		{
			get
			{
				return true;
			}
		}

		//Balance Trial has its own account column name
		protected override string AccountColumnHeaderName {
			get { return SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_ACCTDESC"); }
		}

		//This handles the edition of the foreign balance header
		protected virtual string ForeignColumnHeaderName
		{
			get
			{
				// Without multi-currency the header is empty, so the column added in InitDefault
				// carries no text.
				if (CompOther.Instance.UseMultiCurr)
				{
					string str = SimplyLanguage.Instance.GetString("Misc", "MISCDUALBAL");
					string otherCurrName = Currencies.Instance.GetForeignCurrency().Description;
					return string.Format(str, otherCurrName);
				}
				return "";
			}
		}

		//This handles initialization of the report columns
		public override void InitDefault()
		{
			base.InitDefault();
			// Column ID 3 matches the ParentColumnId that AccountForeignColumn reports, tying
			// foreign cells to this column.
			AllColumns.Add(
				new SimplyReportColumn(3, CurrentColumnOrder, this.FOREIGNWIDTH, ForeignColumnHeaderName, ForeignColumnHeaderName, NumberAlign, NumberAlign)
			);

		}

		///<summary>
		/// Adds Columns that report the percent and difference between the balance columns.
		///</summary>
		/// <param name="comparativeIndex">Index to see what comparative set we are in.</param>
		/// <param name="columnIndex1">Index of the first column being compared.</param>
		/// <param name="columnIndex2">Index of the second column being compared.</param>
		/// <param name="options">Options determine how the report is supposed to be setup.</param>
		protected override void CreatePercentAndDiffColumn(FinancialStateReportOptionsModel options, int comparativeIndex, int columnIndex1, int columnIndex2)
		{
			//This is what tells the percent and difference to generate off the correct column
			//When showing both base and foreign balances in the trial balance there are more columns
			//and column indexes need to be adjusted
			TrialBalanceReportOptionsModel tbOptions = options as TrialBalanceReportOptionsModel;
			// The options passed in must be a TrialBalanceReportOptionsModel; any other model
			// gives a null tbOptions and this line throws.
			if (tbOptions.CanShowForeign && tbOptions.ShowForeign)
			{
				// With foreign balances shown, each balance set gains a foreign column ahead of
				// it, so both compared columns move one place right. For example, indexes 2 and 4
				// become 3 and 5.
				columnIndex1 += 1;
				columnIndex2 += 1;
			}
			base.CreatePercentAndDiffColumn(options, comparativeIndex, columnIndex1, columnIndex2);
		}

		protected override void CreateNonComparativeColumn(FinancialStateReportOptionsModel options)
		{
			TrialBalanceReportOptionsModel tbOptions = options as TrialBalanceReportOptionsModel;
			if (tbOptions.CanShowForeign && tbOptions.ShowForeign)
			{
				// The foreign column is added before the base balance column, so it takes the
				// lower column index and order.
				CreateForeignBalanceColumn(0);
			}

			base.CreateNonComparativeColumn(options);
		}

		protected override void CreateComparativeBalanceColumn(FinancialStateReportOptionsModel options, int balanceIndex, bool useTwoColumns)
		{
			//This is what puts the columns there
			TrialBalanceReportOptionsModel tbOptions = options as TrialBalanceReportOptionsModel;
			if (tbOptions.CanShowForeign && tbOptions.ShowForeign)
			{
				// Each comparative balance set gets its own foreign column, tagged with that set's
				// balance index.
				CreateForeignBalanceColumn(balanceIndex);
			}

			base.CreateComparativeBalanceColumn(options, balanceIndex, useTwoColumns);
		}

		private void CreateForeignBalanceColumn(int balanceIndex) {
			// The column starts hidden, as both constructors set Hidden.
			ForeignBalanceReportColumn newColumn = new ForeignBalanceReportColumn(CurrentColumnIndex, CurrentColumnOrder, FOREIGNWIDTH, ForeignColumnHeaderName, ForeignColumnHeaderName, NumberAlign, NumberAlign);
			newColumn.BalanceIndex = balanceIndex;
			AllColumns.Add(newColumn);
			// Adding the column to both lists makes it part of the default layout as well as the
			// choosable set.
			DefaultColumns.Add(newColumn);
		} 

		public override object Clone() {
			TrialBalanceReportColumns newObj = new TrialBalanceReportColumns();
			// CopyTo fills in the state the new instance needs, so a clone keeps the caller's
			// column setup.
			CopyTo(newObj);
			return newObj;
		}

		//DOC:CLASS_DEFINITION_BEGIN
		//Foreign Balance Report Column
		public class ForeignBalanceReportColumn : SimplyReportColumn
		{
			private int m_balanceIndex;

			//Constructors
			public ForeignBalanceReportColumn() {
				Hidden = true;
			}
			public ForeignBalanceReportColumn(int columnID, int order, int width, string name, string header, Sage.Simply.DataTypes.HAlign headerAlign, Sage.Simply.DataTypes.HAlign dataAlign)
				: base(columnID, order, width, name, header, headerAlign, dataAlign)
			{
				this.Hidden = true;
			}

			//Properties
			public int BalanceIndex
			{
				get { return m_balanceIndex; }
				set { m_balanceIndex = value; }
			}

			//Methods
			protected override void CopyTo(object obj)
			{
				// The cast runs before base.CopyTo, so a target of the wrong type throws before
				// anything is copied.
				ForeignBalanceReportColumn col = (ForeignBalanceReportColumn)obj;
				base.CopyTo(obj);

				col.m_balanceIndex = m_balanceIndex;
			}

			public override object Clone()
			{
				ForeignBalanceReportColumn newObj = new ForeignBalanceReportColumn();
				CopyTo(newObj);
				return newObj;
			}

			public override bool Equals(object o)
			{
				if (o == null)
				{
					return false;
				}

				// Exact type match, so a subclass with equal fields is never equal to this column.
				if (GetType() != o.GetType())
				{
					return false;
				}

				ForeignBalanceReportColumn col = (ForeignBalanceReportColumn)o;
				if (!base.Equals(o))
				{
					return false;
				}

				if (col.m_balanceIndex != m_balanceIndex)
				{
					return false;
				}

				return true;
			}

			public override int GetHashCode()
			{
				// The hash leaves out BalanceIndex. Columns that differ only by balance index
				// share a hash but are unequal, which still satisfies the Equals/GetHashCode
				// contract.
				return base.GetHashCode();
			}
		}
		//DOC:CLASS_DEFINITION_END
	}
}
