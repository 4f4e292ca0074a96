using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Support;
using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess
{
    public class ProjectSumAmountDLO : TransientDLO
    {
        public ProjectSumAmountDLO()
            : base()
        {
        }

        // Query that returns the amount per period for a list of Accounts 
        // Parameters of the query are PeriodType that indicates historical year, This year or Last year
        // start and end dates.

        // It returns ID (account id), Account Number and amount 
        public List<TransientDHO> LoadAcct(DbOperationContext operation, int yearIndex, int projectId, DateTime? start,
                                                DateTime? end, IList acctIDs)
        {
            SimplyAssert.IsValidReportYearIndex(yearIndex);
            // Account IDs are spliced into the SQL text, so the list must hold numeric IDs only.
            string accountIdStr = SimplyDLOUtilities.CreateIDListStr(acctIDs);
            JourEntryFiscYrUtil jourEntryFiscYrUtil = JourEntryFiscYrUtil.CreateInstance(yearIndex, false);

            string strSql = string.Empty;
            // Current and last year share one template; any other valid index is a historical year
            // with its own template.
            if ((yearIndex == CONST.REPORT_LAST_FISCYR) || (yearIndex == CONST.REPORT_THIS_FISCYR))
            {
                strSql = DALResourceManager.GetSQLString(SBLConstants.NET_SBL_SQL, SBLConstants.SBL_SQLSELECT_PROJECT_SUMACCTAMT_TYLY);
            }
            else
            {
                strSql = DALResourceManager.GetSQLString(SBLConstants.NET_SBL_SQL, SBLConstants.SBL_SQLSELECT_PROJECT_SUMACCTAMT_HIST);
            }
            // Placeholders: {0}-{2} journal tables, {3}/{4} dates, {5} project, {6} account ID
            // list, {7} year index. The year index is passed too because the historical template
            // may need it alongside the table names.
            strSql = string.Format(strSql, jourEntryFiscYrUtil.GetJourEntTBName(),
                                             jourEntryFiscYrUtil.GetJourEntAcctTBName(),
                                             jourEntryFiscYrUtil.GetJourEntProjectTBName(),
                                             SimplyDLOUtilities.ConvertDateToSQLStr(start),
                                             SimplyDLOUtilities.ConvertDateToSQLStr(end),
                                             projectId, accountIdStr, yearIndex);

            return this.LoadRange(strSql, operation);
        }

        // Query that returns the amount per period for the project department multiplied with the account that belongs to this project department
        // Parameters of the query are PeriodType that indicates historical year, This year or Last year
        // start and end dates.

        // It returns ID (department id), Account Number and amount

        public List<TransientDHO> LoadDept(DbOperationContext operation, int yearIndex, int projectId, int acctNum, DateTime? start,
                                                DateTime? end)
        {
            SimplyAssert.IsValidReportYearIndex(yearIndex);
            JourEntryFiscYrUtil jourEntryFiscYrUtil = JourEntryFiscYrUtil.CreateInstance(yearIndex, false);

            string strSql = string.Empty;
            if ((yearIndex == CONST.REPORT_LAST_FISCYR) || (yearIndex == CONST.REPORT_THIS_FISCYR))
            {
                strSql = DALResourceManager.GetSQLString(SBLConstants.NET_SBL_SQL, SBLConstants.SBL_SQLSELECT_PROJECT_SUMDEPTAMT_TYLY);
            }
            else
            {
                strSql = DALResourceManager.GetSQLString(SBLConstants.NET_SBL_SQL, SBLConstants.SBL_SQLSELECT_PROJECT_SUMDEPTAMT_HIST);
            }
            // Same placeholder layout as LoadAcct, with the single account number in {6} instead
            // of an ID list.
            strSql = string.Format(strSql, jourEntryFiscYrUtil.GetJourEntTBName(),
                                             jourEntryFiscYrUtil.GetJourEntAcctTBName(),
                                             jourEntryFiscYrUtil.GetJourEntProjectTBName(),
                                             SimplyDLOUtilities.ConvertDateToSQLStr(start),
                                             SimplyDLOUtilities.ConvertDateToSQLStr(end),
                                             projectId, acctNum, yearIndex);

            return this.LoadRange(strSql, operation);
        }

        // Query that returns the balance foward based on the date range for a list of Accounts
        // Parameters of the query are PeriodType that indicates historical year, This year or Last year
        // start and end dates.

        // It returns ID (account id), Account Number and balance forward
        public List<TransientDHO> LoadAcctBalanceForward(DbOperationContext operation, int yearIndex, int projectId, IList acctIDs)
        {
            SimplyAssert.IsValidReportYearIndex(yearIndex);
            string accountIdStr = SimplyDLOUtilities.CreateIDListStr(acctIDs);
            // Balance forward comes from the project balance-forward table, not the journal
            // tables, so no dates are used.
            ProjectFiscYrUtil projectFiscYrUtil = ProjectFiscYrUtil.CreateInstance(yearIndex);

            string strSql = string.Empty;
            if ((yearIndex == CONST.REPORT_LAST_FISCYR) || (yearIndex == CONST.REPORT_THIS_FISCYR))
            {
                strSql = DALResourceManager.GetSQLString(SBLConstants.NET_SBL_SQL, SBLConstants.SBL_SQLSELECT_PROJECT_SUMACCTBFWD_TYLY);
            }
            else
            {
                strSql = DALResourceManager.GetSQLString(SBLConstants.NET_SBL_SQL, SBLConstants.SBL_SQLSELECT_PROJECT_SUMACCTBFWD_HIST);
            }
            // Placeholders: {0} table, {1} project, {2} account ID list, {3} year index.
            strSql = string.Format(strSql, projectFiscYrUtil.GettProjectBalanceForwardTBName(), projectId, 
                                            accountIdStr, yearIndex);

            return this.LoadRange(strSql, operation);
        }

        // Query that returns the balance foward based on the date range for the project department multiplied with the account that belongs to this project department
        // Parameters of the query are PeriodType that indicates historical year, This year or Last year
        // start and end dates.

        // It returns ID (department id), Account Number and balance forward

        public List<TransientDHO> LoadDeptBalanceForward(DbOperationContext operation, int yearIndex, int projectId, int acctNum)
        {
            SimplyAssert.IsValidReportYearIndex(yearIndex);
            ProjectFiscYrUtil fiscalUtil = ProjectFiscYrUtil.CreateInstance(yearIndex);

            string strSql = string.Empty;
            if ((yearIndex == CONST.REPORT_LAST_FISCYR) || (yearIndex == CONST.REPORT_THIS_FISCYR))
            {
                strSql = DALResourceManager.GetSQLString(SBLConstants.NET_SBL_SQL, SBLConstants.SBL_SQLSELECT_PROJECT_SUMDEPTBFWD_TYLY);
            }
            else
            {
                strSql = DALResourceManager.GetSQLString(SBLConstants.NET_SBL_SQL, SBLConstants.SBL_SQLSELECT_PROJECT_SUMDEPTBFWD_HIST);
            }
            // Placeholders: {0} table, {1} project, {2} account number, {3} year index.
            strSql = string.Format(strSql, fiscalUtil.GettProjectBalanceForwardTBName(), projectId, acctNum, yearIndex);

            return this.LoadRange(strSql, operation);
        }

        // Maps temp table fields with the DHO fields
        override protected void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Every template here must select ID, account number, department ID and total in this
            // order.
            int index = 0;
            Sage.Simply.DataAccess.ProjectSumAmountDHO dho = (Sage.Simply.DataAccess.ProjectSumAmountDHO)baseDHO;
            dho.ID = GetInt32(record, index++, 0);
            dho.AcctNum = GetInt32(record, index++, 0);
            dho.DeptID = GetInt32(record, index++, 0);
            dho.Total = GetDouble(record, index++, 0.0);
        }

        override protected TransientDHO CreateDHO()
        {
            return new Sage.Simply.DataAccess.ProjectSumAmountDHO();
        }
    }
}
