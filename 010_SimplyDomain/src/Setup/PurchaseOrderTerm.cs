/*
 * Produces the purchase order wording without a stored id, deriving it from the payables order,
 * receivables order and payables purchase terms. A non-zero order id on either side selects
 * APOrderTerm's wording. If both are zero, a non-zero purchase id selects the vendor-order strings
 * from Misc; otherwise the key passes through. Each call constructs new term objects, so the
 * stored ids are read at call time.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
	public class PurchaseOrderTerm : SelectableTerm
	{
        #region Initialization
        public PurchaseOrderTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides
        protected override string ResourceKey()
        {
            return "TERMPURORD";
        }

        /// <summary>
        /// This constant 0 makes Curr resource TERMPURORD1, and with no FemIdList override both
        /// genders are masculine.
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
            // Plural only on a case-insensitive match with KeyPlur. Any other key, including the
            // singular key, takes the singular branches.
            bool isPlur = KeyPlur.ToLower().CompareTo(key.ToLower()) == 0;

            APOrderTerm orderTerm = new APOrderTerm(language);
            AROrderTerm salesorderTerm = new AROrderTerm(language);
            APPurchaseTerm purchaseTerm = new APPurchaseTerm(language);
            // Worked case: receivables order id 0, payables order id 0 and purchase id 4 give
            // MISC_VEND_ORDER. A receivables order id of 1 alone is enough to switch to
            // APOrderTerm's Curr.
            if (salesorderTerm.GetID(language) == 0 && orderTerm.GetID(language) == 0)
            {
                if (purchaseTerm.GetID(language) == 0)
                {
                    // With every related id zero, the caller's key is returned, formatted but not
                    // translated.
                    result = key;
                }
                else if (isPlur)
                {
                    result = language.GetString("Misc", "MISC_VEND_ORDER_PL");
                }
                else
                {
                    result = language.GetString("Misc", "MISC_VEND_ORDER");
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

                APOrderTerm orderTerm = new APOrderTerm(language);
                AROrderTerm salesorderTerm = new AROrderTerm(language);
                APPurchaseTerm purchaseTerm = new APPurchaseTerm(language);
                APVendorTerm vendorTerm = new APVendorTerm(language);

                // Gender mirrors GetReplacement's branches, taking APOrderTerm's gender except
                // when all three ids are zero.
                if (salesorderTerm.GetID(language) == 0 && orderTerm.GetID(language) == 0)
                {
                    if (purchaseTerm.GetID(language) != 0)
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
