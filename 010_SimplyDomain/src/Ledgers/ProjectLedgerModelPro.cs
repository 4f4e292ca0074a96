/*
 * Extends the project ledger model with detailed revenue and expense budgets. Each budget is kept
 * on a ledger record as a list holding one list of ProjectBudgetAmtByAcct rows per account.
 * Reading a record loads these rows and groups them by account, while the insert, remove and
 * budget merge hooks save or delete them. Edits happen on the current record, and create and
 * remove first copy its lists into the commit record. Merging deletes the original record's rows
 * and then saves the commit record's rows, and revenue is handled before expense throughout.
 */
using System;
using System.Windows.Forms;

// Framework namespaces
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

// Simply namespaces
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;

namespace Simply.Domain.Ledgers
{
    public class ProjectLedgerModelPro : ProjectLedgerModel
    {
        public ProjectLedgerModelPro() : base()
        {
        }

        public IBasicList RevBudgetDetails
        {
            // Both properties forward to the current ledger record, so they change whenever a
            // different record becomes current.
            get { return this.CurrentLedRecPro.RevBudgetDetails; }
            set { this.CurrentLedRecPro.RevBudgetDetails = value; }
        }

        public IBasicList ExpBudgetDetails
        {
            get { return this.CurrentLedRecPro.ExpBudgetDetails; }
            set { this.CurrentLedRecPro.ExpBudgetDetails = value; }
        }


		protected class ProjectLedRecPro : ProjectLedRec
		{
            /// <summary>
            /// Starts empty, so the list is non-null unless a caller assigns null through the
            /// setter.
            /// </summary>
            private IBasicList m_revBgtDetails = new BasicList<IBasicList>();
            public IBasicList RevBudgetDetails
            {
                get { return m_revBgtDetails; }
                set { m_revBgtDetails = value; }
            }

            private IBasicList m_expBgtDetails = new BasicList<IBasicList>();
            public IBasicList ExpBudgetDetails
            {
                get { return m_expBgtDetails; }
                set { m_expBgtDetails = value; }
            }


            public override SimplyEntity CreateInstance()
            {
                return new ProjectLedRecPro();
            }


            public override object Clone()
            {
                ProjectLedRecPro proj = base.Clone() as ProjectLedRecPro;
                // The copy gets clones of both budget lists in place of what base.Clone carried
                // over.
                proj.m_revBgtDetails = (IBasicList)m_revBgtDetails.Clone();
                proj.m_expBgtDetails = (IBasicList)m_expBgtDetails.Clone();
                return proj;
            }


            public override bool Equals(object o)
            {
                if (o == null)
                    return false;
                if (GetType() != o.GetType())
                    return false;
                if (!base.Equals(o))
                    return false;

                ProjectLedRecPro expected = (ProjectLedRecPro)o;
                // The budget lists are compared with their own Equals, and only after the base
                // fields match.
                if (!m_revBgtDetails.Equals(expected.m_revBgtDetails))
                    return false;
                if (!m_expBgtDetails.Equals(expected.m_expBgtDetails))
                    return false;

                return true;
            }


            public override int GetHashCode()
            {
                // Hashing only the base state stays consistent with Equals, because records that
                // are equal already have equal base state.
                return base.GetHashCode();
            }


            public void EmptyBudgetDetailsForNewRec()
            {
                // The lists are cleared in place, so any other holder of these same list objects
                // also sees them emptied.
                m_revBgtDetails.Clear();
                m_expBgtDetails.Clear();
            }


            public bool CreateBudgetDetails()
            {
                // Expense details are saved only if the revenue step returns true, and the private
                // overload shown always does.
                if (!CreateBudgetDetails(GetRevenueDetails()))
                    return false;
                return CreateBudgetDetails(GetExpenseDetails());
            }


            public bool RemoveBudgetDetails()
            {
                // Expense rows are removed only when the revenue removal succeeded.
                if (!RemoveBudgetDetails(GetRevenueDetails()))
                    return false;
                return RemoveBudgetDetails(GetExpenseDetails());
            }


