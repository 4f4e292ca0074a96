/*
 * Holds the abstract base for product analysis vertical reports and four ranking variants: top 20
 * and bottom 30, each by profit or by revenue. The base sets report ID 362 and builds a
 * CustProdAnalysisReportOptions around a product-analysis setting object. It shows the report only
 * when the user has the INVENT module plus sales and inventory journal reporting rights. Each
 * variant takes its display name from the VerticalRpt strings. After calling the base options
 * method, each applies one Init call to pick its ranking.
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
    public abstract class ProductAnalysisReport : VerticalReportItem
    {        
        public ProductAnalysisReport()
            : base()
        {
            // Every product variant below inherits this ID. The customer analysis base uses 361
            // instead, so the two families stay apart.
            this.ReportID = 362;
        }

        public override ReportOptionsModel CreateReportOptionsModel()
        {
            // Passing ProdAnalysisDiff is what makes these options product-based. The customer
            // analysis base passes CustAnalysisDiff to the same options type.
            CustProdAnalysisReportOptions prdtRptOptions = new CustProdAnalysisReportOptions(new ProdAnalysisDiff());
            return prdtRptOptions;
        }

        public override bool Visible
        {
            get
            {
                // Needs the same two journal rights as the customer reports, but checks INVENT
                // where they check CEN. All three conditions must be true.
                return Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.INVENT) &&
                        Sage.Simply.Domain.Entities.User.Instance.CanReportSalesJournal() &&
                        Sage.Simply.Domain.Entities.User.Instance.CanReportInventoryJournals();
            }
        }
    }

    /// <summary>
    /// Product variant ranking the top 20 by profit.
    /// </summary>
    public class Top20ProfitProductAnalReport : ProductAnalysisReport
    {
        public Top20ProfitProductAnalReport()
            : base()
        {            
            this.Name = SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_PRDTANAL_TOP20");
        }

        public override ReportOptionsModel CreateReportOptionsModel()
        {
            // The base always returns a CustProdAnalysisReportOptions, so the cast holds. Only the
            // ranking is changed.
            CustProdAnalysisReportOptions prdtRptOptions = (CustProdAnalysisReportOptions)base.CreateReportOptionsModel();
            prdtRptOptions.InitForTop20ProfitsVerticalReport();
            return prdtRptOptions;
        }         
    }

    /// <summary>
    /// Product variant ranking the top 20 by revenue instead of profit.
    /// </summary>
    public class Top20RevenueProducttAnalReport : ProductAnalysisReport
    {
        public Top20RevenueProducttAnalReport()
            : base()
        {
            this.Name = SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_PRDTANAL_TOP20_BYREV");
        }

        public override ReportOptionsModel CreateReportOptionsModel()
        {
            // Switches the product options to the top-20 revenue ranking.
            CustProdAnalysisReportOptions prdtRptOptions = (CustProdAnalysisReportOptions)base.CreateReportOptionsModel();
            prdtRptOptions.InitForTop20RevenueVerticalReport();
            return prdtRptOptions;
        }
    }

    /// <summary>
    /// Product variant ranking the bottom 30 by profit.
    /// </summary>
    public class Bottom30ProfitProductAnalReport : ProductAnalysisReport
    {
        public Bottom30ProfitProductAnalReport()
            : base()
        {
            this.Name = SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_PRDTANAL_BTM30");
        }
        public override ReportOptionsModel CreateReportOptionsModel()
        {
            CustProdAnalysisReportOptions prdtRptOptions = (CustProdAnalysisReportOptions)base.CreateReportOptionsModel();
            // Switches the product options to the bottom-30 profit ranking.
            prdtRptOptions.InitForBottom30ProfitsVerticalReport();
            return prdtRptOptions;
        } 
    }

    /// <summary>
    /// Product variant ranking the bottom 30 by revenue.
    /// </summary>
    public class Bottom30RevenuProductAnalReport : ProductAnalysisReport
    {
        public Bottom30RevenuProductAnalReport()
            : base()
        {
            this.Name = SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_PRDTANAL_BTM30_BYREV");
        }
        public override ReportOptionsModel CreateReportOptionsModel()
        {
            CustProdAnalysisReportOptions prdtRptOptions = (CustProdAnalysisReportOptions)base.CreateReportOptionsModel();
            // Switches the product options to the bottom-30 revenue ranking.
            prdtRptOptions.InitForBottom30RevenueVerticalReport();
            return prdtRptOptions;
        }
    }
}
