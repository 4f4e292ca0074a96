namespace Sage.Simply.Common
{
    /// <summary>
    /// Transaction types of the customer/vendor transaction header and detail rows (nTranType), as
    /// the aged and overdue reports read them. They share the numbers of VYDTYPE (0 invoice, 1 payment,
    /// 2 discount, 3 miscellaneous bill, 4 deposit/prepayment, 6 remittance, 7 reversal), since the
    /// reports cast one to the other.
    /// </summary>
    public enum TRANTYPES : short
    {
        TRANINVOICE = (short)VYDTYPE.VYD_INVOICE,
        TRANPAYMENT = (short)VYDTYPE.VYD_PAYMENT,
        TRANDISCOUNT = (short)VYDTYPE.VYD_DISCOUNT,
        TRANMISC = (short)VYDTYPE.VYD_MISCBILL,
        TRANPREPAYMENT = (short)VYDTYPE.VYD_DEPOSIT,
        TRANREMITTANCE = (short)VYDTYPE.VYD_REMIT,
        TRANREVERSAL = (short)VYDTYPE.VYD_CLICREV
    }
}
