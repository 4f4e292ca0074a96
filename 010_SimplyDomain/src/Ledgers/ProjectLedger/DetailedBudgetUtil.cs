/*
 * Shared logic for a detailed project budget grid. Subclasses supply the line type, the account
 * filter and where the lines are kept. Row 0 is the total line, built from the project model's
 * budget amounts, followed by one line per account and a blank line at the end. Allocation splits
 * a total evenly across accounts or periods, and the last one takes the remainder. Validation
 * rejects details whose sum exceeds the totals. CopyGridLinesToData writes the edited total and
 * every row with a valid account back to the model.
 */
using System;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;

namespace Simply.Domain.Ledgers.ProjectLedger
{
	public abstract class DetailedBudgetUtil
	{
		public const int TOTALCOLUMN= -1;

		public DetailedBudgetUtil(DetailedPrjBgtModel model)
		{
			m_model = model;
		}

		#region Protected/Private Properties

		protected ProjectLedgerModelPro ProjectModel
		{
			get { return m_model.ProjectModel; }
		}
		#endregion

		#region Public/Internal Methods

		public IBasicList CreateBudgetLinesToGrid()
		{
			IBasicList lines = ListUtil.CreateBasicListWithType(GetDetailLineType());
			// Lines are built from clones of the amount lists, and the model's lists change only
			// through CopyGridLinesToData.
			lines.Add(CreateBudgetDetailLine((IBasicList)((ICloneable)ProjectModel.BudgetAmounts).Clone(), lines));			
			foreach(IBasicList amts in GetCollectionOfAmtsByAcct())
			{
				lines.Add(CreateBudgetDetailLine((IBasicList) ((ICloneable)amts).Clone(), lines));
			}
			lines.Add(CreateNewBudgetDetailLine(lines));
			SetBudgetLines(lines);
			return lines;
		}

		protected abstract Type GetDetailLineType();

		protected abstract BudgetDetailLine CreateBudgetDetailLine(IBasicList budgetAmts, IBasicList lines);

		protected abstract IBasicList GetCollectionOfAmtsByAcct();

		public bool ValidateLines()
		{
			IBasicList lines = GetBudgetLines();
			foreach (BudgetDetailLine line in lines)
			{
				if (!CheckOneDetailLine(line))
					return false;
			}
			return true;
		}

		protected abstract IBasicList GetBudgetLines();
		
		public void CopyGridLinesToData()
		{
			IBasicList lines = GetBudgetLines();
			SimplyAssert.IsTrue(lines.Count >= 1, "Detailed Budgeting Revenue lines are not initialized.");

			BudgetDetailLine totalLine = lines[0] as BudgetDetailLine;

			// Total amounts are copied back only if the total line was edited. They are matched by
			// position, so the line's list and the model's list must have the same order and
			// length.
			if (totalLine.IsEdited)
			{
				int i = 0;
				foreach(IProjectBudgetCommon amt in totalLine.BudgetAmounts)
				{
					CopyTotalAmtToModel((IProjectBudgetCommon)m_model.ProjectModel.BudgetAmounts[i++], amt);
				}
			}

			IBasicList amtsCol =  GetCollectionOfAmtsByAcct();
			// The model's per-account collection is rebuilt from scratch, so a row whose account
			// is not valid drops out of it.
			amtsCol.Clear();	

			for (int i=1;  i < lines.Count; i++)
			{
				BudgetDetailLine line = lines[i] as BudgetDetailLine;
				if (line.AccountNum.IsValid())
				{
					//remove the empty line 
					amtsCol.Add(line.BudgetAmounts);
				}				
			}
		}

		protected abstract void SetBudgetLines(IBasicList lines);
		
		protected abstract void CopyTotalAmtToModel(IProjectBudgetCommon modelAmt, IProjectBudgetCommon lineAmt);
		
		public void AddEmptyLineAt(IBasicList lines, int index)
		{
			lines.Insert(index, CreateNewBudgetDetailLine(lines));
		}

		public bool IsDirty()
		{
			return true;
		}

		/// <summary>
		/// Splits the total line's amount evenly across detail rows, and the last one absorbs the
		/// remainder. For example, 100.00 over 3 gives 33.33, 33.33 and 33.34. Only rows with a
		/// valid account are written.
		/// </summary>
		public void AllocToAccounts(int row, short period)
		{
			IBasicList lines = GetBudgetLines();
			if (!(lines[row] as BudgetDetailLine).IsTotalLine)
				return;

			BudgetDetailLine totalLine = lines[0] as BudgetDetailLine;

			// TOTALCOLUMN (-1) selects the line's total amount; any other value selects that
			// period.
			Money total = period == TOTALCOLUMN ? totalLine.TotalAmount : totalLine.GetPeriodAmount(period);

			Money amount = new Money(0.0);
			Money remainder = new Money(0.0);
			int count = 0;

			for (int i=1;  i < lines.Count; i++)
			{
				BudgetDetailLine line = lines[i] as BudgetDetailLine;
				if (line.AccountNum.IsValid())
				{
					count++;
				}				
			}

			// With no valid account rows there is nothing to allocate.
			if (count == 0)
				return;
			amount = total.DivideWithRemainder(count, ref remainder);

			int n = 0;
			for (int i=1; i < lines.Count; i++)
			{
				BudgetDetailLine line = lines[i] as BudgetDetailLine;
				if (!line.AccountNum.IsValid())
					continue;
				n++;
				if (n == count)
				{
					//the last line, the amount is added with remainder
					if (period == TOTALCOLUMN)
						line.TotalAmount = amount + remainder;
					else
						line.SetPeriodAmount(period, amount + remainder);
				}
				else
				{
					if (period == TOTALCOLUMN)
						line.TotalAmount = amount;
					else
						line.SetPeriodAmount(period, amount);
				}
			}
		}

