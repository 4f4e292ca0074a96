using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Collections;

namespace Simply.Domain.Support.SerialNumbers
{
    /// <summary>
    /// Utility functions of SerialNumberInvoiceUtill for processing the A/R transactions
    /// </summary>
    public class SerialNumberInvoiceUtilARDiff : SerialNumberInvoiceUtilAPARDiff
    {
        /// <summary>
        /// A/R handles the positive options differently than the A/P bill
        /// </summary>
        public override void HandlePositiveQtySerialNum(ref double qty,
            bool useEmptyOrigLotList,
            ref InvSerialNumberList resultList,
            Simply.Domain.Journals.APARJournals.APARInvoiceRow currRow,
            IBasicList journalLines, 
            int locationId)
        {
            InvSerialNumberList listEntered = new InvSerialNumberList();
            InvSerialNumberList listSelected = new InvSerialNumberList();
            // A/R gathers candidates for positive quantities, mirroring A/P for negative ones.
            LoadSerialNumbers(listEntered, listSelected, currRow, journalLines);
            resultList = currRow.SerialNumTransac.GetAllNumbersForTrans(currRow.InventID, locationId, listEntered, listSelected);
        }

        /// <summary>
        /// A/R bill handles the negative options differently than the A/P bill
        /// </summary>
        public override void HandleNegativeQtySerialNum(ref double qty,
             bool useEmptyOrigLotList,
             ref InvSerialNumberList resultList,
             Simply.Domain.Journals.APARJournals.APARInvoiceRow currRow, 
             IBasicList journalLines, 
             int locationId)
        {
            // A/R only makes the quantity positive here and gathers no candidate list; e.g. -2
            // becomes 2.
            qty = qty * -1.0;
        }

        /// <summary>
        /// A/R reversed status is 1.
        /// </summary>
        public override short GetReversedStatus()
        {
            return 1;
        }

        /// <summary>
        /// For the A/R a serial number with status 1 that is not being selected is treated as unknown
        /// </summary>
        public override short VerifySerialNumberStatusToUse(short status, bool selectSerialNumber)
        {
            // Entering maps status 1 to Unknown; selecting leaves it as is.
            if (status != SerialNumberRecordStatus.Unknown && !selectSerialNumber && status == 1)
                return SerialNumberRecordStatus.Unknown;
            return status;
        }
    }
}
