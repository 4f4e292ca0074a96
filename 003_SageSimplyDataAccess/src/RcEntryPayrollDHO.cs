/*
 * Holds the payroll values of an entry on top of the RcEntryHeaderDHO base, as plain get/set
 * properties over private fields with no validation or conversion. Identity comes from the
 * inherited ID, which the int constructor sets and the Key property wraps in a KeyInfo<int> each
 * time it is read. Equals first asks the base comparison and then checks every field declared
 * here, while GetHashCode and Clone hand their work to the base. CreateNewRevision supplies an
 * AuditStampRevision when a new revision is asked for.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Marked serializable so the private fields below can be serialized along with the state of
    /// the base class.
    /// </summary>
    [Serializable()]
    public class RcEntryPayrollDHO : RcEntryHeaderDHO
    {
        #region Private Member DataMembers
    	private 	int 	m_empId;
		/// <summary>
		/// Nullable, so an unset value stays null rather than a default DateTime; in Equals two
		/// nulls box to null and compare as equal, while null against a value compares unequal.
		/// </summary>
		private 	Nullable<DateTime>		m_prdEnd;
		private 	bool 	m_auto;
		private 	bool 	m_que;
		private 	short 	m_distMth;
		private 	int 	m_bankActId;
		private 	int 	m_acctDptId;
		/// <summary>
		/// Every field from here down to m_dDeposit is compared in Equals, so a field added to this
		/// block must also be added there or two objects differing only in it will compare equal.
		/// </summary>
		private 	double 		m_uDExpA;
		private 	double 		m_uDExpB;
		private 	double 		m_uDExpC;
		private 	double 		m_uDExpD;
		private 	double 		m_uDExpE;
		private 	bool 		m_uDExpA1;
		private 	bool 		m_uDExpB1;
		private 	bool 		m_uDExpC1;
		private 	bool 		m_uDExpD1;
		private 	bool 		m_uDExpE1;
		private 	double 		m_entHrs;
		private 	bool 		m_entHrs1;
		private 	double 		m_entEarnA;
		private 	double 		m_entEarnB;
		private 	double 		m_entEarnC;
		private 	double 		m_entEarnD;
		private 	double 		m_entEarnE;
		private 	double 		m_entReleA;
		private 	double 		m_entReleB;
		private 	double 		m_entReleC;
		private 	double 		m_entReleD;
		private 	double 		m_entReleE;
		private 	bool 		m_entitleA;
		private 	bool 		m_entitleB;
		private 	bool 		m_entitleC;
		private 	bool 		m_entitleD;
		private 	bool 		m_entitleE;
		private 	bool 		m_dDeposit;
        #endregion



        #region Constructors
        /// <summary>
        /// Leaves every field here at its language default (0, false or null) and ID at whatever
        /// the base constructor sets.
        /// </summary>
        public RcEntryPayrollDHO()
            : base()
        {
            // Default state
        }

        public RcEntryPayrollDHO(int id)
            : base()
        {
            // ID is assigned after base() has run, so this value is the one Key later wraps.
            ID = id;
        }
        #endregion // Constructors

		#region DataMembers
		/// <summary>
		/// DebuggerStepThrough on each accessor makes the debugger step over these one-line getters
		/// and setters instead of into them.
		/// </summary>
		public 	int 	EmpId
		{
			[DebuggerStepThrough]
			get { return m_empId; }
			[DebuggerStepThrough]
			set {m_empId = value; }
		}
		public 	Nullable<DateTime>		PrdEnd
		{
			[DebuggerStepThrough]
			get { return m_prdEnd; }
			[DebuggerStepThrough]
			set {m_prdEnd = value; }
		}
		public 	bool 	Auto
		{
			[DebuggerStepThrough]
			get { return m_auto; }
			[DebuggerStepThrough]
			set {m_auto = value; }
		}
		public 	bool 	Que
		{
			[DebuggerStepThrough]
			get { return m_que; }
			[DebuggerStepThrough]
			set {m_que = value; }
		}
		public 	short 	DistMth
		{
			[DebuggerStepThrough]
			get { return m_distMth; }
			[DebuggerStepThrough]
			set {m_distMth = value; }
		}
		public 	int 	BankActId
		{
			[DebuggerStepThrough]
			get { return m_bankActId; }
			[DebuggerStepThrough]
			set {m_bankActId = value; }
		}
		public 	int 	AcctDptId
		{
			[DebuggerStepThrough]
			get { return m_acctDptId; }
			[DebuggerStepThrough]
			set {m_acctDptId = value; }
		}
		public 	double 		UDExpA
		{
			[DebuggerStepThrough]
			get { return m_uDExpA; }
			[DebuggerStepThrough]
			set {m_uDExpA = value; }
		}
		public 	double 		UDExpB
		{
			[DebuggerStepThrough]
			get { return m_uDExpB; }
			[DebuggerStepThrough]
			set {m_uDExpB = value; }
		}
		public 	double 		UDExpC
		{
			[DebuggerStepThrough]
			get { return m_uDExpC; }
			[DebuggerStepThrough]
			set {m_uDExpC = value; }
		}
		public 	double 		UDExpD
		{
			[DebuggerStepThrough]
			get { return m_uDExpD; }
			[DebuggerStepThrough]
			set {m_uDExpD = value; }
		}
		public 	double 		UDExpE
		{
			[DebuggerStepThrough]
			get { return m_uDExpE; }
			[DebuggerStepThrough]
			set {m_uDExpE = value; }
		}
		public 	bool 		UDExpA1
		{
			[DebuggerStepThrough]
			get { return m_uDExpA1; }
			[DebuggerStepThrough]
			set {m_uDExpA1 = value; }
		}
		public 	bool 		UDExpB1
		{
			[DebuggerStepThrough]
			get { return m_uDExpB1; }
			[DebuggerStepThrough]
			set {m_uDExpB1 = value; }
		}
		public 	bool 		UDExpC1
		{
			[DebuggerStepThrough]
			get { return m_uDExpC1; }
			[DebuggerStepThrough]
			set {m_uDExpC1 = value; }
		}
		public 	bool 		UDExpD1
		{
			[DebuggerStepThrough]
			get { return m_uDExpD1; }
			[DebuggerStepThrough]
			set {m_uDExpD1 = value; }
		}
		public 	bool 		UDExpE1
		{
			[DebuggerStepThrough]
			get { return m_uDExpE1; }
			[DebuggerStepThrough]
			set {m_uDExpE1 = value; }
		}
		public 	double 		EntHrs
		{
			[DebuggerStepThrough]
			get { return m_entHrs; }
			[DebuggerStepThrough]
			set {m_entHrs = value; }
		}
		public 	bool 		EntHrs1
		{
			[DebuggerStepThrough]
			get { return m_entHrs1; }
			[DebuggerStepThrough]
			set {m_entHrs1 = value; }
		}
		public 	double 		EntEarnA
		{
			[DebuggerStepThrough]
			get { return m_entEarnA; }
			[DebuggerStepThrough]
			set {m_entEarnA = value; }
		}
		public 	double 		EntEarnB
		{
			[DebuggerStepThrough]
			get { return m_entEarnB; }
			[DebuggerStepThrough]
			set {m_entEarnB = value; }
		}
		public 	double 		EntEarnC
		{
			[DebuggerStepThrough]
			get { return m_entEarnC; }
			[DebuggerStepThrough]
			set {m_entEarnC = value; }
		}
		public 	double 		EntEarnD
		{
			[DebuggerStepThrough]
			get { return m_entEarnD; }
			[DebuggerStepThrough]
			set {m_entEarnD = value; }
		}
		public 	double 		EntEarnE
		{
			[DebuggerStepThrough]
			get { return m_entEarnE; }
			[DebuggerStepThrough]
			set {m_entEarnE = value; }
		}
		public 	double 		EntReleA
		{
			[DebuggerStepThrough]
			get { return m_entReleA; }
			[DebuggerStepThrough]
			set {m_entReleA = value; }
		}
		public 	double 		EntReleB
		{
			[DebuggerStepThrough]
			get { return m_entReleB; }
			[DebuggerStepThrough]
			set {m_entReleB = value; }
		}
		public 	double 		EntReleC
		{
			[DebuggerStepThrough]
			get { return m_entReleC; }
			[DebuggerStepThrough]
			set {m_entReleC = value; }
		}
		public 	double 		EntReleD
		{
			[DebuggerStepThrough]
			get { return m_entReleD; }
			[DebuggerStepThrough]
			set {m_entReleD = value; }
		}
		public 	double 		EntReleE
		{
			[DebuggerStepThrough]
			get { return m_entReleE; }
			[DebuggerStepThrough]
			set {m_entReleE = value; }
		}
		public 	bool 		EntitleA
		{
			[DebuggerStepThrough]
			get { return m_entitleA; }
			[DebuggerStepThrough]
			set {m_entitleA = value; }
		}
		public 	bool 		EntitleB
		{
			[DebuggerStepThrough]
			get { return m_entitleB; }
			[DebuggerStepThrough]
			set {m_entitleB = value; }
		}
		public 	bool 		EntitleC
		{
			[DebuggerStepThrough]
			get { return m_entitleC; }
			[DebuggerStepThrough]
			set {m_entitleC = value; }
		}
		public 	bool 		EntitleD
		{
			[DebuggerStepThrough]
			get { return m_entitleD; }
			[DebuggerStepThrough]
			set {m_entitleD = value; }
		}
		public 	bool 		EntitleE
		{
			[DebuggerStepThrough]
			get { return m_entitleE; }
			[DebuggerStepThrough]
			set {m_entitleE = value; }
		}
		public 	bool 		DDeposit
		{
			[DebuggerStepThrough]
			get { return m_dDeposit; }
			[DebuggerStepThrough]
			set {m_dDeposit = value; }
		}
		#endregion DataMembers

        #region Properties
        /// <summary>
        /// Return the primary key for the DHO object.
        /// </summary>
        /// <value>Primary Key as KeyInfo object</value>
        /// <remarks>Public interface for class Read Only property Key.</remarks>
        public override KeyInfoBase Key
        {
            // A new KeyInfo is built from ID on every read, so the key follows any later change to
            // ID rather than being fixed at construction.
            get { return new KeyInfo<int>(ID); }
        }
        #endregion // Properties

        #region Object overloads
        /// <summary>
        /// Determines whether two instances of this object are equal.
        /// </summary>
        /// <param name="o">Object to be compared with.</param>
        public override bool Equals(object o)
        {
            // The base comparison runs first, so objects that already differ in inherited state
            // are rejected before any field here is checked.
            if (! base.Equals (o))
            {
                return false;
            }

            // Only reached once base.Equals has accepted o; the cast then gives direct access to
            // the other object's private fields.
            RcEntryPayrollDHO rhs = (RcEntryPayrollDHO)o;

            // Use object equals in case something is null
            if (! object.Equals(m_empId,rhs.m_empId)
			    || ! object.Equals(m_prdEnd,rhs.m_prdEnd)
			    || ! object.Equals(m_auto,rhs.m_auto)
			    || ! object.Equals(m_que,rhs.m_que)
			    || ! object.Equals(m_distMth,rhs.m_distMth)
			    || ! object.Equals(m_bankActId,rhs.m_bankActId)
			    || ! object.Equals(m_acctDptId,rhs.m_acctDptId)
			    || ! object.Equals(m_uDExpA,rhs.m_uDExpA)
			    || ! object.Equals(m_uDExpB,rhs.m_uDExpB)
			    || ! object.Equals(m_uDExpC,rhs.m_uDExpC)
			    || ! object.Equals(m_uDExpD,rhs.m_uDExpD)
			    || ! object.Equals(m_uDExpE,rhs.m_uDExpE)
			    || ! object.Equals(m_uDExpA1,rhs.m_uDExpA1)
			    || ! object.Equals(m_uDExpB1,rhs.m_uDExpB1)
			    || ! object.Equals(m_uDExpC1,rhs.m_uDExpC1)
			    || ! object.Equals(m_uDExpD1,rhs.m_uDExpD1)
			    || ! object.Equals(m_uDExpE1,rhs.m_uDExpE1)
			    || ! object.Equals(m_entHrs,rhs.m_entHrs)
			    || ! object.Equals(m_entHrs1,rhs.m_entHrs1)
			    || ! object.Equals(m_entEarnA,rhs.m_entEarnA)
			    || ! object.Equals(m_entEarnB,rhs.m_entEarnB)
			    || ! object.Equals(m_entEarnC,rhs.m_entEarnC)
			    || ! object.Equals(m_entEarnD,rhs.m_entEarnD)
			    || ! object.Equals(m_entEarnE,rhs.m_entEarnE)
			    || ! object.Equals(m_entReleA,rhs.m_entReleA)
			    || ! object.Equals(m_entReleB,rhs.m_entReleB)
			    || ! object.Equals(m_entReleC,rhs.m_entReleC)
			    || ! object.Equals(m_entReleD,rhs.m_entReleD)
			    || ! object.Equals(m_entReleE,rhs.m_entReleE)
			    || ! object.Equals(m_entitleA,rhs.m_entitleA)
			    || ! object.Equals(m_entitleB,rhs.m_entitleB)
			    || ! object.Equals(m_entitleC,rhs.m_entitleC)
			    || ! object.Equals(m_entitleD,rhs.m_entitleD)
			    || ! object.Equals(m_entitleE,rhs.m_entitleE)
			    || ! object.Equals(m_dDeposit,rhs.m_dDeposit))
            {
                // A single differing field, such as m_dDeposit true against false, is enough to
                // make the objects unequal.
                return false;
            }
            
            // True only when the base state and all of this class's fields agree.
            return true;
        }

        /// <summary>
        /// Generates the hashcode for this object.
        /// </summary>
        /// <returns>Hashcode for this object.</returns>
        public override int GetHashCode()
        {
            // Fields of this class are left out of the hash; equal objects still get equal hashes
            // as long as the base hash agrees with base.Equals, because this Equals only returns
            // true when base.Equals does.
            return base.GetHashCode();
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        public override object Clone()
        {
            // No field of this class is copied here, so the copy holds exactly what base.Clone
            // produced; the cast requires that result to be an RcEntryPayrollDHO.
            RcEntryPayrollDHO RcEntryPayrollDHO = (RcEntryPayrollDHO)base.Clone();
            return RcEntryPayrollDHO;
        }

        /// <summary>
        /// Override of a virtual method of base class.
        /// </summary>
        public override Revision CreateNewRevision()
        {
            // A fresh AuditStampRevision is returned on each call, so callers do not share
            // revision objects.
            return new AuditStampRevision();
        }
        #endregion // Object overloads
    }

}
