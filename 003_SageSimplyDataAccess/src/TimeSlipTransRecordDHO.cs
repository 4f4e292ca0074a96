using System ;

using Sage.DALRONO.RALNONO.Framework.Common ;
using Sage.DALRONO.RALNONO.Framework.DataAccess ;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Represents Simply TimeSlipTransRecord in memory.
	/// </summary>
	[Serializable]
	public class TimeSlipTransRecordDHO : SimplyDHO
	{
		#region MEMBER VARIABLES

		/// <summary>
		/// Field order here mirrors the column order read in FillDHOFromReader and compared in
		/// Equals, so a new field needs all three places updated.
		/// </summary>
		private int m_id ;
		private int m_empId ;
		/// <summary>
		/// String fields start as empty rather than null because the DLO takes their Length when
		/// sizing parameters.
		/// </summary>
		private string m_empName = String.Empty ;
		/// <summary>
		/// Date is nullable so a database NULL in dtDate can be held without a placeholder value.
		/// </summary>
		private System.Nullable<DateTime> m_date ;
		private string m_source = String.Empty ;
		private int m_nxtLineId ;
		private bool m_printed ;
		private string m_user = String.Empty ;
		private bool m_fromImp ;
		private bool m_alocToAll ;

		#endregion
		#region CONSTRUCTORS

		public TimeSlipTransRecordDHO ()
		{
		}

		/// <summary>
		/// Sets TSTransRecordId from the id argument.
		/// </summary>
		public TimeSlipTransRecordDHO (int id)	
		{
			m_id = id ;
		}

		#endregion
		#region PROPERTIES

/// <summary>
/// Gets or sets the id of this time slip transaction record.
/// </summary>
public int TSTransRecordId
{
	[System.Diagnostics.DebuggerStepThrough]
	get { return m_id ; }
	[System.Diagnostics.DebuggerStepThrough]
	set { m_id = value ; }
}

/// <summary>
/// Gets or sets Id of employee/contractor associated with this time slip.
/// </summary>
public int EmployeeId
{
	[System.Diagnostics.DebuggerStepThrough]
	get { return m_empId ; }
	[System.Diagnostics.DebuggerStepThrough]
	set { m_empId = value ; }
}

/// <summary>
/// Gets or sets full name of employee/contractor associated with this time slip.
/// </summary>
public string EmployeeName
{
	[System.Diagnostics.DebuggerStepThrough]
	get { return m_empName ; }
	[System.Diagnostics.DebuggerStepThrough]
	set { m_empName = value ; }
}

/// <summary>
/// Gets or sets date of this time slip.
/// </summary>
public System.Nullable<DateTime> Date
{
	[System.Diagnostics.DebuggerStepThrough]
	get { return m_date ; }
	[System.Diagnostics.DebuggerStepThrough]
	set { m_date = value ; }
}

/// <summary>
/// Gets or sets the source of this time slip.
/// </summary>
public string Source
{
	[System.Diagnostics.DebuggerStepThrough]
	get { return m_source ; }
	[System.Diagnostics.DebuggerStepThrough]
	set { m_source = value ; }
}

/// <summary>
/// Gets or sets the id of the next line of this time slip.
/// </summary>
public int NextLineId
{
	[System.Diagnostics.DebuggerStepThrough]
	get { return m_nxtLineId ; }
	[System.Diagnostics.DebuggerStepThrough]
	set { m_nxtLineId = value ; }
}

/// <summary>
/// Gets or sets a value indicating whether this time slip has been printed.
/// </summary>
public bool Printed
{
	[System.Diagnostics.DebuggerStepThrough]
	get { return m_printed ; }
	[System.Diagnostics.DebuggerStepThrough]
	set { m_printed = value ; }
}

/// <summary>
/// Gets or sets the user associated with this time slip.
/// </summary>
public string User
{
	[System.Diagnostics.DebuggerStepThrough]
	get { return m_user ; }
	[System.Diagnostics.DebuggerStepThrough]
	set { m_user = value ; }
}

/// <summary>
/// Gets or sets a value indicating whether this transaction was created by an import.
/// </summary>
public bool FromImport
{
	[System.Diagnostics.DebuggerStepThrough]
	get { return m_fromImp ; }
	[System.Diagnostics.DebuggerStepThrough]
	set { m_fromImp = value ; }
}

/// <summary>
/// Gets or sets a value indicating whether this time slip is allocated to all.
/// </summary>
public bool AllocateToAll
{
	[System.Diagnostics.DebuggerStepThrough]
	get { return m_alocToAll ; }
	[System.Diagnostics.DebuggerStepThrough]
	set { m_alocToAll = value ; }
}


		/// <summary>
		/// The key is rebuilt from TSTransRecordId on every read, so changing the id changes the
		/// key used for lookups.
		/// </summary>
		public override KeyInfoBase Key
		{
			get { return new KeyInfo< int >(TSTransRecordId) ; }
		}

		#endregion
		#region METHODS

		//------------------------------------------------------------------------------
		public override bool Equals (object o)
		{
			// The base check runs first and already rejects other types, which is what makes the
			// cast below safe to perform.
			if (!base.Equals (o))
				return false ;
			//We already checked in base class that object types are the same.
			TimeSlipTransRecordDHO that = (TimeSlipTransRecordDHO) o ;
			// Every stored field takes part in equality; a field added to the class but left out
			// here would let changed records compare equal.
			if (! object.Equals(this.m_id, that.m_id)
				|| ! object.Equals(this.m_empId, that.m_empId)
				|| ! object.Equals(this.m_empName, that.m_empName)
				|| ! object.Equals(this.m_date, that.m_date)
				|| ! object.Equals(this.m_source, that.m_source)
				|| ! object.Equals(this.m_nxtLineId, that.m_nxtLineId)
				|| ! object.Equals(this.m_printed, that.m_printed)
				|| ! object.Equals(this.m_user, that.m_user)
				|| ! object.Equals(this.m_fromImp, that.m_fromImp)
				|| ! object.Equals(this.m_alocToAll, that.m_alocToAll)
				)
				return false ;
			return true ;
		}

		//------------------------------------------------------------------------------
		public override int GetHashCode ()
		{
			// Hashing is left to the base class, so two records equal under the field comparison
			// above may only hash alike if the base hash ignores these fields.
			return base.GetHashCode () ;
		}

		//------------------------------------------------------------------------------
		public override object Clone ()
		{
			TimeSlipTransRecordDHO clone = (TimeSlipTransRecordDHO)base.Clone () ;
			return clone ;
		}

		//------------------------------------------------------------------------------
		public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision ()
		{
			// Each revision is an audit stamp, which the DLO uses for the optimistic concurrency
			// check on update.
			return new AuditStampRevision () ;
		}

		#endregion
	}
}
