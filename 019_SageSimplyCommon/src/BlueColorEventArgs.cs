namespace Sage.Simply.Common
{
	/// <summary>
	/// Summary description for BlueColorEventArgs.
	/// </summary>
	public class BlueColorEventArgs
	{
		public BlueColorEventArgs(IListItem item)
		{
            // Items start out not marked as used. The item is stored as an object and can be
            // replaced through the setter.
            this.m_item = item;
            this.m_isBlue = false;	
		}

        private object m_item;
        /// <summary>
        /// The item to check whether it has been used or not.
        /// </summary>
		public object ItemToCheck
		{
            get
            {
                return m_item;
            }
			set
			{
				m_item = value;
			}
		}

        private bool m_isBlue;
        /// <summary>
        /// If this item is marked as used.
        /// </summary>
		public bool IsBlue
		{
			get
			{
				return m_isBlue;
			}
			set
			{
				m_isBlue = value;
			}
		}
	}
}
