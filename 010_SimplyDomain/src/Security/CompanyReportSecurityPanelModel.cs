/*
 * Report-security panel for company reports, which takes its module name from the setup resources
 * and formats a description from that name.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Util = Sage.Simply.Domain.Utility.Util;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Security
{
    /// <summary>
    /// Report-permission panel for company reports, mapped to the Financials module.
    /// </summary>
    public class CompanyReportSecurityPanelModel : ReportSecurityBasePanelModel
    {
        public CompanyReportSecurityPanelModel() : base()
        {
        }

        protected override ManagedRptAccessModule Module
        {
            get
            {
                return ManagedRptAccessModule.Financials;
            }
        }

        /// <summary>
        /// ModuleName must be assigned before base.UpdatePanelText, so the base works with the
        /// company name rather than a previous value.
        /// </summary>
        public override void UpdatePanelText()
        {
            this.ModuleName = SimplyLanguage.Instance.GetString("setup", "TV_COMPANY");

            base.UpdatePanelText();
        }

        public override void UpdateReportDescription()
        {
            // The text is a fixed English format, not a resource string. Example: if ModuleName is
            // X, the description reads Report Description for X Reports.
            this.ReportDescription = String.Format("Report Description for {0} Reports", ModuleName);
        }
    }
}
