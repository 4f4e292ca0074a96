/*
 * Registers the employee time and billing summary as a vertical report. It is visible only with
 * the TIM module and the time-billing journal report check. Its report id, TbEmpSum, is the same
 * value TBBillingEmpOptions returns from CreateReportTypeID.
 */
using System.Data;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Framework.Domain.Reports;
using System.Windows.Forms;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain;
using Simply.ResourcePool;
using Simply.Domain.SalesTax;

namespace Sage.Simply.Domain
{	
    public class EmpTimeBillingReport : VerticalReportItem
    {
        #region Constructor
		public EmpTimeBillingReport()
        {
            Name = SimplyLanguage.Instance.GetString(SLBConst.VerticalRpt, "VERRPT_EMPTIMEBILLSUM"); 
            ReportID = (int)Common.ReportId.TbEmpSum;
        }
        #endregion 

        #region Methods Overriden

        public override ReportOptionsModel CreateReportOptionsModel()
        {
            // The global:: prefix is needed because inside this namespace the bare name Simply
            // resolves to a nested Simply namespace, not the top-level one that holds the options
            // class.
            ReportOptionsModel repModel = new global::Simply.Domain.Reports.TimeBilling.TBReports.TBBillingEmpOptions();
            return repModel;	
        }
        #endregion 

        #region Public Properties

        public override bool Visible
        {
            get 
            { 
                return User.Instance.IncludeModule(MODULES.TIM) &&
                    User.Instance.CanReportTimeBillingJournal();
            }
        }
		
        #endregion
    }
}
