/*
 * A total or subtotal row. Its balance cells come from a running-totals dictionary keyed by column
 * ID, which the viewer passes in, rather than from the raw line. Calculated columns are computed
 * from those same totals. When the row's group collapses into it, CollapseToThisRow merges the
 * note numbers of the hidden rows (NoteIndexes, filled by the viewer's RememberNoteIndexes) into
 * the account name. On expand, the name goes back to carrying only this line's own note.
 * CreateCell reads the text that CollapseToThisRow stored.
 */
using System.Collections.Generic;
using System.Text;

using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public partial class FinancialStateDataViewer : SimplyDynamicTabularReportViewer
    {
        protected class AccountTotalBalanceRowInfo : AccountBalanceRowInfo
        {
            #region Fields

            /// <summary>
            /// The dictionary the viewer passed in. The viewer's InitializeAccountTotals replaces
            /// its own reference with a new dictionary rather than clearing this one, so these
            /// values stay fixed.
            /// </summary>
            private Dictionary<int, double> m_totals;
            private List<int> m_noteIndexes;
            /// <summary>
            /// Zero means the line has no note of its own.
            /// </summary>
            private int m_noteIndex;
            /// <summary>
            /// While empty, the name cell keeps the framework's text.
            /// </summary>
            private string m_accountName = string.Empty;

            #endregion

            #region Constructors

            public AccountTotalBalanceRowInfo(int origRowIdx, TabularReportViewer viewer, Dictionary<int, double> totals)
                : base(origRowIdx, viewer)
            {
                m_totals = totals;
                m_noteIndexes = new List<int>();
            }

            #endregion

            #region Properties

            public int NoteIndex
            {
                get { return m_noteIndex; }
                set { m_noteIndex = value; }
            }

            public List<int> NoteIndexes
            {
                get { return m_noteIndexes; }
                set { m_noteIndexes = value; }
            }

            #endregion

            #region Methods

            /// <summary>
            /// The name is only rewritten when hidden rows contributed note numbers. Otherwise the
            /// stored text stays as it was.
            /// </summary>
            public override void CollapseToThisRow(bool collapse)
            {
                base.CollapseToThisRow(collapse);

                if (NoteIndexes.Count > 0)
                {
                    FinancialStateRptLine rptLine = Viewer.RawData.GetData(OrigRowIdx) as FinancialStateRptLine;
                    if (rptLine == null)
                        return;

                    string accountName = rptLine.AccountName;
                    string noteText = SimplyLanguage.Instance.GetString("Ledger", "ACCTNOTE");
                    if (collapse)
                    {
                        string strNotes = string.Empty;
                        // Joins the collected numbers, for example [2, 3] gives "2, 3".
                        for (int i = 0; i < NoteIndexes.Count; i++)
                        {
                            strNotes += NoteIndexes[i];
                            if (i != NoteIndexes.Count - 1)
                                strNotes += ", ";
                        }
                        // With its own note, the numbers go inside the existing parenthesis. For
                        // example, "...4)" with notes [2, 3] becomes "...2, 3, 4)". The name must
                        // contain the own number followed by ")", because a -1 position makes
                        // Insert throw. Without its own note, a new parenthesis with the note text
                        // is appended.
                        if (NoteIndex != 0)
                        {
                            string strNoteIdx = NoteIndex.ToString() + ")";
                            int idx = accountName.LastIndexOf(strNoteIdx);
                            accountName = accountName.Insert(idx, strNotes + ", ");
                        }
                        else
                            accountName += string.Format(" ({0} {1})", noteText, strNotes);
                    }
                    else
                    {
                        // Expanding cuts the name at its first "(" and re-appends only this row's
                        // own note, if it has one.
                        int idx = accountName.IndexOf("(");
                        if (idx >= 0)
                        {
                            accountName = accountName.Substring(0, idx);
                        }
                        if (NoteIndex > 0)
                            accountName += string.Format(" ({0} {1})", noteText, NoteIndex);
                    }
                    // The rewritten text is only applied the next time the name cell is built.
                    m_accountName = accountName;
                }
            }

            /// <summary>
            /// Checked in order: name column, calculated column, balance column with an entry in
            /// the totals, then the default cell.
            /// </summary>
            protected override CellComponent CreateCell(RawData data, TableColumn col, int x, int y, Sage.Simply.DataViewerFramework.Domain.DisplayInfos.DisplayInfo displayInfo)
            {
                CellComponent newCell = null;

                AccountNameColumn nameCol = col as AccountNameColumn;
                AccountCalculatedColumn calcCol = col as AccountCalculatedColumn;
                AccountBalanceColumn acctBalCol = col as AccountBalanceColumn;
                // A calculated column gets the whole totals dictionary. A balance column missing
                // from it falls through to the default cell.
                if (nameCol != null)
                {
                    newCell = base.CreateCell(data, col, x, y, displayInfo);

                    TextCell textCell = newCell as TextCell;
                    // Only a non-empty stored name overrides the text.
                    if (textCell != null && m_accountName != string.Empty)
                        textCell.Text = m_accountName;
                }
                else if (calcCol != null)
                    newCell = calcCol.CreateCell(m_totals);
                else if(acctBalCol != null && m_totals.ContainsKey(col.ID))
                    newCell = acctBalCol.CreateSummaryCell(m_totals[col.ID]);
                else
                    newCell = base.CreateCell(data, col, x, y, displayInfo);

                // The bounds span the full column width at x, y. For the name column,
                // AccountBalanceRowInfo.CreateCellForColumn applies its indent after this returns.
                if (newCell != null)
                    newCell.Bounds = new Bounds(x, y, col.Width, 0);
                return newCell;
            }

            #endregion
        }
    }
}
