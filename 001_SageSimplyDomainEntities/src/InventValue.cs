/*
 * Rows loaded for a location id, each exposed as an InventValue whose properties read and write an
 * InventValueDHO. On each read, the three account properties turn the stored integer id into an
 * IAcctNum. On write they keep only AcctNumAsID. InventValueList.Load fetches the rows through
 * InventValueDLO over the global operation, and TransformDHO wraps each DHO.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataTypes;


namespace Sage.Simply.Domain.Entities
{
    public class InventValue : TransientEntity
    {
        #region constructor
        public InventValue()
        {
            // A new entity gets a new DHO as storage. The other constructor, used by TransformDHO,
            // wraps an existing one.
            this.TransientDHO = new InventValueDHO();
        }

        public InventValue(InventValueDHO dho) : base(dho)
        {
        }
        #endregion

        #region MyTransientDHO
        public InventValueDHO MyTransientDHO
        {
            get { return this.TransientDHO as InventValueDHO; }
        }
        #endregion

        #region Transient properties

        public int Id
        {
            set { MyTransientDHO.lId = value; }
            get { return MyTransientDHO.lId; }
        }

        public double CostStk
        {
            set { MyTransientDHO.dCostStk = value; }
            get { return MyTransientDHO.dCostStk; }
        }

        /// <summary>
        /// Each read builds a new IAcctNum from lAcNAsset and 0 through VersionFactoryDomainData.
        /// The setter keeps only AcctNumAsID, so anything else on the assigned object is lost, and
        /// assigning null throws NullReferenceException. The expense and variance accounts work the
        /// same way.
        /// </summary>
        public IAcctNum AssetAccount
        {
            set { MyTransientDHO.lAcNAsset = value.AcctNumAsID; }
            get { return VersionFactoryDomainData.Instance.CreateAccountNum(MyTransientDHO.lAcNAsset, 0); }
        }

        public IAcctNum ExpenseAccount
        {
            set { MyTransientDHO.lAcNExp = value.AcctNumAsID; }
            get { return VersionFactoryDomainData.Instance.CreateAccountNum(MyTransientDHO.lAcNExp, 0); }
        }
        
        public IAcctNum VarianceAccount
        {
            set { MyTransientDHO.lAcNVar = value.AcctNumAsID; }
            get { return VersionFactoryDomainData.Instance.CreateAccountNum(MyTransientDHO.lAcNVar, 0); }
        }
        #endregion
    }

    public class InventValueList : TransientEntityList<InventValue>
    {
        #region Load
        public void Load(int locationID)
        {
            InventValueDLO dlo = new InventValueDLO();
            this.TransformDHOList(dlo.Load(ConnectionManager.Instance.GlobalOperation, locationID));
        }
        #endregion

        #region TransformDHO
        /// <summary>
        /// Casts and wraps one DHO. Any other DHO type throws InvalidCastException.
        /// </summary>
        protected override InventValue TransformDHO(TransientDHO dho)
        {
            InventValueDHO myDHO = (InventValueDHO)dho;
            return new InventValue(myDHO);
        }
        #endregion
    }
}
