/*
 * Gives five fixed payroll entitlement slots one abstract shape, so callers can read and edit them
 * in a loop. Each private subclass maps Name to one lettered field of CompName, and maps the
 * tracking percentage, maximum days and clear flag to the matching lettered fields of CompT4Prl,
 * from A for the first slot through E for the fifth. The factory builds one of each in that order,
 * all sharing the objects passed in, so property sets write straight into those objects. OrigName
 * reads the name again from the current language's CompNames record so that IsNameNowBlank can
 * compare the edited name against it.
 */
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// This class represents the user defined entitlements in the program
    /// </summary>
    public abstract class UserDefinedEntitlement
    {
        /// <summary>
        /// Shared by every sibling built in the same factory call; each subclass reads and writes
        /// its own lettered name field here.
        /// </summary>
        protected Sage.Simply.Domain.Entities.CompName m_compName;
        /// <summary>
        /// Holds the per-slot tracking percentage, maximum days and clear flag that the subclasses
        /// map to.
        /// </summary>
        protected Sage.Simply.Domain.Entities.CompT4Prl m_compT4Prl;
        protected Sage.Simply.Domain.Entities.CompPayroll m_compPayroll;
        protected Sage.Simply.Domain.Entities.LinkedAccounts m_linkedAccounts;

        /// <summary>
        /// Stores references only; nothing is copied or checked, so a null argument shows up only
        /// when a property touching it is used.
        /// </summary>
        public UserDefinedEntitlement(Sage.Simply.Domain.Entities.CompName compName, Sage.Simply.Domain.Entities.CompT4Prl compT4Prl,
                                    Sage.Simply.Domain.Entities.CompPayroll compPayroll, Sage.Simply.Domain.Entities.LinkedAccounts linkedAccounts)
        {
            m_compName = compName;
            m_compT4Prl = compT4Prl;
            m_compPayroll = compPayroll;
            m_linkedAccounts = linkedAccounts;
        }

        /// <summary>
        /// Each slot overrides these four to reach a different lettered field, so code holding the
        /// base type never needs to know the letter.
        /// </summary>
        public abstract string Name { get; set; }
        public abstract double TrackPercentHours { get; set; }
        public abstract double MaxDays { get; set; }
        public abstract bool ClearDays { get; set; }
        /// <summary>
        /// Baseline name for blank detection; each slot reads its letter from the CompNames record
        /// for the current language instead of m_compName.
        /// </summary>
        protected abstract string OrigName { get; }

        //Returns true if the name changed from a non-blank name to a blank name
        public bool IsNameNowBlank() {
            // True only when the two reads differ in blankness, so a change can be seen only when
            // the CompName passed in is a different object from the one the language lookup
            // returns.
            return MiscDll.IsStringAllBlanks(Name) && !MiscDll.IsStringAllBlanks(OrigName);
        }

        //Creates and returns a collection of all UserDefinedEntitlement objects
        public static IBasicList CreateEntitlementCollection(Sage.Simply.Domain.Entities.CompName compName,
                                            Sage.Simply.Domain.Entities.CompT4Prl compT4Prl, Sage.Simply.Domain.Entities.CompPayroll compPayroll, 
                                            Sage.Simply.Domain.Entities.LinkedAccounts linkedAccounts)
        {
            // Created as BasicList<UserDefinedEntitlement> so that the parameterless overload's
            // cast succeeds.
            IBasicList listUserDefinedEntitlements = new BasicList<UserDefinedEntitlement>();

            // Insertion order fixes positions: index 0 is slot A and index 4 is slot E; callers
            // that index the list depend on this.
            listUserDefinedEntitlements.Add(new UserDefinedEntitlement1(compName, compT4Prl, compPayroll, linkedAccounts));
            listUserDefinedEntitlements.Add(new UserDefinedEntitlement2(compName, compT4Prl, compPayroll, linkedAccounts));
            listUserDefinedEntitlements.Add(new UserDefinedEntitlement3(compName, compT4Prl, compPayroll, linkedAccounts));
            listUserDefinedEntitlements.Add(new UserDefinedEntitlement4(compName, compT4Prl, compPayroll, linkedAccounts));
            listUserDefinedEntitlements.Add(new UserDefinedEntitlement5(compName, compT4Prl, compPayroll, linkedAccounts));

            // The list always holds exactly five entries.
            return listUserDefinedEntitlements;
        }

        //Creates and returns a collection of all UserDefinedEntitlement objects
        public static BasicList<UserDefinedEntitlement> CreateEntitlementCollection() {
            // Uses the shared singletons and the name record for the current language; the 'as'
            // cast cannot give null here because the list is built with that element type.
            return CreateEntitlementCollection(CompNames.Instance.GetByLanguage(global::Simply.Domain.Utility.SimplyLanguage.Instance), CompT4Prl.Instance, CompPayroll.Instance, LinkedAccounts.Instance) as BasicList<UserDefinedEntitlement>;
        }

        /// <summary>
        /// Slot A: Name uses EnttlADef and the payroll settings use the EntitlementA fields.
        /// </summary>
        private class UserDefinedEntitlement1 : UserDefinedEntitlement
        {
            public UserDefinedEntitlement1(CompName compName, CompT4Prl compT4Prl, CompPayroll compPayroll, LinkedAccounts linkedAccounts) 
                : base(compName, compT4Prl, compPayroll, linkedAccounts) { }

            public override string Name {
                get { return m_compName.EnttlADef; }
                set { m_compName.EnttlADef = value; }
            }

            /// <summary>
            /// Passes the value straight through with no range check, so any double is stored as
            /// given.
            /// </summary>
            public override double TrackPercentHours {
                get { return m_compT4Prl.EntitlementATrack; }
                set { m_compT4Prl.EntitlementATrack = value; }
            }

            public override double MaxDays {
                get { return m_compT4Prl.EntitlementAMaxDays; }
                set { m_compT4Prl.EntitlementAMaxDays = value; }
            }

            public override bool ClearDays {
                get { return m_compT4Prl.EntitlementAClear; }
                set { m_compT4Prl.EntitlementAClear = value; }
            }

            /// <summary>
            /// Reads through CompNames.Instance on each access rather than using m_compName.
            /// </summary>
            protected override string OrigName {
                get { return CompNames.Instance.GetByLanguage(global::Simply.Domain.Utility.SimplyLanguage.Instance).EnttlADef; }
            }
        }

        /// <summary>
        /// Slot B: same mapping as slot A, using EnttlBDef and the EntitlementB fields.
        /// </summary>
        private class UserDefinedEntitlement2 : UserDefinedEntitlement
        {
            public UserDefinedEntitlement2(CompName compName, CompT4Prl compT4Prl, CompPayroll compPayroll, LinkedAccounts linkedAccounts) 
                : base(compName, compT4Prl, compPayroll, linkedAccounts) { }

            public override string Name {
                get { return m_compName.EnttlBDef; }
                set { m_compName.EnttlBDef = value; }
            }

            public override double TrackPercentHours {
                get { return m_compT4Prl.EntitlementBTrack; }
                set { m_compT4Prl.EntitlementBTrack = value; }
            }

            public override double MaxDays {
                get { return m_compT4Prl.EntitlementBMaxDays; }
                set { m_compT4Prl.EntitlementBMaxDays = value; }
            }

            public override bool ClearDays {
                get { return m_compT4Prl.EntitlementBClear; }
                set { m_compT4Prl.EntitlementBClear = value; }
            }

            protected override string OrigName {
                get { return CompNames.Instance.GetByLanguage(global::Simply.Domain.Utility.SimplyLanguage.Instance).EnttlBDef; }
            }
        }

        /// <summary>
        /// Slot C: same mapping, using EnttlCDef and the EntitlementC fields.
        /// </summary>
        private class UserDefinedEntitlement3 : UserDefinedEntitlement
        {
            public UserDefinedEntitlement3(CompName compName, CompT4Prl compT4Prl, CompPayroll compPayroll, LinkedAccounts linkedAccounts) 
                : base(compName, compT4Prl, compPayroll, linkedAccounts) { }

            public override string Name {
                get { return m_compName.EnttlCDef; }
                set { m_compName.EnttlCDef = value; }
            }

            public override double TrackPercentHours {
                get { return m_compT4Prl.EntitlementCTrack; }
                set { m_compT4Prl.EntitlementCTrack = value; }
            }

            public override double MaxDays {
                get { return m_compT4Prl.EntitlementCMaxDays; }
                set { m_compT4Prl.EntitlementCMaxDays = value; }
            }

            public override bool ClearDays {
                get { return m_compT4Prl.EntitlementCClear; }
                set { m_compT4Prl.EntitlementCClear = value; }
            }

            protected override string OrigName {
                get { return CompNames.Instance.GetByLanguage(global::Simply.Domain.Utility.SimplyLanguage.Instance).EnttlCDef; }
            }
        }

        /// <summary>
        /// Slot D: same mapping, using EnttlDDef and the EntitlementD fields.
        /// </summary>
        private class UserDefinedEntitlement4 : UserDefinedEntitlement
        {
            public UserDefinedEntitlement4(CompName compName, CompT4Prl compT4Prl, CompPayroll compPayroll, LinkedAccounts linkedAccounts) 
                : base(compName, compT4Prl, compPayroll, linkedAccounts) { }

            public override string Name {
                get { return m_compName.EnttlDDef; }
                set { m_compName.EnttlDDef = value; }
            }

            public override double TrackPercentHours {
                get { return m_compT4Prl.EntitlementDTrack; }
                set { m_compT4Prl.EntitlementDTrack = value; }
            }

            public override double MaxDays {
                get { return m_compT4Prl.EntitlementDMaxDays; }
                set { m_compT4Prl.EntitlementDMaxDays = value; }
            }

            public override bool ClearDays {
                get { return m_compT4Prl.EntitlementDClear; }
                set { m_compT4Prl.EntitlementDClear = value; }
            }

            protected override string OrigName {
                get { return CompNames.Instance.GetByLanguage(global::Simply.Domain.Utility.SimplyLanguage.Instance).EnttlDDef; }
            }
        }

        /// <summary>
        /// Slot E: same mapping, using EnttlEDef and the EntitlementE fields; it is the last entry
        /// the factory adds.
        /// </summary>
        private class UserDefinedEntitlement5 : UserDefinedEntitlement
        {
            public UserDefinedEntitlement5(CompName compName, CompT4Prl compT4Prl, CompPayroll compPayroll, LinkedAccounts linkedAccounts) 
                : base(compName, compT4Prl, compPayroll, linkedAccounts) { }

            public override string Name {
                get { return m_compName.EnttlEDef; }
                set { m_compName.EnttlEDef = value; }
            }

            public override double TrackPercentHours {
                get { return m_compT4Prl.EntitlementETrack; }
                set { m_compT4Prl.EntitlementETrack = value; }
            }

            public override double MaxDays {
                get { return m_compT4Prl.EntitlementEMaxDays; }
                set { m_compT4Prl.EntitlementEMaxDays = value; }
            }

            public override bool ClearDays {
                get { return m_compT4Prl.EntitlementEClear; }
                set { m_compT4Prl.EntitlementEClear = value; }
            }

            protected override string OrigName {
                // A name edited into m_compName but not yet in the language record still compares
                // against the stored EnttlEDef here.
                get { return CompNames.Instance.GetByLanguage(global::Simply.Domain.Utility.SimplyLanguage.Instance).EnttlEDef; }
            }
        }
    }
}
