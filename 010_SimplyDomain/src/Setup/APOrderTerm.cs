/*
 * Selectable payables order term, backed by the PurOrder field of the language's terminology row
 * and the TERMAPORD resource prefix.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
	public class APOrderTerm : SelectableTerm
    {
        #region Initialization
        public APOrderTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides

        protected override string ResourceKey()
		{
			return "TERMAPORD";
		}

		protected override int GetDBID(SimplyLanguage language)
		{
			return CompTerminologies.Instance.GetByLanguage(language).PurOrder;
		}

		public override void SetID(CompTerm compTerm, short value)
		{
			compTerm.PurOrder = value;
		}

        protected override int[] FemIdList()
        {
            // Only id 1 is feminine. Every other stored id, including the id 0 that GetID returns
            // when no connection is open, resolves to masculine.
            int[] listOfFemaleIds = { 1 };
            return listOfFemaleIds;
        }

        #endregion
	}
}
