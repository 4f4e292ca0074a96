/*
 * Loads rows that pair an account with a name and two cost totals into InvAssetAndCostStk
 * entities. The list's Load takes no filter and passes only the global connection operation to the
 * data-layer object. TransformDHOList then turns the returned DHOs into entities through the
 * TransformDHO override. Each entity property reads and writes its DHO field directly, so a value
 * set on an entity changes the wrapped DHO.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
namespace Sage.Simply.Domain.Entities
{
    public class InvAssetAndCostStkList : TransientEntityList<InvAssetAndCostStk>
    {
        public void Load()
        {
            InvAssetAndCostStkDLO dlo = new InvAssetAndCostStkDLO();
            TransformDHOList(dlo.Load(ConnectionManager.Instance.GlobalOperation));
        }

        protected override InvAssetAndCostStk TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho)
        {
            // A direct cast, so a DHO of another type throws InvalidCastException here instead of
            // producing an entity.
            InvAssetAndCostStkDHO myDHO = (InvAssetAndCostStkDHO)dho;

            return new InvAssetAndCostStk(myDHO);
        }
    }

    public class InvAssetAndCostStk : TransientEntity
    {
        /// <summary>
        /// Dataobject with no parameters instantiates a new asset and stock cost data object and assigns it to this BSI
        /// </summary>
        public InvAssetAndCostStk()
        {
            TransientDHO = new InvAssetAndCostStkDHO();
        }

        /// <summary>
        /// Dataobject with parameters assigns it to this BSI
        /// </summary>
        public InvAssetAndCostStk(InvAssetAndCostStkDHO dho)
            : base(dho)
        {
        }


        #region Table Columns
        public int AcNAsset
        {
            get { return MyTransientDHO.lAcNAsset; }
            set { MyTransientDHO.lAcNAsset = value; }
        }

        public string Name
        {
            get { return MyTransientDHO.sName; }
            set { MyTransientDHO.sName = value; }
        }

        public double Ytc
        {
            get { return MyTransientDHO.dYtc; }
            set { MyTransientDHO.dYtc = value; }
        }

        public double SumOfdCostStk
        {
            get { return MyTransientDHO.SumOfdCostStk; }
            set { MyTransientDHO.SumOfdCostStk = value; }
        }
        #endregion //Table Columns

        /// <summary>
        /// Returns null through as when TransientDHO is not an InvAssetAndCostStkDHO, after which
        /// each column property throws on access.
        /// </summary>
        public InvAssetAndCostStkDHO MyTransientDHO
        {
            get { return TransientDHO as InvAssetAndCostStkDHO; }
        }
    }
}
