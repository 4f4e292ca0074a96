/*
 * Declares the delegate signatures for ledger mutex, record and update events; only the mutex
 * delegate has no sender parameter.
 */
namespace Sage.Simply.Domain.Entities {
  public delegate void LedgerMutexEventHanlder(MutexEventArgs e);

  public delegate void LedgerRecordEventHandler(object sender, LedgerEventArgs e);

  public delegate void LedgerUpdateEventHandler(object sender, LedgerUpdateEventArgs e);
}
