using System;
using System.Collections.Generic;
using System.Data;

using Sage.Simply.DataAccess.Support;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Journal Entry - TINYINT jour-ent-prjs Data DLO
    /// </summary>
    public class JourEntPrjRptDataDLO : TransientDLO
    {
        #region Public Methods
        /// <summary>
        /// Loads TINYINT Journal Entry Projects JourEntPrjRptDataDHO 
        /// </summary>
        /// <param name="operation">The operation context in which dho is being loaded</param>
        /// <param name="yearIndex">Year Index</param>
        /// <param name="jourNum">JourEnt.JourNum </param>
        /// <param name="lineNumAcct">AcctLineNum</param>
        /// <param name="compId">The Company id</param>
        /// <returns>The JourEntPrjRptDataDHO list</returns>
        public List<TransientDHO> SelectJourEntPrjByJourNumCompIdAccLine(DbOperationContext operation, int yearIndex, 
                                           int jourNum, int lineNumAcct, int compId)
        {

            // Get the Fiscal Year tables
            JourEntryFiscYrUtil fiscYrUtil = JourEntryFiscYrUtil.CreateInstance(yearIndex, false);

            // Database query
            String szSql = "";

            // Selects the project rows for one journal entry number, account line and company from
            // the fiscal-year project table.
            szSql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JACCTPRJBYIDACCTCOMP");
            // The three ids are inserted into the SQL text as integers, so no quoting is needed.
            szSql = string.Format(szSql, fiscYrUtil.GetJourEntProjectTBName(), jourNum, lineNumAcct, compId);

            return LoadRange(szSql, operation);
            
        }
        #endregion

        #region FillDHOFromReader/CreateDHO
        /// <summary>
        /// Fills a DHO from the record using indexes
        /// </summary>
        /// <param name="record"></param>
        /// <param name="baseDHO"></param>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Database indexes
            int index = 0;

            // Cast for DHO
            JourEntPrjRptDataDHO dho = (JourEntPrjRptDataDHO)baseDHO;
            // Columns are read by position; the template's SELECT must list these seven columns in
            // exactly this order.
            dho.lJEntId             = GetInt32(record, index++, 0);
            dho.nLineNumAc          = GetInt16(record, index++, 0);
            dho.nLineNumPj          = GetInt16(record, index++, 0);
            dho.lPrjId              = GetInt32(record, index++, 0);
            dho.dAmount             = GetDouble(record, index++, 0);
            dho.dAmountFor          = GetDouble(record, index++, 0);
            dho.lCompId             = GetInt32(record, index++, 0);
        }

        /// <summary>
        /// Creates the DHO
        /// </summary>
        /// <returns></returns>
        protected override TransientDHO CreateDHO()
        {
            return new JourEntPrjRptDataDHO();
        }
        #endregion
    }
}
