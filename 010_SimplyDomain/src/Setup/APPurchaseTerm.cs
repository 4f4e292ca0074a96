/*
 * Selectable payables purchase term, backed by the APPur field and the TERMAPPUR prefix. Its
 * stored id is also what PurchaseInvoiceTerm, PurchaseOrderTerm and PurchaseQuoteTerm check to
 * choose their fallback wording.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
    public class APPurchaseTerm : SelectableTerm
    {
        #region Initialization
        public APPurchaseTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides

        protected override string ResourceKey()
        {
            return "TERMAPPUR";
        }

        protected override int GetDBID(SimplyLanguage language)
        {
            return CompTerminologies.Instance.GetByLanguage(language).APPur;
        }

        public override void SetID(CompTerm compTerm, short value)
        {
            compTerm.APPur = value;
        }

        public override int DefaultID()
        {
            return 4;
        }

        protected override int[] FemIdList()
        {
            // Worked case: a stored id of 4 is in this list, so it resolves to feminine, and
            // CreateCurr then reads resource TERMAPPUR5 because it adds one to the id.
            int[] listOfFemaleIds = { 1, 3, 4 };
            return listOfFemaleIds;
        }

        #endregion
    }
}
