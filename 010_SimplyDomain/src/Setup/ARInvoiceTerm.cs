/*
 * Selectable receivables invoice term, backed by the ARInv field and the TERMARINV prefix.
 * PurchaseInvoiceTerm reads its id alongside APInvoiceTerm's to decide whether a shared invoice
 * word has been chosen.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
	public class ARInvoiceTerm : SelectableTerm
	{
        #region Initialization
        public ARInvoiceTerm(SimplyLanguage language)
            : base(language)
        {
        }
        #endregion

        #region Abstract method overrides

        protected override string ResourceKey()
        {
            return "TERMARINV";
        }

        protected override int GetDBID(SimplyLanguage language)
        {
            return CompTerminologies.Instance.GetByLanguage(language).ARInv;
        }

        public override void SetID(CompTerm compTerm, short value)
        {
            compTerm.ARInv = value;
        }

        public override int DefaultID()
        {
            // Matches the base default, so overriding it changes nothing observable.
            return 0;
        }

        protected override int[] FemIdList()
        {
            // Id 0 is listed, so DefaultGender is feminine here, and so is an offline instance. A
            // stored id of 3 gives masculine.
            int[] listOfFemaleIds = 
            {                
                0,
                1,
                2,
                5,
                6
            };
            return listOfFemaleIds;
        }

        #endregion
    }
}
