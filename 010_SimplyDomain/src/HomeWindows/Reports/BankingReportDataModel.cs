/*
 * Builds the list of banking reports the user may open. UpdateAvailableReportList empties the
 * inherited AvailableReports collection, then adds one ReportItem for each report ID whose
 * ReportSecurityUtil flag is on. Each item derives its display name from its ID when it is
 * constructed.
 */
using Sage.Simply.Common;
using Simply.Domain.Reports;

namespace Simply.Domain.HomeWindows.Reports
{
    public class BankingReportDataModel : ReportDataModel
    {
         #region Constructors and Destructors

        public BankingReportDataModel()
        {
        }

        #endregion

        #region Methods

        //Method to overide the UpdateAvailableReportList function in the base class
        public override void UpdateAvailableReportList()
        {
            // Clearing first makes a repeated call rebuild the list; without it each refresh would
            // append the enabled reports again behind the old ones.
            this.AvailableReports.ListCollection.Clear();
                                    
            if (ReportSecurityUtil.CAListEnabled)
                this.AvailableReports.AddOneItem(new ReportItem(221));

            if (ReportSecurityUtil.AccountListEnabled)
                this.AvailableReports.AddOneItem(new ReportItem(300));
            if (ReportSecurityUtil.GeneralEntriesEnabled)
                this.AvailableReports.AddOneItem(new ReportItem(228));

            // One flag governs three items: with BankRecEnabled on, IDs 318, 332 and 414 are added
            // in that order, and ReportItem maps them to the RPTCENTERNAME_ACCTREC, _ACCTREC_DET
            // and _ACCTREC_SUMOUTSTAND keys.
            if (ReportSecurityUtil.BankRecEnabled)
            {
                this.AvailableReports.AddOneItem(new ReportItem(318));
                this.AvailableReports.AddOneItem(new ReportItem(332));
                this.AvailableReports.AddOneItem(new ReportItem(414));
            }
            if (ReportSecurityUtil.BankRecTransEnabled)
                this.AvailableReports.AddOneItem(new ReportItem(245));

            if (ReportSecurityUtil.BankRecEntriesEnabled)
                this.AvailableReports.AddOneItem(new ReportItem(229));

            // Call order sets list order; with only DSEnabled and DDLogEnabled on, the list holds
            // 381, 382, 346.
            if (ReportSecurityUtil.DSEnabled)
            {
                this.AvailableReports.AddOneItem(new ReportItem(381));
                this.AvailableReports.AddOneItem(new ReportItem(382));
            } 
            if (ReportSecurityUtil.DSEntriesEnabled)
                this.AvailableReports.AddOneItem(new ReportItem(407));

            if (ReportSecurityUtil.BankTransEnabled)
                this.AvailableReports.AddOneItem(new ReportItem(412));

            if (ReportSecurityUtil.ImpOnlineTransEnabled)
                this.AvailableReports.AddOneItem(new ReportItem(246));

            if (ReportSecurityUtil.ChqLogEnabled)
                this.AvailableReports.AddOneItem(new ReportItem(312));
            
            if (ReportSecurityUtil.DDLogEnabled)
                this.AvailableReports.AddOneItem(new ReportItem(346));
        }

        #endregion
    }
}
