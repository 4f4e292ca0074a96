namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
  /// <summary>
  /// String helpers shared by the import and the conversion
  /// </summary>
  public static class StringUtilities
  {
    /// <summary>
    /// The first <paramref name="length"/> characters of the text, or all of it when shorter
    /// </summary>
    public static string Head(this string text, int length)
    {
      return text.Length <= length ? text : text.Substring(0, length);
    }
  }
}
