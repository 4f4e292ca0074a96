/*
 * Produces the purchase quote wording without a stored id, derived from the payables quote,
 * receivables quote and payables purchase terms. A non-zero quote id on either side selects
 * APQuoteTerm's wording. If both are zero, a non-zero purchase id selects the vendor-quote strings
 * from Misc. Otherwise this term's own Curr or CurrPlur is used, not the incoming key. Fresh term
 * objects are built on every call.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
	public class PurchaseQuoteTerm : SelectableTerm
	{
        #region Initialization
        public PurchaseQuoteTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides
        protected override string ResourceKey()
        {
            return "TERMPURQUT";
        }

        /// <summary>
        /// With this fixed at 0, the fallback Curr below always comes from resource TERMPURQUT1 and
        /// its plural from TERMPURQUTPL1.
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

            // Building these objects calls GetID on each, which reads the terminology row only
            // while a connection is open and otherwise yields 0.
            APQuoteTerm quoteTerm = new APQuoteTerm(language);
            ARQuoteTerm salesquoteTerm = new ARQuoteTerm(language);
            APPurchaseTerm purchaseTerm = new APPurchaseTerm(language);
            // Worked case: both quote ids 0 and purchase id 0 return this term's own text.
            // Purchase id 4 returns MISC_VEND_QUOTE, and receivables quote id 2 returns
            // APQuoteTerm's Curr.
            if (salesquoteTerm.GetID(language) == 0 && quoteTerm.GetID(language) == 0)
            {
                if (purchaseTerm.GetID(language) == 0)
                {
                    // Unlike the order and invoice variants, the all-zero case uses this term's
                    // resource text instead of returning the key.
                    if (isPlur)
                        result = this.CurrPlur;
                    else
                        result = this.Curr;
                }
                else if (isPlur)
                {
                    result = language.GetString("Misc", "MISC_VEND_QUOTE_PL");
                }
                else
                {
                    result = language.GetString("Misc", "MISC_VEND_QUOTE");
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

                APQuoteTerm quoteTerm = new APQuoteTerm(language);
                ARQuoteTerm salesquoteTerm = new ARQuoteTerm(language);
                APPurchaseTerm purchaseTerm = new APPurchaseTerm(language);
                APVendorTerm vendorTerm = new APVendorTerm(language);

                // Gender mirrors GetReplacement's branches. DefaultGender here is masculine, since
                // no FemIdList override exists.
                if (salesquoteTerm.GetID(language) == 0 && quoteTerm.GetID(language) == 0)
                {
                    if (purchaseTerm.GetID(language) != 0)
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
