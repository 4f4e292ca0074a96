/*
 * Builds report queries for per-account totals over this year, last year, historical years,
 * departments and consolidated companies, each returning rows as FinancialStateAcctAmtDHO. Every
 * loader fetches a SQL template by resource set and key from DALResourceManager, fills its
 * numbered placeholders with String.Format and passes the text to the inherited LoadRange.
 * CreateDHO and FillDHOFromReader supply the row type and the column mapping to the base class, so
 * every template must select ID, account number, amount and foreign amount in that order. The
 * argument order in each Format call must match the placeholder numbers in its template.
 */
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Support;

namespace Sage.Simply.DataAccess
{
	public class FinancialStateAcctAmtDLO : TransientDLO
	{
        /// <summary>
        /// Dates go through ConvertDateToSQLStr before formatting, so startDate fills {0} and
        /// endDate fills {1}; a null date is passed on to that converter as it is.
        /// </summary>
        public List<TransientDHO> LoadJournalEntryTotalsTY(DbOperationContext dbOperationContext, DateTime? startDate, DateTime? endDate)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_SUMTYJENTBYDATE");
            sql = String.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));
            return LoadRange(sql, dbOperationContext);
        }

        /// <summary>
        /// Same shape as LoadJournalEntryTotalsTY, but the template comes from the NET_sbl_sql set,
        /// so the key must exist in that set rather than in sbl_sql.
        /// </summary>
        public List<TransientDHO> LoadConsdJournalEntryTotalsTY(DbOperationContext dbOperationContext, DateTime? startDate, DateTime? endDate)
        {
            string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JENTACCTTOTBYACCTIDTY_CON_NET");
            sql = String.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));
            return LoadRange(sql, dbOperationContext);
        }

        public List<TransientDHO> LoadJournalEntryTotalsLY(DbOperationContext dbOperationContext, DateTime? startDate, DateTime? endDate)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_SUMLYJENTBYDATE");
            sql = String.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));
            return LoadRange(sql, dbOperationContext);
        }

        public List<TransientDHO> LoadConsdJournalEntryTotalsLY(DbOperationContext dbOperationContext, DateTime? startDate, DateTime? endDate)
        {
            string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JENTACCTTOTBYACCTIDLY_CON_NET");
            sql = String.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));
            return LoadRange(sql, dbOperationContext);
        }

        /// <summary>
        /// The history set number is turned into text by TableFiscYrUtil.GetHistSetStr before
        /// formatting, so the template receives that string and never the raw integer.
        /// </summary>
        public List<TransientDHO> LoadJournalEntryTotalsHist(DbOperationContext dbOperationContext, DateTime? startDate, DateTime? endDate, int histSet, int historicalDatesID)
        {
            string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELCT_SumHistoricalJournalEntryByDate_NonComparative");

            string histSetStr = TableFiscYrUtil.GetHistSetStr(histSet);

            // Four placeholders: {0} history set string, {1} start date, {2} end date, {3}
            // historicalDatesID inserted as a plain integer.
            sql = String.Format(sql, histSetStr, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate), historicalDatesID);
            return LoadRange(sql, dbOperationContext);
        }

		/// <summary>
		/// Takes no dates; historicalDatesID is the only value and fills {0}.
		/// </summary>
		public List<TransientDHO> LoadComparativeStartBalancesHist(DbOperationContext operation, int historicalDatesID)
		{
			string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELCT_HISTACCOUNTYTS");
            sql = string.Format(sql, historicalDatesID);
            return LoadRange(sql, operation);
		}

        
        /// <summary>
        /// Formats its arguments in the same order as LoadJournalEntryTotalsHist, but reads its
        /// template from sbl_sql rather than NET_sbl_sql.
        /// </summary>
        public List<TransientDHO> LoadComparativeJournalEntryTotalsHist(DbOperationContext dbOperationContext, DateTime? startDate, DateTime? endDate, int histSet, int historicalDatesID)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELCT_SUMHISTJENTBYDATE");
            string histSetStr = TableFiscYrUtil.GetHistSetStr(histSet);

            sql = String.Format(sql, histSetStr, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate), historicalDatesID);
            return LoadRange(sql, dbOperationContext);
        }

		/// <summary>
		/// Department start balances take a single value, so deptId fills {0}; the LY variant below
		/// differs only in its template key.
		/// </summary>
		public List<TransientDHO> LoadStartBalanceByDeptTY(DbOperationContext operation, int deptId)
		{
			string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TYDEPTYTS_NET");

			sql = String.Format(sql, deptId);

			return LoadRange(sql, operation);
		}

		public List<TransientDHO> LoadStartBalanceByDeptLY(DbOperationContext operation, int deptId)
		{
			string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_LYDEPTYTS_NET");

			sql = String.Format(sql, deptId);

			return LoadRange(sql, operation);
		}

		/// <summary>
		/// No placeholders are filled here, so the template is run exactly as stored; any {n} left
		/// in it would reach the database unchanged.
		/// </summary>
		public List<TransientDHO> LoadStartBalanceAllDeptTY(DbOperationContext operation)
		{
			string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SUMALLDEPTITBYDATETY_NET");

			return LoadRange(sql, operation);
		}

		public List<TransientDHO> LoadStartBalanceAllDeptLY(DbOperationContext operation)
		{
			string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SUMALLDEPTITBYDATELY_NET");

			return LoadRange(sql, operation);
		}

		public List<TransientDHO> LoadJournalEntryTotalsByDeptTY(DbOperationContext operation, int deptId, DateTime? startDate, DateTime? endDate)
		{
			string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SUMBYDEPTTYJENTBYDATE_NET");

			// The dates come first at {0} and {1} and deptId is appended at {2}, the reverse of
			// the parameter order in the signature.
			sql = String.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate), deptId);

			return LoadRange(sql, operation);
		}

		public List<TransientDHO> LoadJournalEntryTotalsByDeptLY(DbOperationContext operation, int deptId, DateTime? startDate, DateTime? endDate)
		{
			string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SUMBYDEPTLYJENTBYDATE_NET");

			sql = String.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate), deptId);

			return LoadRange(sql, operation);
		}

		public List<TransientDHO> LoadJournalEntryTotalsAllDeptTY(DbOperationContext operation, DateTime? startDate, DateTime? endDate)
		{
			string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SUMALLDEPTTYJENTBYDATE_NET");

			sql = String.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));

			return LoadRange(sql, operation);
		}

		public List<TransientDHO> LoadJournalEntryTotalsAllDeptLY(DbOperationContext operation, DateTime? startDate, DateTime? endDate)
		{
			string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SUMALLDEPTLYJENTBYDATE_NET");

			sql = String.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));

			return LoadRange(sql, operation);
		}

		/* Consolidated */
		public List<TransientDHO> LoadStartBalanceAllSubTY(DbOperationContext operation)
		{
			// The consolidated section starts here; like the all-department loaders, the
			// all-subsidiary start balance takes no arguments and runs its template unformatted.
			string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TYACCOUNTYTS_ALLSUBCOMP_NET");

			return LoadRange(sql, operation);
		}

		/// <summary>
		/// compId fills {0}; the parent and subsidiary variants share this shape and differ only in
		/// their template key.
		/// </summary>
		public List<TransientDHO> LoadStartBalanceParentTY(DbOperationContext operation, int compId)
		{
			string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TYPARENTYTS_NET");

			sql = String.Format(sql, compId);

			return LoadRange(sql, operation);
		}

		public List<TransientDHO> LoadStartBalanceSubTY(DbOperationContext operation, int compId)
		{
			string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TYSUBSIDIARYYTS_NET");

			sql = String.Format(sql, compId);

			return LoadRange(sql, operation);
		}

		public List<TransientDHO> LoadJournalEntryTotalsAllSubTY(DbOperationContext operation, DateTime? startDate, DateTime? endDate)
		{
			string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SUMALLSUBCOMPTYJENTBYDATE_NET");

			sql = String.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));

			return LoadRange(sql, operation);
		}

		public List<TransientDHO> LoadJournalEntryTotalsSubTY(DbOperationContext operation, int compId, DateTime? startDate, DateTime? endDate)
		{
			string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SUMBYCOMPTYJENTBYDATE_NET");

			// As in the department loaders, compId goes last at {2}, after the two date strings.
			sql = String.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate), compId);

			return LoadRange(sql, operation);
		}

		/// <summary>
		/// Reads columns by position rather than by name, so the SELECT's column order alone
		/// decides which value lands in which property. A fourth column that is missing or of the
		/// wrong type surfaces here.
		/// </summary>
		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			// index++ moves through columns 0 to 3 in order: 0 is ID, 1 is AcctNum, 2 is Amount
			// and 3 is ForeignAmount.
			int index = 0;
			FinancialStateAcctAmtDHO dho = (FinancialStateAcctAmtDHO)baseDHO;

			// The trailing 0 and 0.0 arguments are the default values passed to the EntityDLO
			// readers.
			dho.ID = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt32(record, index++, 0);
			dho.AcctNum = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt32(record, index++, 0);
			dho.Amount = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetDouble(record, index++, 0.0);
			dho.ForeignAmount = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetDouble(record, index++, 0.0);
		}

		/// <summary>
		/// Returns an empty holder, which FillDHOFromReader then casts back to
		/// FinancialStateAcctAmtDHO; returning any other type would make that cast throw.
		/// </summary>
		protected override TransientDHO CreateDHO()
		{
			return new FinancialStateAcctAmtDHO();
		}
	}
}