		public void AllocToPeriods(int row)
		{
			IBasicList lines = GetBudgetLines();
			BudgetDetailLine line = lines[row] as BudgetDetailLine;

			int numPeriods = line.BudgetAmounts.Count;

			Money total = line.TotalAmount;
			Money remainder = new Money(0.0);

			// For example, a total of 1000.00 over 3 periods gives 333.33, 333.33 and 333.34.
			Money amount = total.DivideWithRemainder(numPeriods,ref remainder);

			// Period indexes run from 0 here, while new amounts carry period numbers 1 through
			// ProjectBudgetPeriod.
			for (short i = 0; i < numPeriods; i++)
			{
				if (i == numPeriods - 1)
				{					
						line.SetPeriodAmount(i, amount + remainder);
				}
				else
				{
						line.SetPeriodAmount(i, amount);
				}
			}
		}

		public void ClearDetails()
		{
			SimplyMessage msg = new SimplyMessage(SimplyMessageId.OptClearBud, "Alert", "ALRTCONFBUDREM");
			AlertResult result = SimplySystem.Instance.AlertInstance.AskAlert(msg);

			if (result == AlertResult.Yes)
			{
				IBasicList lines = GetBudgetLines();
				// Rows are removed from the end so earlier indexes stay valid. Row 0, the total,
				// is kept, and one blank line is added back afterwards.
				for (int i=lines.Count - 1; i >= 1; i--)
				{
					lines.RemoveAt(i);
				}
				lines.Add(CreateNewBudgetDetailLine(lines));
			}
		}
		
		public bool DetailsExceedTotals()
		{
			IBasicList lines = GetBudgetLines();
			// Each period is checked on its own against the total line: totals of 100 with detail
			// rows of 60 and 50 give 110, so the result is true. The first period that is over
			// returns at once.
			for (short period =0; period < CompOther.Instance.ProjectBudgetPeriod; period++)
			{
				Money totalAmt = (lines[0] as BudgetDetailLine).GetPeriodAmount(period);
				Money detailAmt = new Money(0);
				//accumulate all the details
				for (int i=1;  i < lines.Count; i++)
				{
					BudgetDetailLine line = lines[i] as BudgetDetailLine;
					if (line.AccountNum.IsValid())
                    {
						detailAmt += line.GetPeriodAmount(period);
                    }
				}

				if (detailAmt > totalAmt)
					return true;					
			}

			return false;
		}

		public AccountListModel CreateAccountListModel()
		{
			return VersionFactoryDomain.Instance.CreateAccountListModel(CreateAccountListFilter());
		}

		protected abstract IListRecFilter CreateAccountListFilter();

		public bool EnableAllocToAccts(int row)
		{		
			IBasicList lines = GetBudgetLines();
			return (lines[row] as BudgetDetailLine).CanAllocToAccts;
		}

		public bool EnableAllocToPrds(short period)
		{
			return period==TOTALCOLUMN;
		}

		public bool AcctExists(IAcctNum acct)
		{
			IBasicList lines = GetBudgetLines();
			// The loop starts at 1 to skip the total line; blank rows are compared as well.
			for (int i=1;  i < lines.Count; i++)
			{
				BudgetDetailLine line = lines[i] as BudgetDetailLine;

				if (line.AccountNum.Equals(acct))
				{
					return true;
				}
				
			}

			return false;
		}

		#endregion
		#region CellValidate
		private BudgetDetailLine CreateNewBudgetDetailLine(IBasicList lines)
		{
			// This first line, built with null amounts, serves only to supply the amount type; a
			// second line holding the filled amounts is the one returned.
			BudgetDetailLine line = CreateBudgetDetailLine(null, lines);
			IBasicList amts = new BasicList<ProjectBudgetAmtByAcct>();
			ProjectBudgetAmtByAcct newAmt;
			// A new line uses account number 0 and zero amounts, with one amount per budget
			// period.
			IAcctNum newAcct = new AcctNum(0);
			for (short i=1; i <=CompOther.Instance.ProjectBudgetPeriod; i++)
			{
				newAmt = new ProjectBudgetAmtByAcct(ProjectModel.Ledger.ID, newAcct.AcctNumAsID, 0, 0, i);
				newAmt.AmtType = line.GetBudgetAmountType();
				amts.Add(newAmt);
			}
			return CreateBudgetDetailLine(amts, lines);
		}

		private bool CheckOneDetailLine(BudgetDetailLine line)
		{
			// The result comes back through the Valid flag on the event args.
			GridValidEventArgs e = new GridValidEventArgs(line);
			
			//This will call the ValidLine method of m_model
			m_model.ValidLine(null, e);
		
			return e.Valid;
		}
		#endregion

		protected DetailedPrjBgtModel m_model;
	}
}
