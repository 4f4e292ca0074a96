/*
 * Loads transaction lines for the customer product analysis report in two ways. One load filters
 * by items and locations, and the other also filters by customers. Both pass their filters
 * unchanged to the data-access object on the global operation. Each returned DHO is then wrapped
 * as an entity row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// This is the entity list partner of <see cref="CustProdAnalysisTransRptData"/>. 
    /// </summary>
    public class CustProdAnalysisTransRptDataList : TransientEntityList<CustProdAnalysisTransRptData>
    {
        /// <summary>
        /// The item and location lists and the nullable date bounds go to the DLO exactly as given.
        /// Whether a null bound means open-ended is decided there.
        /// </summary>
        public void LoadInventTrans(IList inventoryIds, IList locationIds, Nullable<DateTime> start, Nullable<DateTime> end)
        {
            TransformDHOList(new CustProdAnalysisTransRptDataDLO().LoadInventTrans(ConnectionManager.Instance.GlobalOperation, inventoryIds, locationIds, start, end));
        }

        /// <summary>
        /// Same as LoadInventTrans plus customerIds, which the DLO's LoadCustTrans receives as an
        /// extra filter.
        /// </summary>
        public void LoadCustTrans(IList inventoryIds, IList locationIds, IList customerIds, Nullable<DateTime> start, Nullable<DateTime> end)
        {
            TransformDHOList(new CustProdAnalysisTransRptDataDLO().LoadCustTrans(ConnectionManager.Instance.GlobalOperation, inventoryIds, locationIds, customerIds, start, end));
        }

        /// <summary>
        /// Throws InvalidCastException if a loaded DHO is not a CustProdAnalysisTransRptDataDHO.
        /// </summary>
        protected override CustProdAnalysisTransRptData TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho)
        {
            // Cast DHO first
            CustProdAnalysisTransRptDataDHO dpDhoMy = (CustProdAnalysisTransRptDataDHO)dho;

            return new CustProdAnalysisTransRptData(dpDhoMy);
        }
    }	// End of Entity List CustProdAnalysisTransRptDataList
}
