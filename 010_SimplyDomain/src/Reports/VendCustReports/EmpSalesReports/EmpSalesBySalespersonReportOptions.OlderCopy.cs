/*
 * Report options for the sales-by-salesperson report. The OK button is enabled only once at least
 * one salesperson is selected. Summary and detail report infos are created with their resource
 * keys and report IDs.
 */
#region Using Directives
using System;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
#endregion


namespace Simply.Domain.Reports.VendCustReports.EmpSalesReports
{
    /// <summary>
    /// Report options for sales by salesperson report
    /// </summary>
    [Serializable]
    public class EmpSalesBySalespersonReportOptions : EmpSalesReportOptions
    {       

        #region Properties
        /// <summary>
        /// Overridden
        /// </summary>
        public override Boolean EnableOKButton
        {
            get
            {
                // With an empty selection Count is 0 and the button stays disabled.
                return (SelectSalespersonCategory.SelectedItemIdList.Count > 0);
            }
        }
        /// <summary>
        /// Overridden
        /// </summary>
        public override string ReportOptionsTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Custsale", "SALESBYPERSONRPTNAME");
            }
        }
        #endregion

        #region Non-Persistence Functions
        /// <summary>
        /// Overridden
        /// </summary>
        /// <returns></returns>
        protected override ReportInfo CreateDetailReportInfo()
        {
            // The same resource section and key serve as both the export name and the title; the
            // detail report gets ID 400.
            return new EmpSalesBySalesPersonDetReportInfo(this,
                "Custsale", "SALPERSDET",
                "Custsale", "SALPERSDET", 400);
        }
        /// <summary>
        /// Overridden
        /// </summary>
        /// <returns></returns>
        protected override ReportInfo CreateSummaryReportInfo()
        {
            return new EmpSalesBySalesPersonSummReportInfo(this,
                "Custsale", "SALPERSSUM",
                "Custsale", "SALPERSSUM", 399);
        }
        /// <summary>
        /// Overridden
        /// </summary>
        /// <returns></returns>
        protected override int CreateReportTypeID()
        {
            // The type ID equals the summary report's ID, 399, set in CreateSummaryReportInfo.
            return 399;
        }
        #endregion

    }
}
