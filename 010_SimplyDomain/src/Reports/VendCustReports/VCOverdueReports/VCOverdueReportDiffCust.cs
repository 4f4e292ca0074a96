/*
 * Supplies the customer overdue-report specifics: data factories for summary and detail rows,
 * report infos, type ID 253, a title taken from TerminologyBridge and the drill-down object for
 * the detail report.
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
#endregion

namespace Simply.Domain.Reports.VendCustReports.VCOverdueReports
{    
    /// <summary>
    /// Customer specifics of the overdue report.
    /// </summary>
    public class VCOverdueReportDiffCust : VCAgedOverdueReportDiffCust
    {
        #region Overridden
        /// <summary>
        /// Each read allocates a new factory.
        /// </summary>
        public override Sage.Simply.Domain.Entities.Reports.VendCustReports.VCRptSumFactory VCRptSumFactory
        {
            get { return new Sage.Simply.Domain.Entities.Reports.VendCustReports.CustOverDueRptSumFactory(); }
        }
        public override Sage.Simply.Domain.Entities.Reports.VCRptDetFactory VendCustRptDetFactory
        {
            get { return new Sage.Simply.Domain.Entities.Reports.CustOverdueRptDetFactory(); }
        }
        public override int GetReportTypeID()
        {
            return 253;
        }
        public override string GetReportOptionsTitle()
        {
            // A new TerminologyBridge is created on each call.
            return TerminologyBridge.Create().CustAgedOverReportOptionTitle;
        }

        #region ReportInfo object
        /// <summary>
        /// Summary and detail infos both receive the options object passed in.
        /// </summary>
        public override ReportInfo CreateSummaryReportInfo(VCOverdueReportOptions option)
        {
            return new CustomerOverDueSumReportInfo(option);
        }

        public override ReportInfo CreateDetailReportInfo(VCOverdueReportOptions option)
        {
            return new CustomerOverDueDetReportInfo(option);
        }
        #endregion

        /// <summary>
        /// DrillDownCustomerOverdueDetail in turn creates a new VCOverdueReportDiffCust for the
        /// detail report's options, so summary and detail both run with this customer overdue
        /// class.
        /// </summary>
        protected override DrillDownInfo CreateDrillDownToDetailInfo()
        {
            return new DrillDownCustomerOverdueDetail(); 
        }
        #endregion


    }
}
