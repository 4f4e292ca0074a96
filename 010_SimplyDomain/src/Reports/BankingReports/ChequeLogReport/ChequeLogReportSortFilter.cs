/*
 * Sets up the filter fields offered for the cheque log report and its default sort. InitDefault
 * registers each field with AddField under ids that rise from 1, and adds the user field only when
 * more than one user loads. Clone and Equals add no state of their own: they rely on the base
 * CopyTo and Equals.
 */
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.BankingReports.ChequeLogReport
{
    public class ChequeLogReportSortFilter : Simply.Framework.Domain.Reports.ReportSortFilter
    {
        # region * * * * Constructor(s) * * * * *
        public ChequeLogReportSortFilter() : base()
        {
        }
        #endregion

        #region * * * * Methods * * * * *

        /// <summary>
        /// Field ids come from sortFieldId++, so the fields get ids 1 to 9 in the order added, and
        /// the user field gets 10 when it is added.
        /// </summary>
        public override SortCriteria InitDefault()
        {
            short sortFieldId = 1;

            AddField(sortFieldId++, "RPTOPTN_CHQLOG_SOURCE", "SBL_RPTFLTR_CHQLOG_SOURCE", new ReportFilterStringType(), 0);
            AddField(sortFieldId++, "RPTOPTN_CHQLOG_CHQTYPE", "SBL_RPTFLTR_CHQLOG_CHQTYPE", new ReportFilterChequeType(), 1);
            AddField(sortFieldId++, "RPTOPTN_CHQLOG_PAYEE", "SBL_RPTFLTR_CHQLOG_PAYEE", new ReportFilterStringType(), 2);
            AddField(sortFieldId++, "RPTOPTN_CHQLOG_AMT", "SBL_RPTFLTR_CHQLOG_AMT", new ReportFilterNumericType(), 3);
            AddField(sortFieldId++, "RPTOPTN_CHQLOG_CHQDATE", "SBL_RPTFLTR_CHQLOG_CHQDATE", new ReportFilterDateType(), 4);

            // The last AddField argument runs 0 to 4, skips 5 and resumes at 6. Value 5 goes to
            // the user field, which is added after all the others and only when the user check
            // passes.
            AddField(sortFieldId++, "RPTOPTN_CHQLOG_NPRINTED", "SBL_RPTFLTR_CHQLOG_NPRINTED", new ReportFilterNumericType(), 6);
            AddField(sortFieldId++, "RPTOPTN_CHQLOG_ENTERED", "SBL_RPTFLTR_CHQLOG_ENTERED", new ReportFilterBoolType(), 7);
            
            // Filter fields have a different pattern in translate files, so we don't use id methods here.
            string journalNumColName = TerminologyBridge.Create().ChqLogReportJourNumColName;
            // These two fields take their column names from TerminologyBridge and pass a
            // SimplySQLString for the label, unlike the resource-id overload used above.
            AddField(sortFieldId++, journalNumColName, new SimplySQLString("sbl_filter", "SBL_RPTFLTR_CHQLOG_JNUM"
), new ReportFilterNumericType(), 8);

            string journalDateColName = TerminologyBridge.Create().ChqLogReportJourDateColName;
            AddField(sortFieldId++, journalDateColName, new SimplySQLString("sbl_filter", "SBL_RPTFLTR_CHQLOG_JDATE"
), new ReportFilterDateType(), 9);

            //only show user filter dialog when Simply audit log has more than one user
            UserListItemList userList = new UserListItemList();
            userList.Load();
            // A single loaded user leaves out the user field; sortFieldId is then not advanced
            // past 10.
            if (userList.Count > 1)
            {            
                AddField(sortFieldId++, "RPTOPTN_CHQLOG_USER", "SBL_RPTFLTR_CHQLOG_USER", new ReportFilterStringType(), 5);
            }

            // The SortCriteria arguments are passed through unchanged as the default sort returned
            // to the caller.
            return new SortCriteria(-1, "SBL_RPTSORTDEF_CHQLOG", false);
        }

        #endregion // * * * * Methods * * * * *

        #region * * * * ICloneable Interface * * * * *
        /// <summary>
        /// The new instance gets its state from the base CopyTo, since this class holds no fields
        /// of its own.
        /// </summary>
        public override object Clone()
        {
            ChequeLogReportSortFilter copy = new ChequeLogReportSortFilter();
            this.CopyTo(copy);
            return copy;
        }
        #endregion // * * * * ICloneable Interface * * * * *

        #region * * * * object overrides * * * * *
        /// <summary>
        /// Two instances are equal only if their runtime types match and the base comparison
        /// agrees; the cast adds no further checks.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
                return false;

            if (this.GetType() != o.GetType())
                return false;

            ChequeLogReportSortFilter compare = (ChequeLogReportSortFilter)o;

            if (base.Equals(o) == false)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion // * * * * object overrides * * * * $
    }
}
