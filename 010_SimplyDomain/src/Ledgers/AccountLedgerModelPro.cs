/*
 * Edits a general ledger account together with its department links, per-department budgets and
 * links to accounts in historical fiscal years. A nested record type carries those lists next to
 * the base account data, and small wrapper classes expose them as grid lines and list items whose
 * edits write straight into the record. Loading reads the lists and audit stamps, then builds the
 * history grid and budget lines; saving first compares the stored stamps with fresh ones, then
 * rewrites department links, budgets and history links. Most department behaviour runs only when
 * the company has departments turned on; otherwise the calls fall back to the base model.
 */
#region

using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;

#endregion

namespace Simply.Domain.Ledgers
{
    /// <summary>
    /// The base model keeps an original, a current and a commit copy of the record; this subclass
    /// keeps the department and history lists in step across those three copies and the grids built
    /// from them.
    /// </summary>
    public class AccountLedgerModelPro : AccountLedgerModel
    {
        #region AccountLedRecPro

        /// <summary>
        /// Record type used for every ledger record this model creates, so the casts to it
        /// elsewhere in the class rely on CreateLedgerRec and CreateInstance returning it.
        /// </summary>
        protected class AccountLedRecPro : AccountLedRec
        {
            /// <summary>
            /// Departments linked to this account; the lists start empty and are replaced by
            /// ReadLedgerRec or InitializeMembersOfNewLedger.
            /// </summary>
            private IBasicList m_dept = new AccountDeptList();
            private IBasicList m_deptNotUsed = new AccountDeptList();
            /// <summary>
            /// Budget rows, one per used department plus one total row whose IsBudgtTotalRecord is
            /// true.
            /// </summary>
            private IBasicList m_budgetDept = new AccountBudgetList();
            /// <summary>
            /// Links from this account to accounts in historical fiscal years; the model rebuilds
            /// it from the history grid.
            /// </summary>
            private IBasicList m_acctHist = new AccountHistoryList();

            /// <summary>
            ///     returns the list of departments used by this account
            /// </summary>
            public IBasicList DeptUsed
            {
                get { return m_dept; }
                set { m_dept = value; }
            }

            /// <summary>
            ///     returns the list of departments that this account does not use
            /// </summary>
            public IBasicList DeptNotUsed
            {
                get { return m_deptNotUsed; }
                set { m_deptNotUsed = value; }
            }

            /// <summary>
            ///     returns a list of the department budgets for this account
            /// </summary>
            public IBasicList DeptBudget
            {
                get { return m_budgetDept; }
                set { m_budgetDept = value; }
            }

            /// <summary>
            ///     returns the list of historic accounts
            /// </summary>
            public IBasicList AcctHist
            {
                get { return m_acctHist; }
                set { m_acctHist = value; }
            }

            /// <summary>
            /// The department nodes of this record are the used departments, not the unused ones.
            /// </summary>
            public override IBasicList GetDepartmentNodes()
            {
                return m_dept;
            }

            /// <summary>
            /// Linear search of the used departments by ID; returns null when none matches, which
            /// UpdateAcctDeptRelToDB reads as a department removed in memory.
            /// </summary>
            public AccountDept FindDeptIdInMem(int deptID)
            {
                foreach (AccountDept dept in DeptUsed)
                {
                    if (deptID == dept.ID)
                    {
                        return dept;
                    }
                }

                return null;
            }

            /// <summary>
            /// Lets the base entity code make new instances of this subtype rather than the plain
            /// account record.
            /// </summary>
            public override SimplyEntity CreateInstance()
            {
                return new AccountLedRecPro();
            }

            /// <summary>
            /// The four lists are cloned after the base clone so the copy does not share them with
            /// this record; without it, edits to the current record would also change the original
            /// or commit copy.
            /// </summary>
            public override object Clone()
            {
                AccountLedRecPro acctLed = base.Clone() as AccountLedRecPro;

                // deep cloning
                acctLed.m_acctHist = (IBasicList)m_acctHist.Clone();
                acctLed.m_budgetDept = (IBasicList)m_budgetDept.Clone();
                acctLed.m_dept = (IBasicList)m_dept.Clone();
                acctLed.m_deptNotUsed = (IBasicList)m_deptNotUsed.Clone();

                return acctLed;
            }

            /// <summary>
            /// Two records are equal only if they are the same runtime type, the base fields match
            /// and all four lists compare equal.
            /// </summary>
            public override bool Equals(object o)
            {
                if (o == null)
                {
                    return false;
                }

                if (this.GetType() != o.GetType())
                {
                    return false;
                }

                if (!base.Equals(o))
                {
                    return false;
                }

                AccountLedRecPro ledger = (AccountLedRecPro)o;

                if (!m_acctHist.Equals(ledger.m_acctHist))
                {
                    return false;
                }

                if (!m_budgetDept.Equals(ledger.m_budgetDept))
                {
                    return false;
                }

                if (!m_dept.Equals(ledger.m_dept))
                {
                    return false;
                }

                if (!m_deptNotUsed.Equals(ledger.m_deptNotUsed))
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Uses only the base hash, which is enough because records equal here are also equal
            /// under the base Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// With departments on, each budget row gets this account's number before the list is
            /// saved, and the last-year data is written only after that save; without departments
            /// the base budget logic runs instead.
            /// </summary>
            public override bool CreateBudgetInfo()
            {
                if (!CompOther.Instance.HasDepartments)
                {
                    return base.CreateBudgetInfo();
                }

                foreach (AccountBudget budget in DeptBudget)
                {
                    budget.AcctNum = AcctNum;
                }

                ((SimplyEntityList)DeptBudget).Save();

                foreach (AccountBudget budget in DeptBudget)
                {
                    CreateLYBudgetData(budget);
                }

                return true;
            }
        }

        #endregion

        #region HistFiscalYearListItem

        /// <summary>
        /// Shows a historical fiscal year in a pick list: the display text is the year description
        /// and the ID is the history set number.
        /// </summary>
        private class HistFiscalYearListItem : IListItem
        {
            private HistFiscalYear m_year;

            public HistFiscalYearListItem(HistFiscalYear year)
            {
                m_year = year;
            }

            #region IListItem Members

            public HistFiscalYear HistFiscalYear
            {
                get { return m_year; }
                set { m_year = value; }
            }

            #endregion
            #region IListItem Members

            public string DisplayString
            {
                get { return m_year.YearDesc; }
                set { m_year.YearDesc = value; }
            }

