/*
 * Supplies purchase-order settings to the form-number logic inherited from SharedFormNumUtility.
 * The use-next-number and verify-sequence flags come from CompVC. The next number is read from and
 * written to CompShared. The label used in messages comes from the language table.
 */
using Sage.Simply.Domain.Entities;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.APARJournals.ARJournals
{
    public class PurchaseOrderNumUtil : SharedFormNumUtility
    {
        protected override bool UseNextNumber
        {
            get { return CompVC.Instance.UseNextAvailNumPurOrder; }
        }

        protected override bool VerifySequence
        {
            get { return CompVC.Instance.VerifySeqPurOrder; }
        }

        protected override int NextAvailNumber
        {
            get { return CompShared.Instance.NxtPONum; }
            set { CompShared.Instance.NxtPONum = value; }
        }

        protected override string NumberTypeString
        {
            get { return SimplyLanguage.Instance.GetString("Misc", "PURORDERSTR"); }
        }

        public PurchaseOrderNumUtil()
        {
        }
    }
}
