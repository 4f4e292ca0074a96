/*
 * Selectable receivables order term, backed by the SalOrder field and the TERMARORD prefix.
 * SalesOrderTerm takes its wording and gender from this term once an order id is stored.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
	public class AROrderTerm : SelectableTerm
    {
        #region Initialization
        public AROrderTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides

        protected override string ResourceKey()
		{
			return "TERMARORD";
		}

		protected override int GetDBID(SimplyLanguage language)
		{
			return CompTerminologies.Instance.GetByLanguage(language).SalOrder;
		}

		public override void SetID(CompTerm compTerm, short value)
		{
			compTerm.SalOrder = value;
		}

        protected override int[] FemIdList()
        {
            // Only id 1 is feminine. Id 0, both the default and the offline value, resolves to
            // masculine.
            int[] listOfFemaleIds = { 1 };
            return listOfFemaleIds;
        }

        #endregion
	}
}
