using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Simply.Domain.Reports;
using Simply.Domain.Reports.ListReports;
using Simply.Domain.Reports.GroupedListReports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.GroupedListReports
{
    /// <summary>
    /// Represents the simply.reports.reportoptionsmodel table in the database
    /// </summary>
    public abstract class GroupedListReportOptions : ListReportOptions
    {
        #region Properties/methods
        /// <summary>
        /// Get or set the GroupBy from DB
        /// </summary>
        public int GroupBy
        {
            // The group-by choice is stored in the first combo box slot of the saved options row,
            // so it holds an option ID, not an index into GroupOptions.
            get { return ReportOptions.ComboBox1; }
            set
            {
                // Setting the same value again skips the change notifications entirely.
                if (GroupBy != value)
                {
                    PrePropertySet("GroupBy", GroupBy, value);
                    try
                    {
                        ReportOptions.ComboBox1 = value;
                    }
                    finally
                    {
                        // PostPropertySet runs in finally so the notification pairs up with
                        // PrePropertySet even if the store throws.
                        PostPropertySet("GroupBy", value);
                    }
                }
            }
        }

        /// <summary>
        /// Return the current GroupByOption
        /// </summary>
        public GroupByOption GroupByOption
        {
            get
            {
                // Linear search by ID; returns null when the saved ID matches none of the current
                // options, for example after a user-defined title is cleared.
                foreach (GroupByOption gbo in GroupOptions)
                    if (gbo.ID == GroupBy)
                        return gbo;
                return null;
            }
        }

        /// <summary>
        /// Return a list of GroupByOption to populate a drop down list
        /// </summary>
        public ListItemCollection DropDownList
        {
            get
            {
                ListItemCollection combos = new ListItemCollection();

                // Each item shows the option name and carries its ID as the value, so a selection
                // maps straight back to GroupBy.
                foreach (GroupByOption gbo in GroupOptions)
                    combos.AddOneDataLine(gbo.Name, gbo.ID);

                return combos;
            }
        }

        /// <summary>
        /// Return a List of GroupByOption
        /// </summary>
        public IBasicList GroupOptions
        {
            get { return m_groupByOptions; }
        }

        /// <summary>
        /// InitForVerticalReport
        /// </summary>
        /// <param name="name"></param>
        public override void InitForVerticalReport(string name)
        {
            base.InitForVerticalReport(name);
            // Grouping is reset to the first option before inactive rows are turned off for the
            // vertical layout.
            SetFirstAvailableGroupBy();
            IncludeInactive = false;
        }

        /// <summary>
        /// Set up for new report
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            SetFirstAvailableGroupBy();
        }

        /// <summary>
        /// Get sort index, must be differ from 32767 or 32768 since those are used in the selection list screen for group by and subtotals
        /// </summary>
        /// <returns></returns>
        public override IBasicList GetSortCriteria()
        {
            // The group-by expression is always sorted first, with ID -1, so rows of one group
            // stay together ahead of the user's own sort keys.
            IBasicList sortList = ReportSortFilter.GetSortCriteria();

            IBasicList fullList = new BasicList<SortCriteria>();

            // Throws if GroupBy matches no option; Read and the Init methods reset it to the first
            // option to avoid that.
            ISimplyString sqlString = GroupByOption.SQLString;

            fullList.Add(new SortCriteria(-1, sqlString, false));

            if (sortList != null)
            {
                foreach (SortCriteria sc in sortList)
                {
                    // User sort IDs are shifted up by one, so an ID of 0 becomes 1 and none can
                    // collide with the -1 group entry.
                    short id = (short)(sc.ID + 1);
                    SimplySQLString str = new SimplySQLString(sc.SQLString.ResourceFile, sc.SQLString.ResourceID);

                    fullList.Add(new SortCriteria(id, str, sc.Descending, sc.ColumnID));
                }
            }

            return fullList;
        }

        /// <summary>
        /// GetFilterCriteria
        /// </summary>
        /// <returns></returns>
        public override IBasicList GetFilterCriteria()
        {
            return ReportSortFilter.GetFilterCriteria();
        }

        /// <summary>
        /// Read the DB stored records and return if everything is fine
        /// </summary>
        /// <param name="reportOptionsID"></param>
        /// <returns></returns>
        public override bool Read(int reportOptionsID)
        {
            // The base result is passed through unchanged; only the grouping is repaired here.
            bool notFound = base.Read(reportOptionsID);

            // A stored group-by that no longer exists falls back to the first available option
            // instead of leaving GroupByOption null.
            if (GroupByOption == null)
            {
                SetFirstAvailableGroupBy();
            }

            return notFound;
        }
        #endregion

        #region Protected members
        /// <summary>
        /// Convert an AdditionalInfoTitle to GroupByOptions
        /// </summary>
        /// <param name="titles"></param>
        /// <param name="groupOptions"></param>
        /// <param name="startingID"></param>
        protected void AddUserDefinedGroupOptions(AdditionalInfoTitle titles, IBasicList groupOptions, int startingID)
        {
            // Blank titles are skipped, but IDs still advance with the index, so title 2 always
            // gets startingID + 2 whether or not title 1 is set.
            for (int i = 0; i < titles.NumTitles; i++)
            {
                if (titles.GetTitleByNdx(i).Length > 0)
                {
                    groupOptions.Add(new UserDefinedGroupBy(titles.GetTitleByNdx(i), i, startingID + i));
                }
            }
        }

        /// <summary>
        /// SetFirstAvailableGroupBy
        /// </summary>
        protected void SetFirstAvailableGroupBy()
        {
            // Requires at least one group option to exist; an empty list throws here.
            GroupBy = ((GroupOptions[0] as GroupByOption).ID);
        }
        #endregion

        #region Private members
        private IBasicList m_groupByOptions = new BasicList<GroupByOption>();
        #endregion
    }
}
