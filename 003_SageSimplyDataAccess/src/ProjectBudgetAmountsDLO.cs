/*
 * Loads budgeted revenue and expense totals per project for a range of periods. LoadTY, LoadLY and
 * LoadHist map to year indexes 0, 1 and histYear plus one, and they share a private Load. Load
 * formats a stored SQL template and runs it through LoadRange, and the overrides turn the rows
 * into ProjectBudgetAmountsDHO objects.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    public class ProjectBudgetAmountsDLO : TransientDLO
    {
        public ProjectBudgetAmountsDLO() : base() { }

        public List<TransientDHO> LoadTY(DbOperationContext operation, IList projectIds, int fromPeriod, int toPeriod)
        {
            return Load(operation, projectIds, fromPeriod, toPeriod, 0);
        }

        public List<TransientDHO> LoadLY(DbOperationContext operation, IList projectIds, int fromPeriod, int toPeriod)
        {
            return Load(operation, projectIds, fromPeriod, toPeriod, 1);
        }

        public List<TransientDHO> LoadHist(DbOperationContext operation, IList projectIds, 
                                           int fromPeriod, int toPeriod, int histYear)
        {
            // The history year is shifted by one, so a histYear of 1 is sent as year index 2.
            return Load(operation, projectIds, fromPeriod, toPeriod, histYear + 1);
        }
       
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int i = 0;
            Sage.Simply.DataAccess.ProjectBudgetAmountsDHO dho = (Sage.Simply.DataAccess.ProjectBudgetAmountsDHO)baseDHO;
            // Column order must be project id, revenue, then expense, matching the template's
            // select list.
            dho.lPrjId = GetInt32(record, i++, 0);
            dho.dBudgetedRevenue = GetDouble(record, i++, 0.0);
            dho.dBudgetedExpense = GetDouble(record, i++, 0.0);
        }

        protected override TransientDHO CreateDHO()
        {
            return new Sage.Simply.DataAccess.ProjectBudgetAmountsDHO();
        }

        private List<TransientDHO> Load(DbOperationContext operation, IList projectIds, int fromPeriod, int toPeriod,
                                       int yearIndex)
            {
            string projectIdStr = SimplyDLOUtilities.CreateIDListStr(projectIds);

            string sqlString = DALResourceManager.GetSQLString(SBLConstants.NET_SBL_SQL,
                SBLConstants.SBL_SQLSELECT_PROJECTBUDGETAMOUNTS_BYPERIOD);
            // {0} and {1} take the period range, {2} the year index and {3} the project id list
            // string.
            sqlString = string.Format(sqlString, fromPeriod, toPeriod, yearIndex, projectIdStr);

            return this.LoadRange(sqlString, operation);
        }
    }
}
