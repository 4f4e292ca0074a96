/*
 * Builds departmental balance-sheet report lines by running the inherited trial-balance build,
 * then dropping every line whose account group is not 8, 16, 32 or the adjustment-line group.
 */
using System.Collections.Generic;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.Simply.Domain.DataTypes;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptBalanceSheetDataBuilder : DeptBalanceTrialDataBuilder
    {

        #region Constructors

        public DeptBalanceSheetDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
            : base(reportTypeUtil, numOfBalances) {
        }

        #endregion Constructors

        public override void BuildCommonBalances() {
            base.BuildCommonBalances();
            RemoveAccounts(ReportDataLines);
        }

        /// <summary>
        /// Filters the caller's list in place, so ReportDataLines itself shrinks; an empty list
        /// returns at once.
        /// </summary>
        private void RemoveAccounts(List<FinancialStateRptLine> lines) {
            if (lines.Count == 0) {
                return;
            }

            for (int i = 0; i < lines.Count; i++) {
                FinancialStateRptLine line = lines[i];
                if (line.AccountGroup != 8
                    && line.AccountGroup != 16
                    && line.AccountGroup != 32
                    && line.AccountGroup != DeptBalanceTrialDataBuilder.ADJUSTMENTLINES) {
                    // Decrementing i after removal makes the loop re-examine the same index, which
                    // now holds the line that slid down; without it that line would be skipped.
                    lines.RemoveAt(i--);
                }
            }
        }
    }
}
