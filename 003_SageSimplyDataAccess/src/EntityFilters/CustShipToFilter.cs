/*
 * Reuses the ID-list filter but matches and sorts on lCustId, so the IDs passed in are compared
 * with that column instead of lId.
 */
using System.Collections;

using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// Customer ship to filter
    /// </summary>
    public class CustShipToFilter : ByIDListFilter
    {
        #region public methods

        /// <summary>
        /// Constructor
        /// </summary>
        public CustShipToFilter(IList ids)
            : base (ids)
        {
        }

        protected override string GetIDFieldName()
        {
            return "lCustId"; 
        }

        #endregion
    }
}
