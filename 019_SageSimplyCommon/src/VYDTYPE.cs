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
        CTYP_SALEORDER = 9,
        // names the journals use for the same types (detail lines: 0 invoice, 1 payment,
        // 2 discount, as APARInvoiceUtil writes them)
        VYINV = VYD_INVOICE,
        VYDAPAR1 = VYD_INVOICE,
        VYDTYPE_CRDT = VYD_INVOICE,
        PostInvoice = VYD_INVOICE,
        PostPinvoice = VYD_INVOICE,
        VYPRE = VYD_PAYMENT,
        PAYMENT = VYD_PAYMENT,
        PayAdjust = VYD_PAYMENT,
        VYDAPARPAID = VYD_PAYMENT,
        VYDAPARJINVCREDPAID = VYD_PAYMENT,
        VYDTYPE_PAID = VYD_PAYMENT,
        VYDIS = VYD_DISCOUNT,
        PostDiscount = VYD_DISCOUNT,
        // the kinds of transaction header TransactionUtil.IsValidTransHeader accepts: the invoice
        // and the sales order are the types above; the others have no number in the tree, so they
        // take their own after them
        INVOICES = VYD_INVOICE,
        SALESORD = CTYP_SALEORDER,
        PURCHASE = 10,
        PURCHORD = 11,
        INVTQUOTES = 12,
        PURCHQUOTES = 13,
        // the header kinds the aged/overdue detail reports name (same numbers as TRANTYPES)
        INVOICE = VYD_INVOICE,
        MISCELLANEOUS = VYD_MISCBILL,
        PREPAYMENT = VYD_DEPOSIT,
        REMITTANCE = VYD_REMIT
    }

    #endregion
}
