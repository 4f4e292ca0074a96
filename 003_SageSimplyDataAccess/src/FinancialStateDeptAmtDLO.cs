/*
 * Loads account-department amounts for comparative historical start balances and for journal-entry
 * totals over this year, last year and historical sets, as FinancialStateDeptAmtDHO rows. Each
 * loader formats a SQL template from DALResourceManager and hands it to the inherited LoadRange.
 * FillDHOFromReader then maps four columns by position into each row.
 */
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Collections;
using System.Data;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Support;

namespace Sage.Simply.DataAccess
{
	public class FinancialStateDeptAmtDLO : TransientDLO
	{
		public List<TransientDHO> LoadComparativeStartBalancesHist(DbOperationContext operation, IList acctInternalIDs, int histSet)
		{
			string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_RPT_ACCTDEPTREL_HIST_COMPARATIVE");

			// CreateIDListStr turns the account internal IDs into one string for {0}, while
			// histSet is inserted raw at {1} without GetHistSetStr, unlike the loaders below.
			sql = string.Format(sql, SimplyDLOUtilities.CreateIDListStr(acctInternalIDs), histSet);

			return LoadRange(sql, operation);
		}

        public List<TransientDHO> LoadJournalEntryTotalsTY(DbOperationContext dbOperationContext, DateTime? startDate, DateTime? endDate)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JENTACCTDEPTTOTBYIDSTY");
            sql = String.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));
            return LoadRange(sql, dbOperationContext);
        }

        public List<TransientDHO> LoadJournalEntryTotalsLY(DbOperationContext dbOperationContext, DateTime? startDate, DateTime? endDate)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JENTACCTDEPTTOTBYIDSLY");
            sql = String.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));
            return LoadRange(sql, dbOperationContext);
        }

        /// <summary>
        /// histSet is formatted twice: its GetHistSetStr text fills {0} and its raw integer fills
        /// {3}, after the dates at {1} and {2}. For histSet 2, both the string form and the number
        /// 2 reach the template.
        /// </summary>
        public List<TransientDHO> LoadJournalEntryTotalsHist(DbOperationContext dbOperationContext, DateTime? startDate, DateTime? endDate, int histSet)
        {
            string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JENTACCTDEPTTOTBYIDSHIST");

            string histSetStr = TableFiscYrUtil.GetHistSetStr(histSet);

            sql = String.Format(sql, histSetStr, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate), histSet);
            return LoadRange(sql, dbOperationContext);
        }

        /// <summary>
        /// Uses the same four-placeholder layout as LoadJournalEntryTotalsHist, but reads its
        /// template from sbl_sql.
        /// </summary>
        public List<TransientDHO> LoadComparativeJournalEntryTotalsHist(DbOperationContext dbOperationContext, DateTime? startDate, DateTime? endDate, int histSet)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_SUMACCTDEPTJENTAMTCOMPHIST");
            string histSetStr = TableFiscYrUtil.GetHistSetStr(histSet);

            sql = String.Format(sql, histSetStr, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate), histSet);
            return LoadRange(sql, dbOperationContext);
        }


        /// <summary>
        /// Column order is fixed: 0 internal ID, 1 account-department ID, 2 amount, 3 foreign
        /// amount; every template used here must select them in this sequence.
        /// </summary>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			int index = 0;
			FinancialStateDeptAmtDHO dho = (FinancialStateDeptAmtDHO)baseDHO;

			dho.lIntrnalId = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt32(record, index++, 0);
			dho.lAcctDptId = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt32(record, index++, 0);
			dho.dAmount = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetDouble(record, index++, 0.0);
			dho.dAmountFor = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetDouble(record, index++, 0.0);
		}

		protected override TransientDHO CreateDHO()
		{
			return new FinancialStateDeptAmtDHO();
		}
	}
}
