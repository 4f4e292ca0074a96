/*
 * Binds the shared form-number logic to sales invoices. The use-next-number and verify-sequence
 * flags come from CompVC settings, and the next available number is read from and written back to
 * CompShared.InvNum. The label shown to users comes from the language table.
 */
using System.Windows.Forms;

using Sage.Simply.Common;
using Simply.Domain.Journals.JournalSupport;

using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.APARJournals.ARJournals
{
    public class SalesInvNumUtil : SharedFormNumUtility
    {
        protected override bool UseNextNumber
        {
            get { return CompVC.Instance.UseNextAvailNumInv; }
        }

        protected override bool VerifySequence
        {
            get { return CompVC.Instance.VerifySeqInvc; }
        }

        protected override int NextAvailNumber
        {
            get { return CompShared.Instance.InvNum; }
            set {CompShared.Instance.InvNum = value;}
        }

        protected override string NumberTypeString
        {
            get { return SimplyLanguage.Instance.GetString("Misc", "INVOICESTRCEN"); }
        }
    }
}
