/*
 * Keeps the single in-memory list of inventory records, sorted either by part code then ID or by
 * name then part code then ID, depending on CompOther.Instance.InventorySortByPartCode(). Lookups,
 * insert positions and key-change checks all go through FindNdxByPartCode or FindInvDoubleKey,
 * which binary-search with the matching comparer. When the list is sorted by name, a part-code
 * lookup falls back to a linear scan. In shared mode, a part code missing from the list is fetched
 * from the database and added. In-limbo quantities are changed on the list record when
 * LoadFromDatabase is set, and through SADataSync otherwise.
 */
namespace Sage.Simply.Domain.Entities
{
    using System;
    using System.Collections;
    using Sage.Simply.Common;
    using Sage.Simply.DataAccess.Custom;
    using global::Simply.Domain.Utility;
    using Simply.InteropToLegacy;

    public class InventListRecMgr : ListRecMgr
    {
        /// <summary>
        /// Holds the singleton. Instance creates it on first use and PurgeMgrInstance clears it, so
        /// the next access builds and loads a new manager.
        /// </summary>
        private static InventListRecMgr m_listRecMgr;

        /// <summary>
        /// Walks ListCollection as it stands once base construction has run. When inventory
        /// locations are in use, each non-service record gets its by-location list loaded by its
        /// own ID.
        /// </summary>
        protected InventListRecMgr()
        {
            foreach (InventListRec ir in ListCollection)
            {
                if (CompOther.Instance.UseInvLocations && !ir.Service)
                {
                    ir.ByLocationList.LoadByInventID(ir.ID);
                }
            }
        }

        public override LedgerObserver LedgerObserver
        {
            get { return InventoryLedgerObserver.Instance; }
        }

        public override LedgerObserver ListViewLedgerObserver
        {
            get { return InventoryListGridViewObserver.Instance; }
        }

        protected override LedgerDataService LedgerDataServiceInstance
        {
            // Returns a new InventDataService on every read. FindListRecByPartCode casts this
            // value to InventDataService to reach FindPartCodeNoCase.
            get { return new InventDataService(); }
        }

        protected override Sage.Simply.Domain.Entities.IListRectList ListRecList
        {
            get
            {
                // Builds a new list on each read and passes it the current sort setting, so the
                // sort mode is read again every time.
                InventListRecList theList = new InventListRecList(CompOther.Instance.InventorySortByPartCode());
                return theList;
            }
        }

        protected override bool CopyAfterReload
        {
            get { return true; }
        }

        protected override ListRecMgrObserver ListRecManagerObserver
        {
            get { return InventListRecMgrObserver.Instance; }
        }

        /// <summary>
        /// Lazily creates the manager. The observer is notified only at creation, and only when
        /// LoadFromDatabase is false.
        /// </summary>
        public static InventListRecMgr Instance
        {
            get
            {
                if (m_listRecMgr == null)
                {
                    m_listRecMgr = new InventListRecMgr();
                    if (!LoadFromDatabase)
                    {
                        InventListRecMgrObserver.Instance.OnListRecMgrInstantiated();
                    }
                }

                return m_listRecMgr;
            }
        }

        /// <summary>
        /// With LoadFromDatabase set, adds or subtracts quantity on the list record, then passes
        /// the result through MiscDll.DiscardDecs with 4 decimals. An ID with no matching record is
        /// ignored. Otherwise the change goes to SADataSync.
        /// </summary>
        public void UpdateInLimbo(int id, double quantity, bool add)
        {
            if (LoadFromDatabase)
            {
                InventListRec listRec = GetInventListRecByIDForModify(id);
                if (listRec == null)
                {
                    return;
                }

                if (add)
                {
                    listRec.InLimbo += quantity;
                }
                else
                {
                    listRec.InLimbo -= quantity;
                }

                listRec.InLimbo = MiscDll.DiscardDecs(listRec.InLimbo, 4);
            }
            else
            {
                SADataSync.UpdateInLimbo(id, quantity, add);
            }
        }

        public override bool CanEditLedger()
        {
            return User.Instance.CanEditInventoryLedger();
        }

        public override ListRec CreateListRecInstance()
        {
            return new InventListRec();
        }

        public override ListRec LedgerRecordExisting(string text)
        {
            return FindListRecByPartCode(text);
        }

        /// <summary>
        /// Overwrites InLimbo whatever LoadFromDatabase is. Unlike UpdateInLimbo, it never uses
        /// SADataSync.
        /// </summary>
        public void SetInLimbo(int ID, double value)
        {
            InventListRec listRec = GetInventListRecByIDForModify(ID);
            if (listRec == null)
            {
                return;
            }

            listRec.InLimbo = MiscDll.DiscardDecs(value, 4);
        }

        /// <summary>
        /// A resort is a full Load, not an in-place sort.
        /// </summary>
        public void ResortInvent()
        {
            Load();
        }

