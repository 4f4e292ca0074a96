/*
 * Supplies the selectable accounts-payable invoice term. It names the resource key prefix, reads
 * and writes the APInv field of the current language's terminology row, and overrides both the
 * default id and the list of ids treated as feminine.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
	public class APInvoiceTerm : SelectableTerm
    {

        #region Initialization
        public APInvoiceTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides

        protected override string ResourceKey()
        {
            return "TERMAPINV";
        }

        protected override int GetDBID(SimplyLanguage language)
        {
            return CompTerminologies.Instance.GetByLanguage(language).APInv;
        }

        public override void SetID(CompTerm compTerm, short value)
        {
            compTerm.APInv = value;
        }

        public override int DefaultID()
        {
            return 2;
        }
        protected override int[] FemIdList()
        {
            // Worked case: with a stored id of 2, GetGender finds no match in this list and yields
            // masculine, while DefaultGender, built from id 0, is feminine.
            int[] listOfFemaleIds = 
            { 
                0,
                1,
                4,
                5,
                7
            };
            return listOfFemaleIds;
        }

        #endregion
    }
}
