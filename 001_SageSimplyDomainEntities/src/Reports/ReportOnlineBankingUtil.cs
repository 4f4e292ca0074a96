/*
 * Static helpers for the online banking report that work from an OFX transaction type.
 * GetTransTypeString turns a type into display text from the language resources, and IsDebit
 * decides whether a transaction counts as a withdrawal. Both methods handle the same eighteen enum
 * members, and any other value gets a neutral default: an empty string or false.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities.Reports
{
    public class ReportOnlineBankingUtil
    {
        /// <summary>
        /// Looks up the "ofx" resource section using a key spelled exactly like the enum member,
        /// for example OFXTRNTYPE_FEE reads the "OFXTRNTYPE_FEE" entry, so adding a member needs a
        /// new case and a matching resource key.
        /// </summary>
        public static string GetTransTypeString(OFXTRNTYPE_CLASS transType)
        {
            switch (transType)
            {
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_CREDIT:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_CREDIT"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_DEBIT:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_DEBIT"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_INT:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_INT"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_DIV:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_DIV"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_FEE:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_FEE"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_SRVCHG:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_SRVCHG"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_DEP:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_DEP"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_ATM:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_ATM"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_POS:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_POS"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_XFER:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_XFER"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_CHECK:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_CHECK"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_PAYMENT:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_PAYMENT"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_CASH:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_CASH"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_DIRECTDEP:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_DIRECTDEP"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_DIRECTDEBIT:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_DIRECTDEBIT"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_REPEATPMT:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_REPEATPMT"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_OTHER:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_OTHER"));
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_CHEQUE:
                    return (SimplyLanguage.Instance.GetString("ofx", "OFXTRNTYPE_CHEQUE"));
                // Any value without a case gets an empty string rather than a lookup.
                default:
                    return ("");
            }
        }

        /// <summary>
        /// Returns true if the transaction is a debit (withdrawal) transaction, otherwise returns false
        /// </summary>
        /// <param name="transType"></param>
        /// <param name="transAmount"></param>
        /// <returns></returns>
        public static bool IsDebit(OFXTRNTYPE_CLASS transType, double transAmount)
        {
            // Sorts the types into three groups: sign-dependent, always credit and always debit.
            switch (transType)
            {
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_INT:
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_ATM:
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_POS:
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_OTHER:
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_XFER:
                    // For interest, ATM, point of sale, other and transfer, only the amount's sign
                    // decides: ATM at -40.00 is a debit, ATM at 40.00 is not, and an amount of
                    // exactly 0 is not a debit.
                    if (transAmount < 0)
                        return (true);
                    else
                        return (false);
                // These types are never debits, whatever the sign, so a deposit recorded as -25.00
                // still returns false.
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_CREDIT:
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_DIV:
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_DEP:
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_DIRECTDEP:
                    return (false);
                // These types are always debits, even with a positive amount: a fee of 5.00
                // returns true.
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_DEBIT:
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_FEE:
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_SRVCHG:
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_CHECK:
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_PAYMENT:
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_CASH:
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_DIRECTDEBIT:
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_REPEATPMT:
                case OFXTRNTYPE_CLASS.OFXTRNTYPE_CHEQUE:
                    return (true);
                // Unlisted values are treated as not debits.
                default:
                    return (false);
            }
        }
    }
}
