using System;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
  /// <summary>
  /// Arguments of the data file search events
  /// </summary>
  public class SearchArgs : EventArgs
  {
  }
}
