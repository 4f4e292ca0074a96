/*
 * Supplies the expense-specific parts of the detail budget window. ExpenseBudgetUtil tells the
 * base DetailedBudgetUtil which line type to build, where the model keeps the per-account expense
 * amounts and grid lines, which account filter to use and how to copy a total amount back.
 * ExpenseDetailLine reads and writes BudgetAmount on IProjectBudgetExpense objects.
 */
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Simply.Domain.LedgersUtil;

namespace Simply.Domain.Ledgers.ProjectLedger
{
    // Description:
    // The Expense budget class provides all with basic line functionality for the project budget app. It is
    // used on the detail budget window only. This class cannot be used on the regular project ledger window.
    public class ExpenseBudgetUtil : DetailedBudgetUtil
    {
        public ExpenseBudgetUtil(DetailedPrjBgtModel model) : base(model)
        {
        }

        protected override System.Type GetDetailLineType()
        {
            return typeof(ExpenseDetailLine);
        }

        protected override BudgetDetailLine CreateBudgetDetailLine(IBasicList budgetAmts, IBasicList lines)
        {
            // The util passes itself as the back reference, so each created line can ask it to
            // insert empty lines.
            return new ExpenseDetailLine(budgetAmts, lines, m_model, this);
        }
    
        protected override IBasicList GetCollectionOfAmtsByAcct()
        {
            // Each element of this list is itself the list of period amounts for one expense
            // account.
            return ProjectModel.ExpBudgetDetails;
        }
        protected override IBasicList GetBudgetLines()
        {
            // The grid lines are stored on the model, so replacing them through SetBudgetLines
            // changes what the model holds.
            return m_model.ExpCollection;
        }
        protected override void SetBudgetLines(IBasicList lines)
        {
            m_model.ExpCollection = lines;
        }

        protected override IListRecFilter CreateAccountListFilter()
        {
            // The expense filter is built with 128, whereas the revenue util builds the same
            // filter type with 64.
            return new AcctEnterListFilter(128);
        }

        protected override void CopyTotalAmtToModel(IProjectBudgetCommon modelAmt, IProjectBudgetCommon lineAmt)
        {
            // Only BudgetAmount is copied from the line amount to the model amount, and both
            // arguments are asserted to be expense amounts.
            SimplyAssert.IsTrue((modelAmt is IProjectBudgetExpense) && (lineAmt is IProjectBudgetExpense), "CopyTotalAmtToModel arguments need to be of type IProjectBudgetRevenue");
            (modelAmt as IProjectBudgetExpense).BudgetAmount = (lineAmt as IProjectBudgetExpense).BudgetAmount;
        }

    }

    public class ExpenseDetailLine : BudgetDetailLine
    {
        public ExpenseDetailLine(IBasicList budgetAmts, IBasicList lines, 
            DetailedPrjBgtModel model, DetailedBudgetUtil bgtUtil) : 
            base(budgetAmts, lines, model, bgtUtil)
        {
        }

        public override short GetBudgetAmountType()
        {
            return (short)DetailedBudgetType.Expense;
        }

        protected override Money GetBudgetAmount(object budgetAmt)
        {
            // The type is asserted before the as-cast, because an amount of another type would
            // leave objBgt null.
            SimplyAssert.IsTrue(budgetAmt is IProjectBudgetExpense, "Expense detail line deals with objects of IProjectBudgetExpense.");
            IProjectBudgetExpense objBgt = budgetAmt as IProjectBudgetExpense;
            return objBgt.BudgetAmount;
        }
        protected override void SetBudgetAmount(object budgetAmt, Money amount)
        {
            SimplyAssert.IsTrue(budgetAmt is IProjectBudgetExpense, "Expense detail line deals with objects of IProjectBudgetExpense.");
            IProjectBudgetExpense objBgt = budgetAmt as IProjectBudgetExpense;
            objBgt.BudgetAmount = amount;
        }
    }
}
