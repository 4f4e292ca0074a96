/*
 * Loads project budget rows per account and department for a range of periods from a stored SQL
 * template. Three public entry points pick a year index and share one private Load, which fills in
 * the template and passes it to LoadRange. The two overrides turn each result row into a
 * ProjectAccountBudgetAmountsDHO.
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
    public class ProjectAccountBudgetAmountsDLO : TransientDLO
    {
        public ProjectAccountBudgetAmountsDLO() : base() { }

        public List<TransientDHO> LoadTY(DbOperationContext operation, IList projectIds, int fromPeriod, int toPeriod)
        {
            return Load(operation, projectIds, fromPeriod, toPeriod, 0);
        }

        public List<TransientDHO> LoadLY(DbOperationContext operation, IList projectIds, int fromPeriod, int toPeriod)
        {
            return Load(operation, projectIds, fromPeriod, toPeriod, 1);
        }

        public List<TransientDHO> LoadHist(DbOperationContext operation, IList projectIds, int fromPeriod, int toPeriod, int histYear)
        {
            // History years are shifted up by one before the query runs, so a histYear of 2 is
            // sent as year index 3.
            return Load(operation, projectIds, fromPeriod, toPeriod, histYear + 1);
        }
       
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int i = 0;
            // Columns are read by position 0 to 4, so the template's select list must keep
            // project, account, department, amount and type in this order.
            Sage.Simply.DataAccess.ProjectAccountBudgetAmountsDHO dho = (Sage.Simply.DataAccess.ProjectAccountBudgetAmountsDHO)baseDHO;
            dho.lPrjId = GetInt32(record, i++, 0);
            dho.lAcctId = GetInt32(record, i++, 0);
            dho.lDptId = GetInt32(record, i++, 0);
            dho.dBgtAmt = GetDouble(record, i++, 0.0);
            dho.nAmtType = GetInt16(record, i++, 0);
        }

        protected override TransientDHO CreateDHO()
        {
            return new Sage.Simply.DataAccess.ProjectAccountBudgetAmountsDHO();
        }

        private List<TransientDHO> Load(DbOperationContext operation, IList projectIds, int fromPeriod, int toPeriod, int yearIndex)
        {
            string projectIdStr = SimplyDLOUtilities.CreateIDListStr(projectIds);

            string sqlString = DALResourceManager.GetSQLString(SBLConstants.NET_SBL_SQL,
                SBLConstants.SBL_SQLSELECT_PROJECTACCOUNTBUDGETAMOUNTS_BYPERIOD);
            // Placeholders {0} to {3} take the first period, the last period, the year index and
            // the project id list string, in that order.
            sqlString = string.Format(sqlString, fromPeriod, toPeriod, yearIndex, projectIdStr);

            return this.LoadRange(sqlString, operation);
        }
    }
}
