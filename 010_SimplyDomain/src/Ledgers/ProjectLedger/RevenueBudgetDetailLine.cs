/*
 * Supplies the revenue-specific parts of the detail budget window. RevenueBudgetUtil gives the
 * base DetailedBudgetUtil its line type, the model's per-account revenue amounts and grid lines,
 * the account filter and the copy of a total amount. RevenueDetailLine reads and writes
 * BudgetAmount on IProjectBudgetRevenue objects.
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
    // The revenue budget class provides for basic line functionality for the project budget app. It is
    // used on the detail budget window only. This class cannot be used on the regular project ledger window.
    public class RevenueBudgetUtil : DetailedBudgetUtil
    {
        public RevenueBudgetUtil(DetailedPrjBgtModel model) : base(model)
        {
        }

        protected override System.Type GetDetailLineType()
        {
            return typeof(RevenueDetailLine);
        }

        protected override BudgetDetailLine CreateBudgetDetailLine(IBasicList budgetAmts, IBasicList lines)
        {
            // Lines receive this util as their back reference, which they use to insert empty
            // lines into the grid.
            return new RevenueDetailLine(budgetAmts, lines, m_model, this);
        }
    
        protected override IBasicList GetCollectionOfAmtsByAcct()
        {
            // Each element of this list is the list of period amounts for one revenue account.
            return ProjectModel.RevBudgetDetails;
        }
        protected override IBasicList GetBudgetLines()
        {
            // The grid lines live on the model, so SetBudgetLines replaces what the model holds.
            return m_model.RevCollection;
        }
        protected override void SetBudgetLines(IBasicList lines)
        {
            m_model.RevCollection = lines;
        }

        protected override IListRecFilter CreateAccountListFilter()
        {
            // The revenue filter is built with 64, whereas the expense util uses 128.
            return new AcctEnterListFilter(64);
        }

        protected override void CopyTotalAmtToModel(IProjectBudgetCommon modelAmt, IProjectBudgetCommon lineAmt)
        {
            // Only BudgetAmount moves from the line amount to the model amount, and both must be
            // revenue amounts.
            SimplyAssert.IsTrue((modelAmt is IProjectBudgetRevenue) && (lineAmt is IProjectBudgetRevenue), "CopyTotalAmtToModel arguments need to be of type IProjectBudgetRevenue");
            (modelAmt as IProjectBudgetRevenue).BudgetAmount = (lineAmt as IProjectBudgetRevenue).BudgetAmount;
        }
    }

    public class RevenueDetailLine : BudgetDetailLine
    {
        public RevenueDetailLine(IBasicList budgetAmts, IBasicList lines, 
            DetailedPrjBgtModel model, DetailedBudgetUtil bgtUtil) : 
            base(budgetAmts, lines, model, bgtUtil)
        {
        }

        public override short GetBudgetAmountType()
        {
            return (short)DetailedBudgetType.Revenue;
        }

        protected override Money GetBudgetAmount(object budgetAmt)
        {
            // The type is checked before the as-cast, because any other amount type would leave
            // objBgt null.
            SimplyAssert.IsTrue(budgetAmt is IProjectBudgetRevenue, "Revenue detail line deals with objects of IProjectBudgetRevenue.");
            IProjectBudgetRevenue objBgt = budgetAmt as IProjectBudgetRevenue;
            return objBgt.BudgetAmount;
        }
        protected override void SetBudgetAmount(object budgetAmt, Money amount)
        {
            SimplyAssert.IsTrue(budgetAmt is IProjectBudgetRevenue, "Revenue detail line deals with objects of IProjectBudgetRevenue.");
            IProjectBudgetRevenue objBgt = budgetAmt as IProjectBudgetRevenue;
            objBgt.BudgetAmount = amount;
        }
    }
}
