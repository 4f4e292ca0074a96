/*
 * Lists negative-number display styles; each FormatN alias has the same value, 0 to 2, as its NEG_
 * member.
 */
namespace Sage.Simply.Domain.Entities {
  public enum NEG_FORMAT {
    NEG_NORMAL = 0,
    NEG_BEHIND = 1,
    NEG_BRACKET = 2,
    // The SDK's names: -1234.56, 1234.56- and (1234.56).
    Format1 = NEG_NORMAL,
    Format2 = NEG_BEHIND,
    Format3 = NEG_BRACKET,
  }
}
