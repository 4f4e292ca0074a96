/*
 * Dialog model for the detailed project budget. It holds the revenue and expense grid line lists
 * and the parent project ledger model, and it provides the grid event handlers. Each dirty check
 * and each OK builds fresh RevenueBudgetUtil and ExpenseBudgetUtil objects, which keep only a
 * reference to this model. OK validates both grids and copies both to the project model only when
 * every line passes; otherwise the close is cancelled.
 */
using System;
using System.ComponentModel;

using Simply.Domain.General;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using System.Windows.Forms;

namespace Simply.Domain.Ledgers.ProjectLedger
{
	public class DetailedPrjBgtModel : GenericDialogModel
	{
		public DetailedPrjBgtModel(ProjectLedgerModelPro model)
		{
			m_ledgerModel = model;
		}

		public IBasicList RevCollection
		{
			get
			{
				return m_revenueLines;
			}
			set
			{
				m_revenueLines = value;
			}
		}

		public IBasicList ExpCollection
		{
			get
			{
				return m_expenseLines;
			}
			set
			{
				m_expenseLines = value;
			}
		}



		public override bool IsDirty
		{
			get
			{
				RevenueBudgetUtil revUtil = new RevenueBudgetUtil(this);
				ExpenseBudgetUtil expUtil = new ExpenseBudgetUtil(this);
				return revUtil.IsDirty() || expUtil.IsDirty();				
			}
		}

		public ProjectLedgerModelPro ProjectModel
		{
			get
			{
				return m_ledgerModel;
			}
		}

		public override void OnOKClicked(object sender, CancelEventArgs e)
		{
			RevenueBudgetUtil revUtil = new RevenueBudgetUtil(this);
			ExpenseBudgetUtil expUtil = new ExpenseBudgetUtil(this);
			// Revenue is checked first, and || stops at the first grid that fails, so expense
			// lines are not validated after a revenue failure.
			if (!revUtil.ValidateLines() || !expUtil.ValidateLines())
			{
				e.Cancel = true;
				return;
			}

			//copy from grid to model
			revUtil.CopyGridLinesToData();
			expUtil.CopyGridLinesToData();
			e.Cancel = false;
		}

		public void Acct_Editable(object sender, GridValidEventArgs args)
		{
			BudgetDetailLine revLine = args.SelectedLine as BudgetDetailLine;
						
			// The total line's account cell is read-only; every other row can be edited.
			args.Valid = !revLine.IsTotalLine;
		}

		public void Acct_CellFormatting(object sender, GridEventArgs args)
		{
			BudgetDetailLine line = args.SelectedLine as BudgetDetailLine;

			// The total line shows a fixed label from the language resources instead of an account
			// number.
			if (line.IsTotalLine)
				args.CurrentItem = SimplyLanguage.Instance.GetString("Containr", "CNTDESCBUDGAMT");
			else
				args.CurrentItem = line.AccountNum.GetDisplayString();
		}
		
		public void Acct_CellValidating(object sender, GridValidEventArgs args)
		{
			BudgetDetailLine line = args.SelectedLine as BudgetDetailLine;
			IAcctNum newAcct = (args.CurrentItem as IAcctListItem).IAcctNum;
			// A duplicate is rejected only when the row changes to an account already used on
			// another row; choosing the row's own account again passes.
			if (!line.AccountNum.Equals(newAcct)
				&& line.BudgetUtil.AcctExists(newAcct))
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ErrBudgetAcctUsed, "Alert", "ALRTBUDGETACCTUSED"));
				args.Valid = false;
				return;
			}
			args.Valid = true;
		}

		public void DetailBudget_ShowZeroDecimals(object sender, GridValidEventArgs args)
		{ 
			BudgetDetailLine line = args.SelectedLine as BudgetDetailLine;

			// Valid is true only for rows whose account ID is non-zero, so the blank row with
			// account 0 gets false.
			args.Valid = line.AccountNum.AcctNumAsID != 0;
		}

		public void ValidLine(object sender, GridValidEventArgs args)
		{
			BudgetDetailLine line = args.SelectedLine as BudgetDetailLine;

			//first, check if all details are more than totals
			DetailedBudgetUtil util = line.BudgetUtil;
			// The check covers every line in the grid, not only the line being validated, so any
			// period over its total fails whichever line is checked.
			if (util.DetailsExceedTotals())
			{
				SimplyMessage msg = new SimplyMessage(SimplyMessageId.ErrBudgetExceeded, "Alert", "ALRRPROJBUDGETEXCEEDED");
				SimplySystem.Instance.AlertInstance.StopAlert(msg);
				args.Valid = false;
				return;
			}

			args.Valid = true;
			 
		}
		private ProjectLedgerModelPro m_ledgerModel;
		private IBasicList m_revenueLines;
		private IBasicList m_expenseLines;
	}
}
