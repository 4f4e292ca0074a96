using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Journals.ProjectAlloc
{
    /// <summary>
    /// the line with account to allocate.
    /// </summary>
    public interface IJourLineToAlloc
    {
        /// <summary>
        /// Holds the allocation lines already made for this journal line.
        /// </summary>
        IBasicList ProjAllocLines { get; set; }
        IAcctNum AccountNum { get; }
        /// <summary>
        /// The amount that the allocation lines divide between projects.
        /// </summary>
        Money AmountToAlloc { get; }
        ProjectAllocLine CreateProjectAllocLine();
        bool IsAllocated { get; }
        IJournalToAlloc JournalToAlloc { get; }

        /// <summary>
        /// An empty line has nothing to allocate.
        /// </summary>
        bool IsEmpty();

        /// <summary>
        /// Is true if account and amount to allocate are set.
        /// </summary>
        bool AllocatableLine();
    }

    /// <summary>
    /// interface of ledger or journal which has the lines to allocate projects
    /// </summary>
    public interface IJournalToAlloc
    {
        /// <summary>
        /// Model that holds the project allocations for this journal.
        /// </summary>
        ProjectAllocModel AllocModel { get; }
        string JournalWindowTitle { get; }
        CurrencyInfo CurrencyUsed { get; }
        /// <summary>
        /// Rate used to turn foreign amounts into home currency when a foreign currency is in use.
        /// </summary>
        double ExchRate { get; }
        JourEdit JourEditRec { get; }

        /// <summary>
        /// Index runs from zero to AllocLinesCount minus one.
        /// </summary>
        IJourLineToAlloc GetJourLineByIndex(int ndx);
        int AllocLinesCount { get; }
        bool HideProjAlloc { get; }
        bool CheckHomeBalance { get; }
        bool InLookup { get; }

        ProjAllocMethod AllocationMethod { get; }

        /// <summary>
        /// When true, an allocation is applied to every line, not just one.
        /// </summary>
        bool AllocateToAll { get; set; }
        /// <summary>
        /// Called once project allocation has finished so the journal can refresh.
        /// </summary>
        void AfterProjectAllocation();
    }


}
