/*
 * Loads transaction detail rows for a module into a list of TransactionDetail entities. Each Load
 * overload creates a TransactionDetailDLO, queries through the global operation of
 * ConnectionManager, and passes the returned data-holder objects to TransformDHOList. That method
 * builds each entity through the TransformDHO override.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
    public class TransactionDetailList : TransientEntityList<TransactionDetail>
    {
        public void Load(MODULES module, int venCenId, string source, VYDTYPE transType)
        {
            TransactionDetailDLO transactions = new TransactionDetailDLO();
            // Passing 0 as the last argument gives the same query as the five-argument overload
            // called with chqID 0.
            TransformDHOList(transactions.Load(ConnectionManager.Instance.GlobalOperation, module, venCenId, source, transType, 0));
        }

        public void Load(MODULES module, int venCenId, string source, VYDTYPE transType, int chqID)
        {
            TransactionDetailDLO transactions = new TransactionDetailDLO();
            TransformDHOList(transactions.Load(ConnectionManager.Instance.GlobalOperation, module, venCenId, source, transType, chqID));
        }

        /// <summary>
        /// Loads the details of the given header, including corrected transactions.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="headerID"></param>
        public void Load(MODULES module, int headerID)
        {
            // inclCorr defaults to true, so corrected transactions are included.
            Load(module, headerID, true);
        }

        #region Extra methods to support FaxPackage.
        public void LoadAllType(MODULES module, int detailID)
        {
            TransactionDetailDLO transactions = new TransactionDetailDLO();
            // This overload passes a detail ID, not a header ID, to the DLO.
            TransformDHOList(transactions.Load(ConnectionManager.Instance.GlobalOperation, module, detailID));
        }

        #endregion
        public void Load(MODULES module, int headerID, bool inclCorr)
        {
            TransactionDetailDLO transactions = new TransactionDetailDLO();
            TransformDHOList(transactions.Load(ConnectionManager.Instance.GlobalOperation, module, headerID, inclCorr));
        }

        protected override TransactionDetail TransformDHO(TransientDHO dho)
        {
            // The cast expects every holder object to be a TransactionDetailDHO; any other type
            // throws InvalidCastException.
            TransactionDetailDHO dhObject = (TransactionDetailDHO)dho;
            return new TransactionDetail(dhObject);
        }
    }
}
