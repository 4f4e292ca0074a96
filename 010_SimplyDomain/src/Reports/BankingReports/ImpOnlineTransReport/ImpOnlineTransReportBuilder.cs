/*
 * Builds the imported online transactions report for the chosen account and date range.
 * GetReportData finds the download header for the account and loads its transactions only when one
 * exists, limited by the dates and by the current sort and filter criteria.
 * OnlineBankingReportBuilder turns that list into raw data and columns. This class adds the title
 * with the date range, the default ordering used for sort id -1, and page headers with the account
 * name and bank account number.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.Domain.Entities.Support;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.BankingReports.ImpOnlineTransReport
{
    public class ImpOnlineTransReportBuilder : OnlineBankingReportBuilder
    {
		#region private properties
        private ImpOnlineTransOptionsModel Options
		{
            get
            {
                // Null if the options model is of another type; GetReportData, BuildReportTitle
                // and InitDataViewer all dereference it.
                return OptionsModel as ImpOnlineTransOptionsModel;
            }
		}
        #endregion private properties

        #region protected properties

        protected override IBasicList GetReportData()
        {
            OnlineBankingRptDataList reportData = new OnlineBankingRptDataList();
            
            // Load based on date, account and dwnld ID. 
            // Then pass on the filtering criteria to the database
            StmtDwnLdHeading header = Options.FindOfxHeader(Options.AccountDateRange.Account);

            // When no header exists for the account, the list stays empty rather than null, so the
            // base builder still produces an empty report.
            if (header != null)
                reportData.Load(header.Id, Options.AccountDateRange.StartDate, Options.AccountDateRange.EndDate,
                                Options.ReportSortFilter.GetSortCriteria(), Options.ReportSortFilter.GetFilterCriteria());

            return reportData;
        }

        protected override string BuildReportTitle()
        {
            string toStr = SimplyLanguage.Instance.GetString("Misc", "MISCTO");
            DateFormat dfm = new DateFormatReport();
            // The title is the report title, two spaces, the start date, the localized "to" word
            // and the end date, with both dates in report format.
            String title = Options.ReportTitle + "  " +
                            dfm.FormatDate(Options.AccountDateRange.StartDate) + " " + toStr + " " +
                            dfm.FormatDate(Options.AccountDateRange.EndDate);
            return title;
        }

        protected override List<DataSort> CreateNonColumnSort(Int16 sortID, bool descending)
        {
            List<DataSort> sortList = new List<DataSort>(2);
            DataSort.SORT_DIRECTION direction = (descending) ? DataSort.SORT_DIRECTION.DESCENDING
                                                             : DataSort.SORT_DIRECTION.ASCENDING;

            switch(sortID)
            {
                // Sort id -1 is the default that ImpOnlineTransReportSortFilter.InitDefault
                // returns. It orders by posted date, then posted time, then id, all in one
                // direction; any other id gives an empty list.
                case -1:
                    sortList.Add(new DataSort(new PropertySort("Posted"), direction));
                    sortList.Add(new DataSort(new PropertySort("TimePosted"), direction));
                    sortList.Add(new DataSort(new PropertySort("Id"), direction));
                    break;
            }
            return sortList;
        }
        #endregion protected properties

        /* initialize the report display render engine - DataViewer */
        public override void InitDataViewer(ReportDataViewer viewer)
        {
            // Initialize the string tags
            Account account = new Account();
            // The account comes from the options' internal id, which InitAsDefaultTemplate may
            // have set to the first resolvable listed account.
            account.Load(Options.AccountInternalID);

            string accountTitle = SimplyLanguage.Instance.GetString("Brec", "BR_ACCOUNT");
            accountTitle = String.Format(accountTitle, account.DisplayStringInReport);
            string acctNumber = SimplyLanguage.Instance.GetString("ofx", "OFXTITLE_ACCOUNTNUM");
            acctNumber = String.Format(acctNumber, account.BankAcctNumber.BankAccountNumber);

            TextualStyle dateText = this.CreateTextualStyle(Sage.Simply.DataTypes.RowType.DetailRow);

            // The account line, the account number line and an empty line are added after base
            // initialization, all in the detail-row text style.
            base.InitDataViewer(viewer);
            viewer.AddPageHeader(accountTitle, dateText);
            viewer.AddPageHeader(acctNumber, dateText);
            viewer.AddPageHeader("", dateText);
        }
    }
}
