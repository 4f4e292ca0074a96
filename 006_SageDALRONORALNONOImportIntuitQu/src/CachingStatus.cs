namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
  /// <summary>
  /// Stage of a caching (record loading) run, reported through CachingStatusEventArgs.Status
  /// </summary>
  public enum CachingStatus
  {
    Started,
    InProgess,
    /// <summary>
    /// The conversion layer reads progress under this name; it is the same stage as InProgess.
    /// </summary>
    Progress = InProgess,
    Complete,
    Error,
    Aborted,
    Cancelled
  }
}
