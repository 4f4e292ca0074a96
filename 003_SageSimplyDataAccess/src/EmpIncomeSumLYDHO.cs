using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// <para>
	/// <see cref="EmpIncomeSumLYDHO"/> is the Data Helper Object used to transfer and operate upon data
	/// between the business layer and any data proxy object.  Located typically in the database table
	/// data_20000.tEmpPy1.
	/// </para>
	/// <para>
	///	Columns mapped for this DHO are as follows:
	///	 - lCompId -> CompId
	///	 - lEmpId -> EmpId
	///	 - lIncId -> IncomeID
	///	 - dInc1 -> AmountYTD
	/// </para>
	/// <para>
	/// <see cref="EmpIncomeSumLYDHO"/> derives from the common base class <see cref="Sage.Simply.DataAccess.SimplyDHO"/>.
	/// </para>
	/// </summary>
	[Serializable()]
	public class EmpIncomeSumLYDHO : SimplyDHO
	{
		//Private Data Members
		private int																		m_compId;
		/// <summary>
		/// These fields back the key and the amount; Equals compares all four of them.
		/// </summary>
		private int																		m_empId;
		private int																		m_incId;
		private double																	m_amt;

		#region Constructors
		/// <summary>
		/// <para>Standard constructor.</para>
		/// </summary>
		public EmpIncomeSumLYDHO() : base()
		{
		}

		/// <summary>
		/// <para>Constructor for use when creating a new DHO. The given ids are not stored; set the properties instead.</para>
		/// </summary>
		/// <param name="compId">The company Id.</param>
		/// <param name="empId">The employee Id.</param>
		/// <param name="incId">The Income Id.</param>
		public EmpIncomeSumLYDHO(int compId, int empId, int incId) : this()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// <para>Gets and sets the company Id.</para>
		/// </summary>
		/// <returns>Int32: the company Id.</returns>
		public int CompId
		{
			[DebuggerStepThrough]
			get
			{
				return m_compId;
			}
			[DebuggerStepThrough]
			set
			{
				m_compId = value;
			}
		}

		/// <summary>
		/// <para>Gets and sets the employee Id.</para>
		/// </summary>
		/// <returns>Int32: the employee Id.</returns>
		public int EmpId
		{
			[DebuggerStepThrough]
			get
			{
				return m_empId;
			}
			[DebuggerStepThrough]
			set
			{
				m_empId = value;
			}
		}

		/// <summary>
		/// <para>Gets and sets the income Id.</para>
		/// </summary>
		/// <returns>Int32: the income Id.</returns>
		public int IncomeID
		{
			[DebuggerStepThrough]
			get
			{
				return m_incId;
			}
			[DebuggerStepThrough]
			set
			{
				m_incId = value;
			}
		}

		/// <summary>
		/// <para>Gets and sets the Amount Year-To-Date which results from the business layer API.</para>
		/// </summary>
		/// <returns>double:the Amount value.</returns>
		public double AmountYTD
		{
			[DebuggerStepThrough]
			get
			{
				return m_amt;
			}
			[DebuggerStepThrough]
			set
			{
				m_amt = value;
			}
		}

		/// <summary>
		/// <para>A new, empty DHO (the merge-update lists' factory).</para>
		/// </summary>
		public static EmpIncomeSumLYDHO CreateInstance()
		{
			return new EmpIncomeSumLYDHO();
		}

		/// <summary>
		/// <para>Takes the values of a row of table tPySLY1 (its column names, as the DLO maps them).</para>
		/// </summary>
		/// <param name="row">The row, as a merge-changes DataSet holds it.</param>
		public void LoadFromRow(System.Data.DataRow row)
		{
			m_compId = Convert.ToInt32(row["lCompId"]);
			m_empId = Convert.ToInt32(row["lEmpId"]);
			m_incId = Convert.ToInt32(row["lIncId"]);
			m_amt = Convert.ToDouble(row["dAmt"]);
		}

		/// <summary>
		/// <para>
		/// Gets the primary key object.
		/// </para>
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				// A new key object is built on every read from the current ids, so changing an id
				// also changes the key.
				return new KeyInfo<PySLY1Key>(new PySLY1Key(CompId, EmpId, IncomeID));
			}
		}
		#endregion

		/// <summary>
		/// <para>Required method for comparing DHO objects. Validates that the given value is truly equal to this referenced DHO.</para>
		/// </summary>
		/// <remarks>
		/// Two values are equal if the base comparison succeeds and the ids and amount are equal.
		/// </remarks>
		/// <param name="o">Data Transfer Object to be compared to this one.</param>
		/// <returns>boolean: true for equal; false for not.</returns>
		public override bool Equals(object o)
		{
			if (!base.Equals(o))
				return false;

			// The cast relies on base.Equals rejecting objects of other types; a different type
			// reaching here would throw InvalidCastException.
			EmpIncomeSumLYDHO that = (EmpIncomeSumLYDHO) o;

			// The amount is compared as an exact double, so values that differ only by rounding
			// are unequal.
			if (!(Object.Equals(this.m_compId, that.m_compId) &&
			Object.Equals(this.m_empId, that.m_empId) &&
			Object.Equals(this.m_incId, that.m_incId) &&
				Object.Equals(this.m_amt, that.m_amt)))
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			// The hash code comes only from the base, so DHOs that differ only in ids or amount
			// can still share a hash code, which keeps it consistent with Equals.
			return base.GetHashCode();
		}

		/// <summary>
		///	Clones all the properties of this like object into a new one and returns it.
		/// </summary>
		/// <returns>EntityDHO: Newly cloned DHO.</returns>
		public override object Clone()
		{
			EmpIncomeSumLYDHO dho;
			// No fields are copied here, so the copy of the ids and amount depends entirely on
			// base.Clone.
			dho = (EmpIncomeSumLYDHO) base.Clone();
			return dho;
		}

		/// <summary>
		/// <para>Creates a new revision instance used for further identifying a DHO.	
		/// This is used many to be used to create positive concurrency in a multi-user environment.</para>
		/// </summary>
		/// <return>Revision: The new Revision.</return>
		public override Revision CreateNewRevision()
		{
			// Revisions are audit-stamp based, the same scheme the main DLO uses for its
			// concurrency checks.
			return new AuditStampRevision();
		}
	}
}
