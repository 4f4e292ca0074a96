/*
 * Builds the tree-line layout for collapsible row groups in a report viewer. It makes one pass
 * over the viewer's CollapseRowInfos, adding a clickable glyph child for each group start (or
 * collapsed group end) and recording line segments for the connectors. A stack pairs each expanded
 * group's glyph with its later end row so a vertical line can join them, and groups still open at
 * the end are run down to the panel bottom. A per-level flag list then adds a full-height vertical
 * line for any level that got no glyph or end marker. ReportDataViewer must be set before
 * CreateCollapseViewStructure, and repeated calls add to the existing glyphs and lines rather than
 * replacing them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Sage.Simply.DataViewerFramework.Domain
{
    /// <summary>
    /// Composite display component, which contains
    /// CollapseGlyph components, which can be expanded
    /// or collapsed to display or hide related rows.
    /// </summary>
    public class CollapseComponent : CompositeComponent
    {
        #region Constants

        /// <summary>
        /// The plus/minus glyph is a 9 by 9 box; its width also places where a horizontal connector
        /// leaves the glyph (x1 + width - 1).
        /// </summary>
        const int PLUS_MINUS_SIGN_WIDTH = 9;
        const int PLUS_MINUS_SIGN_HEIGHT = 9;
        /// <summary>
        /// Horizontal layout per level n: the glyph sits at x = 5 + 9*n and the vertical connector
        /// at x = 5 + 9*(n+1) + 4; for example, level 1 gives glyph x 14 and vertical line x 27.
        /// </summary>
        const int COLLAPSE_LEFT_GAP = 5;
        const int COLLAPSE_LEVEL_GAP = 9;

        #endregion

        #region private data

        /// <summary>
        /// Segments accumulated by CreateCollapseViewStructure; nothing here clears it, so each
        /// call appends.
        /// </summary>
        private List<CollapseLine> m_collapseLines;
        /// <summary>
        /// Source of CollapseRowInfos; it stays null until the setter is used, and
        /// CreateCollapseViewStructure dereferences it.
        /// </summary>
        private ReportDataViewer m_dataViewer;

        #endregion

        #region CTORs

        /// <summary>
        /// CTOR.
        /// </summary>
        /// <param name="parent">The parent component.</param>
        /// <param name="bounds">The component bounds.</param>
        public CollapseComponent(DisplayComponent parent, Bounds bounds)
            : base(parent, bounds)
        {
            m_collapseLines = new List<CollapseLine>();
        }

        #endregion


        #region properties

        /// <summary>The collection of CollapseLines used to 
        /// draw tree-line that runs down the left side of collapsable
        /// groups.  Note that this collection will be empty until
        /// CreateCollapseViewStructure() has been called.</summary> 
        public List<CollapseLine> CollapseLines
        {
            get { return m_collapseLines; }
        }


        #endregion

        #region protected and private methods

        /// <summary>The ReportDataViewer associated with this component</summary>
        public ReportDataViewer ReportDataViewer
        {
            // The getter is protected, so outside callers can only assign the viewer.
            protected get { return m_dataViewer; }
            set { m_dataViewer = value; }
        }

        /// <summary>From the CollapseRowInfos, which is part of the
        /// ReportDataViewer, generate a list of CollapseGlyphs and
        /// CollapseLines</summary>
        public void CreateCollapseViewStructure(PaintEventArgs e, int headerHeight, int panelHeight)
        {
            // Holds the glyphs of expanded groups whose start has been seen but whose end has not;
            // an end row pops the most recent one.
            Stack<CollapseGlyph> openGroupStack = new Stack<CollapseGlyph>();
            CollapseGlyph glyph;
            CollapseLine collapseLine;
            // Indexed by group level; an entry turns true once a glyph or end line is drawn for
            // that level, and entries still false get a full-height line after the loop.
            List<bool> collapseDrawn = new List<bool>();
            int x1 = 0;
            int x2 = 0;
            int lineY = 0;
            int translatedLineY = 0;
            // Right-hand x where every horizontal connector stops.
            int leftSpaceLength = 40;
            int loops = 0;
            Graphics graphics = e.Graphics;

            foreach (CollapseRowInfo cri in m_dataViewer.CollapseRowInfos)
            {
                // Rows outside any collapsible group report GroupLevel -1 and are skipped
                // entirely.
                if (cri.IsCollapsable)
                {
                    // if we have more levels than currently recorded in the
                    // collapsedDrawn list, we need to fix this up.  This could
                    // happen if a row is marked as the start of a 
                    // group, but the end of group was not marked.
                    if (cri.GroupLevel > collapseDrawn.Count)
                    {
                        // Appends GroupLevel entries on top of the existing ones, so Count ends
                        // above GroupLevel and indexing by level is valid; for example, Count 1
                        // and level 3 gives Count 4.
                        loops = 0;
                        while (loops < cri.GroupLevel)
                        {
                            collapseDrawn.Add(false);
                            loops ++;
                        }
                    }
                    // When the level equals Count, one more entry makes index GroupLevel valid;
                    // for example, level 0 on an empty list gives Count 1.
                    if (cri.GroupLevel == collapseDrawn.Count)
                    {
                        collapseDrawn.Add(false);
                    }

                    // MidYPosition is in points and is converted to pixels, then offset by the
                    // header height to give the glyph's top y; translatedLineY, 3 lower, is used
                    // for end-row and group-row connectors.
                    int yPos = PointPixelHelper.ConvertYPointToPixel(cri.MidYPosition, graphics);
                    lineY = headerHeight + yPos;
                    translatedLineY = (headerHeight) + yPos + 3;

                    // A glyph goes on a group's start row, or on its end row when the group is
                    // collapsed.
                    if (cri.IsGroupStart || (cri.IsGroupEnd && cri.ParentNode.IsCollapsed))
                    {
                        collapseDrawn[cri.GroupLevel]=true;
                        x1 = COLLAPSE_LEFT_GAP + (COLLAPSE_LEVEL_GAP * cri.GroupLevel);
                        x2 = COLLAPSE_LEFT_GAP + (COLLAPSE_LEVEL_GAP * (cri.GroupLevel + 1)) + 4;
    
                        glyph = new CollapseGlyph(null, new Bounds(x1, lineY, PLUS_MINUS_SIGN_WIDTH, PLUS_MINUS_SIGN_HEIGHT));

                        // The glyph copies the group's collapsed flag at build time.
                        glyph.IsCollapsed = cri.ParentNode.IsCollapsed;
                        glyph.CollapseRowInfo = cri;
                        this.Components.Add(glyph);

                        // Only expanded groups wait for a matching end row; collapsed ones get no
                        // vertical line from the glyph.
                        if (!cri.ParentNode.IsCollapsed)
                        {
                            openGroupStack.Push(glyph);
                        }

                        // Horizontal connector from the glyph's right edge to leftSpaceLength at
                        // glyph top + 4; a level-0 collapsed end row draws it one unit higher.
                        if (cri.IsGroupStart || cri.GroupLevel > 0)
                        {
                            collapseLine = new CollapseLine(
                                new Point(x1 + PLUS_MINUS_SIGN_WIDTH - 1, lineY + 4),
                                new Point(leftSpaceLength, lineY + 4));
                        }
                        else
                        {
                            collapseLine = new CollapseLine(
                                new Point(x1 + PLUS_MINUS_SIGN_WIDTH - 1, lineY + 4 - 1),
                                new Point(leftSpaceLength, lineY + 4 - 1));
                        }
                        m_collapseLines.Add(collapseLine);
                    }
                    else if (cri.IsGroupEnd)
                    {
                        collapseDrawn[cri.GroupLevel]=true;
                        x1 = COLLAPSE_LEFT_GAP + (COLLAPSE_LEVEL_GAP * cri.GroupLevel) + 4-1;
                        x2 = COLLAPSE_LEFT_GAP + (COLLAPSE_LEVEL_GAP * (cri.GroupLevel + 1)) + 4;
                        
                        // For an expanded group, a vertical line runs from the paired glyph (or
                        // from just under the header if nothing was stacked) down to this row; the
                        // horizontal tick added after it is drawn whether or not the group is
                        // collapsed.
                        if (!cri.ParentNode.IsCollapsed)
                        {
                            if (openGroupStack.Count > 0)
                            {
                                // Pops the innermost open glyph, which pairs correctly when ends
                                // arrive innermost first.
                                glyph = openGroupStack.Pop();
                                collapseLine = new CollapseLine(
                                    new Point(x2, glyph.Bounds.Y + 4),
                                    new Point(x2, translatedLineY));
                            }
                            else
                            {
                                collapseLine = new CollapseLine(
                                    new Point(x2, headerHeight + 1),
                                    new Point(x2, translatedLineY));
                            }
                            m_collapseLines.Add(collapseLine);
                        }
                        collapseLine = new CollapseLine(
                            new Point(x2, translatedLineY),
                            new Point(leftSpaceLength, translatedLineY));
                        m_collapseLines.Add(collapseLine);
                    }
                    else if (cri.IsGroupRow)
                    {
                        // Group rows get only a horizontal tick from their level's vertical line x
                        // to the content edge.
                        x2 = COLLAPSE_LEFT_GAP + (COLLAPSE_LEVEL_GAP * (cri.GroupLevel + 1)) + 4;
                        
                        collapseLine = new CollapseLine(
                            new Point(x2, translatedLineY),
                            new Point(leftSpaceLength, translatedLineY));
                        m_collapseLines.Add(collapseLine);
                    }
                }

            }

            // cleanup for groups that are marked as start,
            // but no matching end exists.  We'll end these at 
            // the end of the report.
            while (openGroupStack.Count > 0)
            {
                // Each leftover glyph gets a vertical line from its top + 4 down to one unit above
                // the panel bottom.
                glyph = openGroupStack.Pop();
                x2 = COLLAPSE_LEFT_GAP + (COLLAPSE_LEVEL_GAP * (glyph.CollapseRowInfo.GroupLevel + 1)) + 4;
                
                collapseLine = new CollapseLine(
                    new Point(x2, glyph.Bounds.Y + 4),
                    new Point(x2, panelHeight - 1));
                m_collapseLines.Add(collapseLine);
            }

            // Levels that were added but never marked drawn, such as those filled in by the
            // padding loop, get a vertical line spanning the whole panel below the header.
            loops = 0;
            while (loops < collapseDrawn.Count)
            {
                if (!collapseDrawn[loops])
                {
                    x2 = COLLAPSE_LEFT_GAP + (COLLAPSE_LEVEL_GAP * (loops + 1)) + 4;

                    collapseLine = new CollapseLine(
                        new Point(x2, headerHeight + 1),
                        new Point(x2, panelHeight - 1));
                    m_collapseLines.Add(collapseLine);
                }
                loops ++;
            }
        }
        
        #endregion
    }
}
