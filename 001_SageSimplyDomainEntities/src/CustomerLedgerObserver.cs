/*
 * Gives every caller one shared customer ledger observer through Instance, creating it on first
 * access and returning that same object afterwards.
 */
using Sage.Simply.Common;
namespace Sage.Simply.Domain.Entities
{
  public class CustomerLedgerObserver : LedgerObserver
  {
    private static CustomerLedgerObserver m_observer;
    
    /// <remarks>instance of class</remarks>
    public static CustomerLedgerObserver Instance
    {
      get
      {
        if (m_observer == null)
        {
          m_observer = new CustomerLedgerObserver();
        }

        return m_observer;
      }
    }
  }
}
