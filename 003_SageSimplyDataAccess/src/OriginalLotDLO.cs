using System.Collections.Generic;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Summary description for OriginalLotDLO.
    /// </summary>
    public class OriginalLotDLO : TransientDLO
    {        
        public OriginalLotDLO()
        {
        }
        #region RuleHelper External methods

        /// <summary>
        /// Load the original lots by given I&T record and line number
        /// </summary>
        /// <param name="operation">DB open type, readLocked maybe</param>
        /// <param name="itRecordID">given I&T record id </param>
        /// <param name="lineNum">given I&T record line number</param>
        /// <returns>list of original lot records</returns>
        public List<TransientDHO> Load(DbOperationContext operation, int itRecordID, short lineNum)
        {
            //get sql string
            string strSelectSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_GETORIGLOTS");
            // Placeholder {0} is the record id and {1} is the line number, both formatted as plain
            // numbers.
            strSelectSQL = string.Format(strSelectSQL, itRecordID, lineNum);

            return LoadRange(strSelectSQL, operation);
        }
        #endregion
        #region Overriden Methods
        /// <summary>
        /// overwrite the FillDHOFromReader to fetch all the fields of the original lot from reader
        /// </summary>
        /// <param name="record">DB reader record</param>
        /// <param name="baseDHO"></param>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Columns are read as id, inventory id, location, quantity, unit cost and journal
            // date, matching the query order.
            int i = 0;

            OriginalLotDHO theDHO   = (OriginalLotDHO)baseDHO;
            
            theDHO.lId                  = EntityDLO.GetInt32(record, i++, 0);
            theDHO.lInventId            = EntityDLO.GetInt32(record, i++, 0);
            theDHO.lInvLocId            = EntityDLO.GetInt32(record, i++, 0);
            theDHO.dQty                 = EntityDLO.GetDouble(record, i++, 0);
            theDHO.dUnitCost            = EntityDLO.GetDouble(record, i++, 0);
            theDHO.dtJournal            = EntityDLO.GetNullableDateTime(record, i++);
        }

        /// <summary>
        /// Create a new instance of the relative DHO
        /// </summary>
	    protected override TransientDHO CreateDHO()
	    {
            return new OriginalLotDHO();
	    }
        #endregion
    }
}
