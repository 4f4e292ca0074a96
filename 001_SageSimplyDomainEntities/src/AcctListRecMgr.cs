/*
 * Holds the shared observers, typed list-record collections and name-sorted list managers used for
 * the account, customer, employee and inventory lists. Each collection's Load creates a DLO and
 * passes it the global connection operation plus dates or flags taken from company and session
 * state. TransformDHO then turns each returned DHO into a typed record, and Clone rebuilds the
 * list with the same constructor argument before copying the items. SortByNameListRecMgr finds
 * records by binary search over display names. In shared mode, a name missing from memory is
 * looked up through the data service, loaded and added to the list. NonInventListRecMgr uses the
 * same name search to choose where a new ledger is inserted.
 */
namespace Sage.Simply.Domain.Entities
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.Simply.Common;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataTypes;
    using global::Simply.Domain.Utility;

    /// <summary>
    /// Base for the per-ledger observers that announce when a list record manager has been created;
    /// each subclass instance has its own ListRecMgrInstantiated subscriber list.
    /// </summary>
    public abstract class ListRecMgrObserver
    {
        public event EventHandler ListRecMgrInstantiated;

        /// <summary>
        /// Raises the event with a null sender and null arguments, so handlers cannot use either;
        /// with no subscribers it does nothing.
        /// </summary>
        public void OnListRecMgrInstantiated()
        {
            if (this.ListRecMgrInstantiated != null)
            {
                this.ListRecMgrInstantiated(null, null);
            }
        }
    }

    public class AccountListRecMgrObserver : ListRecMgrObserver
    {
        /// <summary>
        /// Created when the class is first used, and kept separate from the other ledgers'
        /// observers, so subscribers hear only account-manager events.
        /// </summary>
        public static AccountListRecMgrObserver Instance = new AccountListRecMgrObserver();
    }

    public class AccountListGridViewObserver : LedgerObserver
    {
        private static AccountListGridViewObserver m_observer;

        /// <summary>
        /// Created on the first read and returned unchanged on every later read.
        /// </summary>
        public static AccountListGridViewObserver Instance
        {
            get
            {
                if (m_observer == null)
                    m_observer = new AccountListGridViewObserver();
                return m_observer;
            }
        }
    }

    /// <summary>
    /// Transient pairing of an account internal id and a department internal id, both stored in an
    /// AcctDeptNodeDHO rather than in fields of this class.
    /// </summary>
    public class AcctDeptNode : TransientEntity
    {
        public AcctDeptNode()
        {
            // Supplies an empty DHO so the property accessors have a backing object from the
            // start.
            AcctDeptNodeDHO dho = new AcctDeptNodeDHO();
            this.TransientDHO = dho;
        }

        public AcctDeptNode(AcctDeptNodeDHO dho)
            : base(dho)
        {
        }

        public int AcctIntId
        {
            get { return this.MyTransientDHO.lAcctIntId; }
            set { this.MyTransientDHO.lAcctIntId = value; }
        }

        public int DeptIntId
        {
            get { return this.MyTransientDHO.lDeptIntId; }
            set { this.MyTransientDHO.lDeptIntId = value; }
        }

        public AcctDeptNodeDHO MyTransientDHO
        {
            // Uses "as", so this is null when TransientDHO holds another type, and AcctIntId and
            // DeptIntId would then throw NullReferenceException.
            get { return this.TransientDHO as AcctDeptNodeDHO; }
        }
    }

    public abstract class SortByNameListRecMgr : NonInventListRecMgr
    {
        /// <summary>
        /// Returns the in-memory record named text. On a miss it returns null, except in shared
        /// mode, where it looks the name up in the data store, loads that ledger, inserts it and
        /// returns the inserted list entry. It also returns null when the lookup or the load fails.
        /// </summary>
        public override ListRec LedgerRecordExisting(string text)
        {
            int index = 0;

            if (FindNdxByName(text, out index))
            {
                return (ListRec)this.ListCollection[index];
            }
            else
            {
                if (SimplySystem.Instance.SharedMode)
                {
                    int fileNumber = 0;
                    // On success the lookup fills fileNumber, which identifies the ledger that
                    // CreateLedgerInstance builds and loads.
                    if (LedgerDataServiceInstance.FindNameNoCase(text, SimplyLanguage.Instance.UseEnglish(), ref fileNumber))
                    {
                        Ledger ledger = CreateLedgerInstance(fileNumber);
                        if (ledger.Load())
                        {
                            // AddRec reports where the ledger was placed, so the returned object
                            // is the list's own entry rather than the loaded ledger.
                            int index2 = AddRec(ledger);
                            return (ListRec)this.ListCollection[index2];
                        }
                        else
                        { return null; }
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// True only if the binary-search position is in range and the record there compares equal
        /// to name under CompareForSort. On a miss, index still carries whatever BinarySearch
        /// returned, and FindNdxForInsert uses that value unchanged.
        /// </summary>
        public override bool FindNdxByName(string name, out int index)
        {
            index = GetNdxByName(name);

            // The range test runs first, and && short-circuits, so GetRecCopyByNdx is never called
            // with an out-of-range index.
            return ((IsIndexInRange(index) && (MiscDll.CompareForSort(name, GetRecCopyByNdx(index).Name) == 0)));
        }

        public virtual int GetNdxByName(string name)
        {
            // The probe item carries only the name. Binary search is valid only while
            // ListCollection stays ordered by the same display-string comparison.
            ListItemBase listItemBase = new ListItemBase(name, 0);
            return this.BinarySearch(new ListItemCompareByDisplayString(), listItemBase);
        }

        /// <summary>
        /// Searches the in-memory list only, with no shared-mode fallback to the data store as in
        /// LedgerRecordExisting.
        /// </summary>
        protected override ListRec GetListRecByName(string ledgerName)
        {
            int index;

            if (FindNdxByName(ledgerName, out index))
                return (ListRec)this.ListCollection[index];
            else
                return null;
        }
    }

    public class CustomerListGridViewObserver : LedgerObserver
    {
        private static CustomerListGridViewObserver m_observer;

        public static CustomerListGridViewObserver Instance
        {
            get
            {
                if (m_observer == null)
                    m_observer = new CustomerListGridViewObserver();
                return m_observer;
            }
        }
    }

    public class CustomerListRecList : Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections.TransientEntityList<CustomerListRec>, IListRectList
    {
        public void Load()
        {
            CustomerListRecDLO dlo = new CustomerListRecDLO();

            // Passes the company fiscal start and the current session date to the DLO.
            base.TransformDHOList(dlo.Load
                (ConnectionManager.Instance.GlobalOperation, Company.Instance.FiscalStart.Value, CompShared.Instance.SessionDate.Value));
        }

        public override object Clone()
        {
            CustomerListRecList custListRecList = new CustomerListRecList();
            this.CopyTo(custListRecList);
            return custListRecList;
        }

        protected override CustomerListRec TransformDHO(TransientDHO dho)
        {
            // A direct cast, so a DHO of any other type throws InvalidCastException.
            var custListRecDHO = (CustomerListRecDHO)dho;

            return new CustomerListRec(custListRecDHO);
        }
    }

    public class CustomerListRecMgrObserver : ListRecMgrObserver
    {
        public static CustomerListRecMgrObserver Instance = new CustomerListRecMgrObserver();
    }

    public class EmployeeListRecMgrObserver : ListRecMgrObserver
    {
        public static EmployeeListRecMgrObserver Instance = new EmployeeListRecMgrObserver();
    }

    public class EmployeeListGridViewObserver : LedgerObserver
    {
        private static EmployeeListGridViewObserver m_observer;

        public static EmployeeListGridViewObserver Instance
        {
            get
            {
                if (m_observer == null)
                    m_observer = new EmployeeListGridViewObserver();
                return m_observer;
            }
        }
    }

    public class EmployeeListRecCdnList : Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections.TransientEntityList<EmployeeListRecCdn>, IListRectList
    {
        /// <summary>
        /// Given at construction, passed to every Load and carried into Clone.
        /// </summary>
        protected int m_reimbursmentID;

        public EmployeeListRecCdnList(int reimbursmentID)
        {
            m_reimbursmentID = reimbursmentID;
        }

        public void Load()
        {
            EmployeeListRecCdnDLO dlo = new EmployeeListRecCdnDLO();

            // The date pair runs from January 1 of CompOther's current calendar year to the
            // session date.
            base.TransformDHOList(dlo.Load
                (ConnectionManager.Instance.GlobalOperation, m_reimbursmentID, 
                new DateTime(CompOther.Instance.CurrentCalendarYear, 1, 1), CompShared.Instance.SessionDate.Value));
        }

        public override object Clone()
        {
            // Passing the same id lets the copy reload the same data.
            EmployeeListRecCdnList empListRecCdnList = new EmployeeListRecCdnList(m_reimbursmentID);
            this.CopyTo(empListRecCdnList);
            return empListRecCdnList;
        }

        protected override EmployeeListRecCdn TransformDHO(TransientDHO dho)
        {
            var empListRecCdnDHO = (EmployeeListRecCdnDHO)dho;

            return new EmployeeListRecCdn(empListRecCdnDHO);
        }
    }

    public class InventoryListGridViewObserver : LedgerObserver
    {
        private static InventoryListGridViewObserver m_observer;

        public static InventoryListGridViewObserver Instance
        {
            get
            {
                if (m_observer == null)
                    m_observer = new InventoryListGridViewObserver();
                return m_observer;
            }
        }
    }

    public class InventListRecList : Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections.TransientEntityList<InventListRec>, IListRectList
    {
        /// <summary>
        /// Fixed at construction, sent to the DLO on Load and preserved by Clone.
        /// </summary>
        protected bool m_sortByPartCode;

        public InventListRecList(bool sortByPartCode)
        {
            m_sortByPartCode = sortByPartCode;
        }

        public void Load()
        {
            InventListRecDLO dlo = new InventListRecDLO();

            base.TransformDHOList(dlo.Load
                (ConnectionManager.Instance.GlobalOperation, m_sortByPartCode, SimplyLanguage.Instance.UseEnglish(), CompShared.Instance.SessionDate.Value));
        }

        public override object Clone()
        {
            InventListRecList custListRecList = new InventListRecList(m_sortByPartCode);
            this.CopyTo(custListRecList);
            return custListRecList;
        }

        protected override InventListRec TransformDHO(TransientDHO dho)
        {
            var invtListRecDHO = (InventListRecDHO)dho;

            return new InventListRec(invtListRecDHO);
        }
    }

    public class InventListRecMgrObserver : ListRecMgrObserver
    {
        public static InventListRecMgrObserver Instance = new InventListRecMgrObserver();
    }

    /// <summary>
    /// Carries the list item affected by a ledger change; the parameterless constructor leaves it
    /// null to be set later.
    /// </summary>
    public class LedgerEventArgs : EventArgs
    {
        public LedgerEventArgs()
        {
        }

        public LedgerEventArgs(IListItem listItem)
        {
            m_listRec = listItem;
        }

        private IListItem m_listRec;
        public IListItem ListRec
        {
            set { m_listRec = value; }
            get { return m_listRec; }
        }
    }

    public class LedgerUpdateEventArgs : LedgerEventArgs
    {
        public LedgerUpdateEventArgs()
        {
        }

        public LedgerUpdateEventArgs(IListItem listItem)
            : base(listItem)
        {
        }

        /// <summary>
        /// Arguments come old record first: newRec becomes ListRec and oldRec becomes OldListRec.
        /// </summary>
        public LedgerUpdateEventArgs(IListItem oldRec, IListItem newRec)
            : base(newRec)
        {
            m_oldRec = oldRec;
        }

        private IListItem m_oldRec;
        public IListItem OldListRec
        {
            set { m_oldRec = value; }
            get { return m_oldRec; }
        }
    }

    public abstract class NonInventListRecMgr : ListRecMgr
    {
        public abstract bool FindNdxByName(string name, out int index);

        /// <summary>
        /// The found/not-found result is ignored; the index from the name search is returned as is,
        /// so a name already present is inserted at the match position.
        /// </summary>
        protected override int FindNdxForInsert(Ledger newRec)
        {
            int index = 0;
            FindNdxByName(newRec.Name, out index);
            return index;
        }
    }
}
