/*
 * Loads per-account department relation rows for this year and last year. LoadTYLY fills a stored
 * SQL template with an account ID list and passes it to LoadRange. The two protected overrides
 * supply the DepartmentRelationDataDHO type and the positional column mapping.
 * DepartmentRelationDataHistDLO derives from this class and replaces that mapping with its own.
 */
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using System.Collections;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.DataAccess
{
    // ********************************************
    /// <summary>
    /// <para>
    /// Represents the data access class for DepartmentRelationDataDLO
    /// object in Spiderman. 
    /// </para>
    /// </summary>
    // ********************************************
    public class DepartmentRelationDataDLO : TransientDLO
    {
        #region " PUBLIC METHODS "
        public List<TransientDHO> LoadTYLY(DbOperationContext operation, IList acctInternalIDs)
        {
            // The template is looked up by resource name, so its placeholder and column list live
            // outside this code, and the column order must match FillDHOFromReader.
            string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_RPT_ACCTDEPTREL_TYLY");

	        // The whole ID list goes into the single {0} placeholder as one string built by
	        // CreateIDListStr.
	        sql = string.Format(sql, SimplyDLOUtilities.CreateIDListStr(acctInternalIDs));

            return this.LoadRange(sql, operation);
        }
        #endregion //PUBLIC METHODS

        #region " PROTECTED METHODS "
        // ********************************************
        /// <summary>
        /// Fills the DHO with values from the reader.
        /// </summary>
        /// <param name="record">The IDataRecord instance.</param>
        /// <param name="baseDHO">The TransientDHO instance.</param>
        // ********************************************
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Columns are read by position and iDbField advances after each read, so the query
            // must return these 12 columns in this exact order: two ints, four doubles, a byte
            // flag, four doubles, then a byte flag. Each read passes a default of 0, 0.0 or false.
            int iDbField = 0;
            DepartmentRelationDataDHO wDHO = (DepartmentRelationDataDHO)baseDHO;

            wDHO.lAcctIntId = GetInt32(record, iDbField++, 0);
            wDHO.lDeptIntId = GetInt32(record, iDbField++, 0);
            wDHO.dYts       = GetDouble(record, iDbField++, 0.0);
            wDHO.dYtc       = GetDouble(record, iDbField++, 0.0);
            wDHO.dForYts    = GetDouble(record, iDbField++, 0.0);
            wDHO.dForYtc    = GetDouble(record, iDbField++, 0.0);
            wDHO.bUsedTY    = GetBooleanByte(record, iDbField++, false);
            wDHO.dYtsLY     = GetDouble(record, iDbField++, 0.0);
            wDHO.dYtcLY     = GetDouble(record, iDbField++, 0.0);
            wDHO.dForYtsLY  = GetDouble(record, iDbField++, 0.0);
            wDHO.dForYtcLY  = GetDouble(record, iDbField++, 0.0);
            wDHO.bUsedLY    = GetBooleanByte(record, iDbField++, false);
        }

        // ********************************************
        /// <summary>
        /// Creates a DHO. 
        /// </summary>
        /// <returns>TransientDHO</returns>
        // ********************************************
        protected override TransientDHO CreateDHO()
        {
            return new DepartmentRelationDataDHO();
        }
       #endregion //PROTECTED METHODS

    }//end of class

}//end of namespace
