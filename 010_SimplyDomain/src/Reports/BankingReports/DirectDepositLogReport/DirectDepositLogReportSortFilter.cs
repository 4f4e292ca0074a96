/*
 * Defines the sort and filter fields offered by the direct deposit log report, and makes copies of
 * the definition and compares them. InitDefault registers each field in turn with an ID taken from
 * a counter, adds one field only when the company has several users, and returns the default sort.
 * Clone and Equals defer to the base class for the field data. Equality also requires the exact
 * same runtime type.
 */
namespace Simply.Domain.Reports.BankingReports.DirectDepositLogReport
{
	using System;
	using Sage.Simply.Common.Interfaces;
	using Simply.Framework.Domain.Reports;
	using Sage.Simply.Domain.Entities;
	using Simply.Domain.Utility;

    public class DirectDepositLogReportSortFilter : ReportSortFilter
    {
        public DirectDepositLogReportSortFilter()
        {
        }

        /// <summary>
        /// Field IDs come from a counter that starts at 1 and goes up by one per AddField call. The
        /// seven fixed fields take IDs 1 to 7, the journal number takes 8, the journal date takes
        /// 9, and the user field, when added, takes 10.
        /// </summary>
        public override SortCriteria InitDefault()
        {
            short i = 1;

			this.AddField(i++, "ElecTran", "EFT_DDEPOSIT_NUMBER", "sbl_filter", "SBL_RPTFLTR_CHQLOG_SOURCE", new ReportFilterStringType(), 0);
			this.AddField(i++, "rpt_options", "RPTOPTN_CHQLOG_PAYEE", "NET_sbl_filter", "SBL_RPTFLTR_DIRECT_DEPOSIT_PAYEE", new ReportFilterStringType(), 2);
            this.AddField(i++, "RPTOPTN_CHQLOG_AMT", "SBL_RPTFLTR_CHQLOG_AMT", new ReportFilterNumericType(), 3);
			this.AddField(i++, "RPTOPTN_CHQLOG_CHQDATE", "SBL_RPTFLTR_CHQLOG_CHQDATE", new ReportFilterDateType(), 4);
			this.AddField(i++, "NET_rpt_options", "RPTOPTN_EFT_DIRECT_DEPOSIT_DATE", "NET_sbl_filter", "SBL_RPTFLTER_EFT_DIRECT_DEPOSIT_DATE", new ReportFilterDateType(), 5);
            this.AddField(i++, "RPTOPTN_CHQLOG_NPRINTED", "SBL_RPTFLTR_CHQLOG_NPRINTED", new ReportFilterNumericType(), 7);
            this.AddField(i++, "RPTOPTN_CHQLOG_ENTERED", "SBL_RPTFLTR_CHQLOG_ENTERED", new ReportFilterBoolType(), 8);

            // The column ID for the journal number comes from the terminology bridge, not a fixed
            // key, so its label follows the current terminology setting.
            string colId = TerminologyBridge.Create().ChqLogReportJourNumColName;
            ISimplyString colName = new SimplySQLString("sbl_filter", "SBL_RPTFLTR_CHQLOG_JNUM");
            this.AddField(i++, colId, colName, new ReportFilterNumericType(), 9);

            colId = TerminologyBridge.Create().ChqLogReportJourDateColName;
            colName = new SimplySQLString("sbl_filter", "SBL_RPTFLTR_CHQLOG_JDATE");
            this.AddField(i++, colId, colName, new ReportFilterDateType(), 10);

            // The user list is loaded every time the defaults are built. The user filter is
            // offered only when more than one user exists, because with a single user it could not
            // narrow the results.
            UserListItemList users = new UserListItemList();
            users.Load();
            if (users.Count > 1)
            this.AddField(i++, "RPTOPTN_CHQLOG_USER", "SBL_RPTFLTR_CHQLOG_USER", new ReportFilterStringType(), 6);

            // The default sort is the field with ID 1, with the final argument false.
            return new SortCriteria(1, "NET_sbl_filter", "SBL_RPTSORTDEF_EFT_DIRECT", false);
	    
		}

        public override object Clone()
        {
            // A new instance is built through the parameterless constructor, and CopyTo then moves
            // the base field state onto it.
            DirectDepositLogReportSortFilter clone = new DirectDepositLogReportSortFilter();
            CopyTo(clone);
            return clone;
        }

        public override bool Equals(object o)
        {
            if (o == null)
                return false;

            // The runtime types must match exactly, so an instance of a derived class never
            // compares equal to this one.
            if (GetType() != o.GetType())
                return false;

            DirectDepositLogReportSortFilter ddSort = (DirectDepositLogReportSortFilter)o;

            return base.Equals(o);
        }

        public override int GetHashCode()
        {
            // This defers to the base like Equals does, so objects that compare equal also give
            // the same hash code.
            return base.GetHashCode();
        }
    }
}
