/*
 * Defines three trial balance columns that can draw cells for an account's foreign-currency
 * sub-rows as well as for the account row itself. Each class implements IForeignAccountColumn,
 * whose two CreateForeignCell overloads take a foreign line index, or a foreign line and
 * department index, into a TrialBalanceRptLine. AccountForeignColumn reads Money at a fixed
 * balance index and leaves the cell blank for home-currency amounts. AccountForeignNameColumn
 * shows the foreign line's description or department name. AccountDebitCreditColumn asks the line
 * for its debit or credit side and swaps its own DecFormat on every value it computes.
 */
using System;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    //DOC:CLASS_DEFINITION_BEGIN
    public class AccountForeignColumn : MoneyColumn, IForeignAccountColumn
    {
        /// <summary>
        /// Selects which entry of every ForeignBalances list this column reads, whether at account,
        /// department or foreign-line level.
        /// </summary>
        private int m_balanceIndex;

        public AccountForeignColumn(int id, string header, string property, int width, int balanceIndex)
            : base(id, header, property, width)
        {
            m_balanceIndex = balanceIndex;
            // Binds the column's generic value lookup to the same list position that the cell
            // methods use.
            DataValue = new ColumnPropertyListValue(property, balanceIndex);
        }

        public int ParentColumnId
        {
            // Fixed at 3, the ID of the foreign balance column that
            // TrialBalanceReportColumns.InitDefault adds.
            get { return 3; }
        }

        public int BalanceIndex
        {
            get { return m_balanceIndex; }
        }

        public override CellComponent CreateCell(object obj)
        {
            // Precondition: obj is a TrialBalanceRptLine, because the result of the as-cast is
            // used without a check.
            TrialBalanceRptLine trialLine = obj as TrialBalanceRptLine;
            Money money = trialLine.ForeignBalances[m_balanceIndex];
            return CreateMoneyCell(money, DecFormat);
        }

        public CellComponent CreateCell(object obj, int deptIndex)
        {
            TrialBalanceRptLine trialLine = obj as TrialBalanceRptLine;
            // Department entries must be cast to TrialBalanceRptDeptLine to reach their own
            // ForeignBalances.
            Money money = (trialLine.Departments[deptIndex] as TrialBalanceRptDeptLine).ForeignBalances[m_balanceIndex];
            return CreateMoneyCell(money, DecFormat);
        }

        public CellComponent CreateForeignCell(object obj, int foreignIndex)
        {
            TrialBalanceRptLine trialLine = obj as TrialBalanceRptLine;
            // Goes through the chosen foreign line, then reads that line's balances at the same
            // BalanceIndex.
            Money money = trialLine.ForeignLines[foreignIndex].ForeignBalances[BalanceIndex];
            return CreateMoneyCell(money, DecFormat);
        }

        public CellComponent CreateForeignCell(object obj, int foreignIndex, int deptIndex)
        {
            TrialBalanceRptLine trialLine = obj as TrialBalanceRptLine;
            Money money = trialLine.ForeignLines[foreignIndex].Departments[deptIndex].ForeignBalances[BalanceIndex];
            return CreateMoneyCell(money, DecFormat);
        }

        public override double GetValue(object obj)
        {
            TrialBalanceRptLine trialLine = obj as TrialBalanceRptLine;
            Money money = trialLine.ForeignBalances[m_balanceIndex];
            // Only when ShowOnlyForeign is set does a home-currency amount count as 0. Otherwise
            // the rounded amount is returned whatever its currency.
            if (money.Currency.ID == Currencies.Instance.GetHomeCurrency().ID && ShowOnlyForeign)
            {
                return 0;
            }
            return DecFormat.Round(money.Amount);
        }

        protected override CellComponent CreateMoneyCell(Money money, DecFormat decFormat)
        {
            // All four cell methods pass through here, so any amount in the home currency produces
            // a null cell and the column stays blank.
            if (money.Currency.ID == Currencies.Instance.GetHomeCurrency().ID)
            {
                return null;
            }
            return base.CreateMoneyCell(money, decFormat);
        }
    }

    public class AccountForeignNameColumn : AccountNameColumn, IForeignAccountColumn
    {
        public AccountForeignNameColumn(int id, string header, string property, int width)
            : base(id, header, property, width)
        {
        }

        //IAccountForeignColumn
        public CellComponent CreateForeignCell(object obj, int foreignIndex)
        {
            String name = GetCurrencyName(obj, foreignIndex);
            // A null or empty name gives a null cell rather than an empty text cell.
            if (name != null && name != "")
            {
                return new TextCell(name);
            }
            return null;
        }

        public CellComponent CreateForeignCell(object obj, int foreignIndex, int deptIndex)
        {
            String name = GetDepartmentName(obj, foreignIndex, deptIndex);
            if (name != null && name != "")
            {
                return new TextCell(name);
            }
            return null;
        }

        //Name
        private String GetCurrencyName(object obj, int foreignIndex)
        {
            TrialBalanceRptLine trialLine = obj as TrialBalanceRptLine;
            // Rows that are not trial lines fall back to the column's generic display value, and
            // foreignIndex is ignored.
            if (trialLine != null)
            {
                return trialLine.ForeignLines[foreignIndex].Description;
            }

            return DataValue.DisplayValue(obj).ToString();
        }

        private String GetDepartmentName(object obj, int foreignIndex, int deptIndex)
        {
            TrialBalanceRptLine trialLine = obj as TrialBalanceRptLine;
            if (trialLine != null)
            {
                return trialLine.ForeignLines[foreignIndex].Departments[deptIndex].DeptName;
            }

            return DataValue.DisplayValue(obj).ToString();
        }
    }

    public class AccountDebitCreditColumn : AccountBalanceColumn, IForeignAccountColumn
    {
        /// <summary>
        /// Read by TBAddtionalHeaderRowInfo in the viewer to draw one centred header over a
        /// left/right column pair.
        /// </summary>
        private String m_additionalHeader = "";

        public AccountDebitCreditColumn(int id, string header, string property, int width, int balanceIndex, bool isLeftColumn)
            : base(id, header, property, width, balanceIndex, isLeftColumn)
        {
        }

        public string AdditionalHeader
        {
            get { return m_additionalHeader; }
            set { m_additionalHeader = value; }
        }

        protected DecFormat ZeroDecFormat
        {
            get
            {
                // Works on a clone so the column's current format object is not changed.
                // ZeroString is cleared here.
                DecFormat decFormat = DecFormat.Clone() as DecFormat;
                decFormat.ZeroString = null;
                return decFormat;
            }
        }

        protected DecFormat DashDecFormat
        {
            get
            {
                DecFormat decFormat = DecFormat.Clone() as DecFormat;
                decFormat.ZeroString = "-";
                return decFormat;
            }
        }

        protected bool IsDebitColumn
        {
            // In a pair, the left column is the debit side and the right column is the credit
            // side.
            get { return IsLeftColumn; }
        }

        protected bool IsCreditColumn
        {
            get { return IsRightColumn; }
        }

        public CellComponent CreateForeignCell(object obj, int foreignIndex)
        {
            // The constructor argument is evaluated before the initializer, so the DecFormat
            // copied into the cell is the one GetForeignBalance has just picked.
            return new DoubleCell(null, GetForeignBalance(obj, foreignIndex), null, -1) { DecFormat = DecFormat };
        }

        public CellComponent CreateForeignCell(object obj, int foreignIndex, int deptIndex)
        {
            return new DoubleCell(null, GetForeignDeptBalance(obj, foreignIndex, deptIndex), null, -1) { DecFormat = DecFormat };
        }

        public override double GetValue(object obj)
        {
            TrialBalanceRptLine trialLine = obj as TrialBalanceRptLine;
            bool isInvalid = false;
            // IsDebitColumn tells the line which side to return. isInvalid comes back set by the
            // line and chooses the format below.
            double value = trialLine.GetBalance(IsDebitColumn, BalanceIndex, out isInvalid);
            return GetDebitCreditValue(value, isInvalid);
        }

        public override double GetDepartmentBalance(object obj, int deptIndex)
        {
            TrialBalanceRptLine trialLine = obj as TrialBalanceRptLine;
            bool isInvalid = false;
            double value = trialLine.GetDepartmentBalance(IsDebitColumn, deptIndex, BalanceIndex, out isInvalid);
            return GetDebitCreditValue(value, isInvalid);
        }

        public double GetForeignBalance(object obj, int foreignIndex)
        {
            TrialBalanceRptLine trialLine = obj as TrialBalanceRptLine;
            bool isInvalid = false;
            double value = trialLine.GetForeignBalance(IsDebitColumn, foreignIndex, BalanceIndex, out isInvalid);
            return GetDebitCreditValue(value, isInvalid);
        }

        public double GetForeignDeptBalance(object obj, int foreignIndex, int deptIndex)
        {
            TrialBalanceRptLine trialLine = obj as TrialBalanceRptLine;
            bool isInvalid = false;
            double value = trialLine.GetForeignDeptBalance(IsDebitColumn, foreignIndex, deptIndex, BalanceIndex, out isInvalid);
            return GetDebitCreditValue(value, isInvalid);
        }

        private double GetDebitCreditValue(double value, bool isInvalid)
        {
            // Side effect: the column's DecFormat property is replaced on every call, so the
            // format depends on the last value computed. An invalid balance switches the column to
            // the format whose ZeroString is "-".
            DecFormat = isInvalid ? DashDecFormat : ZeroDecFormat;
            value = DecFormat.Round(value);
            return value;
        }
    }

    //DOC:CLASS_DEFINITION_END
}
