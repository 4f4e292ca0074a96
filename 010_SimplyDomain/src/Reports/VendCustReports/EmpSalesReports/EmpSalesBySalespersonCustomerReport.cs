using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Utility;

using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;

using Simply.Domain.LedgersUtil;

namespace Simply.Domain.Reports.VendCustReports.EmpSalesReports
{
    /// <summary>
    /// Report info for Employee Sales By Customer Summary.
    /// </summary>
    public class EmpSalesBySalespersonCustSummReportInfo : 
        EmpSalesBySalespersonSummReportInfo
    {
        #region constructors

        /// <summary>
        /// Default constructor necessary for reflection during
        /// creation of instance of this class. EG. RealizeReportInfo()
        /// </summary>
        public EmpSalesBySalespersonCustSummReportInfo()
        { }
        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="option"></param>
        public EmpSalesBySalespersonCustSummReportInfo(EmpSalesBySalespersonReportOptions option)
            : base(option, (int)MainMenuCommands.REPORT_SALESPERSON_BYCUST_SUMM)
        { }

        #endregion constructors

        #region abstract class implementation

        /// <summary>
        /// This gets its menu id through the constructor and otherwise differs from the item
        /// summary only in its column set and its builder.
        /// </summary>
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList columnsList = new BasicList<ReportColumns>();
            columnsList.Add(new EmpSalesBySalespersonCustSummReportColumns());

            return columnsList;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new EmpSalesBySalespersonCustSummReportBuilder();
        }

        #endregion classs implementation
    }

    /// <summary>
    /// Report info for Employee Sales By Customer detail.
    /// </summary>
    public class EmpSalesBySalespersonCustDetReportInfo : EmpSalesBySalespersonDetReportInfo
    {

        #region constructors

        /// <summary>
        /// Default constructor necessary for reflection during
        /// creation of instance of this class. EG. RealizeReportInfo()
        /// </summary>
        public EmpSalesBySalespersonCustDetReportInfo()
        { }
        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="option"></param>
        public EmpSalesBySalespersonCustDetReportInfo(EmpSalesBySalespersonReportOptions option)
            : base(option, (int)MainMenuCommands.REPORT_SALESPERSON_BYCUST_DET)
        { }

        #endregion constructors

        #region abstract class implementation

        /// <summary>
        /// The customer detail report reuses the shared detail column layout through
        /// EmpSalesBySalespersonCustDetReportColumns, which sets only the caption and width of
        /// column 1.
        /// </summary>
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList columnsList = new BasicList<ReportColumns>();
            columnsList.Add(new EmpSalesBySalespersonCustDetReportColumns());

            return columnsList;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new EmpSalesBySalespersonCustDetReportBuilder();
        }

        #endregion classs implementation
    }
}
