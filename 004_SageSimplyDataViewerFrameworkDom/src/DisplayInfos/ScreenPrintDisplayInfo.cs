/*
 * Draws report primitives and cells onto a GDI+ Graphics whose page unit is forced to points, for
 * screen and print subclasses. DrawCell is the main path: it builds the cell rectangle, DrawString
 * trims the text to width, paints find-all highlights and then the current-find highlight, draws
 * the text, and AddUnderlining adds single or double rules. Highlight positions come from
 * FindHelper indexes, measured with MeasureCharacterRanges and converted from pixels to points. A
 * null Graphics is accepted at construction, but DrawCell, the fill and draw methods and
 * MeasureString of a non-empty string call it directly, so it must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    public abstract class ScreenPrintDisplayInfo : DisplayInfo
    {
        private const GraphicsUnit m_unitOfMeasure = GraphicsUnit.Point;
        Graphics m_graphics;
        #region Public Methods

        public ScreenPrintDisplayInfo(Graphics g)
        {
            m_graphics = g;
            // Null is allowed here; when present, setting PageUnit makes every coordinate used by
            // this class a point.
            if (m_graphics != null)
                m_graphics.PageUnit = GraphicsUnit.Point;
        }

        public FindInfo FindInfo
        {
            get { return m_findInfo; }
            set { m_findInfo = value; }
        }

        #endregion

        #region Private Methods
        protected Graphics Graphics
        {
            get { return m_graphics; }
            // The setter also sets PageUnit on the new value, so it needs a non-null Graphics.
            set
            {
                m_graphics = value;
                m_graphics.PageUnit = GraphicsUnit.Point;
            }
        }
        private FindInfo m_findInfo;

        protected override bool UseHeightCache { get { return true; } }

        public override void DrawLine(Pen pen, Point point1, Point point2)
        {
            Graphics.DrawLine(pen, point1, point2);
        }

        public override void FillRectangle(Color fillColor, Rectangle rect)
        {
            using (Brush brush = new SolidBrush(fillColor))
            {
                m_graphics.FillRectangle(brush, rect);
            }
        }

        public override void DrawRectangle(Color borderColor, Rectangle rect)
        {
            using (Pen pen = new Pen(borderColor))
            {
                m_graphics.DrawRectangle(pen, rect);
            }
        }

        public override void FillPie(Color color, Rectangle rect, double startDeg, double endDeg)
        {
            using (Brush brush = new SolidBrush(color))
            {
                m_graphics.FillPie(brush, rect, (float)startDeg, (float)endDeg);
            }
        }

        public override void DrawCell(CellComponent cell)
        {
            // Rectangle at the cell's absolute position with its bounds' size; Row and
            // ExportColumn identify the cell when matching the current find result.
            Rectangle r = new Rectangle(cell.ActualX, cell.ActualY, cell.Bounds.Width,
                                            cell.Bounds.Height);
            int row = cell.Row;
            int col = cell.ExportColumn;
            DrawString(cell.DisplayString, cell.TextStyle, r, row, col);
            AddUnderlining(cell);
        }

        /// <summary>
        /// Paints only when find text is set, a hit was found, highlighting is on, this cell is the
        /// current row and column, and the current CharacterIndex is one of this cell's match
        /// indexes.
        /// </summary>
        private void HighLightTextForFindCurrent(string text, string trimmedText, Rectangle rect, Font font, StringFormat format, int cellRow, int cellColumn)
        {
            if (this.FindInfo == null || this.FindInfo.FindText.Length == 0 || text.Length == 0 || !this.FindInfo.IsFound)
                return;
                
            if (this.FindInfo.HighlightFind != true || this.FindInfo.CurrentCol != cellColumn || this.FindInfo.CurrentRowNum != cellRow)
                return;
            
            List<int> foundIndexes = FindHelper.FindStringInCell(this.FindInfo, text);

            bool isNotFound = true;
            // Stops at the first index equal to CharacterIndex; for example, matches [2, 9] with
            // CharacterIndex 9 leave isNotFound false after the second check.
            for (int i = 0; i < foundIndexes.Count && isNotFound != false; i++)
                isNotFound = foundIndexes[i] != this.FindInfo.CharacterIndex;
            if (isNotFound)
                return;

            using (Brush brush = new SolidBrush(this.FindInfo.FindColor))
            {
                int index = this.FindInfo.CharacterIndex;
                string text2Measure = this.FindInfo.FindText;
                // If the match runs past the trimmed text (length taken without leading or
                // trailing dots), the highlight is clamped to the tail; for example, trimmed
                // "abcdef", index 4 and find length 5 give 9 > 6, so only "ef" (length 2) is
                // highlighted.
                if (index + text2Measure.Length > trimmedText.Trim('.').Length)
                {
                    index = Math.Min(index, trimmedText.Trim('.').Length);
                    text2Measure = trimmedText.Substring(index, trimmedText.Length - index);
                }
                HighLightText(trimmedText, index, text2Measure.Length, rect, font, brush, format);
            }
        }

        /// <summary>
        /// Highlights every match in HighlightAllColor, in any cell, whenever HighlightAll is on;
        /// indexes come from the full text but are measured against the trimmed text with the same
        /// clamping.
        /// </summary>
        private void HighLightTextForFindAll(string text, string trimmedText, Rectangle rect, Font font, StringFormat format)
        {
            if (this.FindInfo == null || this.FindInfo.FindText.Length == 0 || text.Length == 0 || this.FindInfo.HighlightAll != true)
                return;

            List<int> foundIndexes = FindHelper.FindStringInCell(this.FindInfo, text);
            if (foundIndexes.Count > 0)
            {
                using (Brush brush = new SolidBrush(this.FindInfo.HighlightAllColor))
                {
                    foreach (int index in foundIndexes)
                    {
                        int i = index;
                        string text2Measure = this.FindInfo.FindText;
                        if (i + text2Measure.Length > trimmedText.Trim('.').Length)
                        {
                            i = Math.Min(i, trimmedText.Trim('.').Length);
                            text2Measure = trimmedText.Substring(i, trimmedText.Length - i);
                        }
                        HighLightText(trimmedText, i, text2Measure.Length, rect, font, brush, format);
                    }
                }
            }
        }

        private void HighLightText(string entireText, int index, int length, Rectangle rect, Font font, Brush highLightBrush, StringFormat format)
        {
            // Three ranges split the text into before, match and after, and only the middle
            // region's bounds are used; the third length is entireText.Length - index - length.
            CharacterRange[] characterRanges ={ 
                                                 new CharacterRange( 0, index),
                                                 new CharacterRange( index, length),
                                                 new CharacterRange( index + length, entireText.Length - index - length)
                                             };
            int x = rect.X;
            int y = rect.Y;
            int width = rect.Width;
            int height = rect.Height;
            
            RectangleF layoutRect = new RectangleF((float)x, (float)y, (float)width, (float)height);

            // The ranges are set on the caller's StringFormat and reset to empty right after
            // measuring, so the later DrawString with the same format carries no measurable
            // ranges.
            format.SetMeasurableCharacterRanges(characterRanges);
            Region[] characterRegions = Graphics.MeasureCharacterRanges(entireText, font, layoutRect, format);
            format.SetMeasurableCharacterRanges(new CharacterRange[0]);

            // The region bounds are treated as pixels and converted to points, since PageUnit is
            // points; the height gets 4 extra before conversion.
            RectangleF originalRect = characterRegions[1].GetBounds(Graphics);
            x = PointPixelHelper.ConvertXPixelToPoint((int)originalRect.X, Graphics);
            y = PointPixelHelper.ConvertYPixelToPoint((int)originalRect.Y, Graphics);
            width = PointPixelHelper.ConvertXPixelToPoint((int)originalRect.Width, Graphics);
            height = PointPixelHelper.ConvertYPixelToPoint((int)originalRect.Height + 4, Graphics);
            Graphics.FillRectangle(highLightBrush, new Rectangle(x, y, width, height));
        }

        private void DrawString(string text, TextualStyle style, Rectangle rect, int cellRow, int cellColumn)
        {
            // A null style falls back to black text and the default font, and keeps default
            // alignment.
            Color fontColor = Color.Black;
            if (style != null)
                fontColor = style.FontColor;

            using (Brush brush = new SolidBrush(fontColor))
            {
                // A null style falls back to a copy of the system default font.
                using (Font font = (style != null) ? style.CreateFont() : (Font)SystemFonts.DefaultFont.Clone())
                {
                    using (StringFormat format = new StringFormat(StringFormat.GenericDefault))
                    {
                        if (style != null)
                            format.Alignment = (style.HAlignment == HAlign.Right) ? StringAlignment.Far : (style.HAlignment == HAlign.Left) ? StringAlignment.Near : StringAlignment.Center;
                        int height = rect.Height + 4; // we don't care about the height but we need a rect width a nonzero height to hold the text.
                        int width = rect.Width;

                        Rectangle rect2 = new Rectangle(rect.X, rect.Y, width, height);

                        // trimmedText is what gets drawn and measured for highlights, while find
                        // indexes are computed on the full text.
                        string trimmedText = SplitAndCheckStringLength(text, width, style);
                        // Highlights are painted before the text so the text lies over them;
                        // find-all goes first, so the current match's color ends up on top.
                        HighLightTextForFindAll(text, trimmedText, rect2, font, format);
                        HighLightTextForFindCurrent(text, trimmedText, rect2, font, format, cellRow, cellColumn);

                        // NoClip lets text overflow the rectangle instead of being cut; these two
                        // settings affect only the final DrawString, not the earlier measurements.
                        format.FormatFlags |= StringFormatFlags.NoClip;
                        format.LineAlignment = StringAlignment.Center;
                        m_graphics.DrawString(trimmedText, font, brush, rect2, format);

                        if (style != null && style.IsUnderLine)
                        {
                            // The style underline sits 2 below the cell and spans the measured
                            // width of the trimmed text; cell underlining in AddUnderlining sits
                            // at 4 and 6 below.
                            int y = rect.Y + rect.Height + 2;
                            int x1 = (int)MeasureString(trimmedText, style).Width;
                            DrawLine(new Point(rect.X, y), new Point(rect.X + x1, y));
                        }
                    }
                }
            }
        }

        public override int GetHeight(TextualStyle style)
        {
            return GetHeight(this.Graphics, style);
        }

        public override Dimension MeasureString(string str, TextualStyle style)
        {
            // An empty string returns 0 by 0 without touching Graphics.
            if (str == "")
        	{
                Dimension emptyStringDimension = new Dimension();
                return emptyStringDimension;
            }

            SizeF size = new SizeF();
            using ( Font font = (style != null) ? style.CreateFont() : (Font)SystemFonts.DefaultFont.Clone() )
            {
                size = Graphics.MeasureString(str, font );
            }

            Dimension theSize = new Dimension(size.Width, size.Height);

            return theSize;
        }

        /// <summary>
        /// Creates a black pen for each call and disposes it afterward; it routes through the
        /// virtual DrawLine, so subclasses overriding that method also control these lines.
        /// </summary>
        private void DrawLine(Point point1, Point point2)
        {
            using (Pen pen = new Pen(Color.Black))
            {
                DrawLine(pen, point1, point2);
            }
        }

        private void AddUnderlining(CellComponent cell)
        {
            // Single draws one rule 4 below the cell; Double passes both checks and adds a second
            // rule at 6. Both rules are inset one unit at each end.
            if(cell.Underlining == CellUnderline.Single || cell.Underlining == CellUnderline.Double)
            {
                int y = cell.ActualY + cell.Bounds.Height + 4;
                int x1 = cell.ActualX + 1;
                Point point1 = new Point(x1, y);
                Point point2 = new Point(cell.ActualX + cell.Bounds.Width - 1, y);
                DrawLine(point1, point2);
            }
            if(cell.Underlining == CellUnderline.Double)
            {
                int y = cell.ActualY + cell.Bounds.Height + 6;
                int x1 = cell.ActualX + 1;
                Point point1 = new Point(x1, y);
                Point point2 = new Point(cell.ActualX + cell.Bounds.Width - 1, y);
                DrawLine(point1, point2);
            }
        }
        #endregion
    }
}
