/*
 * Selectable sales-invoice term whose wording and gender depend on other invoice-related terms.
 * GetReplacement and CurrGender build APInvoiceTerm, ARInvoiceTerm and ARSalesTerm for the term's
 * language and read their IDs on every call. When both invoice terms have ID 0, the key is kept as
 * is, or customer-invoice strings are used if the sales term's ID is not 0. Otherwise the AR
 * invoice term's wording and gender are used. GetDBID always returns 0 and SetID does nothing.
 */
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Setup
{
    /// <summary>
	/// Summary description for Invoice Term
	/// </summary>
	public class SalesInvoiceTerm : SelectableTerm
	{
		public	SalesInvoiceTerm(SimplyLanguage language)
			: base(language)
		{
		}

		protected override string ResourceKey()
		{
			return("TERMSALINV");
		}

		protected override int GetDBID(SimplyLanguage language)
		{
			return 0;
		}

		public override void SetID(CompTerm compTerm, short value)
        {
        }

		protected override int[] FemIdList()
		{
			return new int[] {0, 1};
		}

		public override string GetReplacement(string key)
		{
			SimplyLanguage language = SimplyLanguage.GetLanguage(m_language);
			string terminology = "";

            // True unless key equals KeyPlur when case is ignored, so any key other than the
            // plural key picks the singular wording.
            bool SingularTerm = KeyPlur.ToLower().CompareTo(key.ToLower()) != 0;

			// Use 205-restricted terminology for customer invoice, when other invoice applications
			// in use.
            APInvoiceTerm apInvTerm = new APInvoiceTerm(language);
			ARInvoiceTerm arInvTerm = new ARInvoiceTerm(language);
			ARSalesTerm arSalesTerm = new ARSalesTerm(language);
            if (arInvTerm.GetID(language) == 0 && apInvTerm.GetID(language) == 0)
			{
				// Sales term ID 0 leaves the key itself as the wording, which is then formatted
				// against itself below.
				if (arSalesTerm.GetID(language) == 0)
                {
                    terminology = key;
				}
				else
				{
					if (SingularTerm)
						terminology = language.GetString("Misc", "MISC_CUST_INV");
					else
						terminology = language.GetString("Misc", "MISC_CUST_INV_PL");
				}
			}
			else
			{
				if (SingularTerm)
					terminology = arInvTerm.Curr;
				else
					terminology = arInvTerm.CurrPlur;
			}

			// The original key goes along with the chosen words so that FormatTermString can shape
			// the result to the key.
			terminology = language.FormatTermString(key, terminology);
			return (terminology);
		}

		public override int CurrGender
		{
			get
			{
				SimplyLanguage language = SimplyLanguage.GetLanguage(m_language);

				// Use 205-restricted terminology for customer invoice, when other invoice applications
				// in use.
                APInvoiceTerm apInvTerm = new APInvoiceTerm(language);
				ARInvoiceTerm arInvTerm = new ARInvoiceTerm(language);
				ARSalesTerm arSalesTerm = new ARSalesTerm(language);
				ARCustomerTerm arCustTerm = new ARCustomerTerm(language);

                if (arInvTerm.GetID(language) == 0 && apInvTerm.GetID(language) == 0)
				{
					// Same decision as GetReplacement: this term's own stored gender is used only
					// when all three terms report ID 0.
					if (arSalesTerm.GetID(language) == 0)
						return((int)m_curr_gender);

					return (arInvTerm.CurrGender);
				}
				else
					return arInvTerm.CurrGender;
			}
		}
	}
}
