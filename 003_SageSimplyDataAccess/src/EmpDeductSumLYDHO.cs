using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	using Revision = Sage.DALRONO.RALNONO.Framework.Common.Revision;
	using KeyInfoBase = Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase;

	/// <summary>
	/// Represents a EmpDeductSumLYDHO.
	/// </summary>
	[Serializable]
	public class EmpDeductSumLYDHO : SimplyDHO
	{
		/// <summary>
		/// This holds last year's deduction amount for one company, employee and deduction. It uses
		/// the same three key fields as EmpDeductSumDHO but a different key type.
		/// </summary>
		private int m_compId;
		private int m_empId;
		private int m_dedId;
		private double m_amt;

		/// <summary>
		/// GeneratedDHO constructor
		/// </summary>
		public EmpDeductSumLYDHO()
		{
		}

		/// <summary>
		/// GeneratedDHO constructor
		/// </summary>
		public EmpDeductSumLYDHO(int compId, int empId, int dedId)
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
		public double AmountYTD
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_amt; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_amt = value; }
		}
		#endregion

		#region DHO Key Information

		/// <summary>
		/// Returns the KeyInfo instance for the business object.
		/// </summary>
		public override KeyInfoBase Key
		{
			// The key uses PySLY2Key, not EmpPy2Key. It is rebuilt from the current field values
			// on every call.
			get { return new KeyInfo<KeyInfoWrapper.PySLY2Key>(new KeyInfoWrapper.PySLY2Key(CompId, EmpId, DeductID)); }
		}

		#endregion

		#region Equality Methods

		/// <summary>
		/// Compares two EmpDeductSumLYDHO objects for equality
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
			EmpDeductSumLYDHO b = (EmpDeductSumLYDHO)o;

			// The amount is compared by exact double value, so tiny rounding differences make two
			// objects unequal.
			if (
				!(object.Equals(m_compId, b.m_compId) &&
				object.Equals(m_empId, b.m_empId) &&
				object.Equals(m_dedId, b.m_dedId) &&
				object.Equals(m_amt, b.m_amt))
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
			// Only the base hash is used, so changing the amount or the key fields here does not
			// change the hash.
			return base.GetHashCode();
		}

		#endregion

		/// <summary />
		public override object Clone()
		{
			EmpDeductSumLYDHO cloned = (EmpDeductSumLYDHO)base.Clone();
			return cloned;
		}

		/// <summary />
		public override Revision CreateNewRevision()
		{
			// The audit stamp revision lets an update detect that the row changed after it was
			// read.
			return new AuditStampRevision();
		}
	}
}
