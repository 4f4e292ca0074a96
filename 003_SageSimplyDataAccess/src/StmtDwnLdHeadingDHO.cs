/*
 * Holds one statement download heading row: an integer id, an account number and an optional start
 * and end date, with the id doubling as the record key. Equality runs the base check first and
 * then compares fields one by one, while hashing and cloning are left to the base class and
 * revisions are audit-stamp based.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

//WARNING: AUTO-GENERATED CLASS. DO NOT MODIFY.
namespace Sage.Simply.DataAccess
{
	[Serializable]
	public class StmtDwnLdHeadingDHO:SimplyDHO
	{
		#region Private Members

		private int m_id;
		private int m_acctId;
		private DateTime? m_start = null;
		private DateTime? m_end = null;

		#endregion
		#region Constructors
		public StmtDwnLdHeadingDHO()
		{
		}

		public StmtDwnLdHeadingDHO(int id)
		{
		}
		#endregion
		#region Public Properties
		public int Id
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{return m_id;}
			[System.Diagnostics.DebuggerStepThrough]
			set{m_id = value;}
		}
		public int AcctNum
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{return m_acctId;}
			[System.Diagnostics.DebuggerStepThrough]
			set{m_acctId = value;}
		}
		public DateTime? Start
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{return m_start;}
			[System.Diagnostics.DebuggerStepThrough]
			set{m_start = value;}
		}
		public DateTime? End
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{return m_end;}
			[System.Diagnostics.DebuggerStepThrough]
			set{m_end = value;}
		}


		/// <summary>
		/// A new KeyInfo&lt;int&gt; is built from Id on each read, so setting Id changes the key.
		/// </summary>
		public override KeyInfoBase Key
		{
			get { return new KeyInfo<int>( Id ); }
		}

		#endregion
		#region Other Overrides

		#region Equals
		/// <summary>
		/// Only when the base comparison passes is o cast and the four fields compared; two null
		/// dates count as equal.
		/// </summary>
		public override bool Equals(object o)
		{
			if ( !base.Equals(o) )
				return false;
				
			StmtDwnLdHeadingDHO obj = (StmtDwnLdHeadingDHO)o;
			
			if ( !Equals( m_id, obj.m_id ) )
				return false;
			if ( !Equals( m_acctId, obj.m_acctId ) )
				return false;
			if ( !Equals( m_start, obj.m_start ) )
				return false;
			if ( !Equals( m_end, obj.m_end ) )
				return false;

			return true;
		}
		#endregion
		#region GetHashCode
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion
		#region Clone
		/// <summary>
		/// No fields are set here; the copy holds what base.Clone produced.
		/// </summary>
		public override object Clone()
		{
			StmtDwnLdHeadingDHO obj = (StmtDwnLdHeadingDHO) base.Clone();
			return obj;
		}
		#endregion
		#region CreateNewRevision
		/// <summary>
		/// Each call creates a new AuditStampRevision.
		/// </summary>
		public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}
		#endregion
		#endregion
	}
}
