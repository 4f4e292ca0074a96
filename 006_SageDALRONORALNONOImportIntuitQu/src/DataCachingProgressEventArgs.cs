using System.Data;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
  /// <summary>
  /// Encapsulates arguments related to the caching of records in asynchronous mode
  /// </summary>
  public class DataCachingProgressEventArgs : CachingStatusEventArgs
  {
    #region Fields
    /// <summary>
    /// Set only when loading completes, fails or finds no rows; other events may still carry the
    /// DataSet from an earlier event.
    /// </summary>
    private DataSet dataSet;

    #endregion

    #region Properties
    /// <summary>
    /// The cached dataset
    /// </summary>
    public DataSet DataSet
    {
      get { return dataSet; }
      set { dataSet = value; }
    }

    #endregion
  }
}
