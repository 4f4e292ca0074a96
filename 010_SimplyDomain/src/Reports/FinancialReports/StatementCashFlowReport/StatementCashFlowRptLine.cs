/*
 * One row of the cash flow report. It extends the financial statement line with a sort order,
 * indent, line type, a sign flag, a note and a subsection debit/credit type. Balance reads and
 * writes the first entry of Balances and negates it on read when ShowAsNegativeBalance is set,
 * while RawBalance returns it unchanged. GetPropertyValue answers name-based lookups, such as the
 * builder's sort keys, and passes unknown names to the base class.
 */
using System;

using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.Simply.DataViewerFramework.Data;

using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Data;

namespace Simply.Domain.Reports.FinancialReports.StatementCashFlowReport
{
    [Serializable]
    public class StatementCashFlowRptLine : FinancialStateRptLine, IReportRow, IPropValLookup
    {
        #region private member variables
        private LineType m_rptLineType = LineType.Regular;
        private bool m_indent = false;
        private int m_acctOrdering = 0;
        private bool m_showAsNegativeBalance = false;
        private string m_acctNote = "";
        private StatementCashFlowDataBuilder.CrDrType m_subSectCrDrType;

        #endregion

        #region public properties

        public StatementCashFlowDataBuilder.CrDrType SubSectCrDrType
        {
            get { return m_subSectCrDrType; }
            set { m_subSectCrDrType = value; }
        }
        public bool Indent
        {
            get { return m_indent; }
            set { m_indent = value; }
        }

        public int AcctOrdering
        {
            get { return m_acctOrdering; }
            set { m_acctOrdering = value; }
        }
        public bool ShowAsNegativeBalance
        {
            get { return m_showAsNegativeBalance; }
            set { m_showAsNegativeBalance = value; }
        }

        /// <summary>
        /// Needs Balances to hold at least one element. The setter stores the value as given, so
        /// with ShowAsNegativeBalance on, setting 10 reads back as -10.
        /// </summary>
        public double Balance
        {
            get
            {
                if (ShowAsNegativeBalance)
                { return Balances[0] * -1.0; }
                else
                { return Balances[0]; }
            }
            set
            { Balances[0] = value; }
        }

        public double RawBalance
        {
            get { return Balances[0]; }
        }

        public LineType RptLineType
        {
            get { return m_rptLineType; }
            set { m_rptLineType = value; }
        }

        /// <summary>
        /// Used as the third sort key; it follows the enum's numeric order.
        /// </summary>
        public int RptLineTypeInt
        {
            get { return (int)RptLineType; }
        }

        public string AcctNote
        {
            get { return m_acctNote; }
            set { m_acctNote = value; }
        }
        #endregion

        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "Indent": return this.Indent;
                case "AcctOrdering": return this.AcctOrdering;
                case "ShowAsNegativeBalance": return this.ShowAsNegativeBalance;
                case "Balance": return this.Balance;
                // The key must match this spelling exactly; any other spelling goes to the base
                // lookup.
                case "Rawbalance": return this.RawBalance;
                case "RptLineType": return this.RptLineType;
                case "AccountID": return this.AccountID;
                case "AccountType": return this.AccountType;
                case "AccountName": return this.AccountName;
                case "AcctClass": return this.AcctClass;
                case "CurrencyID": return this.CurrencyID;
                case "Balances": return this.Balances;
                case "Departments": return this.Departments;
                case "RptLineTypeInt": return this.RptLineTypeInt;

                default: return base.GetPropertyValue(property);
            }
        }

        #region IReportRow members

        bool m_headerRow = false;
        /// <summary>
        /// Header-only lines never make the builder add the adjustments title.
        /// </summary>
        public bool IsGroupHeaderOnly
        {
            get { return this.m_headerRow; }
            set { this.m_headerRow = value; }
        }

        /// <summary>
        /// Always false, whatever IsGroupHeaderOnly holds.
        /// </summary>
        public bool IsGroupHeaderOnlyIncludeTotals
        {
            get { return false; }
        }
        #endregion

        /// <summary>
        /// The values run 0 through 6 in declared order, and this order drives RptLineTypeInt
        /// sorting.
        /// </summary>
        public enum LineType
        {
            HardcodedTitle = 0,
            SubsectionTitle,
            HardCodedRegular,
            Regular,
            NetRevenue,
            NetExpense,
            CashEquiv,
        }
    }
}
