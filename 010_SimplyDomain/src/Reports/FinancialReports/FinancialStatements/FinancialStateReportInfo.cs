using Simply.Domain.Data;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;
using Simply.Domain.Reports;



using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
  /// <summary>
  /// This class represents the Financial State Report
  /// </summary>
  public abstract class FinancialStateReportInfo : ReportInfo
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public FinancialStateReportInfo(ReportOptionsModel option)
      : base(option)
    {
    }

    /// <summary>
    /// Returns the collapse groups model
    /// </summary>
    public FinancialStateCollapseGroupsModel FinancialStateCollapseGroupsModel
    {
      // This is null when the collapse model is of another type.
      get { return CollapseGroupsModel as FinancialStateCollapseGroupsModel; }
    }
  }
}
