using System.Collections.Generic;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data Access Layer for InvAssetAndCostStk
    /// </summary>
    public class InvAssetAndCostStkDLO : TransientDLO
    {
        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public InvAssetAndCostStkDLO()
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// This is the Load method for the  InvAssetAndCostStk class. It provides
        /// what is required to load one or more instances of InvAssetAndCostStk.
        /// </summary>
        public List<TransientDHO> Load(DbOperationContext operation)
        {
            // The query takes no arguments and is not passed through string.Format, so any braces
            // in it stay as written.
            string criteria =
                DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVASSETSUMCOSTSTK_NET");

            // Returns one holder per row. An empty result yields an empty list.
            return LoadRange(criteria, operation);
        }
        #endregion

        #region Abstract Method Implementations

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Reads account, name, dYtc and the stock cost sum in SELECT order. A NULL number
            // becomes 0.0 and a NULL name becomes empty.
            int inc = 0;

            InvAssetAndCostStkDHO theDHO = (InvAssetAndCostStkDHO)baseDHO;

            theDHO.lAcNAsset = EntityDLO.GetInt32(record, inc++, 0);
            theDHO.sName = EntityDLO.GetString(record, inc++, string.Empty);
            theDHO.dYtc = EntityDLO.GetDouble(record, inc++, 0.0);
            theDHO.SumOfdCostStk = EntityDLO.GetDouble(record, inc++, 0.0);
        }
        protected override TransientDHO CreateDHO()
        {
            return new InvAssetAndCostStkDHO();
        }
        #endregion
    }
}
