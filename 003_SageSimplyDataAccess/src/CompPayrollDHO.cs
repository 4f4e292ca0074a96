/*
 * Holds one company's payroll settings as a serializable, in-memory record built on
 * CompanySettingDHO, mostly rates, flags, dates and five lettered groups (A to E) of four UDExp
 * values each. Every property is a plain get/set over a private field, with no validation or
 * change tracking. CompId is the only value the record's identity depends on: Key wraps it, while
 * Equals compares the base part first and then every field here. Cloning and revision creation
 * defer to the base type, except that new revisions are always AuditStampRevision instances.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Serialization covers the private fields, so renaming, adding or removing one changes the
	/// serialized form of existing data.
	/// </summary>
	[Serializable]
	public class CompPayrollDHO : CompanySettingDHO
	{
		#region Members
		/// <summary>
		/// Backs CompId, which is also the only input to Key, so changing it changes the record's
		/// identity.
		/// </summary>
		private System.Int32 m_compId;
		/// <summary>
		/// The Double rates are stored exactly as set and are compared exactly in Equals, so 0.1
		/// and 0.1000000001 count as different.
		/// </summary>
		private System.Double m_eHTRate;
		/// <summary>
		/// The field names do not always match their properties: m_expGrps backs UseExpenseGroup.
		/// </summary>
		private System.Boolean m_expGrps;
		private System.Double m_fUTARate;
		private System.Double m_lstQHSFRt;
		private System.Double m_lstSUTARt;
		/// <summary>
		/// m_menAddr backs PrntChqAddr.
		/// </summary>
		private System.Boolean m_menAddr;
		private Sage.Simply.DataTypes.ProjAllocMethod m_pRDist;
		/// <summary>
		/// A null date means no value was set; Equals treats two nulls as equal and a null against
		/// a date as different.
		/// </summary>
		private Nullable<System.DateTime> m_sUTAChng;
		private System.Double m_sUTARate;
		private System.Boolean m_trackQTip;
		private System.Double m_uDExpABF;
		/// <summary>
		/// Each lettered group uses the same pattern: the BF field backs BalFwd, BF1 backs
		/// BalFwdDate, BF12 backs BalFwdIsUsed and PA backs the PA property.
		/// </summary>
		private Nullable<System.DateTime> m_uDExpABF1;
		private System.Boolean m_uDExpABF12;
		private System.Int32 m_uDExpAPA;
		private System.Double m_uDExpBBF;
		private Nullable<System.DateTime> m_uDExpBBF1;
		private System.Boolean m_uDExpBBF12;
		private System.Int32 m_uDExpBPA;
		private System.Double m_uDExpCBF;
		private Nullable<System.DateTime> m_uDExpCBF1;
		private System.Boolean m_uDExpCBF12;
		private System.Int32 m_uDExpCPA;
		private System.Double m_uDExpDBF;
		private Nullable<System.DateTime> m_uDExpDBF1;
		private System.Boolean m_uDExpDBF12;
		private System.Int32 m_uDExpDPA;
		private System.Double m_uDExpEBF;
		private Nullable<System.DateTime> m_uDExpEBF1;
		private System.Boolean m_uDExpEBF12;
		private System.Int32 m_uDExpEPA;
		private System.Double m_uICDef;
		private System.Double m_wcbDef;
		#endregion
		#region Constructors

		/// <summary>
		/// Leaves every field at its default: zero for numbers, false for flags, null for dates,
		/// and the zero value of ProjAllocMethod.
		/// </summary>
		public CompPayrollDHO()
		{
		}

		/// <summary>
		/// The compId argument sets CompId, and all other fields start at their defaults.
		/// </summary>
		public CompPayrollDHO(System.Int32 compId)
		{
			// Only the key is set; for example, new CompPayrollDHO(7) has Key built from 7 and
			// every rate at 0.
			m_compId = compId;
		}

		#endregion
		#region Properties
		
		/// <summary>
		/// Assigning a new CompId after the object is placed in a keyed collection changes the Key
		/// the object reports.
		/// </summary>
		public System.Int32 CompId
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_compId; }
			[System.Diagnostics.DebuggerStepThrough] set { m_compId = value; }
		}
		
		public System.Double EHTRate
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_eHTRate; }
			[System.Diagnostics.DebuggerStepThrough] set { m_eHTRate = value; }
		}
		
		public System.Boolean UseExpenseGroup
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_expGrps; }
			[System.Diagnostics.DebuggerStepThrough] set { m_expGrps = value; }
		}
		
		public System.Double FUTARate
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_fUTARate; }
			[System.Diagnostics.DebuggerStepThrough] set { m_fUTARate = value; }
		}
		
		public System.Double LstQHSFRt
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_lstQHSFRt; }
			[System.Diagnostics.DebuggerStepThrough] set { m_lstQHSFRt = value; }
		}
		
		public System.Double LstSUTARt
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_lstSUTARt; }
			[System.Diagnostics.DebuggerStepThrough] set { m_lstSUTARt = value; }
		}
		
		public System.Boolean PrntChqAddr
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_menAddr; }
			[System.Diagnostics.DebuggerStepThrough] set { m_menAddr = value; }
		}
		
		/// <summary>
		/// ProjDistMethod is backed by m_pRDist.
		/// </summary>
		public Sage.Simply.DataTypes.ProjAllocMethod ProjDistMethod
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_pRDist; }
			[System.Diagnostics.DebuggerStepThrough] set { m_pRDist = value; }
		}
		
		public Nullable<System.DateTime> SUTAChng
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_sUTAChng; }
			[System.Diagnostics.DebuggerStepThrough] set { m_sUTAChng = value; }
		}
		
		public System.Double SUTARate
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_sUTARate; }
			[System.Diagnostics.DebuggerStepThrough] set { m_sUTARate = value; }
		}
		
		public System.Boolean TrackQTip
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_trackQTip; }
			[System.Diagnostics.DebuggerStepThrough] set { m_trackQTip = value; }
		}
		
		public System.Double UDExpABalFwd
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpABF; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpABF = value; }
		}
		
		public Nullable<System.DateTime> UDExpABalFwdDate
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpABF1; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpABF1 = value; }
		}
		
		public System.Boolean UDExpABalFwdIsUsed
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpABF12; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpABF12 = value; }
		}
		
		public System.Int32 UDExpAPA
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpAPA; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpAPA = value; }
		}
		
		public System.Double UDExpBBalFwd
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpBBF; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpBBF = value; }
		}
		
		public Nullable<System.DateTime> UDExpBBalFwdDate
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpBBF1; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpBBF1 = value; }
		}
		
		public System.Boolean UDExpBBalFwdIsUsed
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpBBF12; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpBBF12 = value; }
		}
		
		public System.Int32 UDExpBPA
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpBPA; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpBPA = value; }
		}
		
		public System.Double UDExpCBalFwd
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpCBF; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpCBF = value; }
		}
		
		public Nullable<System.DateTime> UDExpCBalFwdDate
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpCBF1; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpCBF1 = value; }
		}
		
		public System.Boolean UDExpCBalFwdIsUsed
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpCBF12; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpCBF12 = value; }
		}
		
		public System.Int32 UDExpCPA
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpCPA; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpCPA = value; }
		}
		
		public System.Double UDExpDBalFwd
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpDBF; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpDBF = value; }
		}
		
		public Nullable<System.DateTime> UDExpDBalFwdDate
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpDBF1; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpDBF1 = value; }
		}
		
		public System.Boolean UDExpDBalFwdIsUsed
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpDBF12; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpDBF12 = value; }
		}
		
		public System.Int32 UDExpDPA
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpDPA; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpDPA = value; }
		}
		
		public System.Double UDExpEBalFwd
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpEBF; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpEBF = value; }
		}
		
		public Nullable<System.DateTime> UDExpEBalFwdDate
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpEBF1; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpEBF1 = value; }
		}
		
		public System.Boolean UDExpEBalFwdIsUsed
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpEBF12; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpEBF12 = value; }
		}
		
		public System.Int32 UDExpEPA
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uDExpEPA; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uDExpEPA = value; }
		}
		
		public System.Double UICDef
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_uICDef; }
			[System.Diagnostics.DebuggerStepThrough] set { m_uICDef = value; }
		}
		
		public System.Double WcbDef
		{
			[System.Diagnostics.DebuggerStepThrough] get { return m_wcbDef; }
			[System.Diagnostics.DebuggerStepThrough] set { m_wcbDef = value; }
		}
		
		#endregion

		#region Key Import/Export
		
		/// The Key used to uniquely identify CompPayrollDHO
		public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
		{
			// A new KeyInfo is built on each read from the current CompId, so callers should not
			// expect the same key instance twice.
			get { return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<System.Int32>(CompId); }
		}
		
		#endregion

		#region Public Methods

		/// Returns whether or not the passed-in object is equal.
		public override bool Equals(object o)
		{
			// Base equality is checked first, so a mismatch in base state returns false before any
			// payroll field is read.
			if (!base.Equals(o)) { return false; }
			CompPayrollDHO l_test = (CompPayrollDHO)o;
			// The fields are compared in declaration order through object.Equals on boxed values,
			// and the first mismatch ends the check. For Double this uses Double.Equals, so NaN
			// equals NaN and 0.0 equals -0.0.
			if (false == object.Equals(this.m_compId, l_test.m_compId)
				|| false == object.Equals(this.m_eHTRate, l_test.m_eHTRate)
				|| false == object.Equals(this.m_expGrps, l_test.m_expGrps)
				|| false == object.Equals(this.m_fUTARate, l_test.m_fUTARate)
				|| false == object.Equals(this.m_lstQHSFRt, l_test.m_lstQHSFRt)
				|| false == object.Equals(this.m_lstSUTARt, l_test.m_lstSUTARt)
				|| false == object.Equals(this.m_menAddr, l_test.m_menAddr)
				|| false == object.Equals(this.m_pRDist, l_test.m_pRDist)
				|| false == object.Equals(this.m_sUTAChng, l_test.m_sUTAChng)
				|| false == object.Equals(this.m_sUTARate, l_test.m_sUTARate)
				|| false == object.Equals(this.m_trackQTip, l_test.m_trackQTip)
				|| false == object.Equals(this.m_uDExpABF, l_test.m_uDExpABF)
				|| false == object.Equals(this.m_uDExpABF1, l_test.m_uDExpABF1)
				|| false == object.Equals(this.m_uDExpABF12, l_test.m_uDExpABF12)
				|| false == object.Equals(this.m_uDExpAPA, l_test.m_uDExpAPA)
				|| false == object.Equals(this.m_uDExpBBF, l_test.m_uDExpBBF)
				|| false == object.Equals(this.m_uDExpBBF1, l_test.m_uDExpBBF1)
				|| false == object.Equals(this.m_uDExpBBF12, l_test.m_uDExpBBF12)
				|| false == object.Equals(this.m_uDExpBPA, l_test.m_uDExpBPA)
				|| false == object.Equals(this.m_uDExpCBF, l_test.m_uDExpCBF)
				|| false == object.Equals(this.m_uDExpCBF1, l_test.m_uDExpCBF1)
				|| false == object.Equals(this.m_uDExpCBF12, l_test.m_uDExpCBF12)
				|| false == object.Equals(this.m_uDExpCPA, l_test.m_uDExpCPA)
				|| false == object.Equals(this.m_uDExpDBF, l_test.m_uDExpDBF)
				|| false == object.Equals(this.m_uDExpDBF1, l_test.m_uDExpDBF1)
				|| false == object.Equals(this.m_uDExpDBF12, l_test.m_uDExpDBF12)
				|| false == object.Equals(this.m_uDExpDPA, l_test.m_uDExpDPA)
				|| false == object.Equals(this.m_uDExpEBF, l_test.m_uDExpEBF)
				|| false == object.Equals(this.m_uDExpEBF1, l_test.m_uDExpEBF1)
				|| false == object.Equals(this.m_uDExpEBF12, l_test.m_uDExpEBF12)
				|| false == object.Equals(this.m_uDExpEPA, l_test.m_uDExpEPA)
				|| false == object.Equals(this.m_uICDef, l_test.m_uICDef)
				|| false == object.Equals(this.m_wcbDef, l_test.m_wcbDef)
				)
				return false;
			// Reached only when the base part and all 33 fields here match.
			return true;
		}

		public override int GetHashCode()
		{
			// Objects that are equal here are also equal in the base, so reusing the base hash
			// keeps equal objects hashing alike, as long as the base keeps its own Equals and
			// GetHashCode consistent.
			return base.GetHashCode();
		}

		#endregion

		#region ICloneable Members
		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>Returns a clone of this instance.</returns>
		public override Object Clone()
		{
			// The cast assumes base.Clone returns an object of the runtime type. This override
			// adds no work of its own, so the clone's field values are whatever base.Clone
			// produced.
			CompPayrollDHO l_clone = (CompPayrollDHO)base.Clone();
			return l_clone;
		}
		#endregion
		#region Revision Creator
		
		public override Revision CreateNewRevision()
		{
			// Each call returns a new AuditStampRevision, whatever the state of this record.
			return new AuditStampRevision();
		}
		#endregion
	}

}
