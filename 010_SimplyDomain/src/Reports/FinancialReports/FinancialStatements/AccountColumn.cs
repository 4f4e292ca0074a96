/*
 * Report columns that read per-line and per-department balances from FinancialStateRptLine
 * objects. AccountBalanceColumn picks one entry from a line's balance list by index, rounds it
 * with its DecFormat, and builds sum formulas over export rows. AccountCalculatedColumn combines
 * two such columns through Calc, using either line balances at its cached indexes or totals keyed
 * by the columns' ids. Objects that are not report lines read as 0.
 */
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;


namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public abstract class AccountCalculatedColumn : CalculatedByTwoValuesColumn, IAccountColumn, IDynamicColumn
    {
        #region Data Members

        // These caache the balance indexes of the columns used to calculate the value so they don't have to searched for later
        private int m_balanceIndex1;
        private int m_balanceIndex2;

        #endregion 
        
        #region Contructors

        /// <summary>
        /// The indexes are copied from the two balance columns here, so CreateCell can read raw
        /// balances without going through those columns.
        /// </summary>
        public AccountCalculatedColumn(int id, string header, int width, AccountBalanceColumn col1, AccountBalanceColumn col2)
            : base(id, header, width, col1, col2)
        {
            m_balanceIndex1 = col1.BalanceIndex;
            m_balanceIndex2 = col2.BalanceIndex;

        }

        #endregion

        #region IAccountColumn Members

        public int ParentColumnId 
        {
            get { return 2; }
        }

        #endregion

        #region IDynamicColumn Members

        protected int BalanceIndex1
        {
            get { return m_balanceIndex1; }
        }

        protected int BalanceIndex2
        {
            get { return m_balanceIndex2; }
        }

        /// <summary>
        /// Reads both balances from the given department slot. Example: balances 500 and 300 at the
        /// cached indexes give Calc(500, 300), while an object that is not a report line gives
        /// Calc(0, 0). Values are not rounded before Calc.
        /// </summary>
        public virtual CellComponent CreateCell(object obj, int deptIndex)
        {
            FinancialStateRptLine entryLine = obj as FinancialStateRptLine;
            double val1 =0, val2 = 0;
            if (entryLine != null)
            {
                val1 = entryLine.Departments[deptIndex].Balances[m_balanceIndex1];
                val2 = entryLine.Departments[deptIndex].Balances[m_balanceIndex2];
            }
            return CreateSummaryCell(Calc(val1, val2));
        }

        /// <summary>
        /// Used for total rows. A column missing from the dictionary counts as 0, so Calc still
        /// runs with one real value.
        /// </summary>
        public CellComponent CreateCell(Dictionary<int, double> totals)
        {
            double val1 = 0;
            double val2 = 0;
            if (totals.ContainsKey(this.Column1.ID))
            {
                val1 = totals[this.Column1.ID];
            }
            if (totals.ContainsKey(this.Column2.ID))
            {
                val2 = totals[this.Column2.ID];
            }
            return CreateSummaryCell(Calc(val1, val2));
        }
        #endregion
    }

    /// <summary>
    /// A balance column bound to one slot of a line's balance list. The left/right flag lets
    /// viewers include only one side on some rows.
    /// </summary>
    public class AccountBalanceColumn :  DoubleColumn, IAccountColumn, IDynamicColumn
    {
        private bool m_isLeftColumn;
        private int m_balanceIndex;

        #region Constructors

        /// <summary>
        /// Constructor, Strongly typed header text
        /// </summary>
        public AccountBalanceColumn(int id, string header, string property, int width, int balanceIndex, bool isLeftColumn)
            : base(id, header, property, width)
        {
            m_isLeftColumn = isLeftColumn;
            m_balanceIndex = balanceIndex;

            // overwrite base value listener to access data in a multi amount column report line
            DataValue = new ColumnPropertyListValue(property, balanceIndex);
        }
        #endregion Constructors

        #region Properties
        #region IAccountColumn Members

        public int ParentColumnId 
        {
            get { return 1; }
        }

        public bool IsLeftColumn { get { return m_isLeftColumn; } }
        public bool IsRightColumn { get { return !m_isLeftColumn; } }
        public int BalanceIndex { get { return m_balanceIndex; } }

         #endregion


        #endregion Properties

        #region Methods - override

        /// <summary>
        /// Sums this column over a contiguous run of export rows, from startRowID to endRowID.
        /// </summary>
        public Formula CreateFormula(int startRowID, int endRowID, FinancialStateDataViewer viewer)
        {
            return new SubTotalFormula(viewer.FormulaCellMap, SubTotalFormula.SubTotals.SumRows, startRowID, endRowID, ID);
        }

        /// <summary>
        /// Adds this column's cells from an arbitrary list of export rows, for totals whose rows
        /// are not contiguous.
        /// </summary>
        public Formula CreateFormula(List<int> rows, FinancialStateDataViewer viewer)
        {
            return new OperatorCompositeFormula(viewer.FormulaCellMap, OperatorCompositeFormula.OperatorType.Add, rows, ID);
        }

        #endregion

        #region IDynamicColumn Members

        /// <summary>
        /// Builds a plain cell that carries the department balance and this column's decimal
        /// format.
        /// </summary>
        public CellComponent CreateCell(object obj, int deptIndex)
        {
            // not used for department reports, since use formulas.  
            // Could be used later if the department groups are moved so they can't
            // use formulas (i.e. move dept to filter instead of groups
            return new DoubleCell(null, GetDepartmentBalance(obj, deptIndex), null, -1) {DecFormat = DecFormat};
        }
        #endregion 
 
        /// <summary>
        /// Reads the slot at the column's balance index and rounds it with DecFormat, so the value
        /// matches the displayed format. Non-line objects give 0.
        /// </summary>
        public override double GetValue(object obj)
        {
            FinancialStateRptLine entryLine = obj as FinancialStateRptLine;
            double balance = 0;
            if (entryLine != null)
            {
                balance = entryLine.Balances[m_balanceIndex];
            }
            balance = DecFormat.Round(balance);
            return balance;
        }

        /// <summary>
        /// Works like GetValue but reads the given department's balance list. It is virtual so
        /// subclasses can change where the department value comes from.
        /// </summary>
        public virtual double GetDepartmentBalance(object obj, int deptIndex)
        {
            FinancialStateRptLine entryLine = obj as FinancialStateRptLine;
            double balance = 0;
            if (entryLine != null)
            {
                balance = entryLine.Departments[deptIndex].Balances[m_balanceIndex];
            }
            balance = DecFormat.Round(balance);
            return balance;
        }
    }
}
