/*
 * Loads inventory rows for the customer product analysis report: the data-access object queries by
 * item and location ids, and each returned DHO is wrapped as an entity row.
 */
using System.Collections;
using System.Collections.Generic;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// This is the entity list partner of <see cref="CustProdAnalysisInventRptData"/>. 
    /// </summary>
    public class CustProdAnalysisInventRptDataList : TransientEntityList<CustProdAnalysisInventRptData>
    {
        /// <summary>
        /// Both id lists are passed unchanged to the DLO together with the connection manager's
        /// global operation, so any filtering is done there.
        /// </summary>
        public void Load(IList inventIds, IList locationIds)
        {
            TransformDHOList(new CustProdAnalysisInventRptDataDLO().Load(ConnectionManager.Instance.GlobalOperation, inventIds, locationIds));
        }

        /// <summary>
        /// The hard cast throws InvalidCastException if the DLO returned any other DHO type.
        /// </summary>
        protected override CustProdAnalysisInventRptData TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho)
        {
            // Cast DHO first
            CustProdAnalysisInventRptDataDHO dpDhoMy = (CustProdAnalysisInventRptDataDHO)dho;

            return new CustProdAnalysisInventRptData(dpDhoMy);
        }
    }	// End of Entity List CustProdAnalysisInventRptDataList
}
