using System.Text;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.InventoryReports.Support;

namespace Simply.Domain.Reports.InventoryReports.Synopsis
{
    /// <summary>
    /// Options model for the Inventory Status Report
    /// </summary>
    public class InvtSynopRptOptions : InvtSynopStatRptOptions
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public InvtSynopRptOptions()
        {
            // Dates before the last inventory-history clear are not allowed, and the maximum is
            // the later of the latest transaction date and the session date.
            this.RptOnAsAt.ReportAsAtDate.MinDate = Company.Instance.ITLstClr;
            this.RptOnAsAt.ReportAsAtDate.MaxDate = CompShared.Instance.GetLatestOfTransOrSession();
            // The default date choices are NEWBDATE and the latest date.
            this.RptOnAsAt.ReportAsAtDate.AsAtDatesList.Add(SimplyBaseDate.NEWBDATE);
            this.RptOnAsAt.ReportAsAtDate.AsAtDatesList.Add(this.RptOnAsAt.ReportAsAtDate.MaxDate);

            // The synopsis covers stock items only; services are excluded here and through
            // CanSelectServices.
            this.InventorySelect.InventoryOnly = true;
        }

        #region Gui controls
        ///<summary>
        ///Id of filter radio buttons in Group By Filter
        ///</summary>
        public override int ShowLocationCheckBoxIndx
        {
            // The show-location checkbox is at index 3 in this dialog's filter group.
            get { return 3; }
        }

        /// <summary>
        /// Gets or sets the include hist diffs.
        /// </summary>
        /// <value>The include hist diffs.</value>
        public bool IncludeHistDiffs
        {
            // Checkbox option 2 holds the "include history differences" choice.
            get { return ReportOptions.GetCheckBoxOption(2); }
            set { ReportOptions.SetCheckBoxOption(2, value); }
        }

        /// <summary>
        /// Gets a value indicating whether [enable hist diffs].
        /// </summary>
        /// <value><c>true</c> if [enable hist diffs]; otherwise, <c>false</c>.</value>
        public bool EnableHistDiffs
        {
            // History differences can be offered only while inventory is not set ready.
            get { return !Company.Instance.ReadyINV; }
        }

        /// <summary>
        /// Title of options dialog.
        /// </summary>
        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("Invrep", "INVSYNOP"); }
        }

        /// <summary>
        /// Value to set the inventory type radiobtn group to.
        /// </summary>
        public override short InventoryTypeRdBtn
        {
            get
            {
                // The stored radio value 3 means "all", which the dialog shows as 5; the setter
                // maps it back, so the two values must stay paired.
                if(ReportOptions.RadioBtn1 == 3) {
                    //all,  3 == all
                    return 5;
                }
                return ReportOptions.RadioBtn1;
            }
            set
            {
                if(value == 5) {
                    //all, 
                    ReportOptions.RadioBtn1 = 3;
                } else {
                    ReportOptions.RadioBtn1 = value;
                }
                // Changing the inventory type can change which columns apply, so column visibility
                // is refreshed.
                ShowHideColumns();
            }
        }

        /// <summary>
        /// Gets a value indicating whether services can be selected.
        /// </summary>
        protected override bool CanSelectServices
        {
            get { return false; }
        }
        #endregion

        #region Overridden members
        /// <summary>
        /// Prepare to display options as initialized template.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            IncludeHistDiffs = false;
        }

        /// <summary>
        /// Create report type ID.
        /// </summary>
        /// <returns></returns>
        protected override int CreateReportTypeID()
        {
            // Report type ID 267 identifies this report; changing it would unlink saved report
            // settings.
            return 267;
        }

        /// <summary>
        /// Create detailed version of the report.
        /// </summary>
        /// <returns></returns>
        protected override ReportInfo CreateDetailReportInfo()
        {
            // The detail version is the "as at a date" form of the report, and the summary version
            // is the "today" form.
            return new InvtSynopAsAtReportInfo(this);
        }

        /// <summary>
        /// Create summary version of the report.
        /// </summary>
        /// <returns></returns>
        protected override ReportInfo CreateSummaryReportInfo()
        {
            return new InvtSynopReportInfo(this);
        }
        #endregion
    }
}
