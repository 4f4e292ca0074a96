/*
 * Abstract base for the deduction and expense payroll reports that turns the selected items into
 * report rows. GetReportData passes the IDs from ConvertDedExpList and the option's date range to
 * a DedExpRptDataList. Subclasses call GetReportData, and the summary builder also calls
 * ConvertDedExpList again to group the rows per item.
 */
using System.Windows.Forms;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Reports.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Simply.Domain.Reports.PayrollReports;

namespace Simply.Domain.Reports.PayrollReports.DeductionExpenseReport
{
    public abstract class DedExpReportBuilder : ReportBuilderDrillToReport
    {
        /// <summary>
        /// An "as" cast, so this is null when OptionsModel is a different options type.
        /// </summary>
        protected DedExpReportOptionsModel Options
        {
            get { return OptionsModel as DedExpReportOptionsModel; }
        }

        protected virtual IBasicList GetReportData()
        {
            DedExpRptDataList dataList = new DedExpRptDataList();

            dataList.Load(ConvertDedExpList(),
                          Options.DateRange.StartDate,
                          Options.DateRange.EndDate);
            return dataList;
        }
        
        /// <summary>
        /// Decodes each selected ID with GetTypeAndTagFromId and keeps only the remittance part,
        /// discarding the type tag. The output has one entry per selection, in the same order, and
        /// is empty when nothing is selected.
        /// </summary>
        protected IBasicList ConvertDedExpList()
        {
            BasicList<int> reportList = new BasicList<int>();
            foreach (int itemId in Options.DedExpCategory.SelectedItemIdList)
            {
                int typeTag, remitId;
                PayrollRemittanceUtil.GetTypeAndTagFromId(itemId, out typeTag, out remitId);
                reportList.Add(remitId); // add the reportInternal ID to remittance list
            }
            return reportList;
        }
    }
}
