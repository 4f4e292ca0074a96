namespace Sage.Simply.DataAccess
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// This class represents a data holding object (DHO) for the BRSum business table.
    /// </summary>
    [Serializable()]
    public class BRSumDHO : SimplyDHO
    {
        #region Class Level Member Variables
        /// <summary>Internal Storage for the ID property.</summary>
        private int m_id;

        /// <summary>Internal Storage for the AcctNum property.</summary>
        private int m_acctId;

        /// <summary>Internal Storage for the StatEndDate property.</summary>
        private DateTime? m_statEnd;

        /// <summary>Internal Storage for the Posted property.</summary>
        private DateTime? m_posted;

        /// <summary>Internal Storage for the LastRC property.</summary>
        private DateTime? m_lastRC;

        /// <summary>Internal Storage for the BalFwd property.</summary>
        private double m_balFwd;

        /// <summary>Internal Storage for the EndBal property.</summary>
        private double m_endBal;

        /// <summary>Internal Storage for the BookBal property.</summary>
        private DateTime? m_bookBal;

        /// <summary>Internal Storage for the BalOnPost property.</summary>
        private double m_balOnPost;

        /// <summary>Internal Storage for the TotClrDr property.</summary>
        private double m_totClrDr;

        /// <summary>Internal Storage for the TotClrCr property.</summary>
        private double m_totClrCr;

        /// <summary>Internal Storage for the StaCLRDDr property.</summary>
        private double m_staCLRDDr;

        /// <summary>Internal Storage for the StaCLRDCr property.</summary>
        private double m_staCLRDCr;

        /// <summary>Internal Storage for the StaDERRDr property.</summary>
        private double m_staDERRDr;

        /// <summary>Internal Storage for the StaDERRCr property.</summary>
        private double m_staDERRCr;

        /// <summary>Internal Storage for the StaPERRDr property.</summary>
        private double m_staPERRDr;

        /// <summary>Internal Storage for the StaPERRCr property.</summary>
        private double m_staPERRCr;

        /// <summary>Internal Storage for the StaNSFDr property.</summary>
        private double m_staNSFDr;

        /// <summary>Internal Storage for the StaNSFCr property.</summary>
        private double m_staNSFCr;

        /// <summary>Internal Storage for the StaRVSDDr property.</summary>
        private double m_staRVSDDr;

        /// <summary>Internal Storage for the StaRVSDCr property.</summary>
        private double m_staRVSDCr;

        /// <summary>Internal Storage for the StaVOIDDr property.</summary>
        private double m_staVOIDDr;

        /// <summary>Internal Storage for the StaVOIDCr property.</summary>
        private double m_staVOIDCr;

        /// <summary>Internal Storage for the StaADJTDr property.</summary>
        private double m_staADJTDr;

        /// <summary>Internal Storage for the StaADJTCr property.</summary>
        private double m_staADJTCr;

        /// <summary>Internal Storage for the StaURSVDr property.</summary>
        private double m_staURSVDr;

        /// <summary>Internal Storage for the StaURSVCr property.</summary>
        private double m_staURSVCr;

        /// <summary>Internal Storage for the IsPosted property.</summary>
        private bool m_posted1;

        /// <summary>Internal Storage for the GLBalFw property.</summary>
        private double m_gLBalFw;

        /// <summary>Internal Storage for the ToOStDr property.</summary>
        private double m_toOStDr;

        /// <summary>Internal Storage for the ToOStCr property.</summary>
        private double m_toOStCr;

        /// <summary>Internal Storage for the PRStmDr property.</summary>
        private double m_pRStmDr;

        /// <summary>Internal Storage for the PRStmCr property.</summary>
        private double m_pRStmCr;

        /// <summary>Internal Storage for the PROStDr property.</summary>
        private double m_pROStDr;

        /// <summary>Internal Storage for the PROStCr property.</summary>
        private double m_pROStCr;

        /// <summary>Internal Storage for the Version property.</summary>
        private int m_version;

        /// <summary>Internal Storage for the UsrLock property.</summary>
        private string m_usrLock = string.Empty;

        /// <summary>Internal Storage for the AcIntrnal property.</summary>
        private int m_acIntrnal;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public BRSumDHO()
        {
        }

        /// <summary>
        /// Constructor with ID argument.
        /// </summary>
        /// <param name="id">The first parameter of the composite primary key for this 
        /// data table.</param>
        public BRSumDHO(int id)
        {
            m_id = id;
        }
        #endregion

        #region Properties
        /// <summary>Gets/sets the value of ID.</summary>
        public int ID
        {
            // DebuggerStepThrough makes the debugger skip this and every other marked accessor
            // while stepping. Run-time behaviour does not depend on it.
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_id; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_id = value; }
        } 
        
        /// <summary>Gets/sets the value of AcctNum.</summary>
        public int AcctNum
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_acctId; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_acctId = value; }
        } 
        
        /// <summary>Gets/sets the value of StatEndDate.</summary>
        public DateTime? StatEndDate
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_statEnd; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_statEnd = value; }
        } 
        
        /// <summary>Gets/sets the value of Posted.</summary>
        public DateTime? Posted
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_posted; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_posted = value; }
        } 
        
        /// <summary>Gets/sets the value of LastRC.</summary>
        public DateTime? LastRC
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_lastRC; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_lastRC = value; }
        } 
        
        /// <summary>Gets/sets the value of BalFwd.</summary>
        public double BalFwd
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_balFwd; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_balFwd = value; }
        } 
        
        /// <summary>Gets/sets the value of EndBal.</summary>
        public double EndBal
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_endBal; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_endBal = value; }
        } 
        
        /// <summary>Gets/sets the value of BookBal.</summary>
        public DateTime? BookBal
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_bookBal; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_bookBal = value; }
        } 
        
        /// <summary>Gets/sets the value of BalOnPost.</summary>
        public double BalOnPost
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_balOnPost; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_balOnPost = value; }
        } 
        
        /// <summary>Gets/sets the value of TotClrDr.</summary>
        public double TotClrDr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_totClrDr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_totClrDr = value; }
        } 
        
        /// <summary>Gets/sets the value of TotClrCr.</summary>
        public double TotClrCr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_totClrCr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_totClrCr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaCLRDDr.</summary>
        public double StaCLRDDr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staCLRDDr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staCLRDDr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaCLRDCr.</summary>
        public double StaCLRDCr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staCLRDCr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staCLRDCr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaDERRDr.</summary>
        public double StaDERRDr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staDERRDr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staDERRDr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaDERRCr.</summary>
        public double StaDERRCr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staDERRCr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staDERRCr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaPERRDr.</summary>
        public double StaPERRDr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staPERRDr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staPERRDr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaPERRCr.</summary>
        public double StaPERRCr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staPERRCr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staPERRCr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaNSFDr.</summary>
        public double StaNSFDr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staNSFDr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staNSFDr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaNSFCr.</summary>
        public double StaNSFCr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staNSFCr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staNSFCr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaRVSDDr.</summary>
        public double StaRVSDDr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staRVSDDr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staRVSDDr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaRVSDCr.</summary>
        public double StaRVSDCr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staRVSDCr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staRVSDCr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaVOIDDr.</summary>
        public double StaVOIDDr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staVOIDDr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staVOIDDr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaVOIDCr.</summary>
        public double StaVOIDCr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staVOIDCr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staVOIDCr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaADJTDr.</summary>
        public double StaADJTDr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staADJTDr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staADJTDr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaADJTCr.</summary>
        public double StaADJTCr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staADJTCr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staADJTCr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaURSVDr.</summary>
        public double StaURSVDr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staURSVDr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staURSVDr = value; }
        } 
        
        /// <summary>Gets/sets the value of StaURSVCr.</summary>
        public double StaURSVCr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_staURSVCr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_staURSVCr = value; }
        } 
        
        /// <summary>Gets/sets the value of IsPosted.</summary>
        public bool IsPosted
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_posted1; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_posted1 = value; }
        } 
        
        /// <summary>Gets/sets the value of GLBalFw.</summary>
        public double GLBalFw
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_gLBalFw; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_gLBalFw = value; }
        } 
        
        /// <summary>Gets/sets the value of ToOStDr.</summary>
        public double ToOStDr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_toOStDr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_toOStDr = value; }
        } 
        
        /// <summary>Gets/sets the value of ToOStCr.</summary>
        public double ToOStCr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_toOStCr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_toOStCr = value; }
        } 
        
        /// <summary>Gets/sets the value of PRStmDr.</summary>
        public double PRStmDr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_pRStmDr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_pRStmDr = value; }
        } 
        
        /// <summary>Gets/sets the value of PRStmCr.</summary>
        public double PRStmCr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_pRStmCr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_pRStmCr = value; }
        } 
        
        /// <summary>Gets/sets the value of PROStDr.</summary>
        public double PROStDr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_pROStDr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_pROStDr = value; }
        } 
        
        /// <summary>Gets/sets the value of PROStCr.</summary>
        public double PROStCr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_pROStCr; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_pROStCr = value; }
        } 
        
        /// <summary>Gets/sets the value of Version.</summary>
        public int Version
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_version; }
            // Version is stored without checks, so any integer, including zero or a negative
            // value, is accepted. It also counts in Equals.
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_version = value; }
        } 
        
        /// <summary>Gets/sets the value of UsrLock.</summary>
        public string UsrLock
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_usrLock; }
            // A null UsrLock is stored as given and then compares unequal to the string.Empty
            // default in Equals.
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_usrLock = value; }
        } 
        
        /// <summary>Gets/sets the value of AcIntrnal.</summary>
        public int AcIntrnal
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_acIntrnal; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_acIntrnal = value; }
        } 
        #endregion

        #region Key Property
        /// <summary>
        /// This property returns the values of the key columns in a KeyInfo 
        /// object that can be used as a key into a KeyedCollection class.
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                // The key wraps ID alone, so two summaries with the same ID collide in a keyed
                // collection even if every other field differs. Changing ID on an object already
                // stored under its key leaves the collection filed under the old value.
                return new KeyInfo<int>(ID);
            }
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// This method compares the specified object to the current object and
        /// returns true if they are the same, or false if they are different.
        /// </summary>
        public override bool Equals(object o)
        {
            // The base check comes first, so the cast below is reached only after base.Equals has
            // accepted o. Whatever the base compares is decided before any field here is read.
            if(!base.Equals(o))
            {
                return false;
            }

            // Unlike the two transaction holders, this class is concrete, so o can be a BRSumDHO
            // itself or a subclass that the base comparison lets through.
            BRSumDHO c = (BRSumDHO)o;

                         
			// Checks stop at the first differing field. Order affects only how soon a mismatch is
			// found. A field added to the class must get a check here, or two summaries differing
			// only in it will compare equal.
			if(!object.Equals(m_id, c.m_id))
				return false;

			if(!object.Equals(m_acctId, c.m_acctId))
				return false;

			// For each nullable date here and below, two nulls are equal, a null and a set date
			// are unequal, and set dates must match to the tick.
			if(!object.Equals(m_statEnd, c.m_statEnd))
				return false;

			if(!object.Equals(m_posted, c.m_posted))
				return false;

			if(!object.Equals(m_lastRC, c.m_lastRC))
				return false;

			// Balances and totals are doubles compared exactly, with no rounding tolerance. For
			// example, a debit total built as 0.1 + 0.2 does not equal a stored 0.3. NaN compares
			// equal to NaN through Double.Equals.
			if(!object.Equals(m_balFwd, c.m_balFwd))
				return false;

			if(!object.Equals(m_endBal, c.m_endBal))
				return false;

			// BookBal holds a nullable date, so it follows the date rule above, not the
			// exact-double rule used by the balances around it.
			if(!object.Equals(m_bookBal, c.m_bookBal))
				return false;

			if(!object.Equals(m_balOnPost, c.m_balOnPost))
				return false;

			if(!object.Equals(m_totClrDr, c.m_totClrDr))
				return false;

			if(!object.Equals(m_totClrCr, c.m_totClrCr))
				return false;

			// The paired Dr and Cr totals are compared independently. Swapping a debit and credit
			// amount between the two fields makes the objects unequal even though the sum is
			// unchanged.
			if(!object.Equals(m_staCLRDDr, c.m_staCLRDDr))
				return false;

			if(!object.Equals(m_staCLRDCr, c.m_staCLRDCr))
				return false;

			if(!object.Equals(m_staDERRDr, c.m_staDERRDr))
				return false;

			if(!object.Equals(m_staDERRCr, c.m_staDERRCr))
				return false;

			if(!object.Equals(m_staPERRDr, c.m_staPERRDr))
				return false;

			if(!object.Equals(m_staPERRCr, c.m_staPERRCr))
				return false;

			if(!object.Equals(m_staNSFDr, c.m_staNSFDr))
				return false;

			if(!object.Equals(m_staNSFCr, c.m_staNSFCr))
				return false;

			if(!object.Equals(m_staRVSDDr, c.m_staRVSDDr))
				return false;

			if(!object.Equals(m_staRVSDCr, c.m_staRVSDCr))
				return false;

			if(!object.Equals(m_staVOIDDr, c.m_staVOIDDr))
				return false;

			if(!object.Equals(m_staVOIDCr, c.m_staVOIDCr))
				return false;

			if(!object.Equals(m_staADJTDr, c.m_staADJTDr))
				return false;

			if(!object.Equals(m_staADJTCr, c.m_staADJTCr))
				return false;

			if(!object.Equals(m_staURSVDr, c.m_staURSVDr))
				return false;

			if(!object.Equals(m_staURSVCr, c.m_staURSVCr))
				return false;

			// IsPosted is a separate boolean from the Posted date. The two are compared
			// independently, so a set date with a false flag still equals another object with the
			// same combination.
			if(!object.Equals(m_posted1, c.m_posted1))
				return false;

			if(!object.Equals(m_gLBalFw, c.m_gLBalFw))
				return false;

			if(!object.Equals(m_toOStDr, c.m_toOStDr))
				return false;

			if(!object.Equals(m_toOStCr, c.m_toOStCr))
				return false;

			if(!object.Equals(m_pRStmDr, c.m_pRStmDr))
				return false;

			if(!object.Equals(m_pRStmCr, c.m_pRStmCr))
				return false;

			if(!object.Equals(m_pROStDr, c.m_pROStDr))
				return false;

			if(!object.Equals(m_pROStCr, c.m_pROStCr))
				return false;

			// Version takes part in equality, so two copies of the same row that differ only in
			// Version are reported unequal.
			if(!object.Equals(m_version, c.m_version))
				return false;

			// Ordinal, case-sensitive string comparison. A null UsrLock differs from the
			// string.Empty default.
			if(!object.Equals(m_usrLock, c.m_usrLock))
				return false;

			if(!object.Equals(m_acIntrnal, c.m_acIntrnal))
				return false;


            // All thirty-seven fields matched after the base accepted o.
            return true;
        }

        /// <summary>
        /// Returns a hash code appropriate for the current instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash comes from the base alone. It agrees with Equals because Equals only
            // returns true when base.Equals does. The ID key above does not feed into this hash.
            return base.GetHashCode();
        }

        /// <summary>
        /// Creates a Shallow Copy of the current object.
        /// </summary>
        public override object Clone()
        {
            // UsrLock is the only reference field and is an immutable string. Every other field is
            // a value type, so the shallow copy shares nothing that either object can change in
            // place.
            BRSumDHO c = (BRSumDHO)base.Clone();

            
            return c;
        }

        /// <summary>
        /// Creates a enw Audit Stamp object and returns it.
        /// </summary>
        /// <returns>A Revision object that can be assigned to a DHO object's
        /// Revision property.</returns>
        public override Revision CreateNewRevision()
        {
            // Each call returns a new AuditStampRevision, so two objects given revisions from
            // separate calls never share a revision instance. The returned revision is the one
            // meant to be assigned to a DHO's Revision property.
            return new AuditStampRevision();
        }
        #endregion
    }
}
