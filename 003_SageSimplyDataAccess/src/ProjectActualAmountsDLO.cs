/*
 * Loads summed actual amounts per project from journal-entry tables for a date range and an
 * account-number range. LoadTY, LoadLY and LoadHist only choose the year index and forward to the
 * public Load. Load checks the index, asks JourEntryFiscYrUtil for that year's three table names,
 * fills a stored SQL template and runs it through LoadRange. FillDHOFromReader and CreateDHO turn
 * each returned row into a ProjectActualAmountsDHO.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Support;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;

namespace Sage.Simply.DataAccess
{
    public class ProjectActualAmountsDLO : TransientDLO
    {
        public ProjectActualAmountsDLO()
            : base()
        { 
        }

        public List<TransientDHO> LoadTY(DbOperationContext operation, IList projectIds, DateTime? from, DateTime? to, 
                                         int startAcctNum, int endAcctNum)
        {
            return Load(operation, projectIds, from, to, startAcctNum, endAcctNum,
                                            CONST.REPORT_THIS_FISCYR);
        }

        public List<TransientDHO> LoadLY(DbOperationContext operation, IList projectIds, DateTime? from, DateTime? to, 
                                         int startAcctNum, int endAcctNum)
        {
            return Load(operation, projectIds, from, to, startAcctNum, endAcctNum, CONST.REPORT_LAST_FISCYR);
        }

        public List<TransientDHO> LoadHist(DbOperationContext operation, IList projectIds, DateTime? from, DateTime? to,
                                           int startAcctNum, int endAcctNum, int histYear)
        {
            // Unlike the budget loaders, histYear is passed on unchanged, so callers must already
            // supply a value that passes the report year index check in Load.
            return Load(operation, projectIds, from, to, startAcctNum, endAcctNum, histYear);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int i = 0;
            Sage.Simply.DataAccess.ProjectActualAmountsDHO dho = (Sage.Simply.DataAccess.ProjectActualAmountsDHO)baseDHO;
            // The query must return the project id in the first column and the amount in the
            // second.
            dho.lPrjId = GetInt32(record, i++, 0);
            dho.dActualAmount = GetDouble(record, i++, 0.0);
        }

        protected override TransientDHO CreateDHO()
        {
            return new Sage.Simply.DataAccess.ProjectActualAmountsDHO();
        }

        //Generic fnc to fetch summary project actual amounts 
        public List<TransientDHO> Load(DbOperationContext operation, IList projectIds, DateTime? from, DateTime? to,
                                       int startAcctNum, int endAcctNum, int yearIndex)
        {
            // The index is validated before it is used to pick the table names for that year.
            SimplyAssert.IsValidReportYearIndex(yearIndex);

            JourEntryFiscYrUtil fiscalUtil = JourEntryFiscYrUtil.CreateInstance(yearIndex, false);

            string jourEntProjTBName = fiscalUtil.GetJourEntProjectTBName();
            string jourEntTBName = fiscalUtil.GetJourEntTBName();
            string jourEntAcctTBName = fiscalUtil.GetJourEntAcctTBName();

            //make "Id1,Id2..." string and polish it
            string projectIdStr = SimplyDLOUtilities.CreateIDListStr(projectIds);

            string sqlString = DALResourceManager.GetSQLString(SBLConstants.NET_SBL_SQL,
                                                    SBLConstants.SBL_SQLSELECT_PROJECTACTUALAMOUNTS_BYDATE);
            // Placeholders {0} to {7} are the project, entry and account table names, the from and
            // to dates as SQL text, the first and last account number, and the project id list.
            sqlString = string.Format(sqlString, jourEntProjTBName, jourEntTBName, jourEntAcctTBName,
                                      SimplyDLOUtilities.ConvertDateToSQLStr(from),
                                      SimplyDLOUtilities.ConvertDateToSQLStr(to),
                                      startAcctNum,
                                      endAcctNum,
                                      projectIdStr);

            return this.LoadRange(sqlString, operation);
        }

    }
}
