using Simply.Domain.Utility;

using Simply.Framework.Domain.Reports;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Common.Interfaces;

namespace Simply.Domain.Reports.GroupedListReports
{
    /// <summary>
    /// Sub class for Sort and Filter criteria
    /// </summary>
    /// <typeparam name="NEWSORTFILTER"></typeparam>
    public abstract class GroupedListSortFilter<NEWSORTFILTER> : ReportSortFilterGeneric<NEWSORTFILTER> where NEWSORTFILTER : ReportSortFilter, new()
    {
        /// <summary>
        /// Convert an AdditionalInfoTitle to SortOrder
        /// </summary>
        /// <param name="orderStart"></param>
        /// <param name="additionalInfoTitle"></param>
        /// <param name="idStart"></param>
        protected void AddUserDefinedSortOptions(ref short orderStart, AdditionalInfoTitle additionalInfoTitle, int idStart)
        {
            // A null title set simply adds no sort options.
            if (additionalInfoTitle == null)
            {
                return;
            }
            for (int i = 0; i < additionalInfoTitle.NumTitles; i++)
            {
                string curTitle = additionalInfoTitle.GetTitleByNdx(i);
                // Only show if UD fields are supposed to be included in reports according to Version.
                if (curTitle.Length > 0 && VersionFactoryDomain.Instance.IncludeUserDefinedInReports())
                {
                    // The resource key uses a 1-based suffix, so index 0 maps to ..._FIELD1.
                    ISimplyString sqlString = new SimplySQLString("sbl_filter", "SBL_RPTSRTFLTR_USRDEF_FIELD" + (i + 1).ToString());
                    AddField(orderStart, curTitle, sqlString, new ReportFilterStringType(), idStart);
                }
                // Order and ID advance even for skipped titles, keeping IDs aligned with title
                // positions.
                orderStart += 1;
                idStart += 1;
            }
        }
    }
}
