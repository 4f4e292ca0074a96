/*****************************************************************************
 * This is an automatically generated DataHandler Object File 
 * It represents the data layer for the JourEntryAndAcctRecRptData entity. 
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
	/// DLO for domain JourEntryAndAcctRecRptData
	/// </summary>
	public class JourEntryAndAcctRecRptDataDLO : TransientDLO
	{
        /// <summary>
        /// Constructor
        /// </summary>
		public JourEntryAndAcctRecRptDataDLO() : base()
        {
        }

        #region Do NOT EDIT below this line - Modify the .sql file instead.

        public List<TransientDHO> SelectJourEntRecAndJourEntAcctByDate(DbOperationContext operation, String jourEntTBName, string jourEntAcctTBName, IAcctNum acct, DateTime? start, DateTime? end, bool orderByDate, bool incCorrections, int reversalJourType, int reversedJourType, int adjustJourType)
        {
            string sql_cmd_str = "";
            if (incCorrections == false)
            {
                // Exclude JourEnt transactions that are corrections 
                sql_cmd_str = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENT_EXCLCORRS");
                sql_cmd_str = String.Format(sql_cmd_str, reversalJourType, reversedJourType, (reversalJourType | adjustJourType), (reversedJourType | adjustJourType));
            }

            String sql_cmd = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENTACCTBYID2");
            sql_cmd = String.Format(sql_cmd, jourEntTBName, jourEntAcctTBName, jourEntTBName, jourEntAcctTBName, jourEntTBName, jourEntAcctTBName, jourEntTBName, jourEntAcctTBName, acct.AcctNumAsID, jourEntTBName, SimplyDLOUtilities.ConvertDateToSQLStr(start), jourEntTBName, SimplyDLOUtilities.ConvertDateToSQLStr(end), sql_cmd_str);

            String sql_cmd_orderby = "";

            if (orderByDate)
            {
                sql_cmd_orderby = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLORDERBY_DATE_JENT");
            }
            else
            {
                sql_cmd_orderby = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLORDERBY_YEAR_JENT");
            }
            sql_cmd_orderby = String.Format(sql_cmd_orderby, jourEntTBName, jourEntAcctTBName, jourEntAcctTBName);
            sql_cmd = sql_cmd + sql_cmd_orderby;


            return LoadRange(sql_cmd, operation);
        }

        public List<TransientDHO> SelectConsdJourEntRecAndJourEntAcctByDate(DbOperationContext operation, String jourEntTBName, string jourEntAcctTBName, IAcctNum acct, DateTime? start, DateTime? end, bool orderByDate, bool incCorrections, int reversalJourType, int reversedJourType, int adjustJourType)
        {
            string sql_cmd_str = "";
            if (incCorrections == false)
            {
                // Exclude JourEnt transactions that are corrections 
                sql_cmd_str = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENT_EXCLCORRS");
                sql_cmd_str = String.Format(sql_cmd_str, reversalJourType, reversedJourType, (reversalJourType | adjustJourType), (reversedJourType | adjustJourType));
            }

            String sql_cmd = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENTACCTBYID2_CON");
            sql_cmd = String.Format(sql_cmd, jourEntTBName, jourEntAcctTBName, jourEntTBName, jourEntAcctTBName, jourEntTBName, jourEntAcctTBName, jourEntTBName, jourEntAcctTBName, jourEntAcctTBName, jourEntAcctTBName, jourEntAcctTBName, jourEntAcctTBName, jourEntAcctTBName, jourEntAcctTBName, acct.AcctNumAsID, jourEntTBName, SimplyDLOUtilities.ConvertDateToSQLStr(start), jourEntTBName, SimplyDLOUtilities.ConvertDateToSQLStr(end), sql_cmd_str);

            String sql_cmd_orderby = "";

            if (orderByDate)
            {
                sql_cmd_orderby = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLORDERBY_DATE_JENT_CON");
                sql_cmd_orderby = String.Format(sql_cmd_orderby, jourEntAcctTBName, jourEntAcctTBName, jourEntTBName, jourEntAcctTBName, jourEntAcctTBName);
            }
            else
            {
                sql_cmd_orderby = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLORDERBY_JENT_CON");
                sql_cmd_orderby = String.Format(sql_cmd_orderby, jourEntAcctTBName, jourEntAcctTBName, jourEntAcctTBName, jourEntAcctTBName);
            }
            sql_cmd = sql_cmd + sql_cmd_orderby;


            return LoadRange(sql_cmd, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            Int32 i = 0;
            JourEntryAndAcctRecRptDataDHO dho = (JourEntryAndAcctRecRptDataDHO)baseDHO;
            dho.lId = GetInt32(record, i++, 0);
            dho.dtASDate = GetNullableDateTime(record, i++);
            i++; // ignore second dtASDate
            dho.sASUserId = GetString(record, i++, string.Empty);
            dho.sASOrgId = GetString(record, i++, string.Empty);
            dho.dtJourDate = GetNullableDateTime(record, i++);
            dho.nModule = GetInt16(record, i++, 0);
            dho.nType = GetInt16(record, i++, 0);
            dho.sSource = GetString(record, i++, string.Empty);
            dho.sComment = GetString(record, i++, string.Empty);
            dho.lCurrncyId = GetInt32(record, i++, 0);
            dho.dExchRate = GetDouble(record, i++, 0);
            dho.lRecId = GetInt32(record, i++, 0);
            dho.nPymtClass = GetInt16(record, i++, 0);
            dho.sComment2 = GetString(record, i++, string.Empty);
            dho.dtCmt2Date = GetNullableDateTime(record, i++);
            dho.bExported = GetBooleanByte(record, i++, false);
            dho.tJourEnt_lCompId = GetInt32(record, i++, 0);
            dho.bAcctEntry = GetBooleanByte(record, i++, false);
            dho.bAEImport = GetBooleanByte(record, i++, false);
            dho.bAfterYEnd = GetBooleanByte(record, i++, false);
            dho.lJEntId = GetInt32(record, i++, 0);
            dho.nLineNum = GetInt16(record, i++, 0);
            dho.lAcctId = GetInt32(record, i++, 0);
            dho.dAmount = GetDouble(record, i++, 0);
            dho.dAmountFor = GetDouble(record, i++, 0);
            dho.szComment = GetString(record, i++, string.Empty);
            dho.lAcctDptId = GetInt32(record, i++, 0);
            dho.tJEntAct_lCompId = GetInt32(record, i++, 0);
		}
		protected override TransientDHO CreateDHO()
		{
			return new JourEntryAndAcctRecRptDataDHO();
		}

		#endregion
	}
}
