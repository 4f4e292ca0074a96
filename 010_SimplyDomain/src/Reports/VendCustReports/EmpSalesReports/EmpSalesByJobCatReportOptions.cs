#region Using Directives
using System;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
#endregion

namespace Simply.Domain.Reports.VendCustReports.EmpSalesReports
{
    /// <summary>
    /// SalesByJobCatReportOptions
    /// </summary>
    public class EmpSalesByJobCatReportOptions : EmpSalesReportOptions
    {
        #region Social Data
        /// <summary>
        /// Created in the constructor and never replaced, so SelectJobCatCategory is never null.
        /// </summary>
        private JobCategoryCategory m_selectJobCatCategory;
        /// <summary>
        /// Check-box ID under which the category stores its include-inactive flag; protected so
        /// subclasses can change it before construction completes.
        /// </summary>
        protected short m_includeInactiveChkID = 1;
        #endregion
        #region Properties
        /// <summary>
        /// Overridden
        /// </summary>
        public override Boolean EnableOKButton
        {
            get
            {
                // OK is enabled only when at least one job category is selected.
                return (SelectJobCatCategory.SelectedItemIdList.Count > 0);
            }
        }        
        /// <summary>
        /// SelectJobCatCategory
        /// </summary>
        public JobCategoryCategory SelectJobCatCategory
        {
            get
            {
                return m_selectJobCatCategory;
            }
        }
        #endregion

        #region Constructors
        public EmpSalesByJobCatReportOptions() : base()
        { 
            m_selectJobCatCategory = new Simply.Domain.Reports.Support.JobCategoryCategory(this, m_includeInactiveChkID);
        }
        #endregion

        #region Override Functions for Non-Persistence Use
        /// <summary>
        /// Initializes the Report Option to the default value.
        /// </summary>
        /// 
        /// <revisiondate>Feb/1/2005</revisiondate>
        /// <revdescription>
        /// Group all the job categories into one when this report is initialized.
        /// </revdescription>
        /// <reason>
        /// This is the same logic as what existed in JobReports pre-F2
        /// </reason>
        /// <revision>1</revision>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            // Resets the category selection after the base defaults are applied; the base call
            // runs first so its resets come before this one.
            m_selectJobCatCategory.Initialize();
        }
        /// <summary>
        /// Overridden
        /// </summary>
        public override String ReportOptionsTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Custsale", "SALJOBCATRPTNAME");
            }
        }
        /// <summary>
        /// Overridden
        /// </summary>
        /// <returns></returns>
        protected override ReportInfo CreateSummaryReportInfo()
        {
            // The summary report info uses ID 402, the same value as CreateReportTypeID.
            return new EmpSalesByJobCatSummReportInfo(this,
                "Custsale", "SALJOBCATSUM",
                "Custsale", "SALJOBCATSUM", 402);
        }
        /// <summary>
        /// Overridden
        /// </summary>
        /// <returns></returns>
        protected override ReportInfo CreateDetailReportInfo()
        {
            // The detail report info uses ID 403, separate from the summary ID 402.
            return new EmpSalesByJobCatDetReportInfo(this,
                "Custsale", "SALJOBCATDET",
                "Custsale", "SALJOBCATDET", 403);
        }
        /// <summary>
        /// Overridden
        /// </summary>
        /// <returns></returns>
        protected override int CreateReportTypeID()
        {
            return 402;
        }        
        #endregion
    }
}
