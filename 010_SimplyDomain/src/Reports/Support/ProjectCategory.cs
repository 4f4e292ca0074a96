/*
 * Supplies the project-specific parts of a report's category selection: the company's localized
 * project term as the display name, the include-inactive label built from it, the report options
 * ID type, and the project list to choose from. CreateList builds the project list using the
 * include-inactive flag as it stands at the time of the call.
 */
using System;
using System.Text;
using Simply.Framework.Domain.Reports;

using Simply.Domain.LedgersUtil;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.Support
{
    public class ProjectCategory : Support.SelectCategory
    {
        public ProjectCategory(ReportOptionsModel opts, int includeInactiveChkID) : base(opts, includeInactiveChkID)
        {
        }

        public override string InactiveString
        {
            get
            {
                // With no project term there is no label; otherwise '&' is prepended to the
                // localized format before the project term is inserted.
                if (DisplayName == "")
                    return "";

                string inactive = "&" + SimplyLanguage.Instance.GetString(
                    "TimeRep", "TBR_ITEM_INACTPRJS");
                return String.Format(inactive, DisplayName);
            }
        }

        public override string DisplayName
        {
            get
            {
                return CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName;
            }
        }

        public override ReportOptionsIDType ReportOptionsIDType
        {
            get
            {
                return ReportOptionsIDType.ProjectTransListOptions;
            }
        }

        public override ListItemCollection CreateList()
        {
            // The list reflects IncludeInactive only as it is at this moment, so after that flag
            // changes the list has to be created again.
            ProjectListModel list = new ProjectListModel(this.IncludeInactive);
            return list;
        }
    }
}
