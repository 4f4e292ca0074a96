/*
 * Wraps the list's own non-generic enumerator and casts each item to EmpDeductSumLY, so callers
 * get typed items, while stepping, reset and end-of-list all come from the list.
 */
using System.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// Typed enumerator over an EmpDeductSumLYList: yields its items as EmpDeductSumLY.
	/// </summary>
	public class EmpDeductSumLYEnumerator : IEnumerator
	{
		private readonly IEnumerator m_inner;

		public EmpDeductSumLYEnumerator(EmpDeductSumLYList list)
		{
			m_inner = ((IEnumerable)list).GetEnumerator();
		}

		public EmpDeductSumLY Current
		{
			// The cast throws InvalidCastException if the list holds an item of another type.
			get { return (EmpDeductSumLY)m_inner.Current; }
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
