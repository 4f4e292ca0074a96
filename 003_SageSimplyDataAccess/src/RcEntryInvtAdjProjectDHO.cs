/*
 * Holds one row of the tRCAdjLP table in memory: three key parts, a project id and three amounts,
 * each exposed as a plain get/set property. The Key property rebuilds an RCAdjLPKey from the
 * current key properties on every call, so changing RCAdjId, LineNumAc or LineNumPj changes the
 * key it reports. Equals defers to the base class first and then compares every field of this
 * class.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Data Holder for the tRCAdjLP table translates (inherits) to RcEntryInvtAdjProjectDHO
	/// </summary>
	[Serializable]
	public class RcEntryInvtAdjProjectDHO : RcEntryBaseDHO
	{
		/// <summary>
		/// The three key parts, in the order the constructor and the Key property use them.
		/// </summary>
		private int m_rCAdjId;
		private short m_lineNumAc;
		private short m_lineNumPj;
		private int m_prjId;
		/// <summary>
		/// Amounts are doubles, written and read as DbType.Double by the DLO.
		/// </summary>
		private double m_amt1;
		private double m_amt2;
		private double m_amt3;

		/// <summary>
		/// Default constructor
		/// </summary>
		public RcEntryInvtAdjProjectDHO()
			: base()
		{
		}

		/// <summary>
		/// Takes all the primary key parts as parameters in their natural order
		/// </summary>
		public RcEntryInvtAdjProjectDHO(int rCAdjId, short lineNumAc, short lineNumPj)
		{
			// Only the key parts are set here; ProjectID and the amounts stay zero until assigned.
			m_rCAdjId = rCAdjId;
			m_lineNumAc = lineNumAc;
			m_lineNumPj = lineNumPj;
		}

		/// <summary>
		/// Gets and sets the RCAdjId property.
		/// Sorted by primary key group 1.
		/// </summary>
		public int RCAdjId
		{
			[DebuggerStepThrough]
			get
			{
				return m_rCAdjId;
			}
			[DebuggerStepThrough]
			set
			{
				m_rCAdjId = value;
			}
		}
		/// <summary>
		/// Gets and sets the LineNumAc property.
		/// Sorted by primary key group 2.
		/// </summary>
		public short LineNumAc
		{
			[DebuggerStepThrough]
			get
			{
				return m_lineNumAc;
			}
			[DebuggerStepThrough]
			set
			{
				m_lineNumAc = value;
			}
		}
		/// <summary>
		/// Gets and sets the LineNumPj property.
		/// Sorted by primary key group 3.
		/// </summary>
		public short LineNumPj
		{
			[DebuggerStepThrough]
			get
			{
				return m_lineNumPj;
			}
			[DebuggerStepThrough]
			set
			{
				m_lineNumPj = value;
			}
		}
		/// <summary>
		/// Gets and sets the ProjectID property.
		/// </summary>
		public int ProjectID
		{
			[DebuggerStepThrough]
			get
			{
				return m_prjId;
			}
			[DebuggerStepThrough]
			set
			{
				m_prjId = value;
			}
		}
		/// <summary>
		/// Gets and sets the Amt1 property.
		/// </summary>
		public double Amt1
		{
			[DebuggerStepThrough]
			get
			{
				return m_amt1;
			}
			[DebuggerStepThrough]
			set
			{
				m_amt1 = value;
			}
		}
		/// <summary>
		/// Gets and sets the Amt2 property.
		/// </summary>
		public double Amt2
		{
			[DebuggerStepThrough]
			get
			{
				return m_amt2;
			}
			[DebuggerStepThrough]
			set
			{
				m_amt2 = value;
			}
		}
		/// <summary>
		/// Gets and sets the Amt3 property.
		/// </summary>
		public double Amt3
		{
			[DebuggerStepThrough]
			get
			{
				return m_amt3;
			}
			[DebuggerStepThrough]
			set
			{
				m_amt3 = value;
			}
		}

		/// <summary>
		/// Gets the key object for this DHO.
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				// A new key object on each call, built from the current values, so a key fetched
				// earlier does not follow later changes.
				return new KeyInfo<KeyInfoWrapper.RCAdjLPKey>(new KeyInfoWrapper.RCAdjLPKey(RCAdjId, LineNumAc, LineNumPj));
			}
		}


		/// <summary>
		/// Checks if the passed in object is equal to this object. Overrides Object.Equals.
		/// Assumes that if object is of the same type then base.Equals has already confirmed
		/// its identity.  Compares all the field values of the given object.
		/// </summary>
		public override bool Equals(object o)
		{
			if (!base.Equals(o))
				return false;
			// This cast throws InvalidCastException if base.Equals ever returns true for an object
			// of another type.
			RcEntryInvtAdjProjectDHO cast_o = (RcEntryInvtAdjProjectDHO)o;
			if (!object.Equals(this.m_rCAdjId, cast_o.m_rCAdjId)) return false;
			if (!object.Equals(this.m_lineNumAc, cast_o.m_lineNumAc)) return false;
			if (!object.Equals(this.m_lineNumPj, cast_o.m_lineNumPj)) return false;
			if (!object.Equals(this.m_prjId, cast_o.m_prjId)) return false;
			// object.Equals boxes the doubles and uses Double.Equals, so two NaN amounts count as
			// equal, unlike with ==.
			if (!object.Equals(this.m_amt1, cast_o.m_amt1)) return false;
			if (!object.Equals(this.m_amt2, cast_o.m_amt2)) return false;
			if (!object.Equals(this.m_amt3, cast_o.m_amt3)) return false;
			return true;
		}

		/// <summary>
		/// Serves as a hash function for a particular type (Overrides Object.GetHashCode()).
		/// </summary>
		public override int GetHashCode()
		{
			// Ignores the fields of this class, so objects that differ only in those fields may
			// share a hash code.
			return base.GetHashCode();
		}

		/// <summary>
		/// Clones this existing DHO and returns the clone.
		/// </summary>
		public override object Clone()
		{
			// Adds nothing beyond the base clone; the cast throws if the base returns a different
			// type.
			RcEntryInvtAdjProjectDHO clone = (RcEntryInvtAdjProjectDHO)base.Clone();
			return clone;
		}
	}
}
