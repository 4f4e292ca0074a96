/*
 * Defines the column set for the grouped project list report. It has four fixed columns, for name,
 * start date, end date and status, followed by the user-defined project title columns. Column IDs
 * come from the ColumnID enum, and user-defined columns are numbered from UserDefinedStart, which
 * is 4. Cloning and equality defer to the base column collection.
 */
namespace Simply.Domain.Reports.GroupedListReports {
    using Sage.Simply.Common;
    using Sage.Simply.DataTypes;
    using Sage.Simply.Domain.Entities;
    using Simply.Domain.Data;
    using Simply.Domain.Utility;

    using Simply.Framework.Domain.Reports;

    public class ProjectGroupedListColumns : GroupedListColumns {

        /// <summary>
        /// The values run from 0 to 4 in declaration order. The builder and the sort filter match
        /// columns by these same values, so inserting a member shifts every later ID.
        /// </summary>
        public enum ColumnID {
            Name,
            StartDate,
            EndDate,
            Status,
            UserDefinedStart
        };

        public override void InitDefault() {            
            string name = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PRJGRP_NAME");            
            string start = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PRJGRP_ST");
            string end = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PRJGRP_END");
            string status = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PRJGRP_STAT");
            // Each label is fetched once and used for both heading arguments. The date columns use
            // a fixed width of 20, while the name and status columns use shared widths.
            AllColumns.Add(new SimplyReportColumn((int)ColumnID.Name, 0, ReportColumns.GenNameWidth, name, name, HAlign.Left, HAlign.Left));            
            AllColumns.Add(new SimplyReportColumn((int)ColumnID.StartDate, 1, 20, start, start, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn((int)ColumnID.EndDate, 2, 20, end, end, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn((int)ColumnID.Status, 3, ReportColumns.NumTransWidth, status, status, HAlign.Left, HAlign.Left));
                        
            AddUserDefinedColumns(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectTitles, (int)ColumnID.UserDefinedStart);
        }

        public override object Clone() {
            // A new empty instance receives this instance's state through CopyTo, so the clone
            // keeps the derived type.
            ProjectGroupedListColumns colClone = new ProjectGroupedListColumns();
            this.CopyTo(colClone);

            return colClone;
        }

        public override bool Equals(object o) {
            if (o == null) {
                return false;
            }
            // Objects of different runtime types never compare equal, even when their columns
            // match.
            if (GetType() != o.GetType()) {
                return false;
            }
            ProjectGroupedListColumns other = (ProjectGroupedListColumns) o;
            if(!(base.Equals(o)))
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// Delegates to the base, which matches Equals, since Equals also defers to the base
        /// comparison.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
}
