namespace Sage.Simply.Domain.Entities {
  /// <summary>
  /// Ways to show negative numbers: normal, trailing sign, or brackets.
  /// </summary>
  public enum NEG_FORMAT {
    NEG_NORMAL = 0,
    NEG_BEHIND = 1,
    NEG_BRACKET = 2,
  }
}
