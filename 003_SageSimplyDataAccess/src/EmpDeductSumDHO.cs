using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	using Revision = Sage.DALRONO.RALNONO.Framework.Common.Revision;
	using KeyInfoBase = Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase;

	/// <summary>
	/// Represents a EmpDeductSumDHO.
	/// </summary>
	[Serializable]
	public class EmpDeductSumDHO : SimplyDHO
	{
		/// <summary>
		/// One row of tEmpPy2, keyed by CompId, EmpId and DeductID, with the per-period amount, the
		/// history amount and the year-to-date amount.
		/// </summary>
		private int m_compId;
		private int m_empId;
		private int m_dedId;
		private bool m_useInSlip;
		private double m_dedPerPd;
		private double m_amtHist;
		private double m_amtYtd;

		/// <summary>
		/// GeneratedDHO constructor
		/// </summary>
		public EmpDeductSumDHO()
		{
		}

		/// <summary>
		/// GeneratedDHO constructor
		/// </summary>
		public EmpDeductSumDHO(int compId, int empId, int dedId)
		{
			CompId = compId;
			EmpId = empId;
			DeductID = dedId;
		}

		#region Public accessors for object data

		/// <summary />
		public int CompId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_compId; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_compId = value; }
		}

		/// <summary />
		public int EmpId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_empId; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_empId = value; }
		}

		/// <summary />
		public int DeductID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_dedId; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_dedId = value; }
		}

		/// <summary />
		public bool UseInSlip
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_useInSlip; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_useInSlip = value; }
		}

		/// <summary />
		public double DedPerPd
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_dedPerPd; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_dedPerPd = value; }
		}

		/// <summary />
		public double AmtHist
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_amtHist; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_amtHist = value; }
		}

		/// <summary />
		public double AmountYTD
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_amtYtd; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_amtYtd = value; }
		}
		#endregion

		#region DHO Key Information

		/// <summary>
		/// Returns the KeyInfo instance for the business object.
		/// </summary>
		public override KeyInfoBase Key
		{
			// The key is built from the current field values on every call, so changing CompId,
			// EmpId or DeductID also changes the key.
			get { return new KeyInfo<KeyInfoWrapper.EmpPy2Key>(new KeyInfoWrapper.EmpPy2Key(CompId, EmpId, DeductID)); }
		}

		#endregion

		#region Equality Methods

		/// <summary>
		/// Compares two EmpDeductSumDHO objects for equality
		/// </summary>
		/// <param name="o">Object to compare to current instance</param>
		/// <returns>True if object properties are equal</returns>
		public override bool Equals(object o)
		{
			// First test the base for member equality.
			if (!base.Equals (o)) 
			{
				return false;
			}

			// This line is reached only after base.Equals has returned true.
			EmpDeductSumDHO b = (EmpDeductSumDHO)o;

			// The doubles are compared by exact value, so 0.1 + 0.2 is not equal to a stored 0.3.
			// With object.Equals, NaN counts as equal to NaN.
			if (
				!(object.Equals(m_compId, b.m_compId) &&
				object.Equals(m_empId, b.m_empId) &&
				object.Equals(m_dedId, b.m_dedId) &&
				object.Equals(m_useInSlip, b.m_useInSlip) &&
				object.Equals(m_dedPerPd, b.m_dedPerPd) &&
				object.Equals(m_amtHist, b.m_amtHist) &&
				object.Equals(m_amtYtd, b.m_amtYtd))
				)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// GetHashCode returns a hashcode
		/// </summary>
		/// <returns>hashcode for the object</returns>
		public override int GetHashCode()
		{
			// The fields in this class are left out of the hash, so editing an amount does not
			// change the hash of an object already stored in a hash set.
			return base.GetHashCode();
		}

		#endregion

		/// <summary />
		public override object Clone()
		{
			EmpDeductSumDHO cloned = (EmpDeductSumDHO)base.Clone();
			return cloned;
		}

		/// <summary />
		public override Revision CreateNewRevision()
		{
			// The revision is an audit stamp. The DLO advances it on insert and update and matches
			// the previous stamp in the WHERE clause.
			return new AuditStampRevision();
		}
	}
}