            public int ID
            {
                get { return m_year.HistSet; }
                // Convert.ToInt16 throws OverflowException when the ID is outside the short range.
                set { m_year.HistSet = Convert.ToInt16(value); }
            }

            #endregion
        }

        #endregion

        #region AccountHistoryGridLine

        /// <summary>
        /// One row in the historical accounts grid, wrapping an AccountHistory record and the model
        /// that owns the row list.
        /// </summary>
        private class AccountHistoryGridLine : DataGridLine
        {
            private AccountHistory m_data;
            private AccountLedgerModelPro m_ledger;

            public AccountHistoryGridLine(AccountHistory data, AccountLedgerModelPro model)
            {
                m_data = data;
                m_ledger = model;
            }

            #region DataGridLine implementation

            public override bool IsEdited
            {
                get { return base.IsEdited; }
                // Each edit first rebuilds the record's AcctHist from all grid rows, so the record
                // follows the grid before the edited flag changes.
                set
                {
                    m_ledger.CopyHistGridToRecord();
                    base.IsEdited = value;
                }
            }

            /// <summary>
            /// Row additions and removals made by the grid act on the model's HistoryAccounts list.
            /// </summary>
            protected override IList LinesCollection
            {
                get { return m_ledger.HistoryAccounts; }
            }

            #endregion
            #region Members

            public short HistSet
            {
                get { return m_data.HistSet; }
                // Setting only marks the row edited when the value changes, so assigning the same
                // year again does not trigger a re-sync.
                set
                {
                    if (m_data.HistSet != value)
                    {
                        m_data.HistSet = value;
                        IsEdited = true;
                    }
                }
            }

            public int ActHIntId
            {
                get { return m_data.ActHIntId; }
                // Assignments through this property, unlike direct writes to the record, fire
                // IsEdited and so update AcctHist.
                set
                {
                    if (m_data.ActHIntId != value)
                    {
                        m_data.ActHIntId = value;
                        IsEdited = true;
                    }
                }
            }

            public AccountHistory AcctHistRecord
            {
                get { return m_data; }
                set { m_data = value; }
            }

            #endregion

            #region DataGridLine implementation

            /// <summary>
            /// Inserts a blank row at the position through the model, then returns the row now at
            /// that index.
            /// </summary>
            public override DataGridLine AddDataGridLineAtPosition(int position)
            {
                m_ledger.AddNewAcctHistLine(position);
                return m_ledger.HistoryAccounts[position] as DataGridLine;
            }

            /// <summary>
            /// Removal also rebuilds AcctHist from the remaining rows inside RemoveAcctHistLine.
            /// </summary>
            public override bool RemoveDataGridLineAtPosition(int position)
            {
                m_ledger.RemoveAcctHistLine(position);
                return true;
            }

            /// <summary>
            /// A row counts as empty when either its year or its account is 0, and
            /// CopyHistGridToRecord leaves such rows out of AcctHist.
            /// </summary>
            public override bool IsEmpty()
            {
                return (ActHIntId == 0 || HistSet == 0);
            }

            #endregion
        }

        #endregion

        #region HistAcctRecListItems

        /// <summary>
        /// Pick-list collection for historical accounts that matches typed text against the start
        /// of each entry's display string.
        /// </summary>
        private class HistAcctRecListItems : ListItemCollection
        {
            public HistAcctRecListItems()
            {
            }

            public HistAcctRecListItems(IBasicList listCollection) : base(listCollection)
            {
            }

            protected override bool CompareItemDisplayString(IListItem item, string display, string combineString)
            {
                // Matches only when the typed text is at position 0, so typing "10" matches "1020
                // Cash" but not "2100".
                if ((item as AcctListRecHistory).DisplayString.IndexOf(display) == 0)
                {
                    return true;
                }

                return false;
            }
        }

        #endregion

        #region AccountBudgetLine

        /// <summary>
        /// Grid row over one AccountBudget; edits go directly into the wrapped budget object.
        /// </summary>
        private class AccountBudgetLine : BudgetLine
        {
            private AccountBudget m_budget;

            public AccountBudgetLine(AccountBudget budget)
            {
                m_budget = budget;
            }

            public AccountBudget Budget
            {
                get { return m_budget; }
            }

            public string DepartmentString
            {
                // The total row shows the localized total label; every other row shows the
                // department's display string for its DeptId.
                get
                {
                    if (m_budget.IsBudgtTotalRecord())
                    {
                        return SimplyLanguage.Instance.GetString("Ledger", "GEN_BGTDPTTOTAMT");
                    }

                    return Departments.Instance.GetDeptDispStrById(m_budget.DeptId, true);
                }
            }

            #region BudgetLine Implementation

            /// <summary>
            /// Each period getter wraps the stored amount in a new Money and each setter stores
            /// only its Amount; the same pattern holds for all thirteen periods.
            /// </summary>
            public override Money Period1
            {
                get { return new Money(m_budget.Period1); }
                set { m_budget.Period1 = value.Amount; }
            }

            public override Money Period2
            {
                get { return new Money(m_budget.Period2); }
                set { m_budget.Period2 = value.Amount; }
            }

            public override Money Period3
            {
                get { return new Money(m_budget.Period3); }
                set { m_budget.Period3 = value.Amount; }
            }

            public override Money Period4
            {
                get { return new Money(m_budget.Period4); }
                set { m_budget.Period4 = value.Amount; }
            }

            public override Money Period5
            {
                get { return new Money(m_budget.Period5); }
                set { m_budget.Period5 = value.Amount; }
            }

            public override Money Period6
            {
                get { return new Money(m_budget.Period6); }
                set { m_budget.Period6 = value.Amount; }
            }

            public override Money Period7
            {
                get { return new Money(m_budget.Period7); }
                set { m_budget.Period7 = value.Amount; }
            }

            public override Money Period8
            {
                get { return new Money(m_budget.Period8); }
                set { m_budget.Period8 = value.Amount; }
            }

            public override Money Period9
            {
                get { return new Money(m_budget.Period9); }
                set { m_budget.Period9 = value.Amount; }
            }

            public override Money Period10
            {
                get { return new Money(m_budget.Period10); }
                set { m_budget.Period10 = value.Amount; }
            }

            public override Money Period11
            {
                get { return new Money(m_budget.Period11); }
                set { m_budget.Period11 = value.Amount; }
            }

