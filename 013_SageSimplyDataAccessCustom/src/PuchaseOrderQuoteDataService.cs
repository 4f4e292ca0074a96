using System.Data.Common;

using Sage.Simply.DataAccess;
using Sage.Simply.Common;


namespace Sage.Simply.DataAccess.Custom
{
    /// <summary>
    /// PurchaseOrder data service
    /// </summary>
    public class PuchaseOrderQuoteDataService : OrderQuoteDataService
    {
        #region Constructor(s)
        #endregion

        #region Protected Member(s)

        /// <summary>
        /// PO find query resource key
        /// </summary>
        protected override string FindOrderQuoteQuery
        {
            // Resource key in "sbl_sql"; the query must return the ID in column 0 and the order
            // number in column 1, and take the escaped number as placeholder {0}.
            get { return "SBL_SQLSELECT_POBYORDERNUM"; }
        }


        /// <summary>
        /// PO mark order removed query resource key
        /// </summary>
        protected override string ClearOrderQuoteQuerry
        {
            // Resource key for the query that marks a purchase order removed by number,
            // placeholder {0}.
            get { return "SBL_SQLMARKPURODERREMOVED"; } 
        }

        /// <summary>
        /// Purchase order clear prepaid flag query resource key
        /// </summary>
        protected override string ClearPrepayOrderQuerry
        {
            // Resource key for the query that clears the prepaid flag by order ID, placeholder
            // {0}.
            get { return "SBL_SQLCLEAR_PREPAYPOORDERFLAG"; }
        }

        /// <summary>
        /// Query to see if PO is invoiced
        /// </summary>
        protected override string IsOrderInvoicedQuery
        {
            // Resource key; any returned row is read as "invoiced".
            get { return "SBL_SQLSELECT_ISPOINVOICED"; }
        }

        /// <summary>
        /// Delete order lines
        /// </summary>
        /// <param name="id"></param>
        public override void DeleteOrderLinesByID(int id)
        {
            GenericDLO.Instance.DeleteByID("SBL_TBL_PURORDERLINE", "lPOId", id,
                                    ConnectionManager.Instance.GlobalOperation);
            GenericDLO.Instance.DeleteByID("SBL_TBL_PURORDERTOTTAX", "lPOId", id,
                                    ConnectionManager.Instance.GlobalOperation);
            GenericDLO.Instance.DeleteByID("SBL_TBL_PURORDERLINETAX", "lPORecId", id,
                                    ConnectionManager.Instance.GlobalOperation);
        }
        #endregion
    }
}
