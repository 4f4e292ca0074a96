/*
 * One department's line under an account. Account columns build their cells from the shared report
 * line and this row's DeptIndex, so each department row shows that department's figures. The name
 * is indented twice as far as a plain account row.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public partial class FinancialStateDataViewer : SimplyDynamicTabularReportViewer
    {
        protected class DeptAccountBalanceRowInfo : AccountBalanceRowInfo
        {
            /// <summary>
            /// The position in the report line's Departments list, set by AddDepartmentRowInfos.
            /// </summary>
            private int m_deptIndex;

            public DeptAccountBalanceRowInfo(int origRowIdx, TabularReportViewer viewer) : base(origRowIdx, viewer) { }

            #region Properties

            public int DeptIndex
            {
                get { return m_deptIndex; }
                set { m_deptIndex = value; }
            }

            protected override int AccountNameIndent
            {
                // 20 with the base default of 10.
                get { return base.AccountNameIndent * 2; }
            }
            #endregion

            #region Methods

            protected override CellComponent CreateCell(RawData data, TableColumn col, int x, int y, Sage.Simply.DataViewerFramework.Domain.DisplayInfos.DisplayInfo displayInfo)
            {
                CellComponent newCell = null;

                // Only columns that implement IAccountColumn read department values. All others
                // use the normal cell.
                IAccountColumn acctBalCol = col as IAccountColumn;
                if (acctBalCol == null)
                    newCell = base.CreateCell(data, col, x, y, displayInfo);
                else
                    newCell = acctBalCol.CreateCell(data.GetData(OrigRowIdx), DeptIndex);

                // The cell covers the full column width at x, y.
                if (newCell != null)
                    newCell.Bounds = new Bounds(x, y, col.Width, 0);
                return newCell;
            }
            #endregion
        }
    }
}
