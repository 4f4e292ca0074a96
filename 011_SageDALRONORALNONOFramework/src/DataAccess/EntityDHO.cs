using System;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.DALRONO.RALNONO.Framework.DataAccess
{
	/// <summary>
	/// Holds the fields of one stored record, its key, the revision it was read with and whether
	/// it is new, changed, unchanged or to be deleted.
	/// </summary>
	[Serializable]
	public abstract class EntityDHO : ICloneable
	{
		private enum DHOState
		{
			Added,
			Modified,
			Unchanged,
			Deleted
		}

		private DHOState m_state = DHOState.Added;
		private Revision m_revision;

		protected EntityDHO()
		{
			m_revision = CreateNewRevision();
		}

		/// <summary>The key, built from the key fields.</summary>
		public abstract KeyInfoBase Key { get; }

		/// <summary>The revision a new record starts with.</summary>
		public virtual Revision CreateNewRevision()
		{
			return NullRevision.Value;
		}

		public Revision Revision
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_revision; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_revision = value; }
		}

		/// <summary>Not stored yet; saving inserts it.</summary>
		public bool IsAdded
		{
			get { return m_state == DHOState.Added; }
			set { SetState(DHOState.Added, value); }
		}

		/// <summary>Stored and changed; saving updates it.</summary>
		public bool IsModified
		{
			get { return m_state == DHOState.Modified; }
			set { SetState(DHOState.Modified, value); }
		}

		/// <summary>As stored; saving does nothing.</summary>
		public bool IsUnchanged
		{
			get { return m_state == DHOState.Unchanged; }
			set { SetState(DHOState.Unchanged, value); }
		}

		/// <summary>Stored and to be removed; saving deletes it.</summary>
		public bool IsDeleted
		{
			get { return m_state == DHOState.Deleted; }
			set { SetState(DHOState.Deleted, value); }
		}

		private void SetState(DHOState state, bool value)
		{
			if (value)
				m_state = state;
			else if (m_state == state)
				m_state = DHOState.Unchanged;
		}

		/// <summary>
		/// Whether the field behind the property was read. Records are always read whole.
		/// </summary>
		public bool IsPropertyLoaded(string propertyName)
		{
			return true;
		}

		/// <summary>A copy of the same runtime type; subclasses copy what a plain field copy shares.</summary>
		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>
	/// Holds one row of a read-only result (reports); it has no key and is never saved.
	/// </summary>
	[Serializable]
	public abstract class TransientDHO : ICloneable
	{
		protected TransientDHO()
		{
		}

		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}
}
