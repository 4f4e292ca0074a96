/*
 * Event arguments that carry one arbitrary object, set at construction or later, so handlers can
 * get extra data without a dedicated EventArgs subclass. Receivers must cast Data to whatever the
 * raiser stored, and it is null after the empty constructor.
 */
using System;

namespace Sage.Simply.Common
{
	/// <summary>
	/// Summary description for SimplyEventArgs.
	/// </summary>
	public class SimplyEventArgs : EventArgs
	{
		#region Members

		/// <summary>
		/// this allows for generic event handling with a system that does not yet
		/// have formal event definitions by attaching extra info
		/// </summary>
		private object m_data;

		#endregion

		/// <summary>
		/// Create an empty SimplyEventArgs
		/// </summary>
		public SimplyEventArgs()
		{
		}

		/// <summary>
		/// Create a SimplyEventArgs with the given data
		/// </summary>
		/// <param name="data">The data</param>
		public SimplyEventArgs( object data )
		{
			m_data = data;
		}

		/// <summary>
		/// Gets/sets the data for this SimplyEventArgs
		/// </summary>
		public object Data
		{
			get
			{
				return m_data; 
			}
			set
			{
				m_data = value;
			}
		}
	}
}
