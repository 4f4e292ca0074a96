/*
 * Shared base for the grouped list report options, reading and writing a GroupedListReportOptions
 * model through the inherited ReportOptions. This class sets no model itself; each subclass
 * installs one in its constructor. The group-by choice is held as an item ID in GroupBy and is
 * mapped to and from display strings by scanning DropDownList. Inactive inclusion and its label
 * pass straight through to the model.
 */
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.GroupedListReports;
using Sage.Simply.Common;
using SimplySDK.Reports.Support;


namespace SimplySDK.Reports.GroupedList
{
    public class GroupedListReportOptionsSDK : ReportOptionsSDK
    {
        // ********************************************************************
        //                    Framework internal
        // ********************************************************************

        protected GroupedListReportOptions GroupedListReportOptions
        {
            get
            {
                // Null if a subclass installs a model of another type, and every member below then
                // fails on access.
                return ReportOptions as GroupedListReportOptions;
            }
        }

        // ********************************************************************
        //                    inactive items
        // ********************************************************************

        public bool IncludeInactive
        {
            get
            {
                return GroupedListReportOptions.IncludeInactive;
            }
            set
            {
                // Unlike the general ledger options, changing this flag leaves every other
                // selection untouched.
                GroupedListReportOptions.IncludeInactive = value;
            }
        }

        // ********************************************************************
        //                    Group by field
        // ********************************************************************

        public int GetNumberOfFieldsInGroupBy()
        {
            return GroupedListReportOptions.DropDownList.ListCollection.Count;
        }

        public string SetGroupByField(string field)
        {
            IListItem groupbyItem = GroupedListReportOptions.DropDownList.FindItemByDisplayString(field);
            // A display string with no match leaves GroupBy as it was, and the returned text then
            // shows the unchanged choice, or an empty string if none is set.
            if (groupbyItem != null)
            {
                GroupedListReportOptions.GroupBy = groupbyItem.ID;
            }
            return GetGroupByField();
        }

        public string GetGroupByField()
        {
            foreach (IListItem groupbyItem in GroupedListReportOptions.DropDownList.ListCollection)
            {
                if (groupbyItem.ID == GroupedListReportOptions.GroupBy)
                {
                    return groupbyItem.DisplayString;
                }
            }
            return "";
        }

        public string GetGroupByFieldAtNdx(int index)
        {
            // Counts positions itself, so index is 1-based: index 1 returns the first entry, while
            // 0, negative values or values past the count return an empty string.
            int count =0;
            foreach (IListItem groupbyItem in GroupedListReportOptions.DropDownList.ListCollection)
            {
                if (count == index-1)
                {
                    return groupbyItem.DisplayString;
                }
                count++;
            }
            return "";
        }



        // ********************************************************************
        //                    general stuff
        // ********************************************************************
        public string InactiveString
        {
            get
            {
                return GroupedListReportOptions.IncludeInactiveText;
            }
        }
    }
}
