/*****************************************************************************
 * This is an automatically generated DataHandler Object File 
 * It represents the data layer for the JourEntryBalForwardRptData entity. 
 * It contains consistently named methods to filling the DHO object from
 * the database file.  If you need to create special queries you can add them in
 * the section marked "Do NOT EDIT below this line" below.   
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Reports
{
	/// <summary>
	/// DLO for domain JourEntryBalForwardRptData
	/// </summary>
	public class JourEntryBalForwardRptDataDLO : TransientDLO
	{
        /// <summary>
        /// Constructor
        /// </summary>
		public JourEntryBalForwardRptDataDLO() : base()
        {
        }

        #region Do NOT EDIT below this line - Modify the .sql file instead.

        public List<TransientDHO> SumJourEntryAmountsByIdDate(DbOperationContext operation, String jourEntTBName, string jourEntAcctTBName, IAcctNum acctNum, DateTime? start, DateTime? end)
        {
            String sql_cmd = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_SUMJENTAMTBYIDDATE");
            sql_cmd = String.Format(sql_cmd, jourEntTBName, jourEntAcctTBName, jourEntTBName, jourEntAcctTBName, acctNum.AcctNumAsID, SimplyDLOUtilities.ConvertDateToSQLStr(start), SimplyDLOUtilities.ConvertDateToSQLStr(end));
            return LoadRange(sql_cmd, operation);
        }

        public List<TransientDHO> SumAcctDeptJourEntryAmountsByIdDate(DbOperationContext operation, String jourEntTBName, string jourEntAcctTBName, IAcctNum acct, Int32 deptId, DateTime? start, DateTime? end)
        {
            String sql_cmd = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_SUMACCTDEPTJENTAMTBYIDDATE");
            sql_cmd = String.Format(sql_cmd, jourEntTBName, jourEntAcctTBName, jourEntTBName, jourEntAcctTBName, SimplyDLOUtilities.ConvertDateToSQLStr(start), SimplyDLOUtilities.ConvertDateToSQLStr(end), acct.AcctNumAsID, deptId);
            return LoadRange(sql_cmd, operation);
        }

        public List<TransientDHO> SumConsdCompJourEntryAmountsByIdDate(DbOperationContext operation, String jourEntTBName, string jourEntAcctTBName, IAcctNum acct, DateTime? start, DateTime? end)
        {
            String sql_cmd = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_SUMJENTAMTBYIDDATE_CON");
            sql_cmd = String.Format(sql_cmd, jourEntAcctTBName, jourEntAcctTBName, jourEntTBName, jourEntAcctTBName, jourEntTBName, jourEntAcctTBName, jourEntTBName, jourEntAcctTBName, jourEntAcctTBName, jourEntAcctTBName, jourEntTBName, SimplyDLOUtilities.ConvertDateToSQLStr(start), jourEntTBName, SimplyDLOUtilities.ConvertDateToSQLStr(end), jourEntAcctTBName, jourEntAcctTBName, jourEntAcctTBName, acct.AcctNumAsID);
            sql_cmd = sql_cmd.Replace("SumOfAmount", "dAmt");
            sql_cmd = sql_cmd.Replace("SumOfForAmt", "dAmtFor");
            return LoadRange(sql_cmd, operation);
        }

        public List<TransientDHO> SumSubsidCompJourEntryAmountsByIdDate(DbOperationContext operation, String jourEntTBName, string jourEntAcctTBName, IAcctNum acct, Int32 compId, DateTime? start, DateTime? end)
        {
            String sql_cmd = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_SUMACCTCOMPJENTAMTBYIDDATE");
            sql_cmd = String.Format(sql_cmd, jourEntTBName, jourEntAcctTBName, jourEntTBName, jourEntAcctTBName, jourEntTBName, jourEntAcctTBName, jourEntAcctTBName, jourEntAcctTBName, SimplyDLOUtilities.ConvertDateToSQLStr(start), SimplyDLOUtilities.ConvertDateToSQLStr(end), jourEntAcctTBName, jourEntAcctTBName, acct.AcctNumAsID, jourEntAcctTBName, compId);
            return LoadRange(sql_cmd, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            Int32 i = 0;
            JourEntryBalForwardRptDataDHO dho = (JourEntryBalForwardRptDataDHO)baseDHO;
            dho.dAmt = GetDouble(record, i++, 0);
            dho.dAmtFor = GetDouble(record, i++, 0);
		}
		protected override TransientDHO CreateDHO()
		{
			return new JourEntryBalForwardRptDataDHO();
		}

		#endregion
	}
}
