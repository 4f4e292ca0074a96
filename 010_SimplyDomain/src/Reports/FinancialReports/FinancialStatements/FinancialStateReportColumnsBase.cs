/*
 * Supplies the shared column machinery for financial statement reports. InitDefault adds the
 * static columns (an optional account number, the account name, a balance and a calculated
 * column), and NumberOfStaticColumns counts the same set. Subclasses override AddDynamicColumns
 * and call the Create helpers. Each helper appends a new column to both AllColumns and
 * DefaultColumns, using CurrentColumnIndex and CurrentColumnOrder as its ID and order. Balance
 * columns carry a balance index and left/right flags, while calculated columns store the IDs of
 * the two columns they compare.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Simply.Domain.Data;
using Simply.Domain.Reports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	public class FinancialStateReportColumnsBase : ReportDynamicColumns
	{
		/// <summary>
		/// IDs of the static columns; dynamic columns take their IDs from CurrentColumnIndex
		/// instead.
		/// </summary>
		public enum ColumnID
		{
			AccountName = 0,
			BalanceColumn = 1,
			CalculatedColumn = 2,
			ForeignBalance = 3,
			AccountNumber = 4
		}

		private HAlign m_textAlign;
		private HAlign m_numberAlign;
		/// <summary>
		/// Header names for the next balance columns to be created; callers set them before each
		/// Create call, and CopyTo and Equals include them.
		/// </summary>
		private String m_balanceColumnHeaderName;
		private String m_leftBalanceColumnHeaderName;
		private String m_rightBalanceColumnHeaderName;

		/// <summary>
		/// The balance and percent widths reach new columns through the overridable BalanceColWidth
		/// and PercentDiffColWidth.
		/// </summary>
		protected readonly int ACCTNUMWIDTH = ReportColumns.AcctDeptNumWidth;
		protected readonly int ACCOUNTWIDTH = 35;
		protected readonly int BALANCEWIDTH = ReportColumns.BigMoneyWidth;
		protected readonly int PERCENTWIDTH = 12;

		public FinancialStateReportColumnsBase()
		{
			m_balanceColumnHeaderName = "";
			m_leftBalanceColumnHeaderName = "";
			m_rightBalanceColumnHeaderName = "";
			m_textAlign = HAlign.Left;
			m_numberAlign = HAlign.Right;
			this.ResetDynamicColumns();
		}

		virtual public bool ShareBalanceColumnHeaders { get { return true; } }

		/// <summary>
		/// Must match InitDefault: three columns always, plus the account number when
		/// HasAccountNumber is true, giving 4.
		/// </summary>
		override public int NumberOfStaticColumns { get { return 3 + (this.HasAccountNumber ? 1 : 0); } }

		virtual protected bool HasAccountNumber { get { return false; } }
		virtual protected int BalanceColWidth { get { return this.BALANCEWIDTH; } }
		virtual protected int PercentDiffColWidth { get { return this.PERCENTWIDTH; } }

		virtual protected String AccountColumnHeaderName { get { return " "; } }
		virtual protected String BalanceColumnHeaderName { get { return this.m_balanceColumnHeaderName; } set { this.m_balanceColumnHeaderName = value; } }
		virtual protected String LeftBalanceColumnHeaderName { get { return this.m_leftBalanceColumnHeaderName; } set { this.m_leftBalanceColumnHeaderName = value; } }
		virtual protected String RightBalanceColumnHeaderName { get { return this.m_rightBalanceColumnHeaderName; } set { this.m_rightBalanceColumnHeaderName = value; } }
		virtual protected String PercentColumnHeaderName { get { return SimplyLanguage.Instance.GetString("Budget", "BUDPCT"); } }
		virtual protected String DifferenceColumnHeaderName { get { return SimplyLanguage.Instance.GetString("Budget", "BUDDIF"); } }

		protected HAlign TextAlign { get { return this.m_textAlign; } }
		protected HAlign NumberAlign { get { return this.m_numberAlign; } }
		/// <summary>
		/// When headers are shared, the balance header is centered; otherwise it aligns like the
		/// numbers.
		/// </summary>
		virtual protected HAlign BalanceHeaderAlign { get { return this.ShareBalanceColumnHeaders ? HAlign.Center : this.NumberAlign; } }

		override public void InitDefault()
		{
			String n;

			// The account number is added first so it comes before the name; each Add reads
			// CurrentColumnOrder at that moment.
			if (this.HasAccountNumber)
			{
				n = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_ACCTNUM");
				this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.AccountNumber, this.CurrentColumnOrder, this.ACCTNUMWIDTH, n, n, this.NumberAlign, this.NumberAlign));
			}

			String acctName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_ACCTDESC");
			String balHeader = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_FS_BALANCE");
			String pctDif = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_FS_PERDIFF");

			this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.AccountName, this.CurrentColumnOrder, this.ACCOUNTWIDTH, acctName, this.AccountColumnHeaderName, this.TextAlign, this.TextAlign));
			// The static balance and calculated columns get an empty header; their names come from
			// the localized option strings.
			this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.BalanceColumn, this.CurrentColumnOrder, this.BalanceColWidth, balHeader, "", this.NumberAlign, this.NumberAlign));
			this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.CalculatedColumn, this.CurrentColumnOrder, this.PercentDiffColWidth, pctDif, "", this.NumberAlign, this.NumberAlign));

			// Clears the pair headers so the first dynamic pair does not inherit stale text.
			this.LeftBalanceColumnHeaderName = String.Empty;
			this.RightBalanceColumnHeaderName = String.Empty;
		}

		override public void ResetDynamicColumns()
		{
			// After the base reset, the pair header names are cleared too; BalanceColumnHeaderName
			// is left unchanged.
			base.ResetDynamicColumns();

			this.LeftBalanceColumnHeaderName = String.Empty;
			this.RightBalanceColumnHeaderName = String.Empty;
		}

		/// <summary>
		/// Adds nothing here; report-specific subclasses override it to build their balance and
		/// calculated columns from the options.
		/// </summary>
		override public void AddDynamicColumns(Framework.Domain.Reports.ReportOptionsModel options)
		{
		}

		/// <summary>
		/// useTwoColumns selects a left/right pair named by the Left and Right headers; otherwise
		/// it creates one column named by BalanceColumnHeaderName.
		/// </summary>
		virtual protected void CreateBalanceColumns(int balanceIndex, bool useTwoColumns)
		{
			if (useTwoColumns)
				this.CreateBalanceColumnsPair(balanceIndex);
			else
				this.CreateABalanceColumn(balanceIndex);
		}

		protected void CreateABalanceColumn(int balanceIndex)
		{
			// Name and header both take BalanceColumnHeaderName, and the column ID is the current
			// column index.
			FinancialBalanceReportColumn newBalCol = new FinancialBalanceReportColumn(this.CurrentColumnIndex, this.CurrentColumnOrder, this.BalanceColWidth, this.BalanceColumnHeaderName, this.BalanceColumnHeaderName, this.BalanceHeaderAlign, this.NumberAlign);
			newBalCol.BalanceIndex = balanceIndex;

			this.AllColumns.Add(newBalCol);
			this.DefaultColumns.Add(newBalCol);
		}

		protected void CreateBalanceColumnsPair(int balanceIndex)
		{
			// All four values are read before anything is added, so the pair gets consecutive IDs
			// and orders; for example, IDs 7 and 8 when CurrentColumnIndex is 7.
			int balColIndex1 = this.CurrentColumnIndex;
			int balColIndex2 = this.CurrentColumnIndex + 1;
			int accOrder = this.CurrentColumnOrder;
			int balOrder = this.CurrentColumnOrder + 1;

			FinancialBalanceReportColumn balCol1 = new FinancialBalanceReportColumn(balColIndex1, accOrder, this.BalanceColWidth, this.LeftBalanceColumnHeaderName, this.LeftBalanceColumnHeaderName, this.BalanceHeaderAlign, this.NumberAlign);
			FinancialBalanceReportColumn balCol2 = new FinancialBalanceReportColumn(balColIndex2, balOrder, this.BalanceColWidth, this.RightBalanceColumnHeaderName, this.RightBalanceColumnHeaderName, this.BalanceHeaderAlign, this.NumberAlign);

			// Both halves share one balance index and are told apart only by IsLeftColumn and
			// IsRightColumn.
			balCol1.BalanceIndex = balanceIndex;
			balCol1.IsLeftColumn = true;

			this.AllColumns.Add(balCol1);
			this.DefaultColumns.Add(balCol1);

			balCol2.BalanceIndex = balanceIndex;
			balCol2.IsRightColumn = true;

			this.AllColumns.Add(balCol2);
			this.DefaultColumns.Add(balCol2);
		}

		/// <summary>
		/// columnIndex1 and columnIndex2 are column IDs, not balance indexes; callers pass the
		/// CurrentColumnIndex values captured just before creating the columns being compared.
		/// </summary>
		protected void CreatePercentColumn(int columnIndex1, int columnIndex2)
		{
			FinancialPercentReportColumn newPctCol = new FinancialPercentReportColumn(this.CurrentColumnIndex, this.CurrentColumnOrder, this.PercentDiffColWidth, this.PercentColumnHeaderName, this.PercentColumnHeaderName, this.NumberAlign, this.NumberAlign);
			newPctCol.ColumnIndex1 = columnIndex1;
			newPctCol.ColumnIndex2 = columnIndex2;

			this.AllColumns.Add(newPctCol);
			this.DefaultColumns.Add(newPctCol);
		}

		protected void CreatePercentDiffColumn(int columnIndex1, int columnIndex2)
		{
			FinancialPercentDiffReportColumn newPctCol = new FinancialPercentDiffReportColumn(this.CurrentColumnIndex, this.CurrentColumnOrder, this.PercentDiffColWidth, this.PercentColumnHeaderName, this.PercentColumnHeaderName, this.NumberAlign, this.NumberAlign);
			newPctCol.ColumnIndex1 = columnIndex1;
			newPctCol.ColumnIndex2 = columnIndex2;

			this.AllColumns.Add(newPctCol);
			this.DefaultColumns.Add(newPctCol);
		}

		protected void CreateDifferenceColumn(int columnIndex1, int columnIndex2)
		{
			FinancialDifferenceReportColumn newDiffCol = new FinancialDifferenceReportColumn(this.CurrentColumnIndex, this.CurrentColumnOrder, this.PercentDiffColWidth, this.DifferenceColumnHeaderName, this.DifferenceColumnHeaderName, this.NumberAlign, this.NumberAlign);
			newDiffCol.ColumnIndex1 = columnIndex1;
			newDiffCol.ColumnIndex2 = columnIndex2;

			this.AllColumns.Add(newDiffCol);
			this.DefaultColumns.Add(newDiffCol);
		}

		/// <summary>
		/// A balance column that is hidden when constructed. BalanceIndex says which balance it
		/// shows, and the flags say which half of a pair it is.
		/// </summary>
		public class FinancialBalanceReportColumn : SimplyReportColumn
		{
			private int m_balanceIndex;
			private bool m_isLeftColumn;
			private bool m_isRightColumn;

			public FinancialBalanceReportColumn()
			{
				this.Hidden = true;
			}

			public FinancialBalanceReportColumn(int columnID, int order, int width, String name, String header, HAlign headerAlign, HAlign dataAlign)
				: base(columnID, order, width, name, header, headerAlign, dataAlign)
			{
				this.Hidden = true;
			}

			public int BalanceIndex { get { return this.m_balanceIndex; } set { this.m_balanceIndex = value; } }
			public bool IsLeftColumn { get { return this.m_isLeftColumn; } set { this.m_isLeftColumn = value; } }
			public bool IsRightColumn { get { return this.m_isRightColumn; } set { this.m_isRightColumn = value; } }

			protected override void CopyTo(object obj)
			{
				// The cast comes first, so a wrong target type throws before anything is copied.
				FinancialBalanceReportColumn ct = (FinancialBalanceReportColumn)obj;
				base.CopyTo(obj);
				ct.m_balanceIndex = this.m_balanceIndex;
				ct.m_isLeftColumn = this.m_isLeftColumn;
				ct.m_isRightColumn = this.m_isRightColumn;
			}

			override public object Clone()
			{
				// Built with the parameterless constructor; CopyTo then overwrites its state.
				FinancialBalanceReportColumn ct = new FinancialBalanceReportColumn();
				this.CopyTo(ct);
				return ct;
			}

			override public bool Equals(object o)
			{
				if (o == null) return false;
				// Requires the same runtime type, so a subclass instance never equals a base
				// instance.
				if (this.GetType() != o.GetType()) return false;

				FinancialBalanceReportColumn newColumn = (FinancialBalanceReportColumn)o;

				if (!base.Equals(o)) return false;
				if (newColumn.m_balanceIndex != this.m_balanceIndex) return false;
				if (newColumn.m_isLeftColumn != this.m_isLeftColumn) return false;
				if (newColumn.m_isRightColumn != this.m_isRightColumn) return false;
				return true;
			}

			/// <summary>
			/// The hash comes from the base alone; the balance index and flags affect Equals but
			/// not the hash.
			/// </summary>
			override public int GetHashCode() { return base.GetHashCode(); }
		}

		/// <summary>
		/// T must be the deriving class itself, as in the three subclasses below. Clone creates a
		/// new T, and CopyTo casts it to FinancialCalculatedReportColumn&lt;T&gt;, which throws for
		/// any other T.
		/// </summary>
		public class FinancialCalculatedReportColumn<T> : SimplyReportColumn where T : SimplyReportColumn, new()
		{
			private int m_columnIndex1;
			private int m_columnIndex2;

			public FinancialCalculatedReportColumn()
			{
				this.Hidden = true;
			}

			public FinancialCalculatedReportColumn(int columnID, int order, int width, String name, String header, HAlign headerAlign, HAlign dataAlign)
				: base(columnID, order, width, name, header, headerAlign, dataAlign)
			{
				this.Hidden = true;
			}

			/// <summary>
			/// IDs of the two columns this column is calculated from.
			/// </summary>
			public int ColumnIndex1 { get { return this.m_columnIndex1; } set { this.m_columnIndex1 = value; } }
			public int ColumnIndex2 { get { return this.m_columnIndex2; } set { this.m_columnIndex2 = value; } }

			protected override void CopyTo(object obj)
			{
				FinancialCalculatedReportColumn<T> ct = (FinancialCalculatedReportColumn<T>)obj;
				base.CopyTo(obj);
				ct.m_columnIndex1 = this.m_columnIndex1;
				ct.m_columnIndex2 = this.m_columnIndex2;
			}

			override public object Clone()
			{
				T ct = new T();
				this.CopyTo(ct);
				return ct;
			}

			override public bool Equals(object o)
			{
				if (o == null) return false;
				if (this.GetType() != o.GetType()) return false;

				FinancialCalculatedReportColumn<T> newColumn = (FinancialCalculatedReportColumn<T>)o;

				if (!base.Equals(o)) return false;
				if (newColumn.m_columnIndex1 != this.m_columnIndex1) return false;
				if (newColumn.m_columnIndex2 != this.m_columnIndex2) return false;
				return true;
			}

			override public int GetHashCode() { return base.GetHashCode(); }
		}

		/// <summary>
		/// Created by CreatePercentColumn; the consolidated report adds one after each balance pair
		/// when percentages are shown.
		/// </summary>
		public class FinancialPercentReportColumn : FinancialCalculatedReportColumn<FinancialPercentReportColumn>
		{
			public FinancialPercentReportColumn()
			{
			}

			public FinancialPercentReportColumn(int columnID, int order, int width, String name, String header, HAlign headerAlign, HAlign dataAlign)
				: base(columnID, order, width, name, header, headerAlign, dataAlign)
			{
			}
		}

		/// <summary>
		/// Created by CreatePercentDiffColumn; it uses the same percent header and differs from the
		/// percent column only by its type.
		/// </summary>
		public class FinancialPercentDiffReportColumn : FinancialCalculatedReportColumn<FinancialPercentDiffReportColumn>
		{
			public FinancialPercentDiffReportColumn()
			{
			}

			public FinancialPercentDiffReportColumn(int columnID, int order, int width, String name, String header, HAlign headerAlign, HAlign dataAlign)
				: base(columnID, order, width, name, header, headerAlign, dataAlign)
			{
			}
		}

		/// <summary>
		/// Created by CreateDifferenceColumn with the difference header.
		/// </summary>
		public class FinancialDifferenceReportColumn : FinancialCalculatedReportColumn<FinancialDifferenceReportColumn>
		{
			public FinancialDifferenceReportColumn()
			{
			}

			public FinancialDifferenceReportColumn(int columnID, int order, int width, String name, String header, HAlign headerAlign, HAlign dataAlign)
				: base(columnID, order, width, name, header, headerAlign, dataAlign)
			{
			}
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		protected override void CopyTo(Object obj)
		{
			// Copies the base state, then the alignments and all three header names, so a clone
			// keeps any header names set for the next pair.
			base.CopyTo(obj);

			FinancialStateReportColumnsBase ct = (FinancialStateReportColumnsBase)obj;
			ct.m_textAlign = this.m_textAlign;
			ct.m_numberAlign = this.m_numberAlign;
			ct.m_balanceColumnHeaderName = this.m_balanceColumnHeaderName;
			ct.m_leftBalanceColumnHeaderName = this.m_leftBalanceColumnHeaderName;
			ct.m_rightBalanceColumnHeaderName = this.m_rightBalanceColumnHeaderName;
		}

		public override bool Equals(Object o)
		{
			// Only when the base comparison passes is o cast and compared on its alignments and
			// header names.
			if (!base.Equals(o)) return false;

			FinancialStateReportColumnsBase ng = (FinancialStateReportColumnsBase)o;
			if (ng.m_textAlign != this.m_textAlign) return false;
			if (ng.m_numberAlign != this.m_numberAlign) return false;
			if (ng.m_balanceColumnHeaderName != this.m_balanceColumnHeaderName) return false;
			if (ng.m_leftBalanceColumnHeaderName != this.m_leftBalanceColumnHeaderName) return false;
			if (ng.m_rightBalanceColumnHeaderName != this.m_rightBalanceColumnHeaderName) return false;

			return true;
		}
	}
}
