using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;

namespace Simply.Domain.Support.SerialNumbers
{
    /// <summary>
    /// The parts of serial number handling on invoices that differ between A/P bills and A/R invoices.
    /// </summary>
    public abstract class SerialNumberInvoiceUtilAPARDiff
    {
        /// <summary>
        /// Handles serial numbers of a line with a negative quantity.
        /// </summary>
        public abstract void HandleNegativeQtySerialNum(ref double qty, 
            bool useEmptyOrigLotList,
            ref InvSerialNumberList resultList, 
            Simply.Domain.Journals.APARJournals.APARInvoiceRow currRow, 
            IBasicList journalLines, 
            int locationId);
         
        /// <summary>
        /// Handles serial numbers of a line with a positive quantity.
        /// </summary>
        public abstract void HandlePositiveQtySerialNum(ref double qty, 
            bool useEmptyOrigLotList, 
            ref InvSerialNumberList resultList,
            Simply.Domain.Journals.APARJournals.APARInvoiceRow currRow, 
            IBasicList journalLines, 
            int locationId);

        /// <summary>
        /// The reversed status: 2 for A/P, 1 for A/R.
        /// </summary>
        public abstract short GetReversedStatus();

        /// <summary>
        /// Returns the status to use for a serial number.
        /// </summary>
        public abstract short VerifySerialNumberStatusToUse(short status, bool selectSerialNumber);

        /// <summary>
        /// Hook that lets a subclass skip post-populate processing; both shown subclasses keep the
        /// default of true.
        /// </summary>
        public virtual bool ProceedPostPopulateSerialNumber()
        {
            return true;
        }

        /// <summary>
        /// Tells the user that a serial number is already in use.
        /// </summary>
        public virtual void DisplayHadDuplicateAlert()
        {
            string str = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_ALREADYINUSE_ONOK");
            SimplyMessage msg = new SimplyMessage(SimplyMessageId.SimplyDefineSerialNumMsg, str, 9067);
            SimplySystem.Instance.AlertInstance.StopAlert(msg);
        }

        /// <summary>
        /// loadSerialNumbers
        /// </summary>
        public void LoadSerialNumbers(InvSerialNumberList serialNumListEntered,
                                      InvSerialNumberList serialNumListSelected,
                                      Simply.Domain.Journals.APARJournals.APARInvoiceRow currRow,
                                      IBasicList journalLines)
        {
            InvLot lot; InventLotList lotList;
            InvSerialNumber serialNum;
            int i, j;
            bool processingNegCreditMemoReturnForInv = false;
            // Both lists are cleared first, so the result reflects only this call and nothing
            // accumulates across calls.
            serialNumListEntered.Clear();
            serialNumListSelected.Clear();

            // Load all the serial numbers that were entered and selected in this invoice batch
            foreach (Simply.Domain.Journals.APARJournals.APARInvoiceRow row in journalLines)
            {
                // Only lines for the same inventory item can clash with the current line.
                if (currRow.InventID == row.InventID)
                {
                    if (row != currRow)  // Not the current line
                    {
                        // Serial numbers newly assigned on the other lines
                        lotList = row.SerialNumTransac.NewInvLots;
                        for (i = 0; i < lotList.DataList.Count; i++)
                        {                            
                            lot = lotList.GetALotByNdx(i);
                            for (j = 0; j < lot.SerialNumList.Count; j++)
                            {
                                serialNum = lot.GetSerialNumByIndex(j);
                                // A negative-quantity line hands numbers back, so they count as
                                // entered; otherwise they were taken from stock and count as
                                // selected.
                                if (row.Quantity < 0)
                                    serialNumListEntered.Add(serialNum);
                                else
                                    serialNumListSelected.Add(serialNum);                                 
                            }
                        }
                    }         
                    // Serial numbers of the original transaction; skipped for the current line
                    // unless its quantity changed sign.
                    processingNegCreditMemoReturnForInv = !((row.SerialNumTransac.OrigQuantity >= 0 && row.SerialNumTransac.NewQuantity >= 0) ||
                        (row.SerialNumTransac.OrigQuantity < 0 && row.SerialNumTransac.NewQuantity < 0));

                    // The current line's original numbers are included only when its quantity changed
                    // sign, since a sign flip reverses their meaning for this line.
                    if (row != currRow || processingNegCreditMemoReturnForInv)
                    {
                        lotList = row.SerialNumTransac.OrigInvLots;
                        for (i = 0; i < lotList.DataList.Count; i++)
                        {
                            lot = lotList.GetALotByNdx(i);
                            for (j = 0; j < lot.SerialNumList.Count; j++)
                            {
                                serialNum = lot.GetSerialNumByIndex(j);

                                if (processingNegCreditMemoReturnForInv)
                                {
                                    // On a sign flip the original numbers swap lists: a negative
                                    // original goes to selected, a non-negative one to entered.
                                    if (row.SerialNumTransac.OrigQuantity < 0)
                                        serialNumListSelected.Add(serialNum);
                                    else
                                        serialNumListEntered.Add(serialNum);

                                }
                                else
                                {
                                    // Without a sign flip the rule matches the new lots: negative
                                    // original means entered, otherwise selected.
                                    if (row.SerialNumTransac.OrigQuantity < 0)
                                        serialNumListEntered.Add(serialNum);
                                    else
                                        serialNumListSelected.Add(serialNum);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
