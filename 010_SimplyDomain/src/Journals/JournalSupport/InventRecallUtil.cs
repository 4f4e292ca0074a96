/*
 * Supplies the inventory-item behaviour that the shared LedgerRecallUtil recall logic needs: the
 * item list manager, alert texts, how to create a blank item and how to find an item's list record
 * by part code and ID. Two CheckInternalLedger overloads, one taking an item and one taking a list
 * record, ask the user before an item that is internal, a service and an activity is used. The ask
 * step only runs when the version's CheckInternalActivityItem flag is on. AddRefreshOneLstRec
 * refreshes the item's own list record and then re-reads the linked account records.
 */
using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.JournalSupport
{
    public class InventRecallUtil : LedgerRecallUtil
    {
        protected override ListRecMgr ListRecManager
        {
            get
            {
                return InventListRecMgr.Instance;
            }
        }

        protected override string LedgerNameChangedMsg
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Invtrack", "ITITEMCHANGED");
            }
        }

        /// <summary>
        /// Picks the alert for an inactive item. The record-entry alert takes priority. The loading
        /// alert is returned only once, because reading it clears IsAtLoading, so the next read
        /// falls through to the general alert.
        /// </summary>
        protected override SimplyString ActiveString
        {
            get
            {
                if (base.IsRecEntry)
                {
                    return new SimplyString("Alert", "ALRTRCITEMSETACTIVE");
                }
                if (base.IsAtLoading)
                {
                    base.IsAtLoading = false;
                    return new SimplyString("Alert", "ALRTNOLOADITEMINACT");
                }
                return new SimplyString("Alert", "ALRTITEMSETACTIVE");
            }
        }

        public InventRecallUtil()
        {
        }

        public InventRecallUtil(ListRecFilter filter)
            : base(filter)
        {
        }

        public InventRecallUtil(ListRecFilter filter, bool checkInactive)
            : base(filter, checkInactive)
        {
        }

        public InventRecallUtil(ListRecFilter filter, bool checkInactive, bool isRecEntry)
            : base(filter, checkInactive, isRecEntry)
        {
        }

        /// <summary>
        /// Returns true at once when the version flag is off. Otherwise it stores the item's list
        /// record in ListRecord, because AskIndAlertInternal works on the list record. It returns
        /// false only when all three flags are set and the user's answer makes AskIndAlertInternal
        /// return false.
        /// </summary>
        public override bool CheckInternalLedger(Ledger ledger)
        {
            if (!VersionFactoryDomainData.Instance.CheckInternalActivityItem)
            {
                return true;
            }
            base.ListRecord = GetListRecForLedger((Invent)ledger);
            if (((Invent)ledger).InternalServ && ((Invent)ledger).Service && ((Invent)ledger).ServActivity && !InventListRecMgr.Instance.AskIndAlertInternal((InventListRec)base.ListRecord, GetSetNonInternalString()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same test as the item overload, but it uses a list record that is already at hand, so no
        /// lookup by part code is needed. The record must be an InventListRec or the casts throw.
        /// </summary>
        public override bool CheckInternalLedger(ListRec listRec)
        {
            if (!VersionFactoryDomainData.Instance.CheckInternalActivityItem)
            {
                return true;
            }
            base.ListRecord = listRec;
            if (((InventListRec)base.ListRecord).InternalServ && ((InventListRec)base.ListRecord).Service && ((InventListRec)base.ListRecord).ServActivity && !InventListRecMgr.Instance.AskIndAlertInternal((InventListRec)base.ListRecord, GetSetNonInternalString()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each of the asset, expense, revenue and variance account numbers is re-read only when it
        /// is above zero and the account manager's FindNdxByAcctNum returns true. The value
        /// returned is the result of the last call made. For example, with only AcNExp set, it is
        /// the result of re-reading AcNExp. With no account set, it is the base refresh result.
        /// </summary>
        public override bool AddRefreshOneLstRec(Ledger ledger)
        {
            int index = 0;
            bool result = false;
            Invent invent = (Invent)ledger;
            result = base.AddRefreshOneLstRec(ledger);
            AccountRecallUtil accountRecallUtil = new AccountRecallUtil();
            if (invent.AcNAsset > 0 && AccountListRecMgr.Instance.FindNdxByAcctNum(invent.AcNAsset, ref index))
            {
                result = accountRecallUtil.ReadAddOneLstRec(invent.AcNAsset);
            }
            if (invent.AcNExp > 0 && AccountListRecMgr.Instance.FindNdxByAcctNum(invent.AcNExp, ref index))
            {
                result = accountRecallUtil.ReadAddOneLstRec(invent.AcNExp);
            }
            if (invent.AcNRev > 0 && AccountListRecMgr.Instance.FindNdxByAcctNum(invent.AcNRev, ref index))
            {
                result = accountRecallUtil.ReadAddOneLstRec(invent.AcNRev);
            }
            if (invent.AcNVar > 0 && AccountListRecMgr.Instance.FindNdxByAcctNum(invent.AcNVar, ref index))
            {
                result = accountRecallUtil.ReadAddOneLstRec(invent.AcNVar);
            }
            return result;
        }

        protected override string GetLedgerName(Ledger ledger)
        {
            return ((Invent)ledger).PartCode;
        }

        /// <summary>
        /// In record-entry mode the record-entry text is used, otherwise the inventory-tracking
        /// text. The key argument is not used.
        /// </summary>
        protected override string GetDefalultLedgerNotAvailableMsg(object key)
        {
            if (base.IsRecEntry)
            {
                return SimplyLanguage.Instance.GetString("Rcentry", "RCALRTNOINV");
            }
            return SimplyLanguage.Instance.GetString("Invtrack", "ITINVITEMSDELETED");
        }

        protected override Ledger CreateLedgerRecord()
        {
            return new Invent();
        }

        /// <summary>
        /// Matches on both part code and ID, so the item must already have its PartCode and ID set.
        /// </summary>
        protected override ListRec GetListRecForLedger(Ledger led)
        {
            return InventListRecMgr.Instance.FindListRecByPartCode(((Invent)led).PartCode, led.ID);
        }

        private SimplyString GetSetNonInternalString()
        {
            return new SimplyString("Alert", "ALRTNOLOADITEMINTERNAL");
        }
    }
}
