namespace Sage.Simply.DataAccess
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.DataAccess.KeyInfoWrapper;

    /// <summary>
    /// This class represents a data holding object (DHO) for the company payroll (T4) settings table.
    /// </summary>
    [Serializable()]
    public class CompT4PrlDHO : CompanySettingDHO
    {
        #region Class Level Member Variables
        /// <summary>Internal Storage for the BenQT4Box property.</summary>
        private short m_benQT4Box;

        /// <summary>Internal Storage for the BenT4Box property.</summary>
        private short m_benT4Box;

        /// <summary>Internal Storage for the CompId property.</summary>
        private int m_compId;

        /// <summary>Internal Storage for the DedAT4Box property.</summary>
        private short m_dedAT4Box;

        /// <summary>Internal Storage for the DedBT4Box property.</summary>
        private short m_dedBT4Box;

        /// <summary>Internal Storage for the DedCT4Box property.</summary>
        private short m_dedCT4Box;

        /// <summary>Internal Storage for the DedDT4Box property.</summary>
        private short m_dedDT4Box;

        /// <summary>Internal Storage for the DedET4Box property.</summary>
        private short m_dedET4Box;

        /// <summary>Internal Storage for the DedFT4Box property.</summary>
        private short m_dedFT4Box;

        /// <summary>Internal Storage for the DedGT4Box property.</summary>
        private short m_dedGT4Box;

        /// <summary>Internal Storage for the DedHT4Box property.</summary>
        private short m_dedHT4Box;

        /// <summary>Internal Storage for the DedIT4Box property.</summary>
        private short m_dedIT4Box;

        /// <summary>Internal Storage for the DedJT4Box property.</summary>
        private short m_dedJT4Box;

        /// <summary>Internal Storage for the DedKT4Box property.</summary>
        private short m_dedKT4Box;

        /// <summary>Internal Storage for the DedLT4Box property.</summary>
        private short m_dedLT4Box;

        /// <summary>Internal Storage for the DedMT4Box property.</summary>
        private short m_dedMT4Box;

        /// <summary>Internal Storage for the DedNT4Box property.</summary>
        private short m_dedNT4Box;

        /// <summary>Internal Storage for the DedOT4Box property.</summary>
        private short m_dedOT4Box;

        /// <summary>Internal Storage for the DedPT4Box property.</summary>
        private short m_dedPT4Box;

        /// <summary>Internal Storage for the DedQT4Box property.</summary>
        private short m_dedQT4Box;

        /// <summary>Internal Storage for the DedRT4Box property.</summary>
        private short m_dedRT4Box;

        /// <summary>Internal Storage for the DedST4Box property.</summary>
        private short m_dedST4Box;

        /// <summary>Internal Storage for the DedTT4Box property.</summary>
        private short m_dedTT4Box;

        /// <summary>Internal Storage for the IncAT4Box property.</summary>
        private short m_incAT4Box;

        /// <summary>Internal Storage for the IncBT4Box property.</summary>
        private short m_incBT4Box;

        /// <summary>Internal Storage for the IncCT4Box property.</summary>
        private short m_incCT4Box;

        /// <summary>Internal Storage for the IncDT4Box property.</summary>
        private short m_incDT4Box;

        /// <summary>Internal Storage for the IncET4Box property.</summary>
        private short m_incET4Box;

        /// <summary>Internal Storage for the IncFT4Box property.</summary>
        private short m_incFT4Box;

        /// <summary>Internal Storage for the IncGT4Box property.</summary>
        private short m_incGT4Box;

        /// <summary>Internal Storage for the IncHT4Box property.</summary>
        private short m_incHT4Box;

        /// <summary>Internal Storage for the IncIT4Box property.</summary>
        private short m_incIT4Box;

        /// <summary>Internal Storage for the IncJT4Box property.</summary>
        private short m_incJT4Box;

        /// <summary>Internal Storage for the IncKT4Box property.</summary>
        private short m_incKT4Box;

        /// <summary>Internal Storage for the IncLT4Box property.</summary>
        private short m_incLT4Box;

        /// <summary>Internal Storage for the IncMT4Box property.</summary>
        private short m_incMT4Box;

        /// <summary>Internal Storage for the IncNT4Box property.</summary>
        private short m_incNT4Box;

        /// <summary>Internal Storage for the IncOT4Box property.</summary>
        private short m_incOT4Box;

        /// <summary>Internal Storage for the IncPT4Box property.</summary>
        private short m_incPT4Box;

        /// <summary>Internal Storage for the IncQT4Box property.</summary>
        private short m_incQT4Box;

        /// <summary>Internal Storage for the IncRT4Box property.</summary>
        private short m_incRT4Box;

        /// <summary>Internal Storage for the IncST4Box property.</summary>
        private short m_incST4Box;

        /// <summary>Internal Storage for the IncTT4Box property.</summary>
        private short m_incTT4Box;

        /// <summary>Internal Storage for the EntitlementAClear property.</summary>
        private bool m_entitlementAClear;

        /// <summary>Internal Storage for the EntitlementAMaxDays property.</summary>
        private double m_entitlementAMaxDays;

        /// <summary>Internal Storage for the EntitlementATrack property.</summary>
        private double m_entitlementATrack;

        /// <summary>Internal Storage for the EntitlementBClear property.</summary>
        private bool m_entitlementBClear;

        /// <summary>Internal Storage for the EntitlementBMaxDays property.</summary>
        private double m_entitlementBMaxDays;

        /// <summary>Internal Storage for the EntitlementBTrack property.</summary>
        private double m_entitlementBTrack;

        /// <summary>Internal Storage for the EntitlementCClear property.</summary>
        private bool m_entitlementCClear;

        /// <summary>Internal Storage for the EntitlementCMaxDays property.</summary>
        private double m_entitlementCMaxDays;

        /// <summary>Internal Storage for the EntitlementCTrack property.</summary>
        private double m_entitlementCTrack;

        /// <summary>Internal Storage for the EntitlementDClear property.</summary>
        private bool m_entitlementDClear;

        /// <summary>Internal Storage for the EntitlementDMaxDays property.</summary>
        private double m_entitlementDMaxDays;

        /// <summary>Internal Storage for the EntitlementDTrack property.</summary>
        private double m_entitlementDTrack;

        /// <summary>Internal Storage for the EntitlementEClear property.</summary>
        private bool m_entitlementEClear;

        /// <summary>Internal Storage for the EntitlementEMaxDays property.</summary>
        private double m_entitlementEMaxDays;

        /// <summary>Internal Storage for the EntitlementETrack property.</summary>
        private double m_entitlementETrack;

        /// <summary>Internal Storage for the HoursWorked property.</summary>
        private double m_hoursWorked;

        /// <summary>Internal Storage for the TypeId property.</summary>
        private short m_typeId;

        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public CompT4PrlDHO()
        {
        }
        #endregion

        #region Properties
        /// <summary>Gets/sets the value of BenQT4Box.</summary>
        public short BenQT4Box
        {
            get { return m_benQT4Box; }
            set { m_benQT4Box = value; }
        }

        /// <summary>Gets/sets the value of BenT4Box.</summary>
        public short BenT4Box
        {
            get { return m_benT4Box; }
            set { m_benT4Box = value; }
        }

        /// <summary>Gets/sets the value of CompId.</summary>
        public int CompId
        {
            get { return m_compId; }
            set { m_compId = value; }
        }

        /// <summary>Gets/sets the value of DedAT4Box.</summary>
        public short DedAT4Box
        {
            get { return m_dedAT4Box; }
            set { m_dedAT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedBT4Box.</summary>
        public short DedBT4Box
        {
            get { return m_dedBT4Box; }
            set { m_dedBT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedCT4Box.</summary>
        public short DedCT4Box
        {
            get { return m_dedCT4Box; }
            set { m_dedCT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedDT4Box.</summary>
        public short DedDT4Box
        {
            get { return m_dedDT4Box; }
            set { m_dedDT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedET4Box.</summary>
        public short DedET4Box
        {
            get { return m_dedET4Box; }
            set { m_dedET4Box = value; }
        }

        /// <summary>Gets/sets the value of DedFT4Box.</summary>
        public short DedFT4Box
        {
            get { return m_dedFT4Box; }
            set { m_dedFT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedGT4Box.</summary>
        public short DedGT4Box
        {
            get { return m_dedGT4Box; }
            set { m_dedGT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedHT4Box.</summary>
        public short DedHT4Box
        {
            get { return m_dedHT4Box; }
            set { m_dedHT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedIT4Box.</summary>
        public short DedIT4Box
        {
            get { return m_dedIT4Box; }
            set { m_dedIT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedJT4Box.</summary>
        public short DedJT4Box
        {
            get { return m_dedJT4Box; }
            set { m_dedJT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedKT4Box.</summary>
        public short DedKT4Box
        {
            get { return m_dedKT4Box; }
            set { m_dedKT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedLT4Box.</summary>
        public short DedLT4Box
        {
            get { return m_dedLT4Box; }
            set { m_dedLT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedMT4Box.</summary>
        public short DedMT4Box
        {
            get { return m_dedMT4Box; }
            set { m_dedMT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedNT4Box.</summary>
        public short DedNT4Box
        {
            get { return m_dedNT4Box; }
            set { m_dedNT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedOT4Box.</summary>
        public short DedOT4Box
        {
            get { return m_dedOT4Box; }
            set { m_dedOT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedPT4Box.</summary>
        public short DedPT4Box
        {
            get { return m_dedPT4Box; }
            set { m_dedPT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedQT4Box.</summary>
        public short DedQT4Box
        {
            get { return m_dedQT4Box; }
            set { m_dedQT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedRT4Box.</summary>
        public short DedRT4Box
        {
            get { return m_dedRT4Box; }
            set { m_dedRT4Box = value; }
        }

        /// <summary>Gets/sets the value of DedST4Box.</summary>
        public short DedST4Box
        {
            get { return m_dedST4Box; }
            set { m_dedST4Box = value; }
        }

        /// <summary>Gets/sets the value of DedTT4Box.</summary>
        public short DedTT4Box
        {
            get { return m_dedTT4Box; }
            set { m_dedTT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncAT4Box.</summary>
        public short IncAT4Box
        {
            get { return m_incAT4Box; }
            set { m_incAT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncBT4Box.</summary>
        public short IncBT4Box
        {
            get { return m_incBT4Box; }
            set { m_incBT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncCT4Box.</summary>
        public short IncCT4Box
        {
            get { return m_incCT4Box; }
            set { m_incCT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncDT4Box.</summary>
        public short IncDT4Box
        {
            get { return m_incDT4Box; }
            set { m_incDT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncET4Box.</summary>
        public short IncET4Box
        {
            get { return m_incET4Box; }
            set { m_incET4Box = value; }
        }

        /// <summary>Gets/sets the value of IncFT4Box.</summary>
        public short IncFT4Box
        {
            get { return m_incFT4Box; }
            set { m_incFT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncGT4Box.</summary>
        public short IncGT4Box
        {
            get { return m_incGT4Box; }
            set { m_incGT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncHT4Box.</summary>
        public short IncHT4Box
        {
            get { return m_incHT4Box; }
            set { m_incHT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncIT4Box.</summary>
        public short IncIT4Box
        {
            get { return m_incIT4Box; }
            set { m_incIT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncJT4Box.</summary>
        public short IncJT4Box
        {
            get { return m_incJT4Box; }
            set { m_incJT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncKT4Box.</summary>
        public short IncKT4Box
        {
            get { return m_incKT4Box; }
            set { m_incKT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncLT4Box.</summary>
        public short IncLT4Box
        {
            get { return m_incLT4Box; }
            set { m_incLT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncMT4Box.</summary>
        public short IncMT4Box
        {
            get { return m_incMT4Box; }
            set { m_incMT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncNT4Box.</summary>
        public short IncNT4Box
        {
            get { return m_incNT4Box; }
            set { m_incNT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncOT4Box.</summary>
        public short IncOT4Box
        {
            get { return m_incOT4Box; }
            set { m_incOT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncPT4Box.</summary>
        public short IncPT4Box
        {
            get { return m_incPT4Box; }
            set { m_incPT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncQT4Box.</summary>
        public short IncQT4Box
        {
            get { return m_incQT4Box; }
            set { m_incQT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncRT4Box.</summary>
        public short IncRT4Box
        {
            get { return m_incRT4Box; }
            set { m_incRT4Box = value; }
        }

        /// <summary>Gets/sets the value of IncST4Box.</summary>
        public short IncST4Box
        {
            get { return m_incST4Box; }
            set { m_incST4Box = value; }
        }

        /// <summary>Gets/sets the value of IncTT4Box.</summary>
        public short IncTT4Box
        {
            get { return m_incTT4Box; }
            set { m_incTT4Box = value; }
        }

        /// <summary>Gets/sets the value of EntitlementAClear.</summary>
        public bool EntitlementAClear
        {
            get { return m_entitlementAClear; }
            set { m_entitlementAClear = value; }
        }

        /// <summary>Gets/sets the value of EntitlementAMaxDays.</summary>
        public double EntitlementAMaxDays
        {
            get { return m_entitlementAMaxDays; }
            set { m_entitlementAMaxDays = value; }
        }

        /// <summary>Gets/sets the value of EntitlementATrack.</summary>
        public double EntitlementATrack
        {
            get { return m_entitlementATrack; }
            set { m_entitlementATrack = value; }
        }

        /// <summary>Gets/sets the value of EntitlementBClear.</summary>
        public bool EntitlementBClear
        {
            get { return m_entitlementBClear; }
            set { m_entitlementBClear = value; }
        }

        /// <summary>Gets/sets the value of EntitlementBMaxDays.</summary>
        public double EntitlementBMaxDays
        {
            get { return m_entitlementBMaxDays; }
            set { m_entitlementBMaxDays = value; }
        }

        /// <summary>Gets/sets the value of EntitlementBTrack.</summary>
        public double EntitlementBTrack
        {
            get { return m_entitlementBTrack; }
            set { m_entitlementBTrack = value; }
        }

        /// <summary>Gets/sets the value of EntitlementCClear.</summary>
        public bool EntitlementCClear
        {
            get { return m_entitlementCClear; }
            set { m_entitlementCClear = value; }
        }

        /// <summary>Gets/sets the value of EntitlementCMaxDays.</summary>
        public double EntitlementCMaxDays
        {
            get { return m_entitlementCMaxDays; }
            set { m_entitlementCMaxDays = value; }
        }

        /// <summary>Gets/sets the value of EntitlementCTrack.</summary>
        public double EntitlementCTrack
        {
            get { return m_entitlementCTrack; }
            set { m_entitlementCTrack = value; }
        }

        /// <summary>Gets/sets the value of EntitlementDClear.</summary>
        public bool EntitlementDClear
        {
            get { return m_entitlementDClear; }
            set { m_entitlementDClear = value; }
        }

        /// <summary>Gets/sets the value of EntitlementDMaxDays.</summary>
        public double EntitlementDMaxDays
        {
            get { return m_entitlementDMaxDays; }
            set { m_entitlementDMaxDays = value; }
        }

        /// <summary>Gets/sets the value of EntitlementDTrack.</summary>
        public double EntitlementDTrack
        {
            get { return m_entitlementDTrack; }
            set { m_entitlementDTrack = value; }
        }

        /// <summary>Gets/sets the value of EntitlementEClear.</summary>
        public bool EntitlementEClear
        {
            get { return m_entitlementEClear; }
            set { m_entitlementEClear = value; }
        }

        /// <summary>Gets/sets the value of EntitlementEMaxDays.</summary>
        public double EntitlementEMaxDays
        {
            get { return m_entitlementEMaxDays; }
            set { m_entitlementEMaxDays = value; }
        }

        /// <summary>Gets/sets the value of EntitlementETrack.</summary>
        public double EntitlementETrack
        {
            get { return m_entitlementETrack; }
            set { m_entitlementETrack = value; }
        }

        /// <summary>Gets/sets the value of HoursWorked.</summary>
        public double HoursWorked
        {
            get { return m_hoursWorked; }
            set { m_hoursWorked = value; }
        }

        /// <summary>Gets/sets the value of TypeId.</summary>
        public short TypeId
        {
            get { return m_typeId; }
            set { m_typeId = value; }
        }

        #endregion

        #region Key Property
        /// <summary>
        /// This property returns the values of the key columns in a KeyInfo
        /// object that can be used as a key into a KeyedCollection class.
        /// </summary>
        public override KeyInfoBase Key
        {
            get { return new KeyInfo<CompPy4Key>(new CompPy4Key(CompId, TypeId)); }
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Returns true if the specified object holds the same values as this one.
        /// </summary>
        public override bool Equals(object o)
        {
            if (!base.Equals(o))
            {
                return false;
            }

            CompT4PrlDHO c = (CompT4PrlDHO)o;
            if (!object.Equals(m_benQT4Box, c.m_benQT4Box))
                return false;
            if (!object.Equals(m_benT4Box, c.m_benT4Box))
                return false;
            if (!object.Equals(m_compId, c.m_compId))
                return false;
            if (!object.Equals(m_dedAT4Box, c.m_dedAT4Box))
                return false;
            if (!object.Equals(m_dedBT4Box, c.m_dedBT4Box))
                return false;
            if (!object.Equals(m_dedCT4Box, c.m_dedCT4Box))
                return false;
            if (!object.Equals(m_dedDT4Box, c.m_dedDT4Box))
                return false;
            if (!object.Equals(m_dedET4Box, c.m_dedET4Box))
                return false;
            if (!object.Equals(m_dedFT4Box, c.m_dedFT4Box))
                return false;
            if (!object.Equals(m_dedGT4Box, c.m_dedGT4Box))
                return false;
            if (!object.Equals(m_dedHT4Box, c.m_dedHT4Box))
                return false;
            if (!object.Equals(m_dedIT4Box, c.m_dedIT4Box))
                return false;
            if (!object.Equals(m_dedJT4Box, c.m_dedJT4Box))
                return false;
            if (!object.Equals(m_dedKT4Box, c.m_dedKT4Box))
                return false;
            if (!object.Equals(m_dedLT4Box, c.m_dedLT4Box))
                return false;
            if (!object.Equals(m_dedMT4Box, c.m_dedMT4Box))
                return false;
            if (!object.Equals(m_dedNT4Box, c.m_dedNT4Box))
                return false;
            if (!object.Equals(m_dedOT4Box, c.m_dedOT4Box))
                return false;
            if (!object.Equals(m_dedPT4Box, c.m_dedPT4Box))
                return false;
            if (!object.Equals(m_dedQT4Box, c.m_dedQT4Box))
                return false;
            if (!object.Equals(m_dedRT4Box, c.m_dedRT4Box))
                return false;
            if (!object.Equals(m_dedST4Box, c.m_dedST4Box))
                return false;
            if (!object.Equals(m_dedTT4Box, c.m_dedTT4Box))
                return false;
            if (!object.Equals(m_incAT4Box, c.m_incAT4Box))
                return false;
            if (!object.Equals(m_incBT4Box, c.m_incBT4Box))
                return false;
            if (!object.Equals(m_incCT4Box, c.m_incCT4Box))
                return false;
            if (!object.Equals(m_incDT4Box, c.m_incDT4Box))
                return false;
            if (!object.Equals(m_incET4Box, c.m_incET4Box))
                return false;
            if (!object.Equals(m_incFT4Box, c.m_incFT4Box))
                return false;
            if (!object.Equals(m_incGT4Box, c.m_incGT4Box))
                return false;
            if (!object.Equals(m_incHT4Box, c.m_incHT4Box))
                return false;
            if (!object.Equals(m_incIT4Box, c.m_incIT4Box))
                return false;
            if (!object.Equals(m_incJT4Box, c.m_incJT4Box))
                return false;
            if (!object.Equals(m_incKT4Box, c.m_incKT4Box))
                return false;
            if (!object.Equals(m_incLT4Box, c.m_incLT4Box))
                return false;
            if (!object.Equals(m_incMT4Box, c.m_incMT4Box))
                return false;
            if (!object.Equals(m_incNT4Box, c.m_incNT4Box))
                return false;
            if (!object.Equals(m_incOT4Box, c.m_incOT4Box))
                return false;
            if (!object.Equals(m_incPT4Box, c.m_incPT4Box))
                return false;
            if (!object.Equals(m_incQT4Box, c.m_incQT4Box))
                return false;
            if (!object.Equals(m_incRT4Box, c.m_incRT4Box))
                return false;
            if (!object.Equals(m_incST4Box, c.m_incST4Box))
                return false;
            if (!object.Equals(m_incTT4Box, c.m_incTT4Box))
                return false;
            if (!object.Equals(m_entitlementAClear, c.m_entitlementAClear))
                return false;
            if (!object.Equals(m_entitlementAMaxDays, c.m_entitlementAMaxDays))
                return false;
            if (!object.Equals(m_entitlementATrack, c.m_entitlementATrack))
                return false;
            if (!object.Equals(m_entitlementBClear, c.m_entitlementBClear))
                return false;
            if (!object.Equals(m_entitlementBMaxDays, c.m_entitlementBMaxDays))
                return false;
            if (!object.Equals(m_entitlementBTrack, c.m_entitlementBTrack))
                return false;
            if (!object.Equals(m_entitlementCClear, c.m_entitlementCClear))
                return false;
            if (!object.Equals(m_entitlementCMaxDays, c.m_entitlementCMaxDays))
                return false;
            if (!object.Equals(m_entitlementCTrack, c.m_entitlementCTrack))
                return false;
            if (!object.Equals(m_entitlementDClear, c.m_entitlementDClear))
                return false;
            if (!object.Equals(m_entitlementDMaxDays, c.m_entitlementDMaxDays))
                return false;
            if (!object.Equals(m_entitlementDTrack, c.m_entitlementDTrack))
                return false;
            if (!object.Equals(m_entitlementEClear, c.m_entitlementEClear))
                return false;
            if (!object.Equals(m_entitlementEMaxDays, c.m_entitlementEMaxDays))
                return false;
            if (!object.Equals(m_entitlementETrack, c.m_entitlementETrack))
                return false;
            if (!object.Equals(m_hoursWorked, c.m_hoursWorked))
                return false;
            if (!object.Equals(m_typeId, c.m_typeId))
                return false;

            return true;
        }

        /// <summary>
        /// Returns a hash code appropriate for the current instance.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Creates a shallow copy of the current object.
        /// </summary>
        public override object Clone()
        {
            return (CompT4PrlDHO)base.Clone();
        }

        /// <summary>
        /// Returns an audit stamp revision, which the table's audit columns hold.
        /// </summary>
        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }
        #endregion
    }
}
