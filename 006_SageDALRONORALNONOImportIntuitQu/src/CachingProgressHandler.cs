namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
  /// <summary>
  /// Handler of the caching progress events raised while records are loaded
  /// </summary>
  public delegate void CachingProgressHandler(object sender, DataCachingProgressEventArgs e);

  /// <summary>
  /// Called once the polled data file reports being in use
  /// </summary>
  public delegate void BlockUntilOpenHandler();
}
