/*
 * Report-security panel for banking reports: it fixes the module to Banking, takes its module name
 * from the report-centre resources and builds a description from that name.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Util = Sage.Simply.Domain.Utility.Util;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Security
{
    public class BankingReportSecurityPanelModel : ReportSecurityBasePanelModel
    {
        public BankingReportSecurityPanelModel() : base()
        {
        }

        protected override ManagedRptAccessModule Module
        {
            get
            {
                return ManagedRptAccessModule.Banking;
            }
        }

        /// <summary>
        /// ModuleName is set before delegating, so the base update already sees the banking name.
        /// </summary>
        public override void UpdatePanelText()
        {
            this.ModuleName = SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAMEGRP_BANKING");

            base.UpdatePanelText();
        }

        public override void UpdateReportDescription()
        {
            this.ReportDescription = String.Format("Report Description for {0} Reports", ModuleName);
        }
    }
}