            private IBasicList GetRevenueDetails()
            {
                return m_revBgtDetails;
            }


            private IBasicList GetExpenseDetails()
            {
                return m_expBgtDetails;
            }


            private bool CreateBudgetDetails(IBasicList bgtDetails)
            {
                foreach (IBasicList accAmts in bgtDetails)
                    foreach (ProjectBudgetAmtByAcct acctAmt in accAmts)
                    {
                        // Need to preserve acct, yr, period values because
                        // resetasadded will clear them out!
                        IAcctNum acct = (IAcctNum)acctAmt.Account.Clone();
                        short year = acctAmt.Year;
                        short period = acctAmt.Period;
                        acctAmt.ResetAsAdded();
                        // Each row is stamped with this record's ID, so rows taken from another
                        // record are saved under this project.
                        acctAmt.PrjId = ID;
                        acctAmt.Account = acct;
                        acctAmt.Year = year;
                        acctAmt.Period = period;
                        // Because ResetAsAdded ran first, the row is written as newly added.
                        acctAmt.Save();
                    }
                return true; 
            }


            private bool RemoveBudgetDetails(IBasicList bgtDetails)
            {
                foreach (IBasicList accAmts in bgtDetails)
                {
                    // Each account's rows are deleted and its list cleared. If the deleted count
                    // differs from the starting count, the method returns false at once, leaving
                    // the outer list and later accounts untouched. The outer list is cleared only
                    // after a full pass.
                    int originalCnt = accAmts.Count;
                    int deletedCnt = 0;
                    foreach (ProjectBudgetAmtByAcct acctAmt in accAmts)
                    {
                        acctAmt.Delete();
                        deletedCnt++;
                    }
                    accAmts.Clear();
                    if (originalCnt != deletedCnt)
                        return false;
                }
                bgtDetails.Clear();
                return true;
            }
        }

        public override bool CreateBudgetData()
        {
            // The commit record works on clones of the current lists rather than the lists the
            // window edits. If creating the rows fails, the base budget data is not created.
            this.CommitLedRecPro.RevBudgetDetails = (IBasicList)CurrentLedRecPro.RevBudgetDetails.Clone();
            this.CommitLedRecPro.ExpBudgetDetails = (IBasicList)CurrentLedRecPro.ExpBudgetDetails.Clone();
            if (!(this.CommitLedRecPro.CreateBudgetDetails()))
                return false;
            return base.CreateBudgetData();
        }


        public override void RemoveBudgetData()
        {
            this.CommitLedRecPro.RevBudgetDetails = (IBasicList)CurrentLedRecPro.RevBudgetDetails.Clone();
            this.CommitLedRecPro.ExpBudgetDetails = (IBasicList)CurrentLedRecPro.ExpBudgetDetails.Clone();
            // Here the result of removing the rows is ignored, and the base removal always runs.
            this.CommitLedRecPro.RemoveBudgetDetails();
            base.RemoveBudgetData();
        }

        // Description:
        // Merge and save the budget info
        public override bool MergeAndSaveBudgetInfo()
        {
            // Runs only after the base merge succeeds. The original record's rows are deleted
            // before the commit record's rows are saved as new, and neither result changes the
            // returned true.
            if (!(base.MergeAndSaveBudgetInfo()))
                return false;

            this.OrigLedRecPro.RemoveBudgetDetails();
            this.CommitLedRecPro.CreateBudgetDetails();
            return true;               
        }


        public bool HasDetailedBudget()
        {
            // True when either list on the current record holds at least one account, with a null
            // list counting as empty.
            bool rBudget = ((RevBudgetDetails != null) && (RevBudgetDetails.Count > 0));
            bool eBudget = ((ExpBudgetDetails != null) && (ExpBudgetDetails.Count > 0));
            return (rBudget || eBudget);
        }



