using System;
using System.Collections.Generic;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;
using MySql.Data.MySqlClient;


namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// CustomerListRecDLO. Defines the  methods to persist
    /// customer list records.
    /// </summary>  
    public class CustomerListRecDLO : TransientDLO
    {
        #region public methods
        /// <summary>
        /// No setup is needed; all work happens in Load and the overrides.
        /// </summary>
        public CustomerListRecDLO()
        {

        }

        /// <summary>
        /// Load a collection of all CustomerListRecDLO objects
        /// </summary>
		/// <param name="operation">Data operation context</param>
		/// <param name="startDate">Start date of the period</param>
		/// <param name="endDate">End date of the period</param>
        public List<TransientDHO> Load(DbOperationContext operation, DateTime startDate, DateTime endDate)
        {

            // The SQL is stored in the "sbl_sql" resource set and has five positional date
            // placeholders.
            string strSelect = DALResourceManager.GetSQLString(
                "sbl_sql",
                "SBL_SQLSELECT_LSTCEN");
            // The placeholders alternate, end date for {0}, {2} and {4} and start date for {1} and
            // {3}. For example, with a start of 1 Jan and an end of 31 Mar, the query gets end,
            // start, end, start, end. The argument order must match the query text.
            strSelect = string.Format(
                strSelect,
                SimplyDLOUtilities.ConvertDateToSQLStr(endDate),
                SimplyDLOUtilities.ConvertDateToSQLStr(startDate),
                SimplyDLOUtilities.ConvertDateToSQLStr(endDate),
                SimplyDLOUtilities.ConvertDateToSQLStr(startDate),
                SimplyDLOUtilities.ConvertDateToSQLStr(endDate));
                
            // LoadRange returns one CustomerListRecDHO for each row returned.
            return base.LoadRange(strSelect, operation);
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Populate an CustomerListRecDHO with values from the 
        /// DataReader.
        /// </summary>
        /// <param name="record">The data reader.</param>
        /// <param name="baseDHO"> The DHO to populate.</param>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Sixteen columns, from 0 to 15, are read in order. This sequence must stay aligned
            // with the SELECT list of the query.
            int index = 0;

            //cast DHO to its true type
            CustomerListRecDHO custListRecDHO = (CustomerListRecDHO)baseDHO;

            custListRecDHO.lId = EntityDLO.GetInt32(record, index++);
            custListRecDHO.sName = EntityDLO.GetString(record, index++);
            custListRecDHO.Phone = EntityDLO.GetString(record, index++);
            custListRecDHO.bInactive = EntityDLO.GetBooleanByte(record, index++);
            custListRecDHO.dAmtYtd = EntityDLO.GetDouble(record, index++);
            custListRecDHO.dAmtYtdHm = EntityDLO.GetDouble(record, index++);
            custListRecDHO.lCurrncyId = EntityDLO.GetInt32(record, index++);
            custListRecDHO.bStatement = EntityDLO.GetBooleanByte(record, index++);
            custListRecDHO.bIntCust = EntityDLO.GetBooleanByte(record, index++);
            custListRecDHO.dCrLimit = EntityDLO.GetDouble(record, index++);
            custListRecDHO.dCrLimitHm = EntityDLO.GetDouble(record, index++);
            custListRecDHO.BalanceOwing = EntityDLO.GetDouble(record, index++);
            custListRecDHO.lDfltDptId = EntityDLO.GetInt32(record, index++);
            custListRecDHO.BalanceOwingAsAt = EntityDLO.GetDouble(record, index++);
            custListRecDHO.AmtAsAt = EntityDLO.GetDouble(record, index++);
            custListRecDHO.AmtAsAtHm = EntityDLO.GetDouble(record, index++);
            
        }

        /// <summary>
        /// Create a new instance of the DHO
        /// </summary>
        protected override TransientDHO CreateDHO()
        {
            return new CustomerListRecDHO();
        }
        #endregion protected methods
    }
}
