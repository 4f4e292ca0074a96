/*
 * Checks whether an item's inventory ledger is open with unsaved changes. It asks BooksManager
 * when company data is loaded from the database, and otherwise makes the legacy SAMisc call. When
 * the ledger is open and dirty, it shows a stop alert built from the msgId text with the part code
 * placed at {0}, and returns true.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Utility;
using System;

namespace Simply.Domain.Journals.JournalSupport
{
    public class JournalSupportUtil
    {
        public static bool IsInvOpenAndDirtyOnInvLed(string partcode, string msgId)
        {
            string message = "";
            bool isOpenAndDirty = false;
            if (CompanySetting.LoadFromDatabase)
            {
                isOpenAndDirty = BooksManager.Instance.IsInventoryLedgerOpenAndDirty(partcode);
            }
            else
            {
                isOpenAndDirty = SAMisc.IsInvOpenAndDirtyOnInvLed(IntPtr.Zero, partcode);
            }
            if (isOpenAndDirty)
            {
                message = SimplyLanguage.Instance.GetString("Alert", msgId);
                message = string.Format(message, partcode);
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SYSITEMINVENTORYLEDGERISOPEN, message));
            }
            return isOpenAndDirty;
        }
    }
}
