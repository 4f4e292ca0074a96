namespace Sage.Simply.Common
{
    #region VYDTYPE enum

    /// <summary>
    /// Types of transaction records.
    /// </summary>
    public enum VYDTYPE : int
    {
        /// <summary>
        /// Each type has an explicit number from 0 to 7. Changing one alters the meaning of any
        /// value saved with it.
        /// </summary>
        VYD_INVOICE = 0,
        VYD_PAYMENT = 1,
        VYD_DISCOUNT = 2,
        VYD_MISCBILL = 3,
        VYD_DEPOSIT = 4,
        VYD_CHALLAN = 5,
        VYD_REMIT = 6,
        VYD_CLICREV = 7,
        // used by the aged/overdue summary queries: the undisputed foreign amount of a
        // transaction, and the sales order transaction type the queries leave out
        FORTYPE_UNDIAGTAMT = 8,
        CTYP_SALEORDER = 9
    }

    #endregion
}
