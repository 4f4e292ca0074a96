using System;
using System.Collections.Generic;
using System.Text;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.FinancialReports.Budget
{
    /// <summary>
    /// Provides information about the columns for the Budget report.
    /// </summary>
    public class BudgetReportColumns : ReportDynamicColumns
    {
        /// <summary>
        /// The Acct width
        /// </summary>
        public const Int32 ACCTNUMWIDTH = 15;

        /// <summary>
        /// The Account name width
        /// </summary>
        public const Int32 NAMEWIDTH = 37;

        /// <summary>
        ///  The period column width
        /// </summary>
        public const Int32 PERIODWIDTH = 15;

        /// <summary>
        /// Enumeration of the column indexes.
        /// </summary>
        public enum ColumnID
        {
            /// <summary>
            /// The account number.
            /// </summary>
            AcctNumber = 0,

            /// <summary>
            /// The account name.
            /// </summary>
            AcctName = 1,

            /// <summary>
            /// The department (optional).
            /// </summary>
            DeptName = 2,

            /// <summary>
            /// The Period column index (there is a range of these).
            /// </summary>
            Period = 3,

            /// <summary>
            /// Things after this are dynamic.
            /// </summary>
            DynamicPeriod = 1000    // things after 1000 are dynamic cols
        }

        /// <summary>
        /// Create all the default columns we want to display.
        /// </summary>
        public override void InitDefault()
        {
            // the order is arbitrary here...this class has nothing to do with ordering. Ordering is
            // determined by running the property sheet and choosing the columns...

                    string acctNumTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PRJUNALLOC_ID");
                    string acctNameTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PRJUNALLOC_NAME");
            AllColumns.Add(new SimplyReportColumn((int)ColumnID.AcctNumber, this.CurrentColumnOrder,
                ACCTNUMWIDTH,
                        acctNumTitle, acctNumTitle,
                        HAlign.Left, HAlign.Left));

            AllColumns.Add(new SimplyReportColumn((int)ColumnID.AcctName, this.CurrentColumnOrder,
                NAMEWIDTH,
                        acctNameTitle, acctNameTitle,
                        HAlign.Left, HAlign.Left));

            string deptTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_ACCTLIST_DEPARTMENT");
            AllColumns.Add(new SimplyReportColumn((int)ColumnID.DeptName, this.CurrentColumnOrder,
                NAMEWIDTH,
                        deptTitle, "",
                        HAlign.Left, HAlign.Left));

            string balanceHeaderGroup = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_FS_BALANCE");
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.Period, this.CurrentColumnOrder,
                PERIODWIDTH,
                balanceHeaderGroup, "", HAlign.Right, HAlign.Right));
        }

        /// <summary>
        /// Add the period range columns as dynamic columns.
        /// </summary>
        /// <param name="optionsModel">The ReportOptionsModel with the period range.</param>
        public override void AddDynamicColumns(ReportOptionsModel optionsModel)
        {
            BudgetReportOptionsModel budgetOptions = optionsModel as BudgetReportOptionsModel;
            Int16 startColumnPeriod = (Int16)budgetOptions.BudgetPeriodRange.StartPeriod;
            Int16 endColumnPeriod = (Int16)budgetOptions.BudgetPeriodRange.EndPeriod;

            // Same guard as the builder's data load, so columns and row data stay empty together.
            if (CompOther.Instance.BudgetGL == false || (startColumnPeriod == 0 && endColumnPeriod == 0))
                return;

            int parentColumnId = (int)ColumnID.Period;  // the parent column id

            int index = 0;
            // The casts to Int16 assume period numbers fit in that range.
            for (Int16 i = startColumnPeriod; i <= endColumnPeriod; i++)
            {
                // Column titles use the budget period names for the chosen year.
                string columnTitle = CompOther.Instance.GetAccountBudgetPeriodName(i, true,
                    budgetOptions.BudgetPeriodRange.IsCurrentYear);
                SimplyDynamicReportColumn col = new SimplyDynamicReportColumn(this.CurrentColumnIndex, this.CurrentColumnOrder,
                    PERIODWIDTH, columnTitle, columnTitle, HAlign.Right, HAlign.Right);
                col.ParentColumnId = parentColumnId;

                // ArrayIndex is the offset into each line's Balances list, so it starts at 0 for
                // StartPeriod, not at the period number.
                col.ArrayIndex = index;
                AddDynamicColumn(col);
                ++index;
            }
        }

        /// <summary>
        /// Clones the object. Because of the nature of this organization of columns, we have to override
        /// to copy. The property sheet calls this to get a seed object for the options.
        /// </summary>
        /// <returns>A copy of the data.</returns>
        public override object Clone()
        {
            BudgetReportColumns newColumns = new BudgetReportColumns();
            // Copying through CopyTo gives the property sheet a separate seed object that edits do
            // not share.
            this.CopyTo(newColumns);

            return newColumns;
        }

        /// <summary>
        /// Tells you if we have the same properties as the specified object.
        /// </summary>
        /// <param name="o">The object to check.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(object o)
        {
            return base.Equals(o);
        }

        /// <summary>
        /// Gets the hashcode for this object.
        /// </summary>
        /// <returns>The hashcode.</returns>
        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Gets the number of static columns we have, which are those columns that come before the dynamic period
        /// columns. This allows us to set the dynamic column index properly.
        /// </summary>
        public override Int32 NumberOfStaticColumns
        {
            // Static columns are IDs 0 through Period, so dynamic indexes start at 4.
            get { return (Int32)BudgetReportColumns.ColumnID.Period + 1; }
        }
    }
}
