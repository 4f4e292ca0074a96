namespace Sage.Simply.Common
{
    /// <summary>
    /// Describes a user defined expense's identifier.
    /// </summary>
    public enum USERDEFINEDEXPENSE_CLASS : int
    {
        /// <summary>
        /// User defined expenses are numbered 101 to 105, one for each letter A to E.
        /// </summary>
        UDEXP_A = 101,
        UDEXP_B = 102,
        UDEXP_C = 103,
        UDEXP_D = 104,
        UDEXP_E = 105
    }
}