            public override Money Period12
            {
                get { return new Money(m_budget.Period12); }
                set { m_budget.Period12 = value.Amount; }
            }

            public override Money Period13
            {
                get { return new Money(m_budget.Period13); }
                set { m_budget.Period13 = value.Amount; }
            }

            /// <summary>
            /// Budget rows are never reported empty, so the grid treats every department row as
            /// data.
            /// </summary>
            public override bool IsEmpty()
            {
                return false;
            }

            #endregion
        }

        #endregion
        #region Data

        /// <summary>
        /// Historical fiscal years as list items, loaded once in the constructor.
        /// </summary>
        private ListItemCollection m_histYearsList;
        private IBasicList m_histAcctListRecs = new BasicList<AcctListRecHistory>();
        /// <summary>
        /// Rows of the historical accounts grid; AcctHist on the current record is rebuilt from
        /// these rows.
        /// </summary>
        private IBasicList m_histAcctGridLines = new BasicList<AccountHistoryGridLine>();
        /// <summary>
        /// Cache of historical account lists keyed by history set, filled by
        /// GetHistAcctListRecsByYear.
        /// </summary>
        private Hashtable m_histAcctListRecsCache = new Hashtable();
        /// <summary>
        /// Audit stamps read at load time, one for the history links and one for the department
        /// budgets, and compared with fresh stamps before saving to detect changes made elsewhere.
        /// </summary>
        private AuditStamp m_histStamp = new AuditStamp();
        private AuditStamp m_deptBgtStamp = new AuditStamp();
        /// <summary>
        /// Grid rows wrapping the current record's department budgets, rebuilt by
        /// CreateDeptBudgetLines.
        /// </summary>
        private IBasicList m_budgetLines = new BasicList<AccountBudgetLine>();

        #endregion
        #region Constructor

        public AccountLedgerModelPro()
            : base()
        {
            // The fiscal year list does not depend on which account is loaded, so it is read once
            // per model.
            m_histYearsList = GetFiscalYearsList();
        }

        #endregion

        #region Properties

        /// <summary>
        ///     returns the account budget if the company has and enabled the "Departments" option,
        ///     otherwise returns the base type of account budget.
        /// </summary>
        public override AccountBudget AccountBudgetInfo
        {
            // With departments on, the total row from the department budgets is returned; if none
            // is found, or departments are off, the base budget is used.
            get
            {
                if (CompOther.Instance.HasDepartments)
                {
                    foreach (AccountBudget budget in CurrentLedRecPro.DeptBudget)
                    {
                        if (budget.IsBudgtTotalRecord())
                        {
                            return budget;
                        }
                    }
                }

                return base.AccountBudgetInfo;
            }
        }

        public IBasicList DeptUsed
        {
            get { return CurrentLedRecPro.DeptUsed; }
        }

        public IBasicList DeptNotUsed
        {
            get { return CurrentLedRecPro.DeptNotUsed; }
        }

        public IBasicList DeptBudgetLines
        {
            get { return m_budgetLines; }
        }

        public int NumOfHistFYears
        {
            // Returns 0 when the fiscal year list was not built.
            get
            {
                if (m_histYearsList != null)
                {
                    return m_histYearsList.Count;
                }

                return 0;
            }
        }

        public ListItemCollection HistFiscalYearsList
        {
            get { return m_histYearsList; }
        }

        public string HistDataDesc
        {
            // With at least one historical year the two description strings are joined; with none,
            // two line breaks come before the no-data message.
            get
            {
                if (NumOfHistFYears > 0)
                {
                    return SimplyLanguage.Instance.GetString("Ledger", "GLACCHISTDESC1") +
                           SimplyLanguage.Instance.GetString("Ledger", "GLACCHISTDESC2");
                }
                else
                {
                    return Environment.NewLine + Environment.NewLine +
                           SimplyLanguage.Instance.GetString("Ledger", "GLACCHISTNODATA");
                }
            }
        }

        public IBasicList HistoryAccounts
        {
            get { return m_histAcctGridLines; }
        }

        #endregion
        #region Method

        /// <summary>
        /// Spreads the total row's amount for each budget period over the department rows, dividing
        /// by Count - 1 because one row is the total. Every department row gets the divided share
        /// and the last row also gets the remainder; for example, a share of 33.33 with remainder
        /// 0.01 puts 33.34 on the last row.
        /// </summary>
        public void AllocateTotalBudgetByDept()
        {
            for (short i = 0; i < CompOther.Instance.AcctBudgetPeriod; i++)
            {
                //Get Total Amount for performance
                Money totalAmt = AccountBudgetInfo.GetPeriodAmount(i);
                Money remainder = new Money(0, totalAmt.Currency);
                Money dividedAmt = totalAmt.DivideWithRemainder(DeptBudgetLines.Count - 1, ref remainder);

                for (short j = 0; j < DeptBudgetLines.Count; j++)
                {
                    AccountBudget budget = ((AccountBudgetLine)DeptBudgetLines[j]).Budget;

                    if (budget.IsBudgtTotalRecord())
                    {
                        continue;
                    }

                    if (j == DeptBudgetLines.Count - 1)
                    {
                        budget.SetPeriodAmount(i, dividedAmt + remainder);
                    }
                    else
                    {
                        budget.SetPeriodAmount(i, dividedAmt);
                    }
                }
            }
        }

        /// <summary>
        /// Casts the base model's current record, which is always the Pro type because
        /// CreateLedgerRec creates it.
        /// </summary>
        private AccountLedRecPro CurrentLedRecPro
        {
            get { return (AccountLedRecPro)CurrentAcctLedRec; }
        }

        #region Department

        /// <summary>
        /// Runs four checks in order: linked to the department, used by modules, used by
        /// transactions, used in a project budget. The first that holds shows its stop alert with
        /// the department or account text filled in and returns false; only when none holds may the
        /// department be removed.
        /// </summary>
        public bool Department_CanRemove(object selectedObj)
        {
            AccountDept dept = selectedObj as AccountDept;
            AcctNumDeptID id = new AcctNumDeptID((Ledger as Account).AcctNum, dept.ID);

            if (id.DoesAccountLinkToDepartment())
            {
                string msg = SimplyLanguage.Instance.GetString("Department", "DEPTALRTREVDEPTRELINTEG");
                msg = string.Format(msg, dept.DisplayString);

                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(SimplyMessageId.STOP_UNIQUE_MSG, msg));
                return false;
            }

