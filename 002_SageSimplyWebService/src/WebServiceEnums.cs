/*
 * Enums used across the web service for cache expiry, SKUs, language, country and length units.
 */
namespace Sage.Simply.WebService
{
    /// <summary>
    /// Implicit values run from Always = 0 to Never = 5.
    /// </summary>
    public enum ExpiryPeriodType 
    {
        Always,
        Day,
        Week,
        Month,
        Year,
        Never,
    }
    
    public enum SimplySKUs
    {
        /// <summary>
        /// Unspecified is implicitly 0, so a default-initialized value reads as Unspecified;
        /// LanguageType, Country and LengthTypeEnum follow the same pattern.
        /// </summary>
        Unspecified,
        Lite = 1,
        Basic = 2,
        Premium = 3,
        Enterprise = 4,
        Accountants = 5
    }

    public enum LanguageType
    {
        Unspecified,
        English = 1,
        French = 2,
        Spanish = 3,
        // Content meant for every language.
        All = 4
    }
    
    public enum Country
    {
        Unspecified,
        Canada = 1,
        US = 2
    } ;

    public enum LengthTypeEnum
    {
        Unknown,
        Pages = 1,
        Hours = 2,
        Minutes = 3,
        Days = 4
    }
}
