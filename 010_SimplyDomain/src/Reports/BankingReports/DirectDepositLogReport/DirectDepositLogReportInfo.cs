/*
 * Wires the direct deposit log report to its columns, sort filter and builder through factory
 * overrides. The option constructor passes resource identifiers and the DirectDepositLog type id
 * to the base. ShowHideColumns hides the user column when no more than one user is loaded.
 */
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.BankingReports.DirectDepositLogReport
{
    public class DirectDepositLogReportInfo : ReportInfoConcrete
    {
        //*****************************************
        // * * * * Constructor(s) * * * * *
        //*****************************************
        public DirectDepositLogReportInfo() : base()
        {
        }
        /// <summary>
        /// The four strings are passed as-is as resource section and key pairs, followed by the
        /// report type id.
        /// </summary>
        public DirectDepositLogReportInfo(ReportOptionsModel option)
            : base(option, "Expfiles", "EFTLOG_FILE", "ElecTran", "EFT_DIRECT_DEPOSIT_LOG_RES", ReportTypeIDs.DirectDepositLog)
        {
        }

        /// <summary>
        /// The list holds one column group, and ShowHideColumns reads it back at index 0.
        /// </summary>
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList lst = new Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<ReportColumns>();
            lst.Add(new DirectDepositLogReportColumns());
            return lst;
        }
        public override ReportSortFilter CreateReportSortFilter()
        {
            ReportSortFilter filter = new DirectDepositLogReportSortFilter();
            return filter;
        }
        public override ReportBuilder CreateReportBuilder()
        {
            return new DirectDepositLogReportBuilder();
        }
        /// <summary>
        /// The user list is reloaded on each call. For example, one loaded user gives showUser
        /// false, which hides the User column.
        /// </summary>
        public override void ShowHideColumns()
        {
            UserListItemList userList = new UserListItemList();
            userList.Load();
            bool showUser = userList.Count > 1;

            ReportOptionsModel optionsModel = base.OptionsModel;

            //the first column group is for direct deposit log columns
            ReportColumns cols = this.ReportColumnsColl[0] as ReportColumns;
            cols.HideColumn(DirectDepositLogReportColumns.User, !showUser);
        }
    }
}
