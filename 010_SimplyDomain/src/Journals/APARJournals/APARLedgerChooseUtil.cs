/*
 * Fills in the display name of the current AP/AR ledger after base initialization. Only two
 * special negative IDs are handled; any other ID keeps the name the base set.
 */
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Journals.APARJournals {
    public abstract class APARLedgerChooseUtil : LedgerChooseUtil {
        
        protected override void InitializeCurrentLedger() {
                base.InitializeCurrentLedger ();
                if (CurrentLedgerID == -5) {
                        // ID -5 takes its name from a fresh list record made by the ledger
                        // factory; the cast assumes that factory returns an APARListRec.
                        CurrentLedger.Name = (LedgerFactory.CreateListRec () as APARListRec).GetOneTimeLedgerRecName ();
                } else if (CurrentLedgerID == -6) {
                        CurrentLedger.Name= ListModel.FindById(CurrentLedgerID).DisplayString;
                }
        }
    }
}
