/*
 * Backs employee pick lists with a LedgerListModel built on EmployeeListRecMgr, with an optional
 * blank entry inserted at the top. Search bypass is read from and written to the user's
 * BypassSearchEmployee preference, and ledger change notifications come from
 * EmployeeLedgerObserver. The constructors differ only in which base overload they call, passing
 * along the inactive flag, a filter, or a filter together with a one-time flag.
 */
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.LedgersUtil
{
    /// <summary>
    /// Employee list model to contain the employee list.
    /// </summary>
    public class EmployeeListModel : LedgerListModel
    {
        /// <summary>
        /// Tracks whether a blank entry is currently sitting at index 0 of ListCollection.
        /// </summary>
        private bool m_hasEmptyOne;

        public EmployeeListModel() : base(EmployeeListRecMgr.Instance)
        {
        }

        public EmployeeListModel(bool includeInactive)
            : base(EmployeeListRecMgr.Instance, includeInactive)
        {
        }

        public EmployeeListModel(IListRecFilter filter)
            : base(EmployeeListRecMgr.Instance, filter)
        {
        }

        public EmployeeListModel(IListRecFilter filter, bool hasOneTime)
            : base(EmployeeListRecMgr.Instance, filter, hasOneTime)
        {
        }

        #region Properties

        public bool HasEmptyOne
        {
            get { return m_hasEmptyOne; }
            set
            {
                // Turning the flag on inserts a newly created list record at index 0; if it is
                // already on, nothing is inserted a second time.
                if (!HasEmptyOne && value != false)
                {
                    ListCollection.Insert(0, EmployeeListRecMgr.Instance.CreateListRecInstance());
                }
                else
                {
                    // Turning it off removes index 0 only when that item's ID is 0, so a real
                    // employee that has moved to the top is not deleted.
                    if (m_hasEmptyOne && ! value && ((Sage.Simply.Common.IListItem)ListCollection[0]).ID == 0)
                    {
                        ListCollection.RemoveAt(0);
                    }
                }
                // The flag is stored even when no entry was removed, which can leave it out of
                // step with the collection.
                m_hasEmptyOne = value;
            }
        }

        public override LedgerObserver LedgerObserver
        {
            get { return EmployeeLedgerObserver.Instance; }
        }

        #endregion

        #region Overrides

        public override bool DefaultBypassSearch
        {
            // Reads and writes the shared user preference, so a change here affects every employee
            // list model.
            get { return UserPreference.Instance.BypassSearchEmployee; }
            set { UserPreference.Instance.BypassSearchEmployee = value; }
        }

        public override int ModuleID
        {
            get
            {
                return 3;
            }
        }

        #endregion

        #region Abstract Implementations

        protected override string StringIDForSetActiveMsg()
        {
            return "ALRTNOLOADEMPINACT";
        }

        protected override string AddOnStringID
        {
            get
            {
                return "FINDCREATEMEN";
            }
        }

        protected override ListRecMgr ListRecManager
        {
            get
            {
                return EmployeeListRecMgr.Instance;
            }
        }
        #endregion

    }
}
