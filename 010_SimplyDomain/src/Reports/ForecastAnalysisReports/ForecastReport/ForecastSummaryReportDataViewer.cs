/*
 * Viewer for the forecast summary report, built on the forecast detail viewer. It gives group and
 * sub account names the group style and, when departments are not shown, hides rows whose account
 * group is COGS: their header and detail rows are not added, and the summary step rewrites the row
 * infos already generated for that group. The department setting is read from the options passed
 * to the four-argument constructor.
 */
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Reports;



namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    public class ForecastSummaryReportDataViewer : ForecastReportDataViewer
    {
        /// <summary>
        /// This form leaves m_options null, so ShowDepartments reads false and COGS rows are
        /// hidden.
        /// </summary>
        public ForecastSummaryReportDataViewer(RawData rawData, DataViewerDescriptor descriptor, bool twoBalanceColumns) :base( rawData, descriptor, twoBalanceColumns)  { }
        public ForecastSummaryReportDataViewer(RawData rawData, DataViewerDescriptor descriptor, bool twoBalanceColumns, ReportOptionsModel options)
            :base(rawData, descriptor, twoBalanceColumns, options)
        {
            // Stored so ShowDepartments can read the forecast options when rows are generated.
            m_options = options;
        }

        protected override AccountBalanceRowInfo CreateAccountBalanceRowInfo(int rawDataIdx)
        {
            return new ForecastSummaryReportAccountBalanceRowInfo(rawDataIdx, this);
        }

        protected class ForecastSummaryReportAccountBalanceRowInfo : AccountBalanceRowInfo
        {
            public ForecastSummaryReportAccountBalanceRowInfo(int origRowIdx, TabularReportViewer viewer)
                : base(origRowIdx, viewer) { }

            protected override RowComponent CreateRowComponents(DisplayComponent parent, RawData data, DisplayInfo displayInfo)
            {
                // Starts from the base row and restyles the account name cell only when its index
                // is in range and the cell is a TextCell, so short rows and other cell types come
                // back as built.
                RowComponent row = base.CreateRowComponents(parent, data, displayInfo);

                int accountNameColIdx = this.AccountNameColumnIndex;
                if ((row.Components).Count > accountNameColIdx && row.Components[accountNameColIdx] is Sage.Simply.DataViewerFramework.Domain.TextCell)
                {
                    if (this.AccountType.IsGroupAccount() || this.AccountType.IsSubAccount())  // group/sub account
                        row.Components[accountNameColIdx].Style = FinancialStateDataViewer.GroupStyle;
                }

                return row;

            }
        }

        protected override DeptAccountBalanceRowInfo CreateDeptAccountBalanceRowInfo(int rawDataIdx)
        {
            return new ForecastSummaryReportDeptAccountBalanceRowInfo(rawDataIdx, this);
        }

        /// <summary>
        /// Adds no behaviour over DeptAccountBalanceRowInfo; CreateDeptAccountBalanceRowInfo
        /// returns it for department rows of this viewer.
        /// </summary>
        protected class ForecastSummaryReportDeptAccountBalanceRowInfo : DeptAccountBalanceRowInfo
        {
            public ForecastSummaryReportDeptAccountBalanceRowInfo(int origRowIdx, TabularReportViewer viewer)
                : base(origRowIdx, viewer) { }
        }

        //
        // foreacst summary needs to remove COGS when show dept is false
        //
        private ReportOptionsModel m_options;
        private ReportOptionsModel ReportOptions 
        {
            get 
            {
                return m_options;
            }
        }

        private bool ShowDepartments
        {
            get 
            {
                // Options of any other type, or no options, mean departments are treated as
                // hidden.
                ForecastReportOptionsModel forecastOptions = ReportOptions as ForecastReportOptionsModel;

                if (forecastOptions != null)
                {
                    return forecastOptions.ShowDepartments;
                }
                else
                {
                    return false;
                }
            }
        }

        private bool IsRowCOGS(int rowIdx)
        {
            // Data that is not a FinancialStateRptLine never counts as COGS; goods sold rows carry
            // GROUP_COGS because the summary builder renumbers them.
            FinancialStateRptLine finState = RawData.GetData(rowIdx) as FinancialStateRptLine;
            return (finState != null) && (finState.AccountGroup == (int)FinStmtAccountGroup.GROUP_COGS);
        }

        protected override void AddGroupHeaderRowInfo(int rawDataIdx, int groupIdx)
        {
            // Header rows of COGS groups are skipped only while departments are hidden.
            if (!ShowDepartments && IsRowCOGS(rawDataIdx))
            {
                return;
            }

            base.AddGroupHeaderRowInfo(rawDataIdx, groupIdx);
        }

        protected override void AddDetailRowInfo(int rawDataIdx)
        {
            // Detail rows follow the same COGS rule as group headers.
            if (!ShowDepartments && IsRowCOGS(rawDataIdx))
            {
                return;
            }

            base.AddDetailRowInfo(rawDataIdx);
        }


        protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {
            // Only startDataId, the group's first data row, is tested, so the whole group is
            // treated as COGS from that one row.
            if (!ShowDepartments && IsRowCOGS(startDataId))
            {
                // The two entries added last are removed before the base call, which then appends
                // its own rows; the order matters because the Count-based indexes here and in the
                // step after the call see the list in different states.
                base.GeneratedRowInfos.RemoveAt(base.GeneratedRowInfos.Count - 1);  // remove the blank row
                base.GeneratedRowInfos.RemoveAt(base.GeneratedRowInfos.Count - 1);  // remove summary group row
                // After this call, the entry three from the end, taken to be a
                // TotalTablePropertyLabelRowInfo, has its FormulaLookup cleared.
                base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
                ((TableRowInfo)(base.GeneratedRowInfos[base.GeneratedRowInfos.Count - 3] as TotalTablePropertyLabelRowInfo)).FormulaLookup = null;
            }
            else
            {
                // Every other group, and COGS whenever departments are shown, gets the base
                // summary unchanged.
                base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
            }
        }

    }
}
