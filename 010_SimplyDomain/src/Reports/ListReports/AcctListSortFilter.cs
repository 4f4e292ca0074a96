/*
 * Defines the sort and filter fields for the account list report. InitDefault registers the
 * account number, name and GIFI fields in order, then one field per user-defined account title. It
 * returns sort criteria whose bold string is chosen by the current language.
 */
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Domain.Data;
using Simply.Domain.Reports.GroupedListReports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Collections;

namespace Simply.Domain.Reports.ListReports
{
    public class AcctListSortFilter : GroupedListSortFilter<AcctListSortFilter>
    {
        public const int ACCTNUM_FILTER_ID = 1;

        /// <summary>
        /// Builds both resource names from fixed prefixes. For example, optionPostFix "NUM" and
        /// SQLPostFix "NUMBER" give RPTOPTN_ACCTLIST_NUM and SBL_RPTRLTR_ACCTLIST_NUMBER.
        /// </summary>
        protected void AddSortOption(string optionPostFix, string SQLPostFix, short order, Sage.Simply.Common.Interfaces.IReportFilterType filterType, int colID)
        {
            const string c_prefix = "RPTOPTN_ACCTLIST_";
            const string c_prefixSQL = "SBL_RPTRLTR_ACCTLIST_";

            string optionName = c_prefix + optionPostFix;
            string sqlName = c_prefixSQL + SQLPostFix;

            AddField(order, optionName, sqlName, filterType, colID, true);
        }

        public override Sage.Simply.Domain.Entities.SortCriteria InitDefault()
        {
            const short addRptOptnsOnly = -1;

            // The fixed fields get order numbers 1, 2 and 3. The user-defined fields continue from
            // 4 because order is passed by ref, and their column IDs start at 6.
            short order = 1;
            AddSortOption("NUM", "NUMBER", order++, new ReportFilterStringType(), 0);
            AddSortOption("NAME", "NAME", order++, new ReportFilterStringType(), 1);
            AddSortOption("GIFI", "GIFI", order++, new ReportFilterStringType(), 5);
            
            CompName cn = CompNames.Instance.GetByLanguage(SimplyLanguage.Instance);
            AddUserDefinedSortOptions(ref order, cn.AccountTitles, 6);

            // French adds the _FR suffix, giving SBL_RPTRLTR_ACCTLIST_NAME_FR.
            string boldOption = "SBL_RPTRLTR_ACCTLIST_NAME";
            if (SimplyLanguage.Instance.UseFrench())
                boldOption += "_FR";

            ISimplyString boldString = new SimplySQLString("sbl_filter", boldOption);

            return new Sage.Simply.Domain.Entities.SortCriteria(addRptOptnsOnly, boldString, false, 0);
        }

    }
}
