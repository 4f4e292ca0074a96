using System.Collections.Generic;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Summary description for InventValueDLO.
    /// </summary>
    public class InventValueDLO : TransientDLO
    {
        public InventValueDLO()
        {
        }
        #region RuleHelper External methods
        /// <summary>
        /// Load the inventory items whose value does not match by given location
        /// </summary>
        /// <param name="operation">DB open type, readLocked maybe</param>
        /// <param name="locationID">given stock location id</param>
        /// <returns>list of missed inventory account</returns>
        public List<TransientDHO> Load(DbOperationContext operation, int locationID)
        {
            //get sql string
            string strSelectSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVVALUENOTMATCH");
            // The location id is the only placeholder, {0}, in the query text.
            strSelectSQL = string.Format(strSelectSQL, locationID);

            return LoadRange(strSelectSQL, operation);
        }
        #endregion
        #region Overriden Methods
        /// <summary>
        /// overwrite the FillDHOFromReader to fetch all the fields of the inventory value from reader
        /// </summary>
        /// <param name="record">DB reader record</param>
        /// <param name="baseDHO"></param>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Columns are read in this order: id, stock cost, then the asset, expense and variance
            // account ids; it must match the query.
            int i = 0;

            InventValueDHO theDHO = (InventValueDHO)baseDHO;
            
            theDHO.lId			= EntityDLO.GetInt32(record, i++, 0);
            theDHO.dCostStk     = EntityDLO.GetDouble(record, i++, 0);
            theDHO.lAcNAsset    = EntityDLO.GetInt32(record, i++, 0);
            theDHO.lAcNExp      = EntityDLO.GetInt32(record, i++, 0);
            theDHO.lAcNVar      = EntityDLO.GetInt32(record, i++, 0);
        }
        
        /// <summary>
        /// Create a new instance of the relative DHO
        /// </summary>
	    protected override TransientDHO CreateDHO()
	    {
            return new InventValueDHO();
	    }
        #endregion        
    }
}
