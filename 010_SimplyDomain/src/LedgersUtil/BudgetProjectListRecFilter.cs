/*
 * Keeps only project records that pass the base active and inactive filter and whose Budget flag
 * is true.
 */
using System.Windows.Forms;

using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.LedgersUtil
{
    public class BudgetProjectListRecFilter : ListRecFilter
    {
        #region constructors
        public BudgetProjectListRecFilter(bool includeInactive)
            : base(includeInactive)
        {
        }
        #endregion

        #region overrides
        public override bool IsValidListRecToFill(ListRec listRec)
        {
            // The base check runs first; only a record it accepts reaches the cast and the Budget
            // test.
            if (!base.IsValidListRecToFill(listRec))
                return false;

            ProjectListRec projectListRec = (ProjectListRec)listRec;

            return projectListRec.Budget;
        }
        #endregion
    }
}
