/*
 * Sets the grouping choices for the grouped vendor list, report type 355. Department is added as
 * id 0 only when departments are enabled, while city, province or state, and country keep ids 1 to
 * 3 either way. User-defined vendor fields start at 4.
 */
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Domain.Reports.ListReports;
using Simply.Domain.Reports;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.GroupedListReports
{
    public class VendorGroupedListReportOptions : VCGroupedListReportOptions
    {

        #region Constructors

        public VendorGroupedListReportOptions()
            : base()
        {
            if (CompOther.Instance.UseDepartments)
                GroupOptions.Add(new DepartmentGroupBy(0));

            // The vendor city filter key is passed in because CityGroupBy takes its SQL resource
            // from the caller.
            GroupOptions.Add(new CityGroupBy(1, LangKeys.SBL_RPTFLTR_GRPVEN_CITY));
            GroupOptions.Add(new ProvinceGroupBy(2));
            GroupOptions.Add(new CountryGroupBy(3));

            AddUserDefinedGroupOptions(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).VendorTitles,
            GroupOptions, 4);
        }
        #endregion

        #region Overrides
        protected override int CreateReportTypeID()
        {
            return 355;
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new VendorGroupedListReportInfo(this);
        }
        #endregion
    }
}
