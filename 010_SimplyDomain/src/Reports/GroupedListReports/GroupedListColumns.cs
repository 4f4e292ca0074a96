using Simply.Domain.Data;
using Simply.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.DataViewers;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.GroupedListReports
{
    /// <summary>
    /// Represents the simply.reports.reportcols table in the database
    /// </summary>
    public abstract class GroupedListColumns : ReportColumns
    {
        #region Protected members
        /// <summary>
        /// Left column width, in the same units as the column widths below.
        /// </summary>
        protected const int LEFTCOL_WIDTH = 5;

        /// <summary>
        /// Add the user defined titles to the columns, starting at the specified ID
        /// </summary>
        /// <param name="titles"></param>
        /// <param name="startingID"></param>
        protected void AddUserDefinedColumns(AdditionalInfoTitle titles, int startingID)
        {
            AddUserDefinedColumns(titles, startingID, startingID);
        }

        /// <summary>
        /// Add the user defined titles to the columns, starting at the specified ID
        /// </summary>
        /// <param name="titles"></param>
        /// <param name="startingID"></param>
        /// <param name="startingOrder"></param>
        protected void AddUserDefinedColumns(AdditionalInfoTitle titles, int startingID, int startingOrder)
        {
            // start at first index of udf
            int colId = startingID;
            // colId and order advance even for blank or hidden titles, so each title keeps a fixed
            // ID regardless of which others are set.
            for (int i = 0; i < titles.NumTitles; i++)
            {
                string curTitle = titles.GetTitleByNdx(i);

                // Only show if UD fields are supposed to be included in reports according to Version.
                if (curTitle.Length > 0 && VersionFactoryDomain.Instance.IncludeUserDefinedInReports())
                {
                    AllColumns.Add(new SimplyReportColumn(colId, startingOrder, StatusWidth, curTitle, curTitle, HAlign.Left, HAlign.Left, false));
                }
                colId += 1;
                startingOrder += 1;
            }
        }
        #endregion
    }
}
