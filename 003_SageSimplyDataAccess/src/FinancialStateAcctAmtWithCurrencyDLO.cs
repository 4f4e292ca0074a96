using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
    // ********************************************
    /// <summary>
    /// <para>
    /// Represents the data access class for FinancialStateAcctAmtWithCurrencyDLO
    /// object in Spiderman. 
    /// </para>
    /// </summary>
    // ********************************************
    public class FinancialStateAcctAmtWithCurrencyDLO : TransientDLO
    {
        #region " PUBLIC METHODS "
        /// <summary>
        /// Load AcctAmtWithCurrency that original information in TY from database by sql
        /// </summary>
        /// <param name="operation">DbOperationContext operation for connect to database</param>
        /// <param name="acctIntId">Internal id of account</param>
        /// <param name="startDate">Search date range start</param>
        /// <param name="endDate">Search date range end</param>
        /// <returns>List of FinancialStateAcctAmtWithCurrencyDHO mapping on database record</returns>
        public List<TransientDHO> LoadJournalEntryAmountsTY(DbOperationContext operation, int acctIntId, DateTime? startDate, DateTime? endDate)
        {
            // The this-year and last-year loaders differ only in the stored query key. Both fill
            // the placeholders as start date, end date, account internal id.
            string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JENTACCTCURBYINTRNALIDTY");
            // Null dates are passed to the converter unchanged, and what it produces for them
            // decides the range the query filters.
            sql = string.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate), acctIntId);

            return LoadRange(sql, operation);
        }

        /// <summary>
        /// Load AcctAmtWithCurrency that original information in LY from database by sql
        /// </summary>
        /// <param name="operation">DbOperationContext operation for connect to database</param>
        /// <param name="acctIntId">Internal id of account</param>
        /// <param name="startDate">Search date range start</param>
        /// <param name="endDate">Search date range end</param>
        /// <returns>List of FinancialStateAcctAmtWithCurrencyDHO mapping on database record</returns>
        public List<TransientDHO> LoadJournalEntryAmountsLY(DbOperationContext operation, int acctIntId, DateTime? startDate, DateTime? endDate)
        {
            string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JENTACCTCURBYINTRNALIDLY");
            sql = string.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate), acctIntId);

            return LoadRange(sql, operation);
        }
        #endregion //PUBLIC METHODS

        #region " PROTECTED METHODS "
        /// <summary>
        /// Fills the DHO with values from the reader.
        /// </summary>
        /// <param name="record">The IDataRecord instance.</param>
        /// <param name="baseDHO">The TransientDHO instance.</param>
        // ********************************************
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // The column order is internal id, id, currency id, home amount, foreign amount. Both
            // queries must select exactly this.
            int iDbField = 0;
            FinancialStateAcctAmtWithCurrencyDHO wDHO = (FinancialStateAcctAmtWithCurrencyDHO)baseDHO;
            wDHO.lIntrnalId = GetInt32(record, iDbField++, 0);
            wDHO.lId = GetInt32(record, iDbField++, 0);
            wDHO.lCurrncyId = GetInt32(record, iDbField++, 0);
            // Null amounts read as zero, so a missing foreign amount cannot be told apart from a
            // real zero.
            wDHO.dAmount = GetDouble(record, iDbField++, 0.00);
            wDHO.dAmountFor = GetDouble(record, iDbField++, 0.00);
        }

        // ********************************************
        /// <summary>
        /// Creates a DHO. 
        /// </summary>
        /// <returns>TransientDHO</returns>
        // ********************************************
        protected override TransientDHO CreateDHO()
        {
            return new FinancialStateAcctAmtWithCurrencyDHO();
        }
        #endregion //PROTECTED METHODS
    }//end of class
}//end of namespace
