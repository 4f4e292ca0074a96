/*
 * Ties the plain inventory list report to type id 225 and to an InventoryListReportInfo built from
 * these options; no grouping behaviour is added here.
 */
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.ListReports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.GroupedListReports
{
    public class InventoryListReportOptions : ListReportOptions
    {
      
        #region Overrides
        protected override int CreateReportTypeID()
        {
            return 225;
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new InventoryListReportInfo(this);
        }
        #endregion

    }
}
