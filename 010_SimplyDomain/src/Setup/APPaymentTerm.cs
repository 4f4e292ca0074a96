/*
 * Selectable payables payment term, backed by the APPay field and the TERMAPPAY prefix. There is
 * no FemIdList override, so the base empty list makes every id masculine, and there is no
 * DefaultID override, so the base value of 0 applies.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
	public class APPaymentTerm : SelectableTerm
	{
        #region Initialization
        public APPaymentTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides

        protected override string ResourceKey()
        {
            return "TERMAPPAY";
        }

        protected override int GetDBID(SimplyLanguage language)
        {
            return CompTerminologies.Instance.GetByLanguage(language).APPay;
        }

        public override void SetID(CompTerm compTerm, short value)
        {
            // The short is stored as given, and GetDBID reads the same field back with no offset,
            // unlike WCBTerm.
            compTerm.APPay = value;
        }

        #endregion
    }
}
