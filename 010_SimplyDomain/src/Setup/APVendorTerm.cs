/*
 * Selectable payables vendor term, backed by the APVen field and the TERMAPVEN prefix. No
 * FemIdList override exists, so every id is masculine.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
    public class APVendorTerm : SelectableTerm
    {
        #region Initialization
        public APVendorTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides

        protected override string ResourceKey()
        {
            return "TERMAPVEN";
        }

        protected override int GetDBID(SimplyLanguage language)
        {
            return CompTerminologies.Instance.GetByLanguage(language).APVen;
        }

        public override void SetID(CompTerm compTerm, short value)
        {
            compTerm.APVen = value;
        }

        public override int DefaultID()
        {
            // Overrides the base default of 0 for callers of DefaultID. GetID never falls back to
            // this value and returns 0 when no connection is open.
            return 3;
        }

        #endregion
    }
}
