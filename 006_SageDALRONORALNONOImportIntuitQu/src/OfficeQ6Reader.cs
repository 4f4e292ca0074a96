namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
  /// <summary>
  /// The reader for the 2006/2007 files and for a file in use; it reads through the same library
  /// </summary>
  public class OfficeQ6Reader : OfficeQReader
  {
    public OfficeQ6Reader(string appName)
      : base(appName)
    {
    }
  }
}
