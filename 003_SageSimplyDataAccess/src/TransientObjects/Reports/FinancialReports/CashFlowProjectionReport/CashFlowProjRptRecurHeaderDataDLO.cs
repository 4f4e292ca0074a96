using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.TransientObjects.Reports;
using Sage.Simply.DataAccess.TransientObjects.Reports.FinancialReports.CashFlowProjectionReport;

namespace Sage.Simply.DataAccess.TransientObjects.Reports.FinancialReports.CashFlowProjectionReport
{
    /// <summary>
    /// CashFlowProjRptRecurHeaderDataDLO class.
    /// </summary>
    public class CashFlowProjRptRecurHeaderDataDLO : TransientDLO
    {
        /// <summary>
        /// Load CashFlowProjRptRecurHeaderDataDLO given date range.
        /// </summary>
        /// <param name="operation">Represents a database operation.</param>
        /// <param name="beginDate">start date filter.</param>
        /// <param name="startDate">start date filter.</param>
        /// <param name="endDate">end date filter.</param>        
        /// <returns>List of CashFlowProjRptRecurHeaderDataDHO objects</returns>
        public List<TransientDHO> LoadGeneralJourRecurHdrData(DbOperationContext operation,
                                                              DateTime? beginDate,
                                                              DateTime? startDate,
                                                              DateTime? endDate, int acctId)
        {
            // Three dates are formatted: begin, start and end. The stored queries use them as
            // separate filter slots.
            string sBeginDate = SimplyDLOUtilities.ConvertDateToSQLStr(beginDate);
            string sStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sSql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_RCGENBYDATEID_NEW");
            // The general and inventory-adjustment journals share one query template; only the
            // header table, line table and key column names change.
            sSql = string.Format(sSql, "tRCGen", "tRCGenL", "lRCGenId", sBeginDate, sStartDate, sEndDate, acctId);

            return LoadRange(sSql, operation);
        }

        /// <summary>
        /// Load CashFlowProjRptRecurHeaderDataDLO given date range.
        /// </summary>
        /// <param name="operation">Represents a database operation.</param>
        /// <param name="beginDate">start date filter.</param>
        /// <param name="startDate">start date filter.</param>
        /// <param name="endDate">end date filter.</param>        
        /// <returns>List of CashFlowProjRptRecurHeaderDataDHO objects</returns>
        public List<TransientDHO> LoadPurchaseJourRecurHdrData(DbOperationContext operation,
                                                               DateTime? beginDate,
                                                               DateTime? startDate,
                                                               DateTime? endDate)
        {
            string sBeginDate = SimplyDLOUtilities.ConvertDateToSQLStr(beginDate);
            string sStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sSql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_RCBYDATE");
            // The purchase and sale journals share one template, and only the table name differs.
            // This template takes no account filter.
            sSql = string.Format(sSql, "tRCPur", sBeginDate, sStartDate, sEndDate);

            return LoadRange(sSql, operation);
        }

        /// <summary>
        /// Load CashFlowProjRptRecurHeaderDataDLO given date range.
        /// </summary>
        /// <param name="operation">Represents a database operation.</param>
        /// <param name="beginDate">start date filter.</param>
        /// <param name="startDate">start date filter.</param>
        /// <param name="endDate">end date filter.</param>        
        /// <returns>List of CashFlowProjRptRecurHeaderDataDHO objects</returns>
        public List<TransientDHO> LoadSaleJourRecurHdrData(DbOperationContext operation,
                                                           DateTime? beginDate,
                                                           DateTime? startDate,
                                                           DateTime? endDate)
        {
            string sBeginDate = SimplyDLOUtilities.ConvertDateToSQLStr(beginDate);
            string sStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sSql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_RCBYDATE");
            sSql = string.Format(sSql, "tRCSal", sBeginDate, sStartDate, sEndDate);

            return LoadRange(sSql, operation);
        }

