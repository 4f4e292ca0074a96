/*
 * Extends the employee selection category of report options with a second check box whose ID is
 * given at construction. The check box value lives in the options model's ReportOptions. The
 * employee list filter is built from that value together with the inherited include-inactive
 * setting, and the select and inactive captions come from localized strings.
 */
#region Using Directives

using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

#endregion

namespace Simply.Domain.Reports.Support
{
	/// <summary>
	/// Summary description for SalespersonCategory.
	/// </summary>
	public class SalesPersonCategory : EmployeeCategory
	{ 
        #region SocialData
        /// <summary>
        /// Only the check box ID is kept here; its checked state is read and written through
        /// ReportOptions each time.
        /// </summary>
        private int m_showAllEmployeeChkID;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="opts"></param>
        /// <param name="includeInactiveChkID"></param>
        /// <param name="showAllEmployeeChkID"></param>
        public SalesPersonCategory(ReportOptionsModel opts,
            int includeInactiveChkID,
            int showAllEmployeeChkID) : base(opts, includeInactiveChkID)
        {
            m_showAllEmployeeChkID = showAllEmployeeChkID;
        }

        #endregion


        #region Properties

        #region SelectSalesPersonString

        /// <summary>
        /// Overridden
        /// </summary>
        public override string SelectString
        {
            get 
            {
                return SimplyLanguage.Instance.GetString("NET_rpt_options", "SELECT_SALESPERSON");
            }
        }
        #endregion

        /// <summary>
        /// Overridden
        /// </summary>
        public override string InactiveString
        {
            get 
            {
                return SimplyLanguage.Instance.GetString("NET_rpt_options", "INCLUDEINACTIVE_SALESPERSON");
            }
        }
        
        #region ShowAllEmployee

        /// <summary>
        /// ShowAllEmployee
        /// </summary>
        public bool ShowAllEmployee
        {
            get
            {
                // No value is cached, so a change made directly in ReportOptions under the same ID
                // shows up here at once.
                return this.OptionsModel.ReportOptions.GetCheckBoxOption(m_showAllEmployeeChkID);
            }
            set
            {
                this.OptionsModel.ReportOptions.SetCheckBoxOption(m_showAllEmployeeChkID, value);
            }
        }

        #endregion

        #region CreateEmployeeListRecFilter
        /// <summary>
        /// Create EmployeeListRecFilter
        /// </summary>
        /// <returns></returns>
        protected override Simply.Domain.LedgersUtil.EmployeeListRecFilter CreateEmployeeListRecFilter()
        {
            // The second argument is the negation of ShowAllEmployee: with the box checked the
            // filter gets false, and with it unchecked it gets true.
            return new Simply.Domain.LedgersUtil.EmployeeListRecFilter(this.IncludeInactive, 
                ! this.ShowAllEmployee);
        }
        #endregion
        #endregion
    }
}
