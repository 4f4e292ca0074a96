/*
 * Loads rows for the sales receipts report, either payments by type or the less-to-be-paid
 * figures. Each load hands its arguments unchanged to the data-access object on the global
 * operation. Each returned DHO is then wrapped as an entity row. Clone is overridden so that
 * callers receive this concrete list type.
 */
using System;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// This is the entity list partner of <see cref="SalesReceiptsRptData"/>. 
    /// </summary>
    public class SalesReceiptsRptDataList : TransientEntityList<SalesReceiptsRptData>
    {
        /// <summary>
        /// homeDecs, the date bounds and nPayType are forwarded as-is. Rounding and filtering
        /// happen in the DLO.
        /// </summary>
        public void LoadPayments(int homeDecs, Nullable<DateTime> startDate, Nullable<DateTime> endDate, short nPayType)
        {
            TransformDHOList(new SalesReceiptsRptDataDLO().LoadPayments(ConnectionManager.Instance.GlobalOperation, homeDecs, startDate, endDate, nPayType));
        }

        /// <summary>
        /// Takes no payment type, unlike LoadPayments. It forwards homeDecs and the date bounds
        /// only.
        /// </summary>
        public void LoadLessToBePaid(int homeDecs, Nullable<DateTime> startDate, Nullable<DateTime> endDate)
        {
            TransformDHOList(new SalesReceiptsRptDataDLO().LoadLessToBePaid(ConnectionManager.Instance.GlobalOperation, homeDecs, startDate, endDate));
        }

        /// <summary>
        /// A new SalesReceiptsRptDataList is created, and CopyTo moves this list's contents into
        /// it, so the result has the concrete type rather than the base list type.
        /// </summary>
        public override object Clone()
        {
            SalesReceiptsRptDataList retVal = new SalesReceiptsRptDataList();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// The hard cast throws InvalidCastException for any other DHO type.
        /// </summary>
        protected override SalesReceiptsRptData TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho)
        {
            // Cast DHO first
            SalesReceiptsRptDataDHO dpDhoMy = (SalesReceiptsRptDataDHO)dho;

            return new SalesReceiptsRptData(dpDhoMy);
        }
    }	// End of Entity List 
}
