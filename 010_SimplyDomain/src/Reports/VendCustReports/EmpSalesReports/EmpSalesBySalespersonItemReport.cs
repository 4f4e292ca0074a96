/*
 * Links the salesperson-by-item summary and detail reports to their menu command IDs, column
 * collections and builders. The summary info also hides five columns depending on the options.
 * When IncludeCatInventory is off it hides columns 1, 3, 4, 6 and 7, leaving 0, 2 and 5 visible.
 */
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
    /// Report info for Employee Sales By Item Summary.
    /// </summary>
    public class EmpSalesBySalespersonItemSummReportInfo : 
        EmpSalesBySalespersonSummReportInfo
    {
        #region constructors

        /// <summary>
        /// Default constructor necessary for reflection during
        /// creation of instance of this class. EG. RealizeReportInfo()
        /// </summary>
        public EmpSalesBySalespersonItemSummReportInfo()
        { }
        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="option"></param>
        public EmpSalesBySalespersonItemSummReportInfo(EmpSalesBySalespersonReportOptions option)
            : base(option, (int)MainMenuCommands.REPORT_SALESPERSON_BYITEM_SUMM)
        { }

        #endregion constructors

        #region abstract class implementation

        /// <summary>
        /// Uses an `as` cast, so it yields null when OptionsModel is of another type, and
        /// ShowHideColumns would then throw when reading IncludeCatInventory.
        /// </summary>
        protected EmpSalesBySalespersonReportOptions EmpSalesOptions
        {
            get { return base.OptionsModel as EmpSalesBySalespersonReportOptions;  }
        }

        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList columnsList = new BasicList<ReportColumns>();
            columnsList.Add(new EmpSalesBySalespersonItemSummReportColumns());

            return columnsList;
        }

        /// <summary>
        /// Passes the negated option to each HideColumn call. Example: with IncludeCatInventory
        /// false each call gets true, and with it true each gets false, so all five columns toggle
        /// together.
        /// </summary>
        public override void ShowHideColumns()
        {
            // Index 0 is the single summary column collection added by CreateReportColumnsColl
            // above.
            ReportColumns cols = ReportColumnsColl[0] as ReportColumns;

            cols.HideColumn(1, !EmpSalesOptions.IncludeCatInventory);
            cols.HideColumn(3, !EmpSalesOptions.IncludeCatInventory);
            cols.HideColumn(4, !EmpSalesOptions.IncludeCatInventory);
            cols.HideColumn(6, !EmpSalesOptions.IncludeCatInventory);
            cols.HideColumn(7, !EmpSalesOptions.IncludeCatInventory);
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new EmpSalesBySalespersonItemSummReportBuilder();
        }

        #endregion classs implementation
    }

    /// <summary>
    /// Report info for Employee Sales By Item detail.
    /// </summary>
    public class EmpSalesBySalespersonItemDetReportInfo : EmpSalesBySalespersonDetReportInfo
    {
        #region constructors

        /// <summary>
        /// Default constructor necessary for reflection during
        /// creation of instance of this class. EG. RealizeReportInfo()
        /// </summary>
        public EmpSalesBySalespersonItemDetReportInfo()
        { }
        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="option"></param>
        public EmpSalesBySalespersonItemDetReportInfo(EmpSalesBySalespersonReportOptions option)
            : base(option, (int)MainMenuCommands.REPORT_SALESPERSON_BYITEM_DET)
        { }

        #endregion constructors

        #region abstract class implementation

        /// <summary>
        /// The detail info supplies only its column collection and builder and does not override
        /// ShowHideColumns.
        /// </summary>
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList columnsList = new BasicList<ReportColumns>();
            columnsList.Add(new EmpSalesBySalespersonItemDetReportColumns());

            return columnsList;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new EmpSalesBySalespersonItemDetReportBuilder();
        }

        #endregion classs implementation
    }
}
