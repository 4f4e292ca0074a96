using System;
using System.Collections.Generic;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data layer object class to call the SP for Account Reconciliation Detail report
    /// </summary>
    public abstract class AcctRecSumDetRptDataDLOBase : TransientDLO
    {
        #region Constructor

        /// <summary>
        /// Default DLO
        /// </summary>
        public AcctRecSumDetRptDataDLOBase()
        {
        }

        #endregion

        #region Load Methods
        /// <summary>
        /// Returns selected fields for query 
        /// </summary>
        /// <param name="brSummId">Br Summ Id</param>
        /// <returns>Returns selected fields for query </returns>
        protected abstract string GetSelectFields(int brSummId);

        /// <summary>
        /// Load all trans with a bank rec summary.
        /// </summary>
        /// <param name="operation">DbOperationContext</param>
        /// <param name="brSummId">the bank rec summary id</param>
        /// <param name="startDate">a nullable DateTime for start date</param>
        /// <param name="endDate">a nullable DateTime for end date</param>
        /// <returns>list of DHO</returns>
        public List<TransientDHO> LoadAccountRecTransByStatus(DbOperationContext operation, int brSummId,
            DateTime? startDate, DateTime? endDate)
        {
            // The template takes the select list from the subclass as {0}, then the summary ID and
            // the two dates. The subclass's FillDHOFromReader must read columns in the order that
            // list produces.
            string dateStartStr = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string dateEndStr = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sqlQuery = DALResourceManager.GetSQLString("NET_sbl_sql","SBL_SQLSELECT_BRACCTRECTRANSBYSTAT");
            // GetSelectFields is abstract, so the same query body serves both the detail and the
            // summary report, with only the columns changing.
            sqlQuery = String.Format(sqlQuery, GetSelectFields(brSummId), brSummId,
                                     dateStartStr, dateEndStr);

            return LoadRange(sqlQuery, operation);
        }

        /// <summary>
        /// Load all open std transactions after the BR summary posted On date.
        /// </summary>
        /// <param name="operation">DbOperationContext</param>
        /// <param name="acctNum">the account id to filter by</param>
        /// <param name="brSummId">the bank rec summary id</param>
        /// <param name="posted">true if summary is posted</param>
        /// <param name="startDate">a nullable DateTime for start date</param>
        /// <param name="endDate">a nullable DateTime for end date</param>
        /// <returns>list of DHO</returns>
        public List<TransientDHO> LoadAccountRecTrOStdAfterPost(DbOperationContext operation, int acctNum, int brSummId,
            bool posted, DateTime? startDate, DateTime? endDate)
        {
            string dateStartStr = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string dateEndStr = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sqlQuery = DALResourceManager.GetSQLString("NET_sbl_sql","SBL_SQLSELECT_BR_OSTDTRANSAFTERPOST");
            // posted is a bool, so it is formatted as "True" or "False". The template has to
            // accept that text where it uses {4}.
            sqlQuery = String.Format(sqlQuery, GetSelectFields(brSummId), acctNum, dateStartStr, dateEndStr, posted, brSummId);

            return LoadRange(sqlQuery, operation);
        }

        /// <summary>
        /// Load all open std transactions that exist at the BR summary posted on date.
        /// </summary>
        /// <param name="operation">DbOperationContext</param>
        /// <param name="acctNum">the account id to filter by</param>
        /// <param name="brSummId">the bank rec summary id</param>
        /// <param name="posted">true if summary is posted</param>
        /// <param name="startDate">a nullable DateTime for start date</param>
        /// <param name="endDate">a nullable DateTime for end date</param>
        /// <param name="beforeStart">true if looking at transaction within a period</param>
        /// <returns>list of DHO</returns>
        public List<TransientDHO> LoadAccountRecTrOStdAtPost(DbOperationContext operation, int acctNum, int brSummId,
            bool posted, DateTime? startDate, DateTime? endDate, bool beforeStart)
        {
            string dateStartStr = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string dateEndStr = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sqlQuery = "";
            // beforeStart switches between two templates with the same argument order, so they
            // share the String.Format call below.
            if (!beforeStart)
            {
                sqlQuery = DALResourceManager.GetSQLString("NET_sbl_sql","SBL_SQLSELECT_BR_OSTDTRANSATPOST");
            }
            else
            {
                sqlQuery = DALResourceManager.GetSQLString("NET_sbl_sql","SBL_SQLSELECT_BR_TRANSB4START");
            }
            sqlQuery = String.Format(sqlQuery, GetSelectFields(brSummId), acctNum, dateStartStr, dateEndStr, posted, brSummId);

            return LoadRange(sqlQuery, operation);
        }

        /// <summary>
        /// Load all cleared trans by date and account between the BR summary start/end date
        /// </summary>
        /// <param name="operation">DbOperationContext</param>
        /// <param name="acctNum">the account id to filter by</param>
        /// <param name="brSummId">the bank rec summary id</param>
        /// <param name="startDate">a nullable DateTime for start date</param>
        /// <param name="endDate">a nullable DateTime for end date</param>
        /// <param name="skipDisCorr">true if to skip discount correction</param>
        /// <returns>list of DHO</returns>
        public List<TransientDHO> LoadAccountRecTrByAcctAndDate(DbOperationContext operation, int acctNum, int brSummId,
            DateTime? startDate, DateTime? endDate, bool skipDisCorr)
        {
            string dateStartStr = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string dateEndStr = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sqlQuery = DALResourceManager.GetSQLString("NET_sbl_sql","SBL_SQLSELECT_BR_TRANSBYACCTANDDATE");
            // skipDisCorr is formatted as "True" or "False" into the fifth placeholder of this
            // template.
            sqlQuery = String.Format(sqlQuery, GetSelectFields(brSummId), acctNum, dateStartStr, dateEndStr, skipDisCorr);

            return LoadRange(sqlQuery, operation);
        }

        /// <summary>
        /// Load all transactions within a BR summary posted on date 
        /// </summary>
        /// <param name="operation">DbOperationContext</param>
        /// <param name="acctNum">the account id to filter by</param>
        /// <param name="brSummId">the bank rec summary id</param>
        /// <param name="startDate">a nullable DateTime for start date</param>
        /// <param name="endDate">a nullable DateTime for end date</param>
        /// <param name="skipDisCorr">true if to skip discount correction</param>
        /// <returns>list of DHO</returns>
        public List<TransientDHO> LoadAccountRecTrAtPost(DbOperationContext operation, int acctNum, int brSummId,
            DateTime? startDate, DateTime? endDate, bool skipDisCorr)
        {
            string dateStartStr = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string dateEndStr = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sqlQuery = DALResourceManager.GetSQLString("NET_sbl_sql","SBL_SQLSELECT_BR_ALLTRANSATPOST");
            // The argument order here differs from LoadAccountRecTrOStdAtPost: brSummId is {4} and
            // skipDisCorr is {5}.
            sqlQuery = String.Format(sqlQuery, GetSelectFields(brSummId), acctNum, dateStartStr, dateEndStr, brSummId, skipDisCorr);
            return LoadRange(sqlQuery, operation);
        }
        #endregion

    }

    /// <summary>
    /// Data layer object class to call the SP for Account Reconciliation Detail report
    /// </summary>
    public class AcctRecDetRptDataDLO : AcctRecSumDetRptDataDLOBase
    {
        #region Constructor

        /// <summary>
        /// Default DLO
        /// </summary>
        public AcctRecDetRptDataDLO()
            : base()
        {
        }

        #endregion

        #region FillDHO Overrides

        /// <summary>
        /// Fill the DHO from SQL.
        /// </summary>
        /// <param name="record">The raw data record</param>
        /// <param name="baseDHO">the data holder object</param>
        protected override void FillDHOFromReader(System.Data.IDataRecord record, TransientDHO baseDHO)
        {
            // The read order must match the columns in SQL_SQLSELECT_BRTRANSDETFIELDS, starting
            // with the BR trans ID and ending with the post ID.
            int index = 0;
            // The cast depends on CreateDHO in this class returning AcctRecDetRptDataDHO.
            AcctRecDetRptDataDHO DHO = (AcctRecDetRptDataDHO)baseDHO;
            DHO.lBRTrId = EntityDLO.GetInt32(record, index++, 0);
            DHO.lBRSumId = EntityDLO.GetInt32(record, index++, 0);
            DHO.lAcctId = EntityDLO.GetInt32(record, index++, 0);
            DHO.nStatus = EntityDLO.GetInt16(record, index++, 0);
            DHO.nSessStat = EntityDLO.GetInt16(record, index++, 0);
            DHO.nByModule = EntityDLO.GetInt16(record, index++, 0);
            DHO.sAddSource = EntityDLO.GetString(record, index++, string.Empty);
            DHO.nTranType = EntityDLO.GetInt16(record, index++, 0);
            DHO.sComment = EntityDLO.GetString(record, index++, string.Empty);
            DHO.dtJourDate = EntityDLO.GetNullableDateTime(record, index++);
            DHO.dDr = EntityDLO.GetDouble(record, index++, 0);
            DHO.dCr = EntityDLO.GetDouble(record, index++, 0);
            DHO.lJourId = EntityDLO.GetInt32(record, index++, 0);
            DHO.sSource = EntityDLO.GetString(record, index++, string.Empty);
            DHO.lPostId = EntityDLO.GetInt32(record, index++, 0);
        }

        #endregion

        #region CreateDHO Overrides

        /// <summary>
        /// Create the rec DHO.
        /// </summary>
        /// <returns>AcctRecDetRptDataDHO</returns>
        protected override TransientDHO CreateDHO()
        {
            return new AcctRecDetRptDataDHO();
        }

        #endregion

        #region Load Methods
        /// <summary>
        /// Returns select fields for query
        /// </summary>
        /// <param name="brSummId">br Summ Id</param>
        /// <returns>Returns select fields for query</returns>
        protected override string GetSelectFields(int brSummId)
        {
            // The detail field list does not depend on brSummId. Only the summary report puts the
            // ID into its field list.
            return DALResourceManager.GetSQLString("NET_sbl_sql","SQL_SQLSELECT_BRTRANSDETFIELDS");
        }
        #endregion
    }
}
