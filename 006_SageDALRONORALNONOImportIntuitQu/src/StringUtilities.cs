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

    /// <summary>
    /// The text with the separator and the number after it ("INV1" gives "INV1-2"); the text is
    /// cut so the whole fits in <paramref name="maxLength"/> characters.
    /// </summary>
    public static string AddSuffix(string text, string separator, int number, int maxLength)
    {
      string suffix = separator + number.ToString(System.Globalization.CultureInfo.InvariantCulture);
      return text.Head(System.Math.Max(0, maxLength - suffix.Length)) + suffix;
    }
  }
}
