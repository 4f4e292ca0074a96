/*
 * A text column that shows the account name for financial report lines, or a department name for a
 * given department slot. For other objects it falls back to the bound property's display value.
 */
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class AccountNameColumn : TextColumn, IAccountColumn
    {
        #region Constructors
        /// <summary>
        /// Constructor, Strongly typed header text
        /// </summary>
        public AccountNameColumn(int id, string header, string property, int width)
            : base(id, header, property, width)
        {
        }

        #endregion Constructors

        public override CellComponent CreateCell(object obj)
        {
            string strVal = "";
            if (obj is FinancialStateRptLine entryLine)
            {
                strVal = entryLine.AccountName;
            }
            else
            {
                strVal = DataValue.DisplayValue(obj).ToString();
            }
            // Empty text produces no cell at all, rather than an empty text cell.
            return !string.IsNullOrEmpty(strVal) ? new TextCell(strVal) : null;
        }

        /// <summary>
        /// Department column values for FS multi dept reports are calculated during grouping. Skip them on raw data generation.
        /// </summary>
        public CellComponent CreateCell(object obj, int deptIndex)
        {
            string strVal = GetDepartmentName(obj, deptIndex);
            return !string.IsNullOrEmpty(strVal) ? new TextCell(strVal) : null;
        }

        private string GetDepartmentName(object obj, int deptIndex)
        {
            // Reads DeptName from the department at deptIndex. Non-line objects fall back to the
            // bound display value whatever the index.
            return (obj is FinancialStateRptLine entryLine ? entryLine.Departments[deptIndex].DeptName 
                                                            : DataValue.DisplayValue(obj).ToString());
        }
    }
}
