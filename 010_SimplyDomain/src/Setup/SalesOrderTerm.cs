/*
 * Produces the sales order wording without a stored id, derived from the receivables order,
 * payables order and receivables sales terms. A non-zero order id on either side selects
 * AROrderTerm's wording. If both are zero, a non-zero sales id selects the customer-order strings
 * from Misc; otherwise the key passes through. New term objects are built per call, so results
 * follow the stored ids at that moment.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
	public class SalesOrderTerm : SelectableTerm
	{
        #region Initialization
        public SalesOrderTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides
        protected override string ResourceKey()
        {
            return "TERMSALORD";
        }

        /// <summary>
        /// Always 0, so Curr is resource TERMSALORD1. Without a FemIdList override, both genders
        /// are masculine.
        /// </summary>
        protected override int GetDBID(SimplyLanguage language)
        {
            // we can simply return 0 here because we don't persist the vendor word.
            // If the vendor term is 0 and the customer term is 0 and the purchase term is not 0,
            // we revert back to naming it the "vendor" order term.
            return 0;
        }

        public override void SetID(CompTerm compTerm, short value)
        {
            // just avoid persisting this term
        }

        #endregion

        #region GetReplacement method
        /// <summary>
        /// Return string value of the term in its defined case
        /// </summary>
        public override string GetReplacement(string key)
        {
            SimplyLanguage language = SimplyLanguage.GetLanguage(m_language);
            string result = "";
            // Only a case-insensitive match with KeyPlur selects plural, and every other key takes
            // the singular path. A null key throws.
            bool isPlur = KeyPlur.ToLower().CompareTo(key.ToLower()) == 0;

            AROrderTerm orderTerm = new AROrderTerm(language);
            APOrderTerm purchaseorderTerm = new APOrderTerm(language);
            ARSalesTerm salesTerm = new ARSalesTerm(language);
            // Worked case: both order ids 0 and sales id 5 give MISC_CUST_ORDER. A payables order
            // id of 1 alone switches to AROrderTerm's Curr, not APOrderTerm's.
            if (orderTerm.GetID(language) == 0 && purchaseorderTerm.GetID(language) == 0)
            {
                if (salesTerm.GetID(language) == 0)
                {
                    // When nothing has been chosen, the key text passes through, altered only by
                    // FormatTermString.
                    result = key;
                }
                else if (isPlur)
                {
                    result = language.GetString("Misc", "MISC_CUST_ORDER_PL");
                }
                else
                {
                    result = language.GetString("Misc", "MISC_CUST_ORDER");
                }
            }
            else if (isPlur)
            {
                result = orderTerm.CurrPlur;
            }
            else
            {
                result = orderTerm.Curr;
            }

            result = language.FormatTermString(key, result);

            return result;
        }

        #endregion

        #region Properties

        public override int CurrGender
        {
            get 
            {
                SimplyLanguage language = SimplyLanguage.GetLanguage(m_language);

                AROrderTerm orderTerm = new AROrderTerm(language);
                APOrderTerm purchaseorderTerm = new APOrderTerm(language);
                ARSalesTerm salesTerm = new ARSalesTerm(language);
                ARCustomerTerm vendorTerm = new ARCustomerTerm(language);

                // Gender follows the same branches as GetReplacement, using AROrderTerm's gender
                // except when all three ids are zero.
                if (orderTerm.GetID(language) == 0 && purchaseorderTerm.GetID(language) == 0)
                {
                    if (salesTerm.GetID(language) != 0)
                        return orderTerm.CurrGender;
                    else
                        return this.DefaultGender;
                }
                else
                {
                    return orderTerm.CurrGender;
                }

            }
        }

        #endregion
	}
}
