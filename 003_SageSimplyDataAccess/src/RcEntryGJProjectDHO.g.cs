using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Represents a rc entry g j project in the database.
	/// </summary>
	[System.Serializable]
	public class RcEntryGJProjectDHO : RcEntryBaseDHO
	{
		#region Fields

		private int m_rCGenId;
		private short m_lineNumAc;
		private short m_lineNumPj;
		private int m_prjId;
		private double m_amt1;
		private double m_amt2;
		private double m_amt3;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="RcEntryGJProjectDHO"/> class.
		/// </summary>
		public RcEntryGJProjectDHO()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RcEntryGJProjectDHO"/> class.
		/// </summary>
		/// <param name="rCGenId">The primary key value.</param>
		/// <param name="lineNumAc">The primary key value.</param>
		/// <param name="lineNumPj">The primary key value.</param>
		public RcEntryGJProjectDHO(int rCGenId, short lineNumAc, short lineNumPj)
		{
			m_rCGenId = rCGenId;
			m_lineNumAc = lineNumAc;
			m_lineNumPj = lineNumPj;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the RCGenId.
		/// </summary>
		public int RCGenId
		{
			[DebuggerStepThrough]
			get { return m_rCGenId; }
			[DebuggerStepThrough]
			set { m_rCGenId = value; }
		}

		/// <summary>
		/// Gets or sets the LineNumAc.
		/// </summary>
		public short LineNumAc
		{
			[DebuggerStepThrough]
			get { return m_lineNumAc; }
			[DebuggerStepThrough]
			set { m_lineNumAc = value; }
		}

		/// <summary>
		/// Gets or sets the LineNumPj.
		/// </summary>
		public short LineNumPj
		{
			[DebuggerStepThrough]
			get { return m_lineNumPj; }
			[DebuggerStepThrough]
			set { m_lineNumPj = value; }
		}

		/// <summary>
		/// Gets or sets the projId.
		/// </summary>
		public int ProjectID
		{
			[DebuggerStepThrough]
			get { return m_prjId; }
			[DebuggerStepThrough]
			set { m_prjId = value; }
		}

		/// <summary>
		/// Gets or sets the in amount 1.
		/// </summary>
		public double Amt1
		{
			[DebuggerStepThrough]
			get { return m_amt1; }
			[DebuggerStepThrough]
			set { m_amt1 = value; }
		}

		/// <summary>
		/// Gets or sets the in amount 2.
		/// </summary>
		public double Amt2
		{
			[DebuggerStepThrough]
			get { return m_amt2; }
			[DebuggerStepThrough]
			set { m_amt2 = value; }
		}

		/// <summary>
		/// Gets or sets the in amount 3.
		/// </summary>
		public double Amt3
		{
			[DebuggerStepThrough]
			get { return m_amt3; }
			[DebuggerStepThrough]
			set { m_amt3 = value; }
		}


		/// <summary>
		/// Get the Primary Key info for this DHO.
		/// </summary>
		/// <value>The Primary Key info for this DHO.</value>
		public override KeyInfoBase Key
		{
			get
			{
				return new DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Simply.DataAccess.KeyInfoWrapper.RCGenLPKey>(new Simply.DataAccess.KeyInfoWrapper.RCGenLPKey(RCGenId, LineNumAc, LineNumPj));
			}
		}

		#endregion

		#region Equals, GetHashCode

		/// <summary>
		/// Returns whether or not the specified object is equal to the current object.
		/// </summary>
		/// <param name="o">The object being compared.</param>
		/// <returns>True if they're equal, false otherwise.</returns>
		public override bool Equals(object o)
		{
			if (!base.Equals(o))
				return false;

			RcEntryGJProjectDHO compareTo = (RcEntryGJProjectDHO)o;
			if (!(object.Equals(m_rCGenId, compareTo.m_rCGenId)
				&& (object.Equals(m_lineNumAc, compareTo.m_lineNumAc))
				&& (object.Equals(m_lineNumPj, compareTo.m_lineNumPj))
				&& (object.Equals(m_prjId, compareTo.m_prjId))
				&& (object.Equals(m_amt1, compareTo.m_amt1))
				&& (object.Equals(m_amt2, compareTo.m_amt2))
				&& (object.Equals(m_amt3, compareTo.m_amt3))

				
				&& true))
				return false;

			return true;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current Object</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}


		#endregion

		#region Clone

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			RcEntryGJProjectDHO clonedDHO = (RcEntryGJProjectDHO)base.Clone();

			return clonedDHO;
		}



		#endregion
	}
}
