using System;

using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// EmpIncomeSumDHO is an object for holding employee income summary values.
	/// </summary>
	[Serializable()]
	public class EmpIncomeSumDHO : SimplyDHO
	{
		#region Private variables
		private int m_compId;
		private int m_empId;
		private int m_incId;
		private short m_type;
		private bool m_useInSlip;
		private double m_amtPrUnit;
		private double m_unitsPrPd;
		private double m_periodHrs;
		private double m_amtHist;
		private double m_amtYtd;
		private double m_wcbRate;

		#endregion // Private variables


		/// <summary>
		/// Constructor
		/// </summary>
		public EmpIncomeSumDHO()
			: base()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="compId">Company Id</param>
		/// <param name="empId">Employee Id</param>
		/// <param name="incId">Income Id</param>
		public EmpIncomeSumDHO(int compId, int empId, int incId)
		{
			m_compId = compId;
			m_empId = empId;
			m_incId = incId;
		}


		#region Public properties
		public int CompId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_compId;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_compId = value;
			}
		}


		public int EmpId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_empId;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_empId = value;
			}
		}


		public int IncomeID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_incId;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_incId = value;
			}
		}


		public short Type
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_type;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_type = value;
			}
		}


		public bool UseInSlip
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_useInSlip;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_useInSlip = value;
			}
		}


		public double AmtPrUnit
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_amtPrUnit;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_amtPrUnit = value;
			}
		}


		public double UnitsPrPd
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_unitsPrPd;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_unitsPrPd = value;
			}
		}


		public double PeriodHrs
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_periodHrs;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_periodHrs = value;
			}
		}


		public double AmtHist
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_amtHist;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_amtHist = value;
			}
		}

		public double AmountYTD
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_amtYtd;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_amtYtd = value;
			}
		}

		public double WcbRate
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_wcbRate;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_wcbRate = value;
			}
		}

		#endregion // Public properties


		#region Overrides
		/// <summary>
		/// Returns the key struct for the DHO.
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				// A new key is built on each call from the current CompId, EmpId and IncomeID, so
				// changing any of them changes the key.
				return new KeyInfo<KeyInfoWrapper.EmpPy1Key>(
					new KeyInfoWrapper.EmpPy1Key(CompId, EmpId, IncomeID));
			}
		}

		/// <summary>
		/// Overriding equals for easy comparison of objects
		/// </summary>
		public override bool Equals(object o)
		{
			// The base check runs first; the cast below relies on it having already rejected
			// objects of another type.
			if (!base.Equals(o))
			{
				return false;
			}
			EmpIncomeSumDHO other = (EmpIncomeSumDHO)o;
			// The double fields are compared exactly, so totals that differ only by rounding count
			// as unequal.
			if (!object.Equals(m_compId, other.m_compId) || !object.Equals(m_empId, other.m_empId) || !object.Equals(m_incId, other.m_incId) || !object.Equals(m_type, other.m_type) || !object.Equals(m_useInSlip, other.m_useInSlip) || !object.Equals(m_amtPrUnit, other.m_amtPrUnit) || !object.Equals(m_unitsPrPd, other.m_unitsPrPd) || !object.Equals(m_periodHrs, other.m_periodHrs) || !object.Equals(m_amtHist, other.m_amtHist) || !object.Equals(m_amtYtd, other.m_amtYtd) || !object.Equals(m_wcbRate, other.m_wcbRate))
			{
				return false;
			}
			return true;
		}


		/// <summary>
		///  Since Equals is overriden, GetHashCode must also be overriden, according to MSDN
		/// </summary>
		public override int GetHashCode()
		{
			//Use the object hash code
			return base.GetHashCode();
		}

		/// <summary>
		/// Clone this DHO and return a unique copy.
		/// </summary>
		/// <returns>The cloned DHO object</returns>
		public override object Clone()
		{
			// Only the base clone is used; all the fields here are value types, so the copy
			// carries their values.
			EmpIncomeSumDHO cloned = (EmpIncomeSumDHO)base.Clone();
			return cloned;
		}


		/// <summary>
		/// Calls the Revision constructor for various Revision-derivatives.  This function
		/// should do as little as possible, as it is called in the constructor of the Revision object!
		/// </summary>
		/// <returns>A Revision object.</returns>
		public override Revision CreateNewRevision()
		{
			// Gives this record an audit-stamp revision for change tracking.
			return new AuditStampRevision();
		}
		#endregion // Overrides
	}
}
