/*
 * Reads payment and receipt transactions in a date range for the cash flow projection report. Both
 * loaders fill a stored SQL template with two converted dates and an optional currency clause,
 * then hand it to LoadRange. They differ only in the template and the table name passed into the
 * clause. Rows from both queries are mapped into CashFlowProjRptNonRecurDataDHO by the same
 * positional FillDHOFromReader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// CashFlowProjRptNonRecurDataDLO class.
    /// </summary>
    public class CashFlowProjRptNonRecurDataDLO : TransientDLO
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        public CashFlowProjRptNonRecurDataDLO()
        {
        }

        /// <summary>
        /// Get Payment transaction given the date range for cash flow projection report.
        /// </summary>
        /// <param name="operation">Represents a database operation.</param>
        /// <param name="startDate">start date.</param>
        /// <param name="endDate">end date.</param> 
        /// <param name="currId">bank account curr id.</param> 
        /// <returns>list of transactions</returns>
        public List<TransientDHO> wIOSelectPaymentTransForCashFlow(DbOperationContext operation,
                                                                  DateTime? startDate,
                                                                  DateTime? endDate, int currId)
        {
            // Dates go through ConvertDateToSQLStr because they are spliced into the SQL text
            // rather than passed as parameters.
            string sStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            // This stays empty unless a currency is given, so the template's {2} slot is filled
            // with nothing and no currency clause is added.
            string currInfo = string.Empty;
            string sPaymentSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PAYTRANSFORCASHFLOW");            
            // Only a positive currId adds the clause, and 0 or a negative value leaves it out. For
            // example, currId 3 formats the clause template with the table name tVenTr and 3.
            if (currId > 0)
            {
                currInfo = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TRANSOONLYHOME");
                currInfo = string.Format(currInfo, "tVenTr", currId);
            }
            // The placeholders are {0} for the start date, {1} for the end date, and {2} for the
            // currency clause or an empty string.
            sPaymentSQL = string.Format(sPaymentSQL, sStartDate, sEndDate, currInfo);
            return LoadRange(sPaymentSQL, operation);
        }

        /// <summary>
        /// Get Receipt transaction given the date range for cash flow projection report.
        /// </summary>
        /// <param name="operation">Represents a database operation.</param>
        /// <param name="startDate">start date.</param>
        /// <param name="endDate">end date.</param> 
        /// <param name="currId">bank account curr id.</param> 
        /// <returns>list of transactions</returns>
        public List<TransientDHO> wIOSelectReceiptTransForCashFlow(DbOperationContext operation,
                                                                  DateTime? startDate,
                                                                  DateTime? endDate, int currId)
        {
            string sStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string currInfo = string.Empty;
            string sReceiptSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_RECTRANSFORCASHFLOW");            
            // This follows the same rule as the payment loader, but the clause is built against
            // tCusTr.
            if (currId > 0)
            {
                currInfo = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TRANSOONLYHOME");
                currInfo = string.Format(currInfo, "tCusTr", currId);
            }
            sReceiptSQL = string.Format(sReceiptSQL, sStartDate, sEndDate, currInfo);
            return LoadRange(sReceiptSQL, operation);
        }

        /// <summary>
        /// Reads 17 columns by position in the order of these assignments. Because one mapping
        /// serves both loaders, the payment and receipt templates must return their columns in this
        /// same order. Date has no default and is read as a nullable value, while the other reads
        /// pass 0, 0.00 or false.
        /// </summary>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int iDbField = 0;
            CashFlowProjRptNonRecurDataDHO wDHO = (CashFlowProjRptNonRecurDataDHO)baseDHO;

            wDHO.Date = GetNullableDateTime(record, iDbField++);
            wDHO.TransType = GetInt32(record, iDbField++, 0);
            wDHO.Source = GetString(record, iDbField++, string.Empty);
            wDHO.Amount = GetDouble(record, iDbField++, 0.00);
            wDHO.DiscPer = GetDouble(record, iDbField++, 0.00);
            wDHO.DiscDay = GetInt32(record, iDbField++, 0);
            wDHO.NetDay = GetInt32(record, iDbField++, 0);
            wDHO.PreTaxAmt = GetDouble(record, iDbField++, 0.00);
            wDHO.VenCusId = GetInt32(record, iDbField++, 0);
            wDHO.IsForCurr = GetBooleanByte(record, iDbField++, false);
            wDHO.CurrId = GetInt32(record, iDbField++,0);
            wDHO.ExchRate = GetDouble(record, iDbField++, 0.00);
            wDHO.IsCash = GetBooleanByte(record, iDbField++, false);
            wDHO.JECashId = GetInt32(record, iDbField++,0);
            wDHO.DiscBeforeTax = GetBooleanByte(record, iDbField++, false);
            wDHO.TrId = GetInt32(record, iDbField++, 0);
            wDHO.TrDtId = GetInt32(record, iDbField++, 0);
        }

        /// <summary>
        /// The cast in FillDHOFromReader expects exactly this type.
        /// </summary>
        protected override TransientDHO CreateDHO()
        {
            return new CashFlowProjRptNonRecurDataDHO();
        }

    }//end of class


}//end of namespace
