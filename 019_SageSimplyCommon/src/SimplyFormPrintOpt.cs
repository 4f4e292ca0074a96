namespace Sage.Simply.Common
{
    /// <summary>
    /// Form's print option. Identifiers do not conform to the naming convention as the enumerates are kept identical (for the time being) to the values in the legacy application.
    /// </summary>
    public enum SimplyFormPrintOpt : int
    {
        /// <summary>
        /// The numbers must stay identical to the legacy application's print option values.
        /// Renumbering breaks that match, and so does adding an option without a matching legacy
        /// value.
        /// </summary>
        PODSLIP = 1622, //Used in Purchase Order (prints the Delivery Slip) [QC70482].
        POPO = 1608, //Used in Purchase Order QuickPosts (prints the Purchase Order).
        POINV = 1607, //Used in Purchase Order QuickPosts (prints the Tax Invoice).
        POPCHQ = 1604, //Used in Purchase Order (Prints Pay a Creditor Cheque).
        POPACKSLIP = 1624, //Used in Purchase Order (prints the Packing Slip).
    }
}
