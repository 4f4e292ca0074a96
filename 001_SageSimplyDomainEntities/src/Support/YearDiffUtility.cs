/*
 * Create chooses between a this-year and a last-year implementation, each building a matching
 * journal entry and general journal misc object, so callers handle both years through the abstract
 * type. GetNextJournalNumber asks a newly created journal entry of the chosen year for its next
 * id.
 */
namespace Sage.Simply.Domain.Entities.Support
{
public abstract class YearDiffUtility
{
    abstract public JourEntryNonCash CreateJournalEntry();
    abstract public GenJourMiscBase CreateGenJourMisc();

    public static YearDiffUtility Create(bool lastYear)
    {
        // True selects the last-year pair (JournalEntryLY, GenJourMiscLY); false selects the
        // current-year pair.
        if (lastYear)
        {
            return new YearDiffUtilityLY();
        }
        return new YearDiffUtilityTY();
    }

    public int GetNextJournalNumber()
    {
        return CreateJournalEntry().GetNextPID();
    }

    private class YearDiffUtilityTY : YearDiffUtility
    {
        public override GenJourMiscBase CreateGenJourMisc()
        {
            return new GenJourMisc();
        }
        public override JourEntryNonCash CreateJournalEntry()
        {
            return new JournalEntryTY();
        }
    }

    private class YearDiffUtilityLY : YearDiffUtility
    {
        public override JourEntryNonCash CreateJournalEntry()
        {
            return new JournalEntryLY();
        }
        public override GenJourMiscBase CreateGenJourMisc()
        {
            return new GenJourMiscLY();
        }
    }
}
}
