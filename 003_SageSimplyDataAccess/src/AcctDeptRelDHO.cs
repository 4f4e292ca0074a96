namespace Sage.Simply.DataAccess
{
	using System;

	using Sage.Simply.DataTypes;
	using Sage.Simply.DataTypes.PropertyEnums;
	using Sage.Simply.Common;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.Simply.DataAccess.KeyInfoWrapper;

	/// <summary>
	/// Per-department balance record for an account, keyed by the pair of account and department
	/// ids.
	/// </summary>
	[Serializable]
	public class AcctDeptRelDHO : SimplyDHO
	{
		#region Fields
		private int m_acctIntId;
		private int m_deptIntId;
		private double m_yts;
		private double m_ytc;
		private double m_forYts;
		private double m_forYtc;
		private double m_ytsLY;
		private double m_ytcLY;
		private double m_forYtsLY;
		private double m_forYtcLY;
		private bool m_usedTY;
		private bool m_usedLY;
		#endregion

		#region Data Definition Properties/Methods
		/// <summary>
		/// Constructs this object.
		/// </summary>
		public AcctDeptRelDHO()
		{}
		
		/// <summary>
		/// Constructs this object with the matching key.
		/// </summary>
		public AcctDeptRelDHO(int acctIntId, int deptIntId)
		{
			m_acctIntId = acctIntId;
			m_deptIntId = deptIntId;
		}

		/// <summary>
		/// The integer id of the account
		/// </summary>
		public int AcctIntId
		{
		[System.Diagnostics.DebuggerStepThrough]
		get {return m_acctIntId; }
		[System.Diagnostics.DebuggerStepThrough]
		set {m_acctIntId= value; }
		}


		/// <summary>
		/// Gets or sets the DeptIntId
		/// </summary>
		public int DeptIntId
		{
		[System.Diagnostics.DebuggerStepThrough]
		get {return m_deptIntId; }
		[System.Diagnostics.DebuggerStepThrough]
		set {m_deptIntId= value; }
		}


		/// <summary>
		/// The starting balance for this account.
		/// </summary>
		public double StartBalance
		{
		[System.Diagnostics.DebuggerStepThrough]
		get {return m_yts; }
		[System.Diagnostics.DebuggerStepThrough]
		set {m_yts = value; }
		}


		/// <summary>
		/// Gets or sets the CurrentBalance
		/// </summary>
		public double CurrentBalance
		{
		[System.Diagnostics.DebuggerStepThrough]
		get {return m_ytc; }
		[System.Diagnostics.DebuggerStepThrough]
		set {m_ytc = value; }
		}


		/// <summary>
		/// Gets or sets the ForYts
		/// </summary>
		public double ForYts
		{
		[System.Diagnostics.DebuggerStepThrough]
		get {return m_forYts; }
		[System.Diagnostics.DebuggerStepThrough]
		set {m_forYts = value; }
		}


		/// <summary>
		/// Gets or sets the ForYtc
		/// </summary>
		public double ForYtc
		{
		[System.Diagnostics.DebuggerStepThrough]
		get {return m_forYtc; }
		[System.Diagnostics.DebuggerStepThrough]
		set {m_forYtc = value; }
		}


		/// <summary>
		/// Gets or sets the StartBalanceLY
		/// </summary>
		public double StartBalanceLY
		{
		[System.Diagnostics.DebuggerStepThrough]
		get {return m_ytsLY; }
		[System.Diagnostics.DebuggerStepThrough]
		set {m_ytsLY = value; }
		}


		/// <summary>
		/// Gets or sets the CurrentBalanceLY
		/// </summary>
		public double CurrentBalanceLY
		{
		[System.Diagnostics.DebuggerStepThrough]
		get {return m_ytcLY; }
		[System.Diagnostics.DebuggerStepThrough]
		set {m_ytcLY = value; }
		}


		/// <summary>
		/// Gets or sets the ForYtsLY
		/// </summary>
		public double ForYtsLY
		{
		[System.Diagnostics.DebuggerStepThrough]
		get {return m_forYtsLY; }
		[System.Diagnostics.DebuggerStepThrough]
		set {m_forYtsLY = value; }
		}


		/// <summary>
		/// Gets or sets the ForYtcLY
		/// </summary>
		public double ForYtcLY
		{
		[System.Diagnostics.DebuggerStepThrough]
		get {return m_forYtcLY; }
		[System.Diagnostics.DebuggerStepThrough]
		set {m_forYtcLY = value; }
		}


		/// <summary>
		/// Gets or sets the UsedTY
		/// </summary>
		public bool UsedTY
		{
		[System.Diagnostics.DebuggerStepThrough]
		get {return m_usedTY; }
		[System.Diagnostics.DebuggerStepThrough]
		set {m_usedTY = value; }
		}


		/// <summary>
		/// Gets or sets the UsedLY
		/// </summary>
		public bool UsedLY
		{
		[System.Diagnostics.DebuggerStepThrough]
		get {return m_usedLY; }
		[System.Diagnostics.DebuggerStepThrough]
		set {m_usedLY = value; }
		}
		
		/// <summary>
		/// The key for this object.
		/// </summary>
		public override KeyInfoBase Key 
		{
			// A new key object is built on each call from the current ids, so changing AcctIntId
			// or DeptIntId changes the key.
			get { return new KeyInfo<ActDRelKey>(new ActDRelKey(AcctIntId, DeptIntId)); }
		}
		
		/// <summary>
		/// Compares two AcctDeptRelDHO objects.
		/// </summary>
		/// <param name="o">Object to be compared (implicitly as the other half of the comparison).</param>
		/// <returns>Boolean result of comparison.</returns>
		public override bool Equals(object o)
		{
			// First test if they are the same type.
			if (!base.Equals(o))
			{
				return false;
			}

		 	// The cast relies on base.Equals having already rejected objects of another type.
		 	AcctDeptRelDHO otherDHO = (AcctDeptRelDHO) o;
  				
			// Then do member-by-member comparison.
			if (!m_acctIntId.Equals(otherDHO.m_acctIntId) 
		|| (!m_deptIntId.Equals(otherDHO.m_deptIntId)) 
		|| (!m_yts.Equals(otherDHO.m_yts)) 
		|| (!m_ytc.Equals(otherDHO.m_ytc)) 
		|| (!m_forYts.Equals(otherDHO.m_forYts)) 
		|| (!m_forYtc.Equals(otherDHO.m_forYtc)) 
		|| (!m_ytsLY.Equals(otherDHO.m_ytsLY)) 
		|| (!m_ytcLY.Equals(otherDHO.m_ytcLY)) 
		|| (!m_forYtsLY.Equals(otherDHO.m_forYtsLY)) 
		|| (!m_forYtcLY.Equals(otherDHO.m_forYtcLY)) 
		|| (!m_usedTY.Equals(otherDHO.m_usedTY)) 
		|| (!m_usedLY.Equals(otherDHO.m_usedLY)) )
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Use the base implementation of hash code.
		/// </summary>
		public override int GetHashCode()
		{
			// Left to the base so it agrees with the base type test; balances are not hashed, so
			// equal objects keep equal hashes.
			return base.GetHashCode();		
		}
		
		/// <summary>
		/// Returns a clone of the class instance.
		/// </summary>
		public override object Clone()
		{
			// Every field here is a value type, so the base copy needs no further deep copying.
			AcctDeptRelDHO clone = (AcctDeptRelDHO) base.Clone();
			return clone;
		}
		
		/// <summary>
		/// Creates the initial revision for this object.
		/// </summary>
		/// <returns>
		/// The created revision.
		/// </returns>
		public override Revision CreateNewRevision()
		{
			// New rows start with an audit stamp revision, which ties this record into the same
			// stamp-based concurrency check.
			return new AuditStampRevision();
		}
		
		#endregion
	}
}
