/*
 * Loads ship-to address rows through CustListRptShipToDLO, passing the current UseEnglish() flag
 * read once at call time, and wraps each DHO as a CustListRptShipTo.
 */
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public class CustListRptShipToList : TransientEntityList<CustListRptShipTo> 
    {
        public void Load()
        {
            CustListRptShipToDLO dlo = new CustListRptShipToDLO();
            base.TransformDHOList(dlo.Load(ConnectionManager.Instance.GlobalOperation, SimplyLanguage.Instance.UseEnglish()));
        }

        /// <summary>
        /// The cast throws InvalidCastException if it is handed any DHO type other than
        /// CustListRptShipToDHO.
        /// </summary>
        protected override CustListRptShipTo TransformDHO(TransientDHO dho)
        {
            CustListRptShipToDHO concreteDHO = (CustListRptShipToDHO)dho;
            return new CustListRptShipTo(concreteDHO);
        }
    }
}
