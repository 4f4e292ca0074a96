/*
 * Produces the purchase invoice wording, which has no stored id of its own. It derives its text
 * and gender from the payables invoice, receivables invoice and payables purchase terms. If either
 * invoice id is non-zero, the APInvoiceTerm wording is used. If both are zero, a non-zero purchase
 * id selects the vendor-invoice strings from the Misc resource; otherwise the key itself is
 * returned. Each call builds fresh term objects, so results follow the ids stored at call time.
 */
using System;
using System.Text;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
	public class PurchaseInvoiceTerm : SelectableTerm
    {
        #region Initialization
        public PurchaseInvoiceTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides

        protected override string ResourceKey()
        {
            return "TERMPURINV";
        }

        /// <summary>
        /// Because this is always 0, Curr comes from resource TERMPURINV1, and the constructor
        /// derives both genders from id 0.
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

        /// <summary>
        /// Id 0 is listed, so both m_curr_gender and DefaultGender are feminine, since this term's
        /// id is always 0.
        /// </summary>
        protected override int[] FemIdList()
        {
            int[] listOfFemaleIds = { 0, 1 };
            return listOfFemaleIds;
        }

        #endregion

        #region GetReplacement method
        /// <summary>
        /// A null key throws on ToLower. Only a case-insensitive match with KeyPlur counts as
        /// plural, and every other key is treated as singular.
        /// </summary>
        public override string GetReplacement(string key)
        {
            SimplyLanguage language = SimplyLanguage.GetLanguage(m_language);
            string result = "";
            bool isPlur = KeyPlur.ToLower().CompareTo(key.ToLower()) == 0;

            APInvoiceTerm invoiceTerm = new APInvoiceTerm(language);
            ARInvoiceTerm salesinvoiceTerm = new ARInvoiceTerm(language);
            APPurchaseTerm purchaseTerm = new APPurchaseTerm(language);
            // Worked case: receivables invoice id 0, payables invoice id 0 and purchase id 4 give
            // MISC_VEND_INV. A payables invoice id of 1 instead gives APInvoiceTerm's Curr, even
            // when the receivables id is 0.
            if (salesinvoiceTerm.GetID(language) == 0 && invoiceTerm.GetID(language) == 0)
            {
                if (purchaseTerm.GetID(language) == 0)
                {
                    // With no ids chosen at all, the incoming key text is passed through unchanged
                    // and only FormatTermString alters it.
                    result = key;
                }
                else if (isPlur)
                {
                    result = language.GetString("Misc", "MISC_VEND_INV_PL");
                }
                else
                {
                    result = language.GetString("Misc", "MISC_VEND_INV");
                }
            }
            else if (isPlur)
            {
                result = invoiceTerm.CurrPlur;
            }
            else
            {
                result = invoiceTerm.Curr;
            }

            // Every branch, including the pass-through one, goes through FormatTermString with the
            // original key.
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

                APInvoiceTerm invoiceTerm = new APInvoiceTerm(language);
                ARInvoiceTerm salesinvoiceTerm = new ARInvoiceTerm(language);
                APPurchaseTerm purchaseTerm = new APPurchaseTerm(language);
                APVendorTerm vendorTerm = new APVendorTerm(language);

                // Gender follows the same branches as GetReplacement. Only when all three ids are
                // zero does it fall back to this term's DefaultGender.
                if (salesinvoiceTerm.GetID(language) == 0 && invoiceTerm.GetID(language) == 0)
                {
                    if (purchaseTerm.GetID(language) != 0)
                        return invoiceTerm.CurrGender;
                    else
                        return this.DefaultGender;
                }
                else
                {
                    return invoiceTerm.CurrGender;
                }

            }
        }

        #endregion
	}
}
