using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Sage.Simply.DataViewerFramework.Domain
{
    /// <summary>
    /// Collapsable component that may be expand or collapsed to
    /// either view or hide related rows.
    /// </summary>
    public class CollapseGlyph : DisplayComponent
    {
        #region CTORs

        /// <summary>
        /// CTOR.
        /// </summary>
        /// <param name="parent">The parent component.</param>
        /// <param name="bounds">The component bounds.</param>
        public CollapseGlyph(DisplayComponent parent, Bounds bounds)
            : base(parent, bounds)
        {
        }

        #endregion

        #region properties

        /// <summary>True if this glyph should be drawn in a collapsed state,
        /// false if it should be drawn in a expanded state.  Note that this 
        /// information is essentially duplicate information in the CollapseRowInfo
        /// referance.</summary> 
        public bool IsCollapsed
        {
            get { return m_isCollapsed; }
            set { m_isCollapsed = value; }
        }

        /// <summary>The integer nesting level of this glyph.  Level 0
        /// is used to mark the outer most rows that begin or  end
        /// in the DataViwer.</summary> 
        public int CollapseLevel
        {
            get { return m_collapseLevel; }
            set { m_collapseLevel = value; }
        }

        /// <summary>The referance to the CollapseRowInfo that
        /// represents the data that this glyph is represents.</summary> 
        public CollapseRowInfo CollapseRowInfo
        {
            get { return m_collapseRowInfo; }
            set { m_collapseRowInfo = value; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Test to see if an x,y DisplayPoint is within the bounds
        /// of this component.  This is used when the user clicks
        /// to see if the glyph should be expanded or collapsed.
        /// </summary>
        /// <param name="x">The x value.</param>
        /// <param name="y">The y value.</param>
        /// <returns>The found component. Returns null if we can't find it.</returns>
        public override DisplayComponent FindComponent(int x, int y)
        {
            // Returns only this glyph and never a child, so a click hits the glyph or nothing.
            if (base.FindComponent(x,y) == this)
            {
                return this;
            }
            return null;
        }
	
        #endregion

        #region private data

        int m_collapseLevel;
        bool m_isCollapsed;
        CollapseRowInfo m_collapseRowInfo;

        #endregion
    }
}