        /// <summary>
        /// Load CashFlowProjRptRecurHeaderDataDLO given date range.
        /// </summary>
        /// <param name="operation">Represents a database operation.</param>
        /// <param name="beginDate">start date filter.</param>
        /// <param name="startDate">start date filter.</param>
        /// <param name="endDate">end date filter.</param>        
        /// <returns>List of CashFlowProjRptRecurHeaderDataDHO objects</returns>
        public List<TransientDHO> LoadPaymentJourRecurHdrData(DbOperationContext operation,
                                                              DateTime? beginDate,
                                                              DateTime? startDate,
                                                              DateTime? endDate, int acctId)
        {
            string sBeginDate = SimplyDLOUtilities.ConvertDateToSQLStr(beginDate);
            string sStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sSql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_RCPMTBYDATEID");
            // The account id is passed twice because the payment query template uses it in two
            // placeholders.
            sSql = string.Format(sSql, sBeginDate, sStartDate, sEndDate, acctId, acctId);

            return LoadRange(sSql, operation);
        }

        /// <summary>
        /// Load CashFlowProjRptRecurHeaderDataDLO given date range.
        /// </summary>
        /// <param name="operation">Represents a database operation.</param>
        /// <param name="beginDate">start date filter.</param>
        /// <param name="startDate">start date filter.</param>
        /// <param name="endDate">end date filter.</param>        
        /// <returns>List of CashFlowProjRptRecurHeaderDataDHO objects</returns>
        public List<TransientDHO> LoadPayrollJourRecurHdrData(DbOperationContext operation,
                                                              DateTime? beginDate,
                                                              DateTime? startDate,
                                                              DateTime? endDate, int acctId)
        {
            string sBeginDate = SimplyDLOUtilities.ConvertDateToSQLStr(beginDate);
            string sStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sSql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_RCPRLBYDATE");
            // The payroll template takes the account id once, after the three dates.
            sSql = string.Format(sSql, sBeginDate, sStartDate, sEndDate, acctId);

            return LoadRange(sSql, operation);
        }

        /// <summary>
        /// Load CashFlowProjRptRecurHeaderDataDLO given date range.
        /// </summary>
        /// <param name="operation">Represents a database operation.</param>
        /// <param name="beginDate">start date filter.</param>
        /// <param name="startDate">start date filter.</param>
        /// <param name="endDate">end date filter.</param>        
        /// <returns>List of CashFlowProjRptRecurHeaderDataDHO objects</returns>
        public List<TransientDHO> LoadInvAdjJourRecurHdrData(DbOperationContext operation,
                                                             DateTime? beginDate,
                                                             DateTime? startDate,
                                                             DateTime? endDate, int acctId)
        {
            string sBeginDate = SimplyDLOUtilities.ConvertDateToSQLStr(beginDate);
            string sStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sSql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_RCGENBYDATEID_NEW");
            // This uses the same template as the general journal, with the adjustment tables and
            // key column put in.
            sSql = string.Format(sSql, "tRCAdj", "tRCAdjL", "lRCAdjId", sBeginDate, sStartDate, sEndDate, acctId);

            return LoadRange(sSql, operation);
        }

        /// <summary>
        /// Fills the DHO with values from the reader.
        /// </summary>
        /// <param name="record">Provides read access to a qualified recordset.</param>
        /// <param name="baseDHO">Represents the base data transfer object type to be bind.</param>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // The columns are read in this order: header id, next due date, name, end-of-month
            // flag, frequency. Every query above must select them in that order.
            int iDbField = 0;
            CashFlowProjRptRecurHeaderDataDHO wDHO = (CashFlowProjRptRecurHeaderDataDHO)baseDHO;
            wDHO.HeaderId = GetInt32(record, iDbField++, 0);
            // A null next-due date stays null rather than becoming a default.
            wDHO.NextDueDate = GetNullableDateTime(record, iDbField++);
            wDHO.RCName = GetString(record, iDbField++, string.Empty);
            wDHO.IsEndMonth = GetBooleanByte(record, iDbField++, false);
            wDHO.Frequency = GetInt32(record, iDbField++, 0);
        }

        /// <summary>
        /// Creates a DHO. 
        /// </summary>
        /// <returns> TransientDHO</returns>
        protected override TransientDHO CreateDHO()
        {
            return new CashFlowProjRptRecurHeaderDataDHO();
        }
    }//end of class

}//end of namespace
