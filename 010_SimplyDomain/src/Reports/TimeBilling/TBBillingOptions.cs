/*
 * Adds the invoiced and uninvoiced account check boxes to the time and billing options and allows
 * the report to run only when at least one of them is set. Both are stored in the report options
 * under check box IDs 3 and 4, and a default template turns both on.
 */
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Simply.Domain.Reports;
using Simply.Domain.Reports.Support;

using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.TimeBilling
{
    public abstract class TBBillingOptions : TBOptions
    {
   
        /// <summary>
        /// Both boxes cleared would select no accounts at all, so the OK button is disabled then,
        /// as well as whenever the base disables it.
        /// </summary>
        public override bool EnableOKButton
        {
            get
            {
                if (!base.EnableOKButton)
                	return false;
                
                if (IncludeInvoicedAccounts == false && IncludeUnInvoicedAccounts == false)
                    return false;                
               
                return true;
            }
        }



        public bool IncludeInvoicedAccounts
        {
            get { return this.ReportOptions.GetCheckBoxOption(RT_TIME_INVOICEDACT); }
            set { this.ReportOptions.SetCheckBoxOption(RT_TIME_INVOICEDACT, value); }
        }
        private const int RT_TIME_INVOICEDACT = 3;
        
        public bool IncludeUnInvoicedAccounts
        {
            get { return this.ReportOptions.GetCheckBoxOption(RT_TIME_UNINVOICEDACT); }
            set { this.ReportOptions.SetCheckBoxOption(RT_TIME_UNINVOICEDACT, value); }
        }
        private const int RT_TIME_UNINVOICEDACT = 4;

       
        /// <summary>
        /// Starts from the base defaults, then includes both invoiced and uninvoiced accounts so a
        /// new template passes the EnableOKButton check.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            IncludeInvoicedAccounts = true;
            IncludeUnInvoicedAccounts = true;

        }
    }
}
