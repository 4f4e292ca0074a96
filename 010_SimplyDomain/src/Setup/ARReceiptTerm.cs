/*
 * Selectable receivables receipt term, backed by the ARRec field and the TERMARREC prefix. It
 * keeps the base default id of 0 and the base empty feminine list, so every id is masculine.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
    public class ARReceiptTerm : SelectableTerm
    {
        #region Initialization
        public ARReceiptTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides

        protected override string ResourceKey()
        {
            return "TERMARREC";
        }

        protected override int GetDBID(SimplyLanguage language)
        {
            return CompTerminologies.Instance.GetByLanguage(language).ARRec;
        }

        public override void SetID(CompTerm compTerm, short value)
        {
            compTerm.ARRec = value;
        }

        #endregion
    }
}
