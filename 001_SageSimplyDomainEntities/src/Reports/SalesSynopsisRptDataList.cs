/*
 * Loads the sections of the sales synopsis report into one kind of row: items, non-inventory
 * items, freight, discounts, taxes and receivables. Each method creates a fresh data-access
 * object, passes the global operation and its arguments unchanged, and wraps every returned DHO as
 * an entity row. Only LoadItems and LoadTaxes take the english flag, and only LoadReceivables
 * takes forReceipts. Clone is overridden so that callers receive this concrete list type.
 */
using System;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// This is the entity list partner of <see cref="SalesSynopsisRptData"/>. 
    /// </summary>
    public class SalesSynopsisRptDataList : TransientEntityList<SalesSynopsisRptData>
    {
        /// <summary>
        /// The english flag is forwarded to the DLO along with homeDecs and the nullable date
        /// bounds. No argument is checked here.
        /// </summary>
        public void LoadItems(int homeDecs, Nullable<DateTime> startDate, Nullable<DateTime> endDate, bool english)
        {
            TransformDHOList(new SalesSynopsisRptDataDLO().LoadItems(ConnectionManager.Instance.GlobalOperation, homeDecs, startDate, endDate, english));
        }

        /// <summary>
        /// Has the same shape as LoadFreight and LoadDiscounts: homeDecs and the dates only, with
        /// no language flag.
        /// </summary>
        public void LoadNonInventItems(int homeDecs, Nullable<DateTime> startDate, Nullable<DateTime> endDate)
        {
            TransformDHOList(new SalesSynopsisRptDataDLO().LoadNonInventItems(ConnectionManager.Instance.GlobalOperation, homeDecs, startDate, endDate));
        }

        public void LoadFreight(int homeDecs, Nullable<DateTime> startDate, Nullable<DateTime> endDate)
        {
            TransformDHOList(new SalesSynopsisRptDataDLO().LoadFreight(ConnectionManager.Instance.GlobalOperation, homeDecs, startDate, endDate));
        }

        public void LoadDiscounts(int homeDecs, Nullable<DateTime> startDate, Nullable<DateTime> endDate)
        {
            TransformDHOList(new SalesSynopsisRptDataDLO().LoadDiscounts(ConnectionManager.Instance.GlobalOperation, homeDecs, startDate, endDate));
        }

        /// <summary>
        /// Like LoadItems, this forwards the english flag, which the other section loads do not
        /// take.
        /// </summary>
        public void LoadTaxes(int homeDecs, Nullable<DateTime> startDate, Nullable<DateTime> endDate, bool english)
        {
            TransformDHOList(new SalesSynopsisRptDataDLO().LoadTaxes(ConnectionManager.Instance.GlobalOperation, homeDecs, startDate, endDate, english));
        }

        /// <summary>
        /// forReceipts is passed straight through to the DLO's LoadReceivables.
        /// </summary>
        public void LoadReceivables(int homeDecs, Nullable<DateTime> startDate, Nullable<DateTime> endDate, bool forReceipts)
        {
            TransformDHOList(new SalesSynopsisRptDataDLO().LoadReceivables(ConnectionManager.Instance.GlobalOperation, homeDecs, startDate, endDate, forReceipts));
        }

        /// <summary>
        /// Builds a new SalesSynopsisRptDataList and copies this list into it with CopyTo, so the
        /// result keeps the concrete type.
        /// </summary>
        public override object Clone()
        {
            SalesSynopsisRptDataList retVal = new SalesSynopsisRptDataList();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// The hard cast throws InvalidCastException if the DLO returns a different DHO type.
        /// </summary>
        protected override SalesSynopsisRptData TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho)
        {
            // Cast DHO first
            SalesSynopsisRptDataDHO dpDhoMy = (SalesSynopsisRptDataDHO)dho;

            return new SalesSynopsisRptData(dpDhoMy);
        }
    }	// End of Entity List 
}
