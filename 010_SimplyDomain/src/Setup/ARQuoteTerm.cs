/*
 * Selectable receivables quote term, backed by the SalQuote field and the TERMARQUT prefix.
 * SalesQuoteTerm takes its wording and gender from this term whenever either quote id is non-zero.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
	public class ARQuoteTerm : SelectableTerm
    {
        #region Initialization
        public ARQuoteTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides

        protected override string ResourceKey()
        {
            return "TERMARQUT";
        }

        protected override int GetDBID(SimplyLanguage language)
        {
            return CompTerminologies.Instance.GetByLanguage(language).SalQuote;
        }

        public override void SetID(CompTerm compTerm, short value)
        {
            compTerm.SalQuote = value;
        }

        protected override int[] FemIdList()
        {
            // Id 0 is absent, so DefaultGender is masculine. Stored ids 1 to 4 are feminine, and
            // any id beyond the list, such as 5, falls back to masculine.
            int[] listOfFemaleIds = 
            { 
                1,
                2,
                3,
                4
            };
            return listOfFemaleIds;
        }

        #endregion
	}
}
