using System;

namespace Sage.DALRONO.RALNONO.Framework.Common
{
	/// <summary>
	/// Summary description for IntRevision.
	/// </summary>
	[Serializable]
	public class IntRevision : Revision
	{
		/// <summary>
		/// The number is unsigned and increments without a checked context, so uint.MaxValue wraps
		/// to 0.
		/// </summary>
		private uint m_revisionNumber;

		/// <summary>
		/// constructor
		/// </summary>
		public IntRevision()
		{
			m_revisionNumber = 0;
		}

		/// <summary>
		/// Create a revision from an existing one
		/// </summary>
		/// <param name="revisionNumber">revision number</param>
		public IntRevision( uint revisionNumber )
		{
			m_revisionNumber = revisionNumber;
		}

		/// <summary>
		/// The actual contents of the revision.
		/// </summary>
		public uint RevisionNumber
		{
			get{ return m_revisionNumber; }
			set{ m_revisionNumber = value; }
		}

		/// <summary>
		/// A call of Increment on a revision object implies that the object is adjusting its
		/// revision in response to some data being changed.
		/// </summary>
		public override void Increment()
		{
			m_revisionNumber++;
		}

		/// <summary>
		/// A call of RejectChanges on a revision object implies that the data has been rejected
		/// and that any Revisions in use should reject their changes.  An IntRevision
		/// leaves its number unchanged.
		/// </summary>
		public override void RejectChanges()
		{
			// nothing is done.  In a relational database, primary keys should not be changed, or deleted
			// so this method has nothing to do.
		}

		/// <summary>Override Object.GetHashCode</summary>
		public override int GetHashCode()
		{
			// Casting to int keeps the bits, so values above int.MaxValue give negative hash
			// codes. This does not affect equality.
			return (int)m_revisionNumber;
		}

		/// <summary>Override of Object.Equals</summary>
		public override bool Equals(object obj)
		{
			if( null == obj )
				return false;
			IntRevision intRev = obj as IntRevision;
			if( null == intRev )
				return false;
			if( intRev.m_revisionNumber == m_revisionNumber )
				return true;
			return false;
		}
		
		/// <summary>Created an identically valued IntRevision.</summary>
		public override object Clone()
		{
			// base.Clone is expected to produce an IntRevision, otherwise the cast throws. The
			// number is copied explicitly after it.
			IntRevision newRevision = (IntRevision)base.Clone();
			newRevision.m_revisionNumber = m_revisionNumber;
			return newRevision;
		}
	}
}
