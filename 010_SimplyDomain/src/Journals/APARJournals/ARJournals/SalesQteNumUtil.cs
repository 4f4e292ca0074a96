/*
 * Binds the shared form-number logic to sales quotes. The next-number and sequence-check flags
 * come from CompVC's sales quote settings, and the next available number is read from and written
 * to CompShared.NxtSONum. The label comes from the language table.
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
    public class SalesQteNumUtil : SharedFormNumUtility
    {
        protected override bool UseNextNumber
        {
            get { return CompVC.Instance.UseNextAvailNumSalesQuote; }
        }

        protected override bool VerifySequence
        {
            get { return CompVC.Instance.VerifySeqSalesQuote; }
        }

        protected override int NextAvailNumber
        {
            get { return CompShared.Instance.NxtSONum; }
            set {CompShared.Instance.NxtSONum = value;}
        }

        protected override string NumberTypeString
        {
            get { return SimplyLanguage.Instance.GetString("Misc", "SALQUOTESTR"); }
        }
    }
}
