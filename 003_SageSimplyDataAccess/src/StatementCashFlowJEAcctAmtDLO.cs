using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using System.Data;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Loads journal amounts per account for the cash-flow statement, from this year or last year,
	/// plain or consolidated.
	/// </summary>
	public class StatementCashFlowJEAcctAmtDLO : TransientDLO
	{
		public StatementCashFlowJEAcctAmtDLO()
			: base()
		{
		}


		/// <summary>
		/// Loads the journal entry details for this year by the date.
		/// </summary>
		/// <param name="dbOperationContext">The db operation context.</param>
		/// <param name="startDate">The start date.</param>
		/// <param name="endDate">The end date.</param>
        public List<TransientDHO> LoadJournalEntryDetailsTY(
			DbOperationContext dbOperationContext, DateTime? startDate, DateTime? endDate)
		{
			// Each query takes two placeholders, {0} for the start date and {1} for the end date,
			// given as SQL date strings.
			string sqlstring = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SCF_SUMTYJENTBYDATE_NET");
			sqlstring = string.Format(sqlstring, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));
			return this.LoadRange(sqlstring, dbOperationContext);
		}


        /// <summary>
        /// Loads the consolidated journal entry details for this year by the date.
        /// </summary>
        /// <param name="dbOperationContext">The db operation context.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        public List<TransientDHO> LoadConsdJournalEntryDetailsTY(
            DbOperationContext dbOperationContext, DateTime? startDate, DateTime? endDate)
        {
            // This consolidated query is read with the same five-column layout as the plain
            // queries, so its SELECT list must match that layout.
            string sqlstring = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_CSF_JENTACCTTOTBYACCTIDTY_CON_NET");
            sqlstring = string.Format(sqlstring, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));
            return this.LoadRange(sqlstring, dbOperationContext);
        }

        /// <summary>
        /// Loads the journal entry details for last year by the date.
        /// </summary>
        /// <param name="dbOperationContext">The db operation context.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        public List<TransientDHO> LoadJournalEntryDetailsLY(
            DbOperationContext dbOperationContext, DateTime? startDate, DateTime? endDate)
        {
            // The last-year loaders select from a different stored text but bind the dates the
            // same way.
            string sqlstring = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_CSF_SUMLYJENTBYDATE");
            sqlstring = string.Format(sqlstring, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));
            return this.LoadRange(sqlstring, dbOperationContext);
        }


        /// <summary>
        /// Loads the consolidated journal entry details for last year by the date.
        /// </summary>
        /// <param name="dbOperationContext">The db operation context.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        public List<TransientDHO> LoadConsdJournalEntryDetailsLY(
            DbOperationContext dbOperationContext, DateTime? startDate, DateTime? endDate)
        {
            string sqlstring = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SCF_JENTACCTTOTBYACCTIDLY_CON_NET");
            sqlstring = string.Format(sqlstring, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));
            return this.LoadRange(sqlstring, dbOperationContext);
        }

		/// <summary>
		/// All four queries must return ID, account number, amount, foreign amount and currency ID
		/// in this order.
		/// </summary>
		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			int index = 0;
			StatementCashFlowJEAcctAmtDHO dho = (StatementCashFlowJEAcctAmtDHO)baseDHO;

			dho.ID = EntityDLO.GetInt32(record, index++, 0);
			dho.AcctNum = EntityDLO.GetInt32(record, index++, 0);
			dho.dAmount = EntityDLO.GetDouble(record, index++, 0.0);
			dho.ForeignAmount = EntityDLO.GetDouble(record, index++, 0.0);
			dho.lCurrncyId = EntityDLO.GetInt32(record, index++, 0);
		}

		protected override TransientDHO CreateDHO()
		{
			return new StatementCashFlowJEAcctAmtDHO();
		}
	}
}
