/*
 * Selectable receivables sales term, backed by the ARSal field and the TERMARSAL prefix.
 * SalesOrderTerm and SalesQuoteTerm check its stored id to choose between the customer wording and
 * their own fallback.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
    public class ARSalesTerm : SelectableTerm
    {

        #region Initialization
        public ARSalesTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides

        protected override string ResourceKey()
        {
            return "TERMARSAL";
        }

        protected override int GetDBID(SimplyLanguage language)
        {
            return CompTerminologies.Instance.GetByLanguage(language).ARSal;
        }

        public override void SetID(CompTerm compTerm, short value)
        {
            compTerm.ARSal = value;
        }

        public override int DefaultID()
        {
            return 5;
        }

        protected override int[] FemIdList()
        {
            // Worked case: id 0 is listed, so DefaultGender is feminine. The default id 5 returned
            // by DefaultID is not listed and would be masculine.
            int[] listOfFemaleIds = { 0, 2 };
            return listOfFemaleIds;
        }
        #endregion
    }
}
