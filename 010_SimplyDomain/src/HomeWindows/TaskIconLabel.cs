/*
 * Picks the string resource ID and resource file name for the classic Purchases and Sales
 * home-window tasks from the order and quote hide flags on CompVC.Instance. For each side, the ID
 * property and the file property test the flags in the same order, so reading both gives a
 * matching pair. If both flags are set you get a Compwind entry, if exactly one is set you get a
 * Bookrep journal entry, and if neither is set you get the other Compwind entry.
 */
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.HomeWindows
{
    public class TaskIconLabel
    {
        /// <summary>
        /// The flags are read again on every get, so the result follows their current values. The
        /// combined test must come first, or hiding both would stop at the order-only branch.
        /// </summary>
        public static string GetClassicPurchaseTaskStringID
        {
            get
            {
                if (CompVC.Instance.HidePurchaseOrder && CompVC.Instance.HidePurchaseQuote)
                    return "COMPPURL";  // Purchases
                
                if (CompVC.Instance.HidePurchaseOrder)
                    return "PURJOURQUOTE"; // Purchases Journal
                
                if (CompVC.Instance.HidePurchaseQuote)
                    return "PURJOURORDER";  // Purchases Journal
                
                return "COMPPURJ";
            }
        }

        /// <summary>
        /// Keep this in step with GetClassicPurchaseTaskStringID; with only orders hidden, for
        /// example, the ID is PURJOURQUOTE and the file is Bookrep.
        /// </summary>
        public static string GetClassicPurchaseTaskStringFile
        {
            get
            {
                if (CompVC.Instance.HidePurchaseOrder && CompVC.Instance.HidePurchaseQuote)
                    return "Compwind";  // Purchases
                
                if (CompVC.Instance.HidePurchaseOrder)
                    return "Bookrep"; // Purchases Journal
                
                if (CompVC.Instance.HidePurchaseQuote)
                    return "Bookrep";  // Purchases Journal
                
                return "Compwind";
            }
        }

        /// <summary>
        /// Uses the same branch order as the purchase file logic but reads the sales flags; pair it
        /// with GetClassicSalesTaskStringID.
        /// </summary>
        public static string GetClassicSalesTaskStringFile
        {
            get
            {
                if (CompVC.Instance.HideSalesOrder && CompVC.Instance.HideSalesQuote)
                    return "Compwind";  // Sales
                
                if (CompVC.Instance.HideSalesOrder)
                    return "Bookrep"; // Sales Journal
                
                if (CompVC.Instance.HideSalesQuote)
                    return "Bookrep";  // Sales Journal
                
                return "Compwind";
            }
        }

        /// <summary>
        /// With neither flag set, the result falls through to COMPSALJ, which
        /// GetClassicSalesTaskStringFile pairs with Compwind.
        /// </summary>
        public static string GetClassicSalesTaskStringID
        {
            get
            {
                if (CompVC.Instance.HideSalesOrder && CompVC.Instance.HideSalesQuote)
                    return "COMPSALL";  // Sales
                
                if (CompVC.Instance.HideSalesOrder)
                    return "SALEJOURQUOTE"; // Sales Journal
                
                if (CompVC.Instance.HideSalesQuote)
                    return "SALEJOURORDER";  // Sales Journal
                
                return "COMPSALJ";
            }
        }
    }
}
