/*
 * Event arguments whose settable flag, false by default, marks an exception handled.
 */
using System;

namespace Sage.Simply.DataAccess
{
	public class DALExceptionEventArgs : EventArgs
	{
		private bool m_handled = false;

		public bool IsExceptionHandled
		{
			get { return m_handled; }
			set { m_handled = value; }
		}

	}
}
