/*
 * Loads journal-entry amounts with currency for one account and one department, either this year
 * or last year, as FinancialStateAcctDeptAmtWithCurrencyDHO rows. Each loader formats a
 * NET_sbl_sql template and passes it to the inherited LoadRange, and FillDHOFromReader maps five
 * columns by position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess
{
	public class FinancialStateAcctDeptAmtWithCurrencyDLO : TransientDLO
	{
        #region Loaders

        public List<TransientDHO> LoadJournalEntryAmountsTY(DbOperationContext operation, int acctIntId, int deptId, DateTime? startDate, DateTime? endDate)
        {
            string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JENTACCTDEPTCURBYINTRNALIDTY");

            // Placeholder order: {0} start date, {1} end date, {2} account internal ID, {3}
            // department ID; the LY loader below uses the same order with a different key.
            sql = string.Format(sql, 
                SimplyDLOUtilities.ConvertDateToSQLStr(startDate),
                SimplyDLOUtilities.ConvertDateToSQLStr(endDate),
                acctIntId, deptId);


            return LoadRange(sql, operation);
        }

        public List<TransientDHO> LoadJournalEntryAmountsLY(DbOperationContext operation, int acctIntId, int deptId, DateTime? startDate, DateTime? endDate)
        {
            string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JENTACCTDEPTCURBYINTRNALIDLY");

            sql = string.Format(sql, 
                SimplyDLOUtilities.ConvertDateToSQLStr(startDate),
                SimplyDLOUtilities.ConvertDateToSQLStr(endDate),
                acctIntId, deptId);


            return LoadRange(sql, operation);
        }
        #endregion

        /// <summary>
        /// Columns are read in order: 0 internal ID, 1 currency ID, 2 account-department ID, 3
        /// amount, 4 foreign amount. The template must select exactly this sequence.
        /// </summary>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int index = 0;
            FinancialStateAcctDeptAmtWithCurrencyDHO dho = (FinancialStateAcctDeptAmtWithCurrencyDHO)baseDHO;

            dho.lIntrnalId = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt32(record, index++, 0);
            dho.lCurrncyId = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt32(record, index++, 0);
            dho.lAcctDptId = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt32(record, index++, 0);
            dho.dAmount = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetDouble(record, index++, 0.0);
            dho.dAmountFor = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetDouble(record, index++, 0.0);
        }

        protected override TransientDHO CreateDHO()
        {
            return new FinancialStateAcctDeptAmtWithCurrencyDHO();
        }
	}
}