        /// <summary>
        /// Searches with inventID 0, so under part-code sorting the ID is first looked up through
        /// InventListRecDataService. On a miss outside shared mode it returns null. In shared mode
        /// it asks the data service for the part code, loads that Invent ledger and adds it to the
        /// list; a failed lookup or load returns null.
        /// </summary>
        public InventListRec FindListRecByPartCode(string partCode)
        {
            int index = 0;
            bool found = FindNdxByPartCode(partCode, 0, ref index);
            if (found)
            {
                return ListCollection[index] as InventListRec;
            }

            if (SimplySystem.Instance.SharedMode)
            {
                int invId = 0;

                if (!((InventDataService)LedgerDataServiceInstance).FindPartCodeNoCase(partCode, ref invId))
                {
                    return null;
                }

                Ledger ledger = CreateLedgerInstance(invId);
                if (ledger.Load() == false)
                {
                    return null;
                }

                // add to the list, can't search since not sorted

                int newRecIndex = AddRec(ledger);
                // AddRec returns the index where the new record landed, and that index is used
                // directly.
                return (InventListRec)ListCollection[newRecIndex];
            }

            return null;
        }

        /// <summary>
        /// Has no database fallback. Passing an inventID above 0 lets the part-code search skip the
        /// ID lookup.
        /// </summary>
        public InventListRec FindListRecByPartCode(string pCode, int inventID)
        {
            int index = 0;
            bool found = FindNdxByPartCode(pCode, inventID, ref index);
            if (found)
            {
                return ListCollection[index] as InventListRec;
            }

            return null;
        }

        public bool AskIndAlertInternal(InventListRec listRec, SimplyString message)
        {
            return AskIndAlertInternal(this, listRec, message);
        }

        /// <summary>
        /// A ledger name is resolved as a part code with an unknown ID.
        /// </summary>
        protected override ListRec GetListRecByName(string ledgerName)
        {
            return FindListRecByPartCode(ledgerName, 0);
        }

        protected override void PurgeMgrInstance()
        {
            m_listRecMgr = null;
        }

        /// <summary>
        /// The two reload methods differ only in the second argument passed to
        /// SADataSync.ReloadLSTRecord.
        /// </summary>
        protected override bool ReloadDesktopLstRecord()
        {
            return SADataSync.ReloadLSTRecord(4, false);
        }

        protected override bool AlwaysReloadDesktopLstRecord()
        {
            return SADataSync.ReloadLSTRecord(4, true);
        }

        protected override string GetIDForNameOfLedger(ListRec listRec)
        {
            // Every record gets the same constant, whatever listRec holds.
            return "MISCINVENT";
        }

        /// <summary>
        /// Uses the search only for the index it leaves in pos; whether a match was found is
        /// ignored.
        /// </summary>
        protected override int FindNdxForInsert(Ledger newRec)
        {
            int pos = 0;
            Invent invt = (Invent)newRec;
            if (CompOther.Instance.InventorySortByPartCode())
            {
                FindNdxByPartCode(invt.PartCode, invt.ID, ref pos);
            }
            else
            {
                FindInvDoubleKey(invt.Name, invt.PartCode, invt.ID, ref pos);
            }

            return pos;
        }

        /// <summary>
        /// Compares part codes first. Names are compared only when the list is sorted by name,
        /// because only then does the name affect position. newIndex is recomputed only when a key
        /// changed; otherwise it keeps the caller's value.
        /// </summary>
        protected override bool IsKeyChanged(Ledger ledgerRec, ListRec oldListRec, ref int newIndex)
        {
            // find record
            // need to get this since ByPartCodeList has no name
            bool rc = false;
            Invent invt = (Invent)ledgerRec;
            InventListRec oldInent = (InventListRec)oldListRec;
            rc = (MiscDll.CompareForSort(invt.PartCode, oldInent.PartCode) != 0);
            if (!rc && !CompOther.Instance.InventorySortByPartCode())
            {
                rc = (MiscDll.CompareForSort(invt.Name, oldInent.NameInCurrLang) != 0);
            }

            if (rc)
            {
                // resort
                if (CompOther.Instance.InventorySortByPartCode())
                {
                    FindNdxByPartCode(invt.PartCode, invt.ID, ref newIndex);
                }
                else
                {
                    FindInvDoubleKey(invt.Name, invt.PartCode, invt.ID, ref newIndex);
                }
            }

            return rc;
        }

