/*
 * Loads project-by-account actual amounts for a date span and an account-number range from one
 * report year's journal-entry tables. Load uses JourEntryFiscYrUtil to get that year's project,
 * journal-entry and account table names, fills a stored SQL template and hands it to LoadRange.
 * LoadRange builds one ProjectAccountActualAmountsDHO per row through CreateDHO and
 * FillDHOFromReader. LoadTY, LoadLY and LoadHist only fix the year index that they pass to Load.
 */
namespace Sage.Simply.DataAccess
{
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.DataAccess.Support;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public class ProjectAccountActualAmountsDLO : TransientDLO
    {
        protected override TransientDHO CreateDHO()
        {
            return new ProjectAccountActualAmountsDHO();
        }

        /// <summary>
        /// Columns are read strictly by position: project id, account id, account department id,
        /// then amount. The template's SELECT must return them in that order, and each read passes
        /// 0 or 0.0 as its default.
        /// </summary>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int index = 0;
            ProjectAccountActualAmountsDHO o = (ProjectAccountActualAmountsDHO) baseDHO;
            o.lPrjId = EntityDLO.GetInt32(record, index++, 0);
            o.lAcctId = EntityDLO.GetInt32(record, index++, 0);
            o.lAcctDptId = EntityDLO.GetInt32(record, index++, 0);
            o.dActualAmount = EntityDLO.GetDouble(record, index++, 0.0);
        }

        public List<TransientDHO> Load(DbOperationContext operation, IList projectIds, DateTime? from, DateTime? to, int startAcctNum, int endAcctNum, int yearIndex)
        {
            Sage.Simply.Common.SimplyAssert.IsValidReportYearIndex(yearIndex);
            JourEntryFiscYrUtil util = JourEntryFiscYrUtil.CreateInstance(yearIndex, false);
            string projectTbl = util.GetJourEntProjectTBName();
            string jourEntTbl = util.GetJourEntTBName();
            string acctEntTbl = util.GetJourEntAcctTBName();
            string idsStr = SimplyDLOUtilities.CreateIDListStr(projectIds);
            string query = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PROJECTACCOUNTACTUALAMOUNTS_BYDATE");
            // Order matters here: these fill placeholders {0} to {7} of the template. The three
            // table names come first, then the two dates, the account-number bounds and, last, the
            // project id list.
            object[] args = new object[] { projectTbl, jourEntTbl, acctEntTbl, SimplyDLOUtilities.ConvertDateToSQLStr(from), SimplyDLOUtilities.ConvertDateToSQLStr(to), startAcctNum, endAcctNum, idsStr };
            query = string.Format(query, args);
            return base.LoadRange(query, operation);
        }

        public List<TransientDHO> LoadHist(DbOperationContext operation, IList projectIds, DateTime? from, DateTime? to, int startAcctNum, int endAcctNum, int histYear)
        {
            // histYear goes through unchanged as the year index, so it must itself pass the
            // report-year assertion in Load.
            return this.Load(operation, projectIds, from, to, startAcctNum, endAcctNum, histYear);
        }

        public List<TransientDHO> LoadLY(DbOperationContext operation, IList projectIds, DateTime? from, DateTime? to, int startAcctNum, int endAcctNum)
        {
            // 1001 is the index that DALReportYearUtil tests as last year.
            return this.Load(operation, projectIds, from, to, startAcctNum, endAcctNum, 1001);
        }

        public List<TransientDHO> LoadTY(DbOperationContext operation, IList projectIds, DateTime? from, DateTime? to, int startAcctNum, int endAcctNum)
        {
            // 1000 is the index that DALReportYearUtil tests as this year.
            return this.Load(operation, projectIds, from, to, startAcctNum, endAcctNum, 1000);
        }
    }
}
