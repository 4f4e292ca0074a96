/*
 * Abstract factories for vendor and customer detail reports: the base selects accounts as at a
 * date, and the aged variant adds per-account transactions.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities.Reports
{
    public abstract class VCRptDetFactory
    {
        public abstract VendCustRptDataList SelectVendCust
            (DateTime? dateAsAt, IBasicList sortCriteria, IBasicList filterCriteria);
    }

    public abstract class VCAgedRptDetFactory : VCRptDetFactory
    {
        public abstract VCTranRptDataList SelectVCAgedTrans
            (int ID, DateTime? dateAsAt, DateTime? dateInvoicePaid);
    }
}
