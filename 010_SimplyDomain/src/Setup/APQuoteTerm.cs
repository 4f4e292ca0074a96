/*
 * Selectable payables quote term, backed by the PurQuote field and the TERMAPQUT prefix, with a
 * feminine-id list used when its gender is resolved.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
	public class APQuoteTerm : SelectableTerm
    {
        #region Initialization
        public APQuoteTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides
        protected override string ResourceKey()
		{
			return "TERMAPQUT";
		}

		protected override int GetDBID(SimplyLanguage language)
		{
			return CompTerminologies.Instance.GetByLanguage(language).PurQuote;
		}

		public override void SetID(CompTerm compTerm, short value)
		{
			compTerm.PurQuote = value;
		}

        protected override int[] FemIdList()
        {
            // Id 0 is absent, so both DefaultGender and an offline instance, whose GetID is 0,
            // come out masculine. Stored ids 1 through 4 are feminine.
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
