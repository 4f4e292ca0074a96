/*
 * Shared budget-line shape: a settable IAcctNum account and a short period.
 */
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities {
  public interface IProjectBudgetCommon {
    IAcctNum Account { get; set; }
    short Period { get; set; }
  }
}
