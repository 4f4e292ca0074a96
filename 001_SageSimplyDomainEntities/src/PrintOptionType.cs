/*
 * Numbers the print output choices from 1, so a zero value matches no member.
 */
namespace Sage.Simply.Domain.Entities {
  public enum PrintOptionType {
    PRINTOPT_CUSTOM = 1,
    PRINTOPT_PREPRINTED = 2,
    PRINTOPT_EMAIL = 3,
    PRINTOPT_PLAINPAPER = 4,
  }
}
