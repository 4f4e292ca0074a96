namespace Sage.Simply.Domain.Entities.Support {
  /// <summary>
  /// IBilingualField is an interface to define a bilingual field, which has one string value
  /// in English and one string value in French.
  /// </summary>
  public interface IBilingualField {
    /// <summary>
    /// Gets or sets the field value in English.
    /// </summary>
    string EnglishName { get; set; }

    /// <summary>
    /// Gets or sets the field value in French.
    /// </summary>
    string FrenchName { get; set; }
  }
}
