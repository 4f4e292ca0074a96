/*
 * Abstract base for the customer analysis vertical reports. It fixes the report id and builds a
 * customer-product analysis options model with a customer diff, leaving the name to subclasses.
 * Visibility needs the CEN module together with both the sales and the inventory journal report
 * checks.
 */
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
using Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports;

namespace Sage.Simply.Domain
{
    public abstract class CustomerAnalysisReport : VerticalReportItem
    {
        #region Constructor
        public CustomerAnalysisReport()
        {
            ReportID = (int)Common.ReportId.SaleAnalysisByCust;
        }

        #endregion 

        #region Methods Overriden
        public override ReportOptionsModel CreateReportOptionsModel()
        {
            // A new options model and a new diff are built on each call, so separate calls never
            // share an options instance.
            ReportOptionsModel repModel = new CustProdAnalysisReportOptions(new CustAnalysisDiff());
            return repModel;	
        }
        #endregion 

        #region Public Properties

        
        public override bool Visible
        {
            get 
            {
                return User.Instance.IncludeModule(MODULES.CEN) &&
                    User.Instance.CanReportSalesJournal() &&
                    User.Instance.CanReportInventoryJournals();
            }
        }
        #endregion
    }
}
