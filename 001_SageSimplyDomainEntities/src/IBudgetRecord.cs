/*
 * Reads and writes a Money amount keyed by a short period number.
 */
namespace Sage.Simply.Domain.Entities {
  public interface IBudgetRecord {
    Money GetPeriodAmount(short period);
    void SetPeriodAmount(short period, Money amount);
  }
}