        // Description:
        // This method reads data from database
        protected override bool ReadLedgerRec(LedgerModel.ILedgerRec ledRec)
        {
            // Budget details are read only after the base read succeeds. The record is used as the
            // ProjectLedRecPro that CreateLedgerRec builds.
            if (!(base.ReadLedgerRec(ledRec)))
                return false;
            ProjectLedRecPro projLed = ledRec as ProjectLedRecPro;

            // Read budget amounts
            if (!(ReadBudgetDetailInfo(projLed)))
                return false;

            return true;
        }


        /// <summary>
        /// With the Budget flag off, the lists are cleared instead of read, so the record carries
        /// no detail budget. Otherwise revenue rows are read and then expense rows, stopping at the
        /// first failure.
        /// </summary>
        protected bool ReadBudgetDetailInfo(ProjectLedRecPro projLed)
        {
            // if budget is not checked, clear out Budget detail collections
            if (!(projLed.Budget))
                projLed.EmptyBudgetDetailsForNewRec();
            else
            {
                // Populate the Detail budget lists
                if (!(ReadAndAddBudgetDetails(projLed.RevBudgetDetails, projLed.ID, (short)DetailedBudgetType.Revenue)))
                    return false;
                if (!(ReadAndAddBudgetDetails(projLed.ExpBudgetDetails, projLed.ID, (short)DetailedBudgetType.Expense)))
                    return false;
            }

            return true;
        }


        protected override LedgerModel.ILedgerRec CreateLedgerRec()
        {
            return new ProjectLedRecPro();
        }


        protected override bool DoOtherRecordRelatedRemove()
        {
            // The current record's budget rows are deleted before the base removal, whatever that
            // deletion returns.
            CurrentLedRecPro.RemoveBudgetDetails();
            return base.DoOtherRecordRelatedRemove();
        }


        protected override bool DoOtherRecordRelatedInsert()
        {
            // Rows are created only for a record with Budget set, and a failure stops the base
            // insert.
            if (CurrentLedRecPro.Budget)
                if (!(CurrentLedRecPro.CreateBudgetDetails()))
                    return false;
            return base.DoOtherRecordRelatedInsert();
        }


        private ProjectLedRecPro CurrentLedRecPro
        {
            get { return (ProjectLedRecPro)this.CurrentLedgerRec; }
        }


        private ProjectLedRecPro CommitLedRecPro
        {
            get { return (ProjectLedRecPro)this.CommitLedgerRec; }
        }

        private ProjectLedRecPro OrigLedRecPro
        {
            get { return (ProjectLedRecPro)this.OriginalLedgerRec; }
        }
        
        private bool ReadAndAddBudgetDetails(IBasicList detailsCollection, int ID, int type)
        {
            // read data
            ProjectBudgetAmtByAcctList projList = new ProjectBudgetAmtByAcctList();
            // Loads rows filtered by project ID, budget type and 0, then rebuilds the collection
            // from scratch.
            projList.Load(new ProjectBudgetAmtByAcctFilter(ID, type, 0));
            if (projList == null)
                return false;

            detailsCollection.Clear();
            if (projList.Count != 0)  // can be zero
            {
                // create list per account, by years and period 1 to 13
                IAcctNum currAcct = new AcctNum(0);
                // Consecutive rows with the same account share one inner list, and a new list
                // starts at each account change. Grouping therefore relies on the load returning
                // rows ordered by account: accounts A, A, B give [A, A] and [B].
                IBasicList acctList = null;
                foreach (ProjectBudgetAmtByAcct budget in projList)
                {
                    if (!(budget.Account.Equals(currAcct)))
                    {
                        if (acctList != null)
                            detailsCollection.Add(acctList);
                        acctList = new BasicList<ProjectBudgetAmtByAcct>();
                        currAcct = budget.Account;
                    }
                    acctList.Add(budget);
                }
                // The last group is added after the loop, because no later account change triggers
                // its add.
                detailsCollection.Add(acctList);
            }

            return true;
        }
    }
}
