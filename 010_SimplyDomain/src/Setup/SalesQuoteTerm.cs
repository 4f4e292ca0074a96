/*
 * Produces the sales quote wording without a stored id, derived from the receivables quote,
 * payables quote and receivables sales terms. A non-zero quote id on either side selects
 * ARQuoteTerm's wording. If both are zero, a non-zero sales id selects the customer-quote strings
 * from Misc. Otherwise this term's own Curr or CurrPlur is returned instead of the key. Each call
 * reads current ids through fresh term objects.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
	public class SalesQuoteTerm : SelectableTerm
	{
        #region Initialization
        public SalesQuoteTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides
        protected override string ResourceKey()
        {
            return "TERMSALQUT";
        }

        /// <summary>
        /// The constant 0 means the fallback text comes from TERMSALQUT1 and TERMSALQUTPL1, and
        /// both genders are masculine.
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
            bool isPlur = KeyPlur.ToLower().CompareTo(key.ToLower()) == 0;

            ARQuoteTerm quoteTerm = new ARQuoteTerm(language);
            APQuoteTerm purchasequoteTerm = new APQuoteTerm(language);
            ARSalesTerm salesTerm = new ARSalesTerm(language);
            // Worked case: both quote ids 0 and sales id 0 return this term's own text. Sales id 5
            // returns MISC_CUST_QUOTE, and payables quote id 3 returns ARQuoteTerm's Curr.
            if (quoteTerm.GetID(language) == 0 && purchasequoteTerm.GetID(language) == 0)
            {
                if (salesTerm.GetID(language) == 0)
                {
                    // As in PurchaseQuoteTerm, the all-zero case uses this term's resource text
                    // rather than echoing the key.
                    if (isPlur)
                        result = this.CurrPlur;
                    else
                        result = this.Curr;
                }
                else if (isPlur)
                {
                    result = language.GetString("Misc", "MISC_CUST_QUOTE_PL");
                }
                else
                {
                    result = language.GetString("Misc", "MISC_CUST_QUOTE");
                }
            }
            else if (isPlur)
            {
                result = quoteTerm.CurrPlur;
            }
            else
            {
                result = quoteTerm.Curr;
            }

            // All branches are formatted against the original key, so the plural or singular key
            // decides how the text is shaped.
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

                ARQuoteTerm quoteTerm = new ARQuoteTerm(language);
                APQuoteTerm purchasequoteTerm = new APQuoteTerm(language);
                ARSalesTerm salesTerm = new ARSalesTerm(language);
                ARCustomerTerm vendorTerm = new ARCustomerTerm(language);

                // Gender mirrors GetReplacement, using ARQuoteTerm's gender except when all three
                // ids are zero, where DefaultGender applies.
                if (quoteTerm.GetID(language) == 0 && purchasequoteTerm.GetID(language) == 0)
                {
                    if (salesTerm.GetID(language) != 0)
                        return quoteTerm.CurrGender;
                    else
                        return this.DefaultGender;
                }
                else
                {
                    return quoteTerm.CurrGender;
                }

            }
        }

        #endregion
	}
}
