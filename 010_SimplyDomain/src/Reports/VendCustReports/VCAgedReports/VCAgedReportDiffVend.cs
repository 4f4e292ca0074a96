/*
 * Supplies the vendor aged-report specifics on top of the shared vendor aged/overdue base: the
 * summary and detail data factories, the report info objects, report type ID 248, the localized
 * options title and the drill-down target.
 */
#region Using Directives
using System.Data.SqlClient;
using System.Windows.Forms;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.Common;
using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities;

using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
#endregion

namespace Simply.Domain.Reports.VendCustReports.VCAgedReports
{   
    /// <summary>
    /// difference between vendor aged report and vendor overdue report
    /// </summary>
    public class VCAgedReportDiffVend : VCAgedOverdueReportDiffVend
    {
        #region Overridden
        /// <summary>
        /// Each read returns a new factory instance, so separate reads share no state.
        /// </summary>
        public override Sage.Simply.Domain.Entities.Reports.VendCustReports.VCRptSumFactory VCRptSumFactory
        {
            get { return new Sage.Simply.Domain.Entities.Reports.VendCustReports.VendAgedRptSumFactory(); }
        }
        public override Sage.Simply.Domain.Entities.Reports.VCRptDetFactory VendCustRptDetFactory
        {
            get { return new Sage.Simply.Domain.Entities.Reports.VendAgedRptDetFactory(); }
        }

        /// <summary>
        /// The info objects take VCOverdueReportOptions, the same parameter type the overdue
        /// variants use.
        /// </summary>
        public override ReportInfo CreateSummaryReportInfo(VCOverdueReportOptions option)
        {
            return new VendorAgedSumReportInfo(option);
        }

        public override ReportInfo CreateDetailReportInfo(VCOverdueReportOptions option)
        {
            return new VendorAgedDetReportInfo(option);
        }

        public override int GetReportTypeID()
        {
            return 248;
        }
        public override string GetReportOptionsTitle()
        {
            return SimplyLanguage.Instance.GetString("Vencenag", "VENAGEREP");           
        }

        /// <summary>
        /// Drill-down goes to the aged detail info built by the inherited
        /// CreateDrillDownToAgedDetailInfo, not to an overdue drill-down.
        /// </summary>
        protected override DrillDownInfo CreateDrillDownToDetailInfo()
        {
            return CreateDrillDownToAgedDetailInfo();
        }
        #endregion

    }
}
