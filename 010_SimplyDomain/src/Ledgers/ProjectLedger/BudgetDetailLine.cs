/*
 * Represents one row of a detail budget grid as a list of per-period budget amount objects for a
 * single account. Subclasses choose the kind of amount object by overriding one getter and one
 * setter, and all period access, totals and edit flags here go through those two overrides.
 * Period1 to Period13 map to list indices 0 to 12, and every period write recomputes the cached
 * total. The owning util object inserts new rows, while removal acts directly on the shared lines
 * list.
 */
using System;
using System.Collections;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Ledgers.ProjectLedger
{
    // Description:
    // Budget detail line class is used on the Project ledger detail budget window.
    public abstract class BudgetDetailLine : BudgetLine, IBudgetRecord, IObjectWithID
    {
        /// <summary>
        /// Each element is cast to IProjectBudgetCommon, and element 0 supplies the row's account.
        /// Period n is stored at index n minus 1.
        /// </summary>
        IBasicList    m_budgetAmts;    // maintains list of 13 period amounts for a particular account type
        /// <summary>
        /// This is the grid's line list that holds this row, and insert and remove act on it by
        /// position.
        /// </summary>
        IBasicList    m_lines;         // maintains list of budget detail lines
        DetailedPrjBgtModel m_model;   // pro budget app model
        DetailedBudgetUtil  m_bgtUtil; // back reference to the containing util class

        /// <summary>
        /// Cached sum of the period amounts, set in the constructor and after every
        /// SetPeriodAmount. The TotalAmount setter can overwrite it without changing any period.
        /// </summary>
        Money m_total; // maintains the total budget amount

        public abstract short GetBudgetAmountType();
        protected abstract Money GetBudgetAmount(Object budgetAmt);
        protected abstract void  SetBudgetAmount(Object budgetAmt, Money amount);


        public BudgetDetailLine(IBasicList budgetAmts, IBasicList lines, 
            DetailedPrjBgtModel model, DetailedBudgetUtil bgtUtil)
        {
            m_budgetAmts = budgetAmts;
            m_lines     = lines;
            m_model = model;
            m_bgtUtil = bgtUtil;

            // The total is computed through the abstract GetBudgetAmount, so the subclass override
            // runs here before any subclass constructor body.
            m_total = GetTotalAmount();
        }


        public int ID
        {
            get { return AccountNum.AcctNumAsID; }
        }

        public DetailedBudgetUtil BudgetUtil
        {
            get { return m_bgtUtil; }
            set { m_bgtUtil = value; }
        }

        public override bool CanRemove
        {
            get { return !IsTotalLine; }
        }

        public bool CanAllocToAccts
        {
            get { return IsTotalLine; }
        }

        public bool IsTotalLine
        {
            get
            {
                // Account -1 marks the total line. The total line cannot be removed or inserted
                // at, and it is the only line that can allocate to accounts.
                return (this.AccountNum.Equals(new AcctNum(-1)));
            }
        }

        public IAcctNum AccountNum
        {
            get
            {
                IAcctNum acctNum;
                // With a null or empty amount list, the account falls back to AcctNum(0), which
                // IsEmpty treats as an empty line.
                if ((m_budgetAmts != null) && (m_budgetAmts.Count > 0))
                    acctNum = (m_budgetAmts[0] as IProjectBudgetCommon).Account;
                else
                    acctNum = new AcctNum(0);
                return acctNum;
            }

            set 
            {
                IAcctNum currAcctNum = AccountNum;
                // Amount objects are rewritten, and the line flagged as edited, only when the new
                // account differs from the current one. Every amount object receives the same
                // value instance.
                bool changed = !currAcctNum.Equals(value);
                currAcctNum = (IAcctNum)value.Clone();
                if (changed)
                {
                    foreach (Object amount in m_budgetAmts)
                        (amount as IProjectBudgetCommon).Account = value;
                    IsEdited = true;
                }
            }
        }


        public Money TotalAmount
        {
            get { return m_total; }
            set
            {
                // The line is flagged as edited only on a real change, and the new total is not
                // spread over the periods.
                if (m_total != value)
                {
                    m_total = value;
                    IsEdited = true;
                }
            }
        }


        // Description:
        // This is a fixed size (13) list that allows indexed based access to amounts for periods 1 to 13.
        public IBasicList BudgetAmounts
        {
            get { return m_budgetAmts; }
        }


        // Description:
        // Access methods for dynamic window binding to get at period amounts
        public override Money Period1
        {
            get { return GetPeriodAmount(0); }
            set { SetPeriodAmount(0, value); }
        }
        public override Money Period2
        {
            get { return GetPeriodAmount(1); }
            set { SetPeriodAmount(1, value); }
        }
        public override Money Period3
        {
            get { return GetPeriodAmount(2); }
            set { SetPeriodAmount(2, value); }
        }
        public override Money Period4
        {
            get { return GetPeriodAmount(3); }
            set { SetPeriodAmount(3, value); }
        }
        public override Money Period5
        {
            get { return GetPeriodAmount(4); }
            set { SetPeriodAmount(4, value); }
        }
        public override Money Period6
        {
            get { return GetPeriodAmount(5); }
            set { SetPeriodAmount(5, value); }
        }
        public override Money Period7
        {
            get { return GetPeriodAmount(6); }
            set { SetPeriodAmount(6, value); }
        }
        public override Money Period8
        {
            get { return GetPeriodAmount(7); }
            set { SetPeriodAmount(7, value); }
        }
        public override Money Period9
        {
            get { return GetPeriodAmount(8); }
            set { SetPeriodAmount(8, value); }
        }
        public override Money Period10
        {
            get { return GetPeriodAmount(9); }
            set { SetPeriodAmount(9, value); }
        }
        public override Money Period11
        {
            get { return GetPeriodAmount(10); }
            set { SetPeriodAmount(10, value); }
        }
        public override Money Period12
        {
            get { return GetPeriodAmount(11); }
            set { SetPeriodAmount(11, value); }
        }
        public override Money Period13
        {
            get { return GetPeriodAmount(12); }
            set { SetPeriodAmount(12, value); }
        }


        // Description:
        // Access to the line collection
        protected override IList LinesCollection
        {
            get { return m_lines; }
        }

        public override bool CanInsert()
        {
            return !IsTotalLine;
        }

        public override bool IsEmpty()
        {
            if (AccountNum.Equals(new AcctNum(0)))
                return true;
            return false;
        }

        public override DataGridLine AddDataGridLineAtPosition(int position)
        {
            m_bgtUtil.AddEmptyLineAt(m_lines, position);
            // The util inserts an empty line into m_lines at this position, so the returned line
            // is whatever it placed there.
            return (DataGridLine)m_lines[position];
        }

        public override bool RemoveDataGridLineAtPosition(int position)
        {
            // The base check decides whether removal is allowed, and only then is the element
            // taken out of m_lines.
            if (!base.RemoveDataGridLineAtPosition(position))
                return false;

            m_lines.RemoveAt(position);
            return true;
        }


        protected Money GetTotalAmount()
        {
            // Sums every entry through GetPeriodAmount and returns zero for a null list. For
            // example, 13 periods of 100 give 1300.
            Money tot = new Money(0);
            if (m_budgetAmts != null)
                for (short i = 0; i < m_budgetAmts.Count; i++)
                    tot = tot + GetPeriodAmount(i);
            return tot;
        }


        public Money GetPeriodAmount(short period)
        {
            return GetBudgetAmount(m_budgetAmts[period]);
        }

        public void SetPeriodAmount(short period, Money amount)
        {
            // The change is detected before the write so that the edited flag rises only for a
            // different amount. The total is recomputed on every call, so with all 13 periods at
            // 100, setting index 2 to 150 gives 1350.
            bool changed = (GetPeriodAmount(period) != amount);
            SetBudgetAmount(m_budgetAmts[period], amount);
            m_total = GetTotalAmount();
            if (changed)
                IsEdited = true;
        }
    }
}
