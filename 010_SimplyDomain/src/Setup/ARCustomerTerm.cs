/*
 * Selectable receivables customer term, backed by the ARCus field and the TERMARCUS prefix. With
 * no FemIdList override, every id is masculine.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
    public class ARCustomerTerm : SelectableTerm
    {
        #region Initialization
        public ARCustomerTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides

        protected override string ResourceKey()
        {
            return "TERMARCUS";
        }

        protected override int GetDBID(SimplyLanguage language)
        {
            return CompTerminologies.Instance.GetByLanguage(language).ARCus;
        }

        public override void SetID(CompTerm compTerm, short value)
        {
            compTerm.ARCus = value;
        }

        public override int DefaultID()
        {
            // Overrides the base default of 0 for callers of DefaultID only. Curr is still built
            // from GetID, which returns 0 when no connection is open.
            return 2;
        }

        #endregion
    }
}
