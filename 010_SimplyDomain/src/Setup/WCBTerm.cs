/*
 * Selectable payroll term stored in the WorkCompBoard field with a one-based offset and read from
 * the PayrollTerms resource file. Its singular and plural texts, keys and alternate lists are all
 * the same, so TerminologyManager registers it under one key only.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
    public class WCBTerm : SelectableTerm
    {
        #region Initialization
        public WCBTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides
        protected override string ResourceKey()
        {
            return "TERMPAYWCB";
        }

        protected override int GetDBID(SimplyLanguage language)
        {
            return CompTerminologies.Instance.GetByLanguage(language).WorkCompBoard;
        }

        public override void SetID(CompTerm compTerm, short value)
        {
            // The stored value is one above the selected id. Worked case: selecting id 2 stores 3,
            // GetID returns 2, and CreateCurr reads TERMPAYWCB3.
            compTerm.WorkCompBoard = (short)(value + 1);
        }

        public override IBasicList GetPluralAltList(SimplyLanguage language)
        {
            // The plural list is the singular one, because CreateKeyPlur and CreateCurrPlur reuse
            // the singular resources.
            return GetSingularAltList(language);
        } 
        #endregion

        //SetTermFactory calls this.
        //Returns the saved (Curr) value from the compTerminologies table, or default
        public override int GetID(SimplyLanguage language)
        {
            // Removes the +1 added by SetID. A stored 0 gives -1, so CreateCurr asks for suffix 0,
            // the same resource as Key, and the gender is masculine.
            if (ConnectionManager.Instance.IsConnectionOpen)
                return GetDBID(language) - 1;
            else
                return 0;
        }

      
        #region Term creation
        protected override string CreateKeyPlur(SimplyLanguage language)
        {
            // The plural key equals the singular key, so Term.GetReplacement always returns Curr
            // for this term.
            return this.CreateKey(language);
        }

        protected override string CreateCurrPlur(SimplyLanguage language)
        {
            return this.CreateCurr(language);
        }
        #endregion

        protected override string ResourceFile
        {
            // Read through a virtual getter during Term's constructor. It returns a constant and
            // touches no instance state, so it is valid there.
            get { return "PayrollTerms"; }
        }
    }
}
