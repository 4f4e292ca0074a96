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
    public class DepartmentRelationDataHistDLO : DepartmentRelationDataDLO
    {
        #region " PUBLIC METHODS "
        /// <summary>
        /// The history query takes the id list first and the history set second, in that
        /// placeholder order.
        /// </summary>
        public List<TransientDHO> LoadHist(DbOperationContext operation, IList acctInternalIDs, int histSet)
        {
            string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_RPT_ACCTDEPTREL_HIST");

            sql = string.Format(sql, SimplyDLOUtilities.CreateIDListStr(acctInternalIDs), histSet);

            return LoadRange(sql, operation);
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
            int iDbField = 0;
            DepartmentRelationDataDHO wDHO = (DepartmentRelationDataDHO)baseDHO;

            wDHO.lAcctIntId = GetInt32(record, iDbField++, 0);
            wDHO.lDeptIntId = GetInt32(record, iDbField++, 0);
            wDHO.dYts       = GetDouble(record, iDbField++, 0.0);
            // The foreign amount is the fourth column here, not the fifth as in the this-year and
            // last-year query.
            wDHO.dForYts    = GetDouble(record, iDbField++, 0.0);
            wDHO.bUsedTY    = GetBooleanByte(record, iDbField++, false);
        }
        #endregion //PROTECTED METHODS
    }//end of class
}//end of namespace
