/*
 * Wraps the list's own non-generic enumerator and casts each item to UserPreference2, so callers
 * get typed items, while stepping, reset and end-of-list all come from the list.
 */
using System.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// Typed enumerator over a UserPreference2List: yields its items as UserPreference2.
	/// </summary>
	public class UserPreference2Enumerator : IEnumerator
	{
		private readonly IEnumerator m_inner;

		public UserPreference2Enumerator(UserPreference2List list)
		{
			m_inner = ((IEnumerable)list).GetEnumerator();
		}

		public UserPreference2 Current
		{
			// The cast throws InvalidCastException if the list holds an item of another type.
			get { return (UserPreference2)m_inner.Current; }
		}

		object IEnumerator.Current
		{
			get { return m_inner.Current; }
		}

		public bool MoveNext()
		{
			return m_inner.MoveNext();
		}

		public void Reset()
		{
			m_inner.Reset();
		}
	}
}
