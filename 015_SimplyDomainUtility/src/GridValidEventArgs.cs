/*
 * Event data for grid validation that passes the current line and value to the base arguments and
 * adds a pass or fail flag that handlers can set.
 */
namespace Simply.Domain.Utility
{
	/// <summary>
	/// provides additional info to the GridValidEvent handler
	/// </summary>
	public class GridValidEventArgs : GridEventArgs
	{
		/// <summary>
		/// constructor
		/// </summary>
		public GridValidEventArgs()
		{}

		/// <summary>
		/// constructor
		/// </summary>
		public GridValidEventArgs(object currentLine):base(currentLine)
		{}

		/// <summary>
		/// constructor
		/// </summary>
		public GridValidEventArgs(object currentLine, object currentVal):
			base(currentLine, currentVal)
		{}

		/// <summary>
		/// Starts true, so an item counts as valid unless a handler sets Valid to false.
		/// </summary>
		bool m_valid = true;

		/// <summary>
		/// Indicates if the item has failed a required validation
		/// </summary>
		public bool Valid
		{
			get { return m_valid; }
			set { m_valid = value; }
		}

	}
}
