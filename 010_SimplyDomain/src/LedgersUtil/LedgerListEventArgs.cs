/*
 * A plain holder for a current string, list item and index, with no checks or side effects in any
 * setter.
 */
using Sage.Simply.Common;

namespace Simply.Domain.LedgersUtil
{
    public class LedgerListEventArgs
    {
        public LedgerListEventArgs()
        { }

        private string m_currentString;
        public string CurrentString
        {
            set
            {
                m_currentString = value;
            }
            get
            {
                return m_currentString;
            }
        }

        /// <summary>
        /// Backs CurrentListRec and holds any IListItem.
        /// </summary>
        private IListItem m_currectItem;
        public IListItem CurrentListRec
        {
            set
            {
                m_currectItem = value;
            }
            get
            {
                return m_currectItem;
            }
        }
        /// <summary>
        /// Reads 0 until set, so an unset index looks the same as the first position.
        /// </summary>
        private int m_index;
        public int CurrentIndex
        {
            set
            {
                m_index = value;
            }
            get
            {
                return m_index;
            }
        }

    }
}