            if (id.IsDepartmentUsedByModules())
            {
                string msg = SimplyLanguage.Instance.GetString("Alert", "ALRT_REMOVEDEPT");
                msg = string.Format(msg, dept.DisplayString);
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(SimplyMessageId.DEPT_NO_USED_BY_MODULES, msg));
                return false;
            }

            if (id.IsDepartmentUsedByTransactions())
            {
                string msg = SimplyLanguage.Instance.GetString("Department", "DEPTALRTREVDEPTRELUSED");
                msg = string.Format(msg, dept.DisplayString);

                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(SimplyMessageId.STOP_UNIQUE_MSG, msg));
                return false;
            }

            if (AccountDataService.AcctUsedInBudget(id.AcctNumAsID, id.DeptID))
            {
                string msg = SimplyLanguage.Instance.GetString("Alert", "ALRTGLNOTDELDPTPROJBUDGET");
                msg = string.Format(msg, (Ledger as Account).GetAcctNumAndDesc(),
                    CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName);
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(SimplyMessageId.NOT_DELETE_PROJ_BUDGET, msg));
                return false;
            }

            return true;
        }

        #endregion

        #region Accounts

        #region Historical Accounts

        /// <summary>
        ///     returns the list of account records available for account edit dialog
        /// </summary>
        /// <returns></returns>
        public ListItemCollection GetHistoryAcctRecList()
        {
            return new ListItemCollection(m_histAcctListRecs);
        }

        /// <summary>
        /// Fills the account drop-down for the selected history row. It takes the cached accounts
        /// for the row's year, marks those already chosen by other rows as used, then keeps only
        /// entries with the same data ID, not used, and allowed for this account's group and type.
        /// </summary>
        public void HistoricalAccount_BuildList(object sender, GridEventArgs e)
        {
            AccountHistory actHist = (e.SelectedLine as AccountHistoryGridLine).AcctHistRecord;
            IBasicList histAcctListRecords = GetHistAcctListRecsByYear(actHist.HistSet);
            ListItemCollection list = new HistAcctRecListItems(new BasicList<AcctListRecHistory>());
            GLHistAccountSetUsedFlag(actHist.HistSet, actHist.ActHDatID, actHist.ActHIntId);
            AccountGroup grp = AccountRanges.Instance.GetAccountGroup(OriginalAcctLedRec.AcctNum);

            foreach (AcctListRecHistory histRec in histAcctListRecords)
            {
                if ((histRec.ActHDatId == actHist.ActHDatID) && !histRec.Used &&
                    histRec.GLHistAcctIncludeInHistSel(grp, this.OriginalAcctLedRec.AccountType))
                {
                    list.ListCollection.Add(histRec);
                }
            }

            // The filtered list is passed back to the grid through the event args.
            e.CurrentItem = list;
        }

        /// <summary>
        /// Applies an account chosen in the history grid; a null selection clears the row's
        /// account, an unchanged account returns early, and any other choice is validated and
        /// reverted on failure.
        /// </summary>
        public void HistoricalAccount_Validating(object sender, GridValidEventArgs e)
        {
            if (e.SelectedLine == null)
            {
                return;
            }

            AccountHistoryGridLine selectedLine = e.SelectedLine as AccountHistoryGridLine;
            AccountHistory actHist = selectedLine.AcctHistRecord;

            if (e.CurrentItem == null)
            {
                // the user deleted the selection for the account. Clear account id
                selectedLine.ActHIntId = 0;
                // The account number and name are cleared on the record directly, while the ID
                // goes through the row so AcctHist is re-synced.
                actHist.AcctNumHist = new AcctNum();
                actHist.AcctNameHist = "";

                return;
            }

            AcctListRecHistory newInputActHist = (AcctListRecHistory)e.CurrentItem;

            // Same as before, don't check for duplicates so as not to give Duplicate error.
            if (newInputActHist.ActIntId == actHist.ActHIntId)
            {
                return;
            }

            // A clone holds the previous values so they can be put back if validation fails.
            AccountHistory oldActHist = (AccountHistory)actHist.Clone();

            // The ID is set through the row first, which rebuilds AcctHist before
            // ValidHistoricalAccount looks through it.
            selectedLine.ActHIntId = newInputActHist.ActIntId;
            actHist.AcctNumHist = newInputActHist.AcctNum;
            actHist.AcctNameHist = newInputActHist.ActName;

            // On failure e.Valid is set to false and the line gets its previous account values back.
            if (!ValidHistoricalAccount(actHist))
            {
                actHist.AcctNumHist = oldActHist.AcctNumHist;
                actHist.AcctNameHist = oldActHist.AcctNameHist;
                selectedLine.ActHIntId = oldActHist.ActHIntId;
                e.Valid = false;
            }
        }

        /// <summary>
        /// Applies a fiscal year chosen in the history grid: a null choice clears the year and data
        /// ID, otherwise both come from the chosen year.
        /// </summary>
        public void FiscalYear_AfterEdit(object sender, GridValidEventArgs e)
        {
            if (e.SelectedLine == null)
            {
                return;
            }

            AccountHistoryGridLine selectedLine = e.SelectedLine as AccountHistoryGridLine;
            AccountHistory actHist = selectedLine.AcctHistRecord;

            if (e.CurrentItem == null)
            {
                selectedLine.HistSet = 0;
                actHist.ActHDatID = 0;

                return;
            }

            HistFiscalYear hist = (e.CurrentItem as HistFiscalYearListItem).HistFiscalYear;
            selectedLine.HistSet = hist.HistSet;
            actHist.ActHDatID = hist.ID;

            // If another row already has the same year and account, the account on this row is
            // cleared so that pair appears only once; for example, rows (year 2, account 15) and
            // (year 1, account 15) make changing the second to year 2 reset its account to 0.
            if (selectedLine.ActHIntId != 0)
            {
                foreach (AccountHistoryGridLine gridLine in HistoryAccounts)
                {
                    if (gridLine != selectedLine && gridLine.HistSet == selectedLine.HistSet &&
                        gridLine.ActHIntId == selectedLine.ActHIntId)
                    {
                        selectedLine.ActHIntId = 0;
                        break;
                    }
                }
            }
        }



        #endregion

        /// <summary>
        /// determine whether the Dept tab should display the editable indicator (pencil) using the
        /// following rules  :
        /// EditOk if neither the currentEarning nor the retainedEarning account is selected
        /// and the user has full and exclusive access
        /// </summary>
        /// <returns></returns>
        public bool IsDeptsEditable()
        {
          // Users without full and exclusive access always get false; with it, only the current
          // earnings and retained earnings linked accounts are blocked.
          if (User.Instance.IsFullAccessAndExclusive())
          {
            AcctNum acct = CurrentAcctLedRec.AcctNum;
            if (acct.Equals(LinkedAccounts.Instance.CurrentEarning) || 
                acct.Equals(LinkedAccounts.Instance.RetainedEarning))
              return false;
            else
              return true;
          }
          return false;
        }

        /// <summary>
        ///     deal with newly add department
        /// </summary>
        public void Department_SelectChanged()
        {
            // Budget rows are only kept while the account does budgeting.
            if (!CurrentLedRecPro.DoBudget)
            {
                return;
            }

            //add new department budget
            foreach (AccountDept dept in DeptUsed)
            {
                AddDepartmentBudget(dept.ID);
            }

            //remove department budget
            foreach (AccountDept dept in DeptNotUsed)
            {
                RemoveDepartmentBudget(dept.ID);
            }

            // The grid rows are rebuilt last so they wrap the budget list as it now stands.
            CreateDeptBudgetLines();
        }

        #endregion

        /// <summary>
        /// The stamps are captured right after a successful load so a later save can tell whether
        /// the history links or department budgets changed in the store since then.
        /// </summary>
        public override bool LoadLedgerRecByID(int id)
        {
            bool loaded = base.LoadLedgerRecByID(id);

            if (loaded)
            {
                m_histStamp = AccountDataService.GetHistAccountAStamp(id);
                m_deptBgtStamp = AccountDataService.GetAcctBgtDeptAStamp(CurrentAcctLedRec.AcctNum);
                CopyAcctHistDataToGrid();
                CreateDeptBudgetLines();
            }

            return loaded;
        }

        public virtual bool ShowHistRelationsTab()
        {
            return true;
        }

        public virtual bool ShowDeptTab()
        {
            return CompOther.Instance.HasDepartments;
        }

        /// <summary>
        /// The blank row wraps a new AccountHistory and is not added to AcctHist until
        /// CopyHistGridToRecord sees it as non-empty.
        /// </summary>
        internal void AddNewAcctHistLine(int position)
        {
            AccountHistory actHist = new AccountHistory();
            m_histAcctGridLines.Insert(position, new AccountHistoryGridLine(actHist, this));
        }

        /// <summary>
        /// The line is removed from the grid and AcctHist is then rebuilt from the grid.
        /// </summary>
        internal void RemoveAcctHistLine(int position)
        {
            m_histAcctGridLines.RemoveAt(position);
            CopyHistGridToRecord();
        }

        /// <summary>
        /// Rebuilds AcctHist from scratch using the same AccountHistory objects the rows hold, so
        /// later edits through a row are seen in the record.
        /// </summary>
        internal void CopyHistGridToRecord()
        {
            CurrentLedRecPro.AcctHist.Clear();

            foreach (AccountHistoryGridLine line in m_histAcctGridLines)
            {
                if (!line.IsEmpty())
                {
                    CurrentLedRecPro.AcctHist.Add(line.AcctHistRecord);
                }
            }
        }

        /// <summary>
        /// After a save the grid is rebuilt from the current record's history so the rows wrap that
        /// record's objects.
        /// </summary>
        protected override void AfterUpdated()
        {
            CopyAcctHistDataToGrid();
        }

        /// <summary>
        /// With departments on, the commit record gets a clone of the current budgets before the
        /// base logic runs, so later edits to the current record do not change what is being saved.
        /// </summary>
        protected override bool CreateBudgetInfo()
        {
            if (CompOther.Instance.HasDepartments)
            {
                ((AccountLedRecPro)this.CommitLedgerRec).DeptBudget = (IBasicList)CurrentLedRecPro.DeptBudget.Clone();
            }

            return base.CreateBudgetInfo();
        }

        /// <summary>
        /// After a successful budget save the commit record shares the current budget list and the
        /// budget stamp is read again, so the next save compares against the state just written.
        /// </summary>
        protected override void AfterBudgetUpdated()
        {
            if (!CompOther.Instance.HasDepartments)
            {
                base.AfterBudgetUpdated();
                return;
            }

            ((AccountLedRecPro)this.CommitLedgerRec).DeptBudget = CurrentLedRecPro.DeptBudget;
            m_deptBgtStamp = AccountDataService.GetAcctBgtDeptAStamp(((AccountLedRecPro)this.CommitLedgerRec).AcctNum);
        }

        /// <summary>
        /// With departments on, turning budgeting on reloads this account's budget rows, appends a
        /// total row with department 0 and adds rows for the used departments; turning it off
        /// clears the rows.
        /// </summary>
        protected override void DoBudgetChanged()
        {
            if (CompOther.Instance.HasDepartments)
            {
                if (CurrentAcctLedRec.DoBudget)
                {
                    AccountBudgetList list = CurrentLedRecPro.DeptBudget as AccountBudgetList;
                    list.SortAndFilter(
                        new AccountBudgetByAcctNumFilter(CurrentAcctLedRec.AcctNum));
                    // This append also guarantees the list is not empty, which AddDepartmentBudget
                    // needs when it reads the last entry.
                    CurrentLedRecPro.DeptBudget.Add(new AccountBudget(CurrentAcctLedRec.AcctNum, 0));
                    Department_SelectChanged();
                }
                else
                {
                    CurrentLedRecPro.DeptBudget.Clear();
                }
            }
            else
            {
                base.DoBudgetChanged();
            }
        }

        /// <summary>
        /// After the base read, fills the used and unused department lists by the account's
        /// internal ID and loads its history links.
        /// </summary>
        protected override bool ReadLedgerRec(ILedgerRec ledRec)
        {
            if (!base.ReadLedgerRec(ledRec))
            {
                return false;
            }

            AccountLedRecPro rec = (AccountLedRecPro)ledRec;
            AccountDeptList list = new AccountDeptList();
            list.SortAndFilter(new AccountDeptByInternalIdFilter(rec.ID));
            rec.DeptUsed = list;

            list = new AccountDeptList();
            list.SortAndFilter(new AccountDeptNotByInternalIdFilter(rec.ID));
            rec.DeptNotUsed = list;

            AccountHistoryList actHists = new AccountHistoryList();
            actHists.Load(rec.ID);
            rec.AcctHist = actHists;

            // An account with departments that does not budget keeps no department budget rows.
            if (CompOther.Instance.HasDepartments && !rec.DoBudget)
            {
                rec.DeptBudget.Clear();
            }

            return true;
        }

        /// <summary>
        /// With departments on, loads the budget rows filtered by account number into the record's
        /// list and skips the base budget read.
        /// </summary>
        protected override bool ReadBudgetInfo(AccountLedRec accountLed)
        {
            if (CompOther.Instance.HasDepartments)
            {
                AccountBudgetList lst = (accountLed as AccountLedRecPro).DeptBudget as AccountBudgetList;
                lst.SortAndFilter(new AccountBudgetByAcctNumFilter(accountLed.AcctNum));
                return true;
            }

            return base.ReadBudgetInfo(accountLed);
        }

        protected override ILedgerRec CreateLedgerRec()
        {
            return new AccountLedRecPro();
        }

        /// <summary>
        /// A new account with departments starts with every department marked as used, and both
        /// stamps start fresh because nothing is stored yet.
        /// </summary>
        protected override void InitializeMembersOfNewLedger()
        {
            base.InitializeMembersOfNewLedger();

            if (CompOther.Instance.HasDepartments)
            {
                AccountLedRecPro rec = (AccountLedRecPro)this.OriginalAcctLedRec;
                rec.DeptUsed = (IBasicList)Departments.Instance.DeptCollection.Clone();
            }

            m_histStamp = new AuditStamp();
            m_deptBgtStamp = new AuditStamp();
        }

        /// <summary>
        /// The base setup runs first so the grid is built from the new record's history.
        /// </summary>
        protected override void InitializeNewLedger()
        {
            base.InitializeNewLedger();
            CopyAcctHistDataToGrid();
        }


        /// <summary>
        /// Department links are inserted only after the base insert succeeds, and only when
        /// departments are on and the account is postable or current earnings.
        /// </summary>
        protected override bool DoOtherRecordRelatedInsert()
        {
            bool succeeded = base.DoOtherRecordRelatedInsert();

            if (succeeded && HasAcctDeptRecordsDBChange())
            {
                AddAcctDeptRelToDB();
            }

            return succeeded;
        }

        /// <summary>
        /// Order is base update, department links, then history links; the result is false if the
        /// base update fails or the history stamp no longer matches.
        /// </summary>
        protected override bool DoOtherRecordRelatedUpdate()
        {
            bool succeeded = base.DoOtherRecordRelatedUpdate();

            if (succeeded && HasAcctDeptRecordsDBChange())
            {
                UpdateAcctDeptRelToDB();
            }

            if (succeeded)
            {
                succeeded = UpdateAccountHistInfo();
            }

            return succeeded;
        }

        /// <summary>
        /// History links are removed after a successful base removal, then department links and
        /// budget rows when departments apply to this account.
        /// </summary>
        protected override bool DoOtherRecordRelatedRemove()
        {
            bool succeeded = base.DoOtherRecordRelatedRemove();

            if (succeeded)
            {
                AccountDataService.RemoveAllHistAcctRelByIntId(OriginalAcctLedRec.ID);
            }

            if (succeeded && HasAcctDeptRecordsDBChange())
            {
                RemoveAcctDeptRelFromDB();
            }

            return succeeded;
        }

        /// <summary>
        /// With departments on, the budget save stops and returns false when the stored budget
        /// stamp differs from the one read at load.
        /// </summary>
        protected override bool MergeAndSaveBudgetInfoThisYear()
        {
            if (!CompOther.Instance.HasDepartments)
            {
                return base.MergeAndSaveBudgetInfoThisYear();
            }

            AccountLedRec commitedAcctLedRec = CommitLedgerRec as AccountLedRec;
            AuditStamp newStamp = AccountDataService.GetAcctBgtDeptAStamp(commitedAcctLedRec.AcctNum);

            if (!AuditStampMatch(newStamp, m_deptBgtStamp))
            {
                return false;
            }

            UpdateAcctBgtDataThisYear();

            return true;
        }

        /// <summary>
        /// Deletes every department budget row for the account and saves the whole list again as
        /// new rows. DeptId is kept across ResetAsAdded and AcctNum is set again, so each row is
        /// inserted under this account and its department.
        /// </summary>
        protected virtual void UpdateAcctBgtDataThisYear()
        {
            AccountLedRecPro commitedAcctLedRec = CommitLedgerRec as AccountLedRecPro;
            // Need to delete all the acct_bgt_dept records, since the department
            // could have been removed, add the department to the sql()
            AccountDataService.DeleteAllAcctBgtDeptByAcctId(commitedAcctLedRec.AcctNum);

            foreach (AccountBudget budget in commitedAcctLedRec.DeptBudget)
            {
                // Ok this is where the 'yo-yo' is put to sleep, we've saved LY data when
                // going back to this account and switching between log and annual budget 
                // modes if it happened more than once which was the yo-yo waking up 
                // again problem
                int id = budget.DeptId;
                budget.ResetAsAdded();
                budget.DeptId = id;
                budget.AcctNum = commitedAcctLedRec.AcctNum;
            }

            ((SimplyEntityList)commitedAcctLedRec.DeptBudget).Save();

            // Now save the log year data
            // NOTE: !!!!!!!! HACK ALERT !!!!!!!!
            // The below check was put in here to fix a problem where the  LY value
            // was always set to 0.0 for new departments.  The problem stemmed from the fact
            // that the DeptBudget collection could not report which budgets were 'new'.  So the function
            // CreateLYBudgetData() would always written out the 'new budget' string in LY field
            // instead of the 'changed budget' string.  I did this rather than try to fix sorting problems
            // in ROM.
            // Check to see if we're doing a budget which means we'll have a LY data,
            // if ledRec.DoBudget is false then new budget (since we have already created one above)
            // check to see this budget wasn't found in original, which means this is a new record and we've already
            // saved the LY data
            // !!!!!!!! HACK ALERT !!!!!!!!
            foreach (AccountBudget budget in commitedAcctLedRec.DeptBudget)
            {
                if (!OriginalAcctLedRec.DoBudget || !FoundDeptBudgetInCollection(
                                                                ((AccountLedRecPro)OriginalAcctLedRec).DeptBudget, 
                                                                budget.DeptId))
                {
                    commitedAcctLedRec.CreateLYBudgetData(budget);
                }
            }
        }

        /// <summary>
        /// Validates one history link: an empty link passes; a link fails if another entry in
        /// AcctHist has the same data ID and account number, or if the store has this account
        /// assigned to another account for that data ID.
        /// </summary>
        private bool ValidHistoricalAccount(AccountHistory histLine)
        {
            // Don't check for duplicates if user selected empty account
            if (histLine.ActHDatID == 0 && histLine.ActHIntId == 0)
            {
                return true;
            }

            // Can't choose same account twice within the same year
            foreach (AccountHistory line in CurrentLedRecPro.AcctHist)
            {
                // The reference comparison skips the entry being validated itself.
                if ((line != histLine) && (histLine.ActHDatID == line.ActHDatID))
                {
                    if (histLine.AcctNumHist.Equals(line.AcctNumHist))
                    {
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
                                                             SimplyMessageId.STOP_UNIQUE_MSG_FROM_LOCAL_TBL,
                                                             "Ledger", "GLACCHISTDUPACCT"));
                        return false;
                    }
                }
            }

            // Can't choose account already chosen for another year
            if (AccountDataService.IsHistActAssignedToOther(OriginalAcctLedRec.ID, histLine.ActHDatID,
                                                            histLine.ActHIntId))
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
                                                     SimplyMessageId.STOP_UNIQUE_MSG_FROM_LOCAL_TBL,
                                                     "Ledger", "GLACTHISTUSED"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only when the stamps are equal; a mismatch shows the conflict error first.
        /// </summary>
        private bool AuditStampMatch(AuditStamp newStamp, AuditStamp oldStamp)
        {
            if (!newStamp.Equals(oldStamp))
            {
                ShowConflictError(true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the history stamp, deletes existing links when the original had any, then saves
        /// one relation row per entry in AcctHist. The commit record then shares that list and the
        /// stamp is read again for the next save.
        /// </summary>
        private bool UpdateAccountHistInfo()
        {
            AuditStamp newStamp = AccountDataService.GetHistAccountAStamp(CurrentAcctLedRec.ID);

            if (!AuditStampMatch(newStamp, m_histStamp))
            {
                return false;
            }

            // delete the data based on id
            if (((AccountLedRecPro)OriginalAcctLedRec).AcctHist.Count > 0)
            {
                AccountDataService.RemoveAllHistAcctRelByIntId(CurrentAcctLedRec.ID);
            }

            // save the data
            foreach (AccountHistory actHist in CurrentLedRecPro.AcctHist)
            {
                AccountHRel rel = new AccountHRel();
                rel.ActIntId = CurrentAcctLedRec.ID;
                rel.ActHDatId = actHist.ActHDatID;
                rel.ActHIntId = actHist.ActHIntId;
                rel.Save();
            }

            ((AccountLedRecPro)CommitLedgerRec).AcctHist = CurrentLedRecPro.AcctHist;
            m_histStamp = AccountDataService.GetHistAccountAStamp(CurrentAcctLedRec.ID);
            return true;
        }

        /// <summary>
        /// Department links are stored only when departments are on and the account is postable or
        /// current earnings.
        /// </summary>
        private bool HasAcctDeptRecordsDBChange()
        {
            return CompOther.Instance.HasDepartments && CurrentAcctLedRec.AccountType.IsPostableOrCurrentEarn();
        }

        /// <summary>
        /// Inserts one link row per used department of the current record.
        /// </summary>
        private void AddAcctDeptRelToDB()
        {
            foreach (AccountDept dept in CurrentLedRecPro.DeptUsed)
            {
                AccountDataService.InsertAcctDeptRelByIds(CurrentLedRecPro.ID, dept.ID);
            }
        }

        private void RemoveAcctDeptRelFromDB()
        {
            AccountDataService.DeleteAllAcctDeptRelByAcctId(CurrentAcctLedRec.ID);
            AccountDataService.DeleteAllAcctBgtDeptByAcctId(CurrentAcctLedRec.AcctNum);
            // The second call, with 0, removes the last year's budget rows as well.
            AccountDataService.DeleteAllAcctBgtDeptByAcctId(CurrentAcctLedRec.AcctNum, 0);
        }

        /// <summary>
        /// Compares the department links stored for the account with the used departments in
        /// memory, deleting links no longer used and inserting new ones. For example, stored {1, 2,
        /// 3} and memory {2, 4} delete 1 and 3 (deletedCount 2, one stored row left); memory holds
        /// 2, which is more than 1, so the insert pass adds 4.
        /// </summary>
        private void UpdateAcctDeptRelToDB()
        {
            int deletedCount = 0;

            //remove the old department
            AccountDeptList depts = new AccountDeptList();
            depts.SortAndFilter(new AccountDeptByInternalIdFilter(CurrentLedRecPro.ID));

            foreach (AccountDept rec in depts)
            {
                if (CurrentLedRecPro.FindDeptIdInMem(rec.ID) == null)
                {
                    // For AR/AP linked accounts, the removed department's foreign balance data is
                    // deleted too.
                    AccountDataService.DeleteAcctDeptRelByIds(CurrentAcctLedRec.ID, rec.ID);

                    //If we are removing a department we need to remove it from feature / currency in report library.
                    if (LinkedAccounts.Instance.IsAcctARAP(CurrentLedRecPro.AcctNum))
                    {
                        AccountDataService.DeleteDeptFBalInfoFromARAPByIds(this.CurrentLedRecPro.AcctNum, rec.ID);
                    }

                    deletedCount++;
                }
            }

            // deletedCount counts database rows that were just deleted. The insert pass runs only when
            // memory now holds more departments than the rows left in the database, which means
            // something was added.
            if (CurrentLedRecPro.DeptUsed.Count > depts.Count - deletedCount)
            {
                bool found;
                foreach (AccountDept dept in CurrentLedRecPro.DeptUsed)
                {
                    found = false;
                    foreach (AccountDept rec in depts)
                    {
                        if (dept.ID == rec.ID)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        AccountDataService.InsertAcctDeptRelByIds(CurrentLedRecPro.ID, dept.ID);

                        //Check between Account and DB to see what changed.
                        if (LinkedAccounts.Instance.IsAcctARAP(CurrentLedRecPro.AcctNum))
                        {
                            // For AR/AP linked accounts, a new department gets one foreign balance
                            // row for each currency that is not the home currency.
                            foreach (CurrencyInfo info in Currencies.Instance.CurrencyInfoList)
                            {
                                if (info.IsHome == false)
                                {
                                    AcctFrgnBalance afb = new AcctFrgnBalance(this.CurrentLedRecPro.AcctNum, info, dept.ID);
                                    afb.Save();
                                }
                            }
                        }
                    }
                }
            }

            ((AccountLedRecPro)CommitLedgerRec).DeptUsed = CurrentLedRecPro.DeptUsed;
            ((AccountLedRecPro)CommitLedgerRec).DeptNotUsed = CurrentLedRecPro.DeptNotUsed;
        }

        /// <summary>
        /// Resets the Used flag on every cached account for the year, then sets it on accounts
        /// other rows already chose for the same data ID, except the one currently selected. For
        /// example, rows choosing accounts 10 and 20 for data ID 5, while editing the row with 20,
        /// mark only 10 as used.
        /// </summary>
        private void GLHistAccountSetUsedFlag(short histSet, long actHDatID, long currSelectAcctID)
        {
            IBasicList histAcctListRecords = GetHistAcctListRecsByYear(histSet);

            foreach (AcctListRecHistory histRec in histAcctListRecords)
            {
                histRec.Used = false;
            }

            foreach (AccountHistory actHist in CurrentLedRecPro.AcctHist)
            {
                foreach (AcctListRecHistory histRec in histAcctListRecords)
                {
                    if ((actHist.ActHDatID == actHDatID) && (histRec.ActHDatId == actHDatID) &&
                        (currSelectAcctID != histRec.ActIntId) && (histRec.ActIntId == actHist.ActHIntId))
                    {
                        histRec.Used = true;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the historical accounts for a year only on the first request and returns the
        /// cached list after that.
        /// </summary>
        private IBasicList GetHistAcctListRecsByYear(short histSet)
        {
            if (m_histAcctListRecsCache.Contains(histSet))
            {
                return (IBasicList)m_histAcctListRecsCache[histSet];
            }

            AcctListRecHistoryList lst = new AcctListRecHistoryList();
            lst.Load(histSet);
            IBasicList list = lst;
            m_histAcctListRecsCache.Add(histSet, list);

            return list;
        }

        /// <summary>
        /// Keeps the budget rows in ascending DeptId order without duplicates: it returns if the
        /// department exists, inserts before the first larger ID, or else appends when larger than
        /// the last. For example, IDs 0, 3, 7 with 5 added become 0, 3, 5, 7, and adding 9 appends
        /// it.
        /// </summary>
        private void AddDepartmentBudget(int DeptID)
        {
            int index = 0;

            // Using 'CurrentLedgerRec'.Budget instead of "LedgerModel".Budget, so as
            // to display the positions with the scrolls. Both budgets will be
            // synched anyway before saving
            foreach (AccountBudget budget in CurrentLedRecPro.DeptBudget)
            {
                if (DeptID == budget.DeptId)
                {
                    return;
                }

                if (DeptID < budget.DeptId)
                {
                    CurrentLedRecPro.DeptBudget.Insert(index,
                                                        new AccountBudget(CurrentLedRecPro.AcctNum, DeptID));
                    return;
                }

                index += 1;
            }

            // The list must not be empty here; DoBudgetChanged adds the total row before this
            // runs.
            if (((AccountBudget)CurrentLedRecPro.DeptBudget[CurrentLedRecPro.DeptBudget.Count - 1]).DeptId < DeptID)
            {
                CurrentLedRecPro.DeptBudget.Add(new AccountBudget(CurrentLedRecPro.AcctNum, DeptID));
            }
        }

        /// <summary>
        /// Removes the first row for the department and returns at once, so the loop does not keep
        /// enumerating the list it has just changed.
        /// </summary>
        private void RemoveDepartmentBudget(int DeptID)
        {
            // Using 'CurrentLedgerRec'.Budget instead of "LedgerModel".Budget, so as
            // to display the positions with the scrolls. Both budgets will be synched anyway before saving
            foreach (AccountBudget budget in CurrentLedRecPro.DeptBudget)
            {
                if (DeptID == budget.DeptId)
                {
                    CurrentLedRecPro.DeptBudget.Remove(budget);
                    return;
                }
            }
        }

        //**********************************************************************
        // FoundDeptBudgetInCollection - used as a dummy search routine to find dept budget record within
        // a collection.  Used in UpdateAcctBgtDataThisYear() as a check to see if the budget is new, we need to do
        // this because the whole collection is saved each time and we can't
        // rely soley on budget merge for new departments (it thinks the dept is equal)
        // !!!!!!!! HACK ALERT !!!!!!!!
        private bool FoundDeptBudgetInCollection(IBasicList budgets, int deptID)
        {
            foreach (AccountBudget budget in budgets)
            {
                if (deptID == budget.DeptId)
                {
                    return true;
                }
            }

            return false;
        }

        //**********************************************************************
        //
        // GetFiscalYearsList to get the list of fiscal years in SIF
        //
        //**********************************************************************
        private ListItemCollection GetFiscalYearsList()
        {
            ListItemCollection histLedList = new ListItemCollection();
            histLedList.ListCollection = new BasicList<HistFiscalYearListItem>();
            HistFiscalYearList fiscalYearsList = new HistFiscalYearList();

            fiscalYearsList.Load();

            foreach (HistFiscalYear fiscal in fiscalYearsList)
            {
                histLedList.ListCollection.Add(new HistFiscalYearListItem(fiscal));
            }

            return histLedList;
        }

        /// <summary>
        /// For accounts that are not postable or current earnings the grid is left as it is;
        /// otherwise one row per history link is built and a blank row is added at the end for new
        /// input.
        /// </summary>
        private void CopyAcctHistDataToGrid()
        {
            if (!CurrentLedRecPro.AccountType.IsPostableOrCurrentEarn())
            {
                return;
            }

            m_histAcctGridLines.Clear();
            foreach (AccountHistory actHist in CurrentLedRecPro.AcctHist)
            {
                m_histAcctGridLines.Add(new AccountHistoryGridLine(actHist, this));
            }

            // add a new blank line
            AddNewAcctHistLine(m_histAcctGridLines.Count);
        }

        /// <summary>
        ///     populate the grid collection from the budget collection
        /// </summary>
        private void CreateDeptBudgetLines()
        {
            m_budgetLines.Clear();
            foreach (AccountBudget budget in CurrentLedRecPro.DeptBudget)
            {
                m_budgetLines.Add(new AccountBudgetLine(budget));
            }
        }

        #endregion
    }
}
