using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Collections;

namespace Simply.Domain.Support.SerialNumbers
{
    /// <summary>
    /// The utility functions of SerialNumeberInvoiceUtil for processing the A/P Bill
    /// </summary>
    public class SerialNumberInvoiceUtilAPDiff : SerialNumberInvoiceUtilAPARDiff
    {
        /// <summary>
        /// A/P does nothing for positive quantities
        /// </summary>
        public override void HandlePositiveQtySerialNum(ref double qty,
            bool useEmptyOrigLotList,
            ref InvSerialNumberList resultList,
            Simply.Domain.Journals.APARJournals.APARInvoiceRow currRow, 
            IBasicList journalLines, 
            int locationId)
        {
        }

        /// <summary>
        /// A/P handles the negative options differentlly
        /// </summary>
        public override void HandleNegativeQtySerialNum(ref double qty,
            bool useEmptyOrigLotList,
            ref InvSerialNumberList resultList,
            Simply.Domain.Journals.APARJournals.APARInvoiceRow currRow, 
            IBasicList journalLines, 
            int locationId)
        {
            // Batch lists are built fresh each call, so they are independent of any validator
            // cache.
            InvSerialNumberList listEntered = new InvSerialNumberList();
            InvSerialNumberList listSelected = new InvSerialNumberList();
            LoadSerialNumbers(listEntered, listSelected, currRow, journalLines);
            resultList = currRow.SerialNumTransac.GetAllNumbersForTrans(currRow.InventID, locationId, listEntered, listSelected);
            // The quantity is made positive after the available numbers are gathered; e.g. -3
            // becomes 3.
            qty = qty * -1.0;
        }

        /// <summary>
        /// AP bill is 2 reversed status
        /// </summary>
        public override short GetReversedStatus()
        {
            return SerialNumberRecordStatus.SOLD;
        }

        /// <summary>
        /// AP bill: a sold serial number that is not being selected is treated as unknown
        /// </summary>
        public override short VerifySerialNumberStatusToUse(short status, bool selectSerialNumber)
        {
            // Selecting keeps SOLD; entering treats a SOLD number as Unknown so it can be
            // re-entered as new.
            if (status != SerialNumberRecordStatus.Unknown && selectSerialNumber == false && status == SerialNumberRecordStatus.SOLD)
                return SerialNumberRecordStatus.Unknown;
            return status;
        }
    }
}
