/*
 * Holds the abstract base for customer analysis vertical reports and its top-20-by-profit variant.
 * The base fixes the report ID and builds an options model around a customer-analysis setting
 * object. It hides the report unless the user has the CEN module plus both journal reporting
 * rights. Each variant first calls the base options method and then applies one Init call to
 * choose its ranking.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports;
using Simply.Framework.Domain.Reports;

namespace Sage.Simply.Domain
{
    public abstract class CustomerAnalysisReport : VerticalReportItem
    {        
        public CustomerAnalysisReport()
            : base()
        {
            // Subclasses here never set ReportID again, so every customer analysis variant shares
            // this value.
            this.ReportID = 361;//The id for cust/prod Analysis report
        }

        public override ReportOptionsModel CreateReportOptionsModel()
        {
            // Each call returns a new options object, so a subclass can change it without touching
            // any other report's options.
            CustProdAnalysisReportOptions prdtRptOptions = new CustProdAnalysisReportOptions(new CustAnalysisDiff());
            return prdtRptOptions;
        }

         public override bool Visible
         {
             get
             {
                 // All three checks must pass. When this is false,
                 // VerticalReportItemList.AddReport leaves the report out of the list.
                 return  Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.CEN)
                      && Sage.Simply.Domain.Entities.User.Instance.CanReportSalesJournal()
                      && Sage.Simply.Domain.Entities.User.Instance.CanReportInventoryJournals();
             }
         }
    }

    public class Top20ProfitCustAnalReport : CustomerAnalysisReport
    {        
        public Top20ProfitCustAnalReport()
            : base()
        {
            this.Name = SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_CUSTANAL_TOP20");
        }

        public override ReportOptionsModel CreateReportOptionsModel()
        {
            // The base returns a CustProdAnalysisReportOptions, so the cast works. The Init call
            // switches it to the top-20 profit ranking.
            CustProdAnalysisReportOptions custProdRptOptions = (CustProdAnalysisReportOptions)base.CreateReportOptionsModel();
            custProdRptOptions.InitForTop20ProfitsVerticalReport();
            return custProdRptOptions;
        }
    }

}
