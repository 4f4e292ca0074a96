/*
 * Sets up the grouping choices for the grouped employee list report and links it to its report
 * info and type id. The constructor fills GroupOptions in id order: city as 0, province or state
 * as 1, then the user-defined employee fields starting at 2. Each nested GroupByOption supplies a
 * display name, the filter SQL resource, the row property to group on and the way to read the
 * current group from an employee row.
 */
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.ListReports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.GroupedListReports
{
    public class EmployeeGroupedListReportOptions : GroupedListReportOptions
    {
        #region Constructors
        
        public EmployeeGroupedListReportOptions() : base()
        {
            GroupOptions.Add(new CityGroupBy(0));
            GroupOptions.Add(new ProvinceGroupBy(1));

            // Passes the employee field titles for the current language; 2 is the first id after
            // the two fixed options, so user-defined ids begin right after them.
            AddUserDefinedGroupOptions(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).EmployeeTitles, 
            GroupOptions, 2);
        }
        #endregion

        #region Overrides
        protected override int CreateReportTypeID()
        {
            return 357;

        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new EmployeeGroupedListReportInfo(this);
        }

        #endregion
        #region GroupBys

        private class CityGroupBy : GroupByOption
        {
            public CityGroupBy(int id)
                : base(id)
            {
            }

            public override string Name
            {
                get { return SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTOPTN_GRPMENLIST_CITY); }
            }

            public override Sage.Simply.Common.Interfaces.ISimplyString SQLString
            {
                get { return new SimplySQLString(LangFolders.sbl_filter, LangKeys.SBL_RPTFLTR_GRPMEN_CITY); }
            }

            public override string GroupProperty
            {
                get { return "City"; }
            }

            /// <summary>
            /// Reads City from the row. A row that is not an EmpGrpListRptData makes the as cast
            /// yield null, and the property access then throws a NullReferenceException.
            /// </summary>
            public override string CurrentGroup(Sage.Simply.Domain.Entities.Reports.ListRptData current)
            {
                return (current as Sage.Simply.Domain.Entities.Reports.EmpGrpListRptData).City;
            }

        }

        private class ProvinceGroupBy : GroupByOption
        {
            public ProvinceGroupBy(int id)
                : base(id)
            {
            }

            public override string Name
            {
                // The caption comes from the country factory instead of a resource key, so the
                // label follows whatever term that factory returns.
                get { return CountryFactoryDomain.Instance.CreateProvGroupBy(); }
            }

            public override Sage.Simply.Common.Interfaces.ISimplyString SQLString
            {
                get { return new SimplySQLString(LangFolders.sbl_filter, LangKeys.SBL_RPTFLTR_GRPMEN_PROVSTAT); }
            }

            public override string GroupProperty
            {
                get { return "ProvState"; }
            }

            public override string CurrentGroup(Sage.Simply.Domain.Entities.Reports.ListRptData current)
            {
                return (current as Sage.Simply.Domain.Entities.Reports.EmpGrpListRptData).ProvState;
            }

        }
        #endregion
    }
}
