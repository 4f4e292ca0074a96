using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Simply.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.GroupedListReports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.ListReports
{

    /// <summary>
    /// Report options for Account List Report
    /// </summary>
    public class AcctListReportOptions : ListReportOptions
    {

        #region Properties/methods
        /// <summary>
        /// Whether to include department in list
        /// </summary>
        public bool IncludeDepartments
        {
            // Stored in checkbox slot 3 of the saved options.
            get { return ReportOptions.GetCheckBoxOption(3); }
            set { ReportOptions.SetCheckBoxOption(3, value); }
        }
        /// <summary>
        /// Should we show new check box to include departments?
        /// </summary>
        /// <returns></returns>
        public bool ShowIncludeDepartments
        {
            get { return CompOther.Instance.UseDepartments; }
        }
        /// <summary>
        /// Wether to include HistAccounts in list
        /// </summary>
        public bool IncludeHistAccounts
        {
            // Stored in checkbox slot 4 of the saved options.
            get { return ReportOptions.GetCheckBoxOption(4); }
            set { ReportOptions.SetCheckBoxOption(4, value); }
        }
        /// <summary>
        /// Use it to show additional Hist button,
        /// shown when last year's fiscal data exists
        /// </summary>
        /// <returns></returns>
        public virtual bool ShowIncludeHistAccounts
        {
            get { return CompOther.Instance.HaveLYFiscal; }
        }

        /// <summary>
        /// CreateReportTypeID
        /// </summary>
        /// <returns></returns>

        protected override int CreateReportTypeID()
        {
            return Info.CreateReportID();
        }

        /// <summary>
        /// For creating default report
        /// </summary>
        /// <returns></returns>
        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new AcctListReportInfo(this);
        }

        /// <summary>
        /// Sets the report to no departments and no hist accounts
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            // Defaults from the base come first, then departments and histories are turned off.
            base.InitAsDefaultTemplate();
            IncludeDepartments = false;
            IncludeHistAccounts = false;
        }
        #endregion
    }
}
