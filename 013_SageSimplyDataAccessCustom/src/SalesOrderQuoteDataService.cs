using System.Data.Common;

using Sage.Simply.DataAccess;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Custom
{
    /// <summary>
    /// SalesOrder Data service
    /// </summary>
    public class SalesOrderQuoteDataService : OrderQuoteDataService
    {
        #region Constructor(s)
        #endregion

        #region Protected Member(s)

        /// <summary>
        /// SO find query resource key
        /// </summary>
        protected override string FindOrderQuoteQuery
        {
            // Resource key in "sbl_sql"; the query must return the ID in column 0 and the order
            // number in column 1, with placeholder {0}.
            get { return "SBL_SQLSELECT_SOBYORDERNUM"; }
        }

        /// <summary>
        /// SO mark order removed query resource key
        /// </summary>
        protected override string ClearOrderQuoteQuerry
        {
            // Resource key for the query that marks a sales order removed by number, placeholder
            // {0}.
            get { return "SBL_SQLMARKSALODERREMOVED"; }
        }

        /// <summary>
        /// Sales order clear prepaid flag query resource key
        /// </summary>
        protected override string ClearPrepayOrderQuerry
        {
            // Resource key for the query that clears the prepaid flag by order ID, placeholder
            // {0}.
            get { return "SBL_SQLCLEAR_PREPAYSOORDERFLAG"; }
        }

        /// <summary>
        /// Query to see if SO is invoiced
        /// </summary>
        protected override string IsOrderInvoicedQuery
        {
            // Resource key; any returned row is read as "invoiced".
            get { return "SBL_SQLSELECT_ISSOINVOICED"; }
        }

        /// <summary>
        /// Delete order lines
        /// </summary>
        /// <param name="id"></param>
        public override void DeleteOrderLinesByID(int id)
        {
            GenericDLO.Instance.DeleteByID("SBL_TBL_SALORDERLINE", "lSOId", id,
                                    ConnectionManager.Instance.GlobalOperation);
            GenericDLO.Instance.DeleteByID("SBL_TBL_SALORDERTOTTAX", "lSORecId", id,
                                    ConnectionManager.Instance.GlobalOperation);
            GenericDLO.Instance.DeleteByID("SBL_TBL_SALORDERLINETAX", "lSORecId", id,
                                    ConnectionManager.Instance.GlobalOperation);
        }
        #endregion
    }
}
