using System.Collections;
using System.Collections.Generic;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// This is the entity list partner of <see cref="CustProdAnalysisCustomerRptData"/>. 
    /// </summary>
    public class CustProdAnalysisCustomerRptDataList : TransientEntityList<CustProdAnalysisCustomerRptData>
    {
        public void Load(IList custIds)
        {
            // Replaces or extends the list with rows the DLO returns for these customer ids, over
            // the shared global connection operation.
            TransformDHOList(new CustProdAnalysisCustomerRptDataDLO().Load(ConnectionManager.Instance.GlobalOperation, custIds));
        }

        /// <summary>
        /// Throws InvalidCastException if the DLO hands back a DHO of any other type.
        /// </summary>
        protected override CustProdAnalysisCustomerRptData TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho)
        {
            // Cast DHO first
            CustProdAnalysisCustomerRptDataDHO dpDhoMy = (CustProdAnalysisCustomerRptDataDHO)dho;

            return new CustProdAnalysisCustomerRptData(dpDhoMy);
        }
    }	// End of Entity List CustProdAnalysisCustomerRptDataList
}
