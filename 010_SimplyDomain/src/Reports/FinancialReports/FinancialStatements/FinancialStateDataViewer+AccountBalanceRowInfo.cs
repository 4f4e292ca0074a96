/*
 * A table row tied to one report line. It reads that line's account type and ID once, at
 * construction. When the framework asks for a cell, it builds it through the overridable
 * CreateCell hook and then adjusts only the account-name cell. Group headers and totals get the
 * viewer's group style. Other rows are shifted right by AccountNameIndent. Subclasses change the
 * indent or override CreateCell to supply their own cells, and this name formatting still applies
 * on top.
 */
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public partial class FinancialStateDataViewer : SimplyDynamicTabularReportViewer
    {
        protected class AccountBalanceRowInfo : TableRowInfo
        {
            #region Fields

            AccountType m_accountType;
            int m_accountID;

            #endregion

            public AccountBalanceRowInfo(int origRowIdx, TabularReportViewer viewer) : base(origRowIdx, viewer)
            {
                // FinancialStateRptLine reads Viewer and OrigRowIdx, which the base constructor
                // has already set. The raw data at origRowIdx must be a FinancialStateRptLine, or
                // this line dereferences null.
                m_accountType = AccountType.CreateAccounType(FinancialStateRptLine.AccountType);
                m_accountID = FinancialStateRptLine.AccountID;
            }

            #region Properties

            public AccountType AccountType
            {
                get { return m_accountType; }
            }

            public int AccountID
            {
                get { return m_accountID; }
            }

            /// <summary>
            /// Virtual so a subclass can point at another column. The default is the index that the
            /// viewer records in CreateStructureInternal.
            /// </summary>
            public virtual int AccountNameColumnIndex
            {
                get { return FinancialStateDataViewer.AccountNameColumnIndex; }
            }

            protected FinancialStateDataViewer FinancialStateDataViewer
            {
                // Null when the row belongs to a viewer of another type.
                get { return Viewer as FinancialStateDataViewer; }
            }

            protected FinancialStateRptLine FinancialStateRptLine
            {
                // Looked up from the raw data on every access rather than cached.
                get { return Viewer.RawData.GetData(OrigRowIdx) as FinancialStateRptLine; }
            }

            protected virtual int AccountNameIndent
            {
                // Added to the name cell's X for ordinary accounts. DeptAccountBalanceRowInfo
                // doubles it.
                get { return 10; }
            }

            #endregion

            #region Methods

            /// <summary>
            /// Building the cell through CreateCell lets subclasses replace the cell content while
            /// the name-column styling below still runs afterwards.
            /// </summary>
            protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                CellComponent newCell = CreateCell(data, col, x, y, displayInfo);

                AccountNameColumn nameCol = col as AccountNameColumn;
                if (nameCol != null)
                {
                    TextCell textCell = newCell as TextCell;
                    if (textCell != null)
                    {
                        // For example, a line with ID -1 that is a group header stays at X 0 with
                        // the group style. An ordinary line with ID -1 ends at X 0 + 10 = 10.
                        if (AccountID == -1)
                            textCell.Bounds.X = 0;

                        if (AccountType.IsGroupHeader() ||
                            AccountType.IsTotal())
                        {
                            textCell.Style = FinancialStateDataViewer.GroupStyle;
                        }
                        else
                            textCell.Bounds.X += AccountNameIndent;
                    }
                }
                return newCell;
            }

            /// <summary>
            /// The default hook just uses the framework's cell for the column.
            /// </summary>
            protected virtual CellComponent CreateCell(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                CellComponent newCell = base.CreateCellForColumn(data, col, x, y, displayInfo);
                return newCell;
            }

            #endregion
        }
    }
}