        /// <summary>
        /// Returns true only when the final index is in range and the record there has exactly this
        /// part code. Under part-code sorting, a failed ID lookup skips the search, so index keeps
        /// the caller's value and the checks below decide the result.
        /// </summary>
        private bool FindNdxByPartCode(
            string                  partCode,
            int                     inventId,
            ref int              index)
        {
            bool rc = true;
            if (CompOther.Instance.InventorySortByPartCode())
            {
                int inventID = inventId;
                if (inventID <= 0)
                {
                    // if we don't know inventID, we will need it find
                    rc = InventListRecDataService.FindInvPartCode(partCode, ref inventID);
                }

                if (rc)
                {
                    // use it to search
                    InventListRec theKey = new InventListRec();
                    theKey.ID = inventID;
                    theKey.PartCode = partCode;
                    // Constructed with false, the comparer orders by part code, then ID, which
                    // matches this sort mode.
                    index = BinarySearch(new CompareNotBothStrings(false), theKey);
                }
            }
            else
            {
                // search by iterating thru all to find match - there may be dups
                index = LSTSeqInvItemSearch(partCode);
            }

            rc = IsIndexInRange(index);
            if (rc)
            {
                // found, but need to check for match
                InventListRec invt = (InventListRec)ListCollection[index];
                // The search matched with MiscDll.CompareForSort, but the confirmation here uses
                // string.CompareTo. A null partCode throws here.
                rc = partCode.CompareTo(invt.PartCode) == 0;
            }

            return rc;
        }

        /// <summary>
        /// Returns the ID lookup result is not used. If the part code is not found, invID stays 0
        /// and the search key carries ID 0.
        /// </summary>
        private bool FindInvDoubleKey(string name, string partCode, int inventID, ref int index)
        {
            int invID = 0;
            if (inventID <= 0)
            {
                // if we don't know inventID, we will need it find
                InventListRecDataService.FindInvPartCode(partCode, ref invID);
            }
            else
            {
                invID = inventID;
            }

            // use it to search
            InventListRec theKey = new InventListRec();
            theKey.NameInCurrLang = name;
            theKey.PartCode = partCode;
            theKey.ID = invID;
            // The comparer compares name, then part code, then ID, which matches the order of the
            // name sort.
            index = BinarySearch(new CompareBothStrings(), theKey);

            bool found = IsIndexInRange(index);
            if (found)
            {
                // found, but need to check for match
                InventListRec invt = (InventListRec)ListCollection[index];
                // A match needs both name and part code to agree. The ID is not compared.
                found = MiscDll.CompareForSort(invt.NameInCurrLang, name) == 0 && invt.PartCode.CompareTo(partCode) == 0;
            }

            return found;
        }

        /// <summary>
        /// Scans from the start and returns the first index whose part code compares equal. A miss
        /// returns 0, the same value as a match at position 0, so callers must recheck the record
        /// at that index.
        /// </summary>
        private int LSTSeqInvItemSearch(string partCode)
        {
            int index;
            for (index = 0; index < Count; index++)
            {
                if (MiscDll.CompareForSort(partCode, ((InventListRec)ListCollection[index]).PartCode) == 0)
                {
                    break;
                }
            }

            if (index >= Count)
            {
                return 0;
            }

            return index;
        }
        
        /// <summary>
        /// Returns null when the record at the index GetNdxById gives has a different ID, so an
        /// unknown ID returns null instead of the wrong record.
        /// </summary>
        private InventListRec GetInventListRecByIDForModify(int ID)
        {
            int index = GetNdxById(ID);
            InventListRec item = (InventListRec)ListCollection[index];
            if (ID != item.ID)
            {
                return null;
            }

            return item;
        }

        public override Ledger CreateLedgerInstance(int ID)
        {
            return new Invent(ID);
        }
        
        /// <summary>
        /// Orders by name in the current language, then part code, then ID, which is the order of
        /// the name sort that FindInvDoubleKey searches.
        /// </summary>
        private class CompareBothStrings : IComparer
        {
            public int Compare(object x, object y)
            {
                InventListRec item = (InventListRec)x;
                InventListRec rec2 = (InventListRec)y;
                int sign = 0;
                if ((sign = MiscDll.CompareForSort(item.NameInCurrLang, rec2.NameInCurrLang)) == 0)
                {
                    if ((sign = MiscDll.CompareForSort(item.PartCode, rec2.PartCode)) == 0)
                    {
                        // Clamps the ID difference to -1..1. For example, IDs 7 and 3 give 4, then
                        // 1; IDs 3 and 7 give -4, then -1.
                        sign = Math.Min(Math.Max(item.ID - rec2.ID, -1), 1);
                    }
                }

                return sign;
            }
        }

        /// <summary>
        /// Orders by name or by part code, as chosen at construction, with ID breaking ties. In
        /// this class it is only built with false, so part code.
        /// </summary>
        private class CompareNotBothStrings : IComparer
        {
            private bool m_compareName;

            public CompareNotBothStrings(bool compareName)
            {
                this.m_compareName = compareName;
            }

            public int Compare(object x, object y)
            {
                InventListRec item = (InventListRec)x;
                InventListRec rec2 = (InventListRec)y;
                int sign = 0;
                if (this.m_compareName)
                {
                    sign = MiscDll.CompareForSort(item.NameInCurrLang, rec2.NameInCurrLang);
                }
                else
                {
                    sign = MiscDll.CompareForSort(item.PartCode, rec2.PartCode);
                }

                if (sign == 0)
                {
                    sign = Math.Min(Math.Max(item.ID - rec2.ID, -1), 1);
                }

                return sign;
            }
        }
    }
}
