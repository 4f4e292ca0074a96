using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Simply.Domain.Journals.ProjectAlloc;

namespace Simply.Domain.Journals
{
	/// <summary>
	/// This is the base class for CashReceipts and CashDisbursements journals
	/// which can post and allocate a project.
	/// </summary>
	public abstract class JournalToAllocModel : JournalModel, IJournalToAlloc
	{
		/// <summary>
		/// Subscribes to project ledger lock checks for the life of the journal; FormClosed removes
		/// the same handler, so the form must be closed for the subscription to end.
		/// </summary>
		public JournalToAllocModel()
		{
            // The allocation model is built before the handler is hooked, and through a virtual
            // call, so derived overrides run before their own constructors.
            m_allocModel = CreateProjectAllocModel();
			ProjectLedgerObserver.Instance.LedgerMutexed += 
				  new LedgerMutexEventHanlder(ProjectLedgerMutexed);
		}

        public ProjectAllocModel AllocModel
        {
            get { return m_allocModel; }
		}

        /// <summary>
        /// Allocate all payment to a job or cost code.
        /// This only applies to transaction journals.
        /// </summary>
        public bool AllocateToAll
        {
            get { return m_allocToAll; }
            set { m_allocToAll = value; }
        }

        /// <summary>
        /// Check home balance if this property is ture.
        /// Base is FALSE because not all journals check this
        /// </summary>
        public virtual bool CheckHomeBalance
        {
            get { return false; }
        }

        /// <summary>
        /// Determine whether to use allocation method
        /// </summary>
        /// <returns>TRUE: if not hide project; Otherwise FALSE</returns>
        public virtual bool UseAllocation()
        {
            return !CompOther.Instance.HideProject;
        }

        /// <summary>
        /// After we should check input value we should reload
        /// the list records for status from locking to not-locked
        /// </summary>
        public override bool RefreshLists()
        {
            bool result = base.RefreshLists();
            // The project list reload runs even when the base already reported a change, because
            // it is called first; the result is true if either side changed.
            result = ProjectListRecMgr.Instance.ReloadLSTRecsForStatusChange() || result;            
            return result;
        }

        public override void FormClosed()
        {
            base.FormClosed();
            // Removing a new delegate instance works because delegates with the same target and
            // method compare equal.
            ProjectLedgerObserver.Instance.LedgerMutexed -=
                  new LedgerMutexEventHanlder(ProjectLedgerMutexed);
            ProjectLedgerObserver.Instance.LedgerMutexed -= m_allocModel.ProjectLedgerMutexed;
        }

        public override void ResetJournal()
        {
            base.ResetJournal();
            AllocModel.ResetAllocModel();
            // Both flags are cleared together so the journal and its allocation model agree that
            // no entire-journal allocation is pending.
            AllocateToAll = AllocModel.AllocEntireJour = false;            
		}

        protected virtual ProjectAllocModel CreateProjectAllocModel()
        {
            return new ProjectAllocModel(this);
        }

        /// <summary>
        /// Answers a ledger lock query: when the project is not already locked, it is marked locked
        /// if any account line of the open journal allocates to it, so the project cannot be
        /// changed while in use here.
        /// </summary>
        private void ProjectLedgerMutexed(MutexEventArgs e)
        {
            // A query that is already locked is left untouched; this handler only ever turns the
            // flag on, never off.
            if (!e.Mutexed)
            {
                // The ledger key is cast to int because project IDs are compared as ints; a
                // non-int key would throw here.
                int projectID = (int)e.LedgerKey;
                foreach (JEntAcctEdit acct in JourEditRec.JEntAcctEdits)
                {
                    foreach (JEntProjEdit proj in acct.JEntProjEdits)
                    {
                        if (proj.ProjectID == projectID)
                        {
                            e.Mutexed = true;
                            // One match is enough to lock the project, so the scan stops at the
                            // first hit.
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get Current JourEditRecord's Kind
        /// </summary>
        public abstract ProjAllocMethod AllocationMethod { get; }

        /// <summary>
        /// Get  whether current displayed in projcet's look up
        /// </summary>
        public abstract bool InLookup { get;}

        /// <summary>
        /// Whether need to hide project tab window.
        /// If the spot cost is not allowed, inventory hsa not been run, 
        /// none of the costs are assigned to a project or spot cost job,
        /// We hide the page;
        /// </summary>
        public abstract bool HideProjAlloc { get; }

        /// <summary>
        /// Gets the amount of lines which need to do allocating.
        /// </summary>
        public abstract int AllocLinesCount { get;}

        /// <summary>
        /// Gets a jour line by its index.
        /// </summary>
        /// <param name="ndx">the jour line's index</param>
        /// <returns>a jour line</returns>
        public abstract IJourLineToAlloc GetJourLineByIndex(int ndx);

        /// <summary>
        /// After we alloc the entire journal, we need to do something to 
        /// update the journal.
        /// </summary>
        public abstract void AfterProjectAllocation();

        private ProjectAllocModel m_allocModel;
        private bool m_allocToAll;
    }
}
