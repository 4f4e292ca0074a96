/*
 * Mutable pair of vertical and horizontal scroll item counts, shown in the debugger as v and h;
 * the parameterless constructor starts both at zero, and no range is enforced on either value.
 */
using System.Diagnostics;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    [DebuggerDisplay("v:{m_vScrollItems} h:{m_hScrollItems}")]
    public class ScrollInfo
    {
        int m_vScrollItems;
        int m_hScrollItems;
        #region CTORs

        public ScrollInfo()
        {
            m_vScrollItems = 0;
            m_hScrollItems = 0;
        }

        public ScrollInfo(int vScrollItems, int hScrollItems)
        {
            m_vScrollItems = vScrollItems;
            m_hScrollItems = hScrollItems;
        }

        #endregion

        public int VScrollItems
        {
            get { return m_vScrollItems; }
            set { m_vScrollItems = value; }
        }

        public int HScrollItems
        {
            get { return m_hScrollItems; }
            set { m_hScrollItems = value; }
        }
        

       
    }
}
