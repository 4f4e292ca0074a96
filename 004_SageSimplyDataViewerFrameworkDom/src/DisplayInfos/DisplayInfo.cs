using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using System.Drawing;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    /// <summary>
    /// Provides an abstracted way to display the DataViewer.   This allows the
    /// implementer to take the logical structure of the report and to
    /// construct a visual display.
    /// 
    /// Specifically, this object encapsulates scrolling information.  Note the following
    /// values:
    /// 
    /// Position: The current position in the viewer that is displayed.  0,0 implies
    /// the viewer is in the upper left corner of the total document, PaintRect.
    /// 
    /// VisibleRect: The displayed rectangle in the overall view.  This allows us to
    /// implement print preview displaying a page.  
    /// 
    /// Max: The maximum position that the DataViewer Position may be at (Vertically).
    /// It should not be less than 0.
    /// 
    /// PaintRect: The area that the DataViewer should paint the total size of the display.
    /// The scrolled window that allows the user to see the PaintRect is the Position/VisibleRect 
    /// associated values. NOTE: The X member of paintRect is not honored.
    /// </summary>
    public abstract class DisplayInfo : IComparable
    {
        #region Private Members

        private ScrollInfo m_currScrollInfo;  
        private ScrollInfo m_maxScrollInfo;
        private ScrollInfo m_scrollPageInfo;

        private PaginateInfo m_paginateInfo;

        protected Rectangle m_paintRect;
        protected Rectangle m_visibleRect;
        private Dictionary<TextualStyle, int> m_heightCache;

        #endregion

        #region Abstract Methods

        public abstract void DrawLine(Pen pen, Point from, Point to);

        public abstract void FillRectangle(Color fillColor, Rectangle rect);
        public abstract void DrawRectangle(Color borderColor, Rectangle rect);
        public abstract void FillPie(Color color, Rectangle rect, double startDeg, double endDeg);

        public abstract void DrawCell(CellComponent cell);

        #endregion

        #region Construction/Destruction

        public DisplayInfo()
        {
            // Starts with the largest possible area so nothing is clipped until a real size is
            // set.
            m_paintRect = new Rectangle(0, 0, int.MaxValue, int.MaxValue);
            m_visibleRect = m_paintRect;

            m_maxScrollInfo = new ScrollInfo();
            m_currScrollInfo = new ScrollInfo();
            m_scrollPageInfo = new ScrollInfo();


            // This virtual call runs from the base constructor, before any derived constructor
            // body, so an override must not depend on derived fields.
            if (UseHeightCache)
            {
                m_heightCache = new Dictionary<TextualStyle, int>();
            }
        }

        #endregion

        #region Public Properties

        public PaginateInfo PaginateInfo
        {
            get { return m_paginateInfo; }
            set { m_paginateInfo = value; }
        }

        public ScrollInfo CurrentScroll
        {
            get { return m_currScrollInfo; }
            set { m_currScrollInfo = value; }
        }

        public ScrollInfo MaxScroll
        {
            get { return m_maxScrollInfo; }
            set { m_maxScrollInfo = value; }
        }

        public ScrollInfo ScrollPage
        {
            get { return m_scrollPageInfo; }
            set { m_scrollPageInfo = value; }
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// X, Y represent the total display of the area
        /// </summary>
        public Rectangle PaintRect
        {
            get { return m_paintRect; }
            set { m_paintRect = value; }
        }

        public Rectangle VisibleRect
        {
            get { return m_visibleRect; }
            set { m_visibleRect = value; }
        }

        protected Dictionary<TextualStyle, int> HeightCache
        {
            get { return m_heightCache; }
        }

        protected virtual bool UseHeightCache
        {
            get { return false; }
        }
        #endregion

        #region Public Methods

        public bool Paginating()
        {
            return (m_paginateInfo != null);
        }

        public bool Hidden(int colId)
        {
            // Every column is shown when not paginating or when DisplayCols is null; otherwise
            // columns not in the list are hidden.
            return (m_paginateInfo != null && m_paginateInfo.DisplayCols != null && m_paginateInfo.DisplayCols.Contains(colId) == false);
        }

        public virtual int GetHeight(TextualStyle style)
        {
            return 1;
        }

        public virtual void FormatRow(RowComponent rowComp)
        { 
        
        }

        public virtual bool ShowPageHeader()
        { 
            return true;
        }

        /// <summary>
        /// This method will split the string using the default line feed 
        /// delimiter and will truncate any line that is greater than the
        /// limitsize. This will modify the string to contain an ellipses 
        /// if it is truncated.
        /// 
        /// e.g. this is a very long string that needs to be ...
        /// </summary>
        /// <param name="strToCheck"> String to check. </param>
        public string SplitAndCheckStringLength(string strToCheck, int limitWidth, TextualStyle style)
        {
            // A null input gives an empty list, so the method returns an empty string.
            List<string> strLines = SplitStrings(strToCheck, Environment.NewLine);

            // go thru each line of the list and check length.
            for (int i = 0; i < strLines.Count; i++)
            {
                strLines[i] = CheckStringLength(strLines[i], limitWidth, style);
            }

            // Put it all back wth a line feed to end each one of them.
            string result = "";
            for (int i = 0; i < strLines.Count; i++)
            {
                result += strLines[i];
                if (i != strLines.Count - 1)
                    result += Environment.NewLine;
            }
            return result;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Measured once per style when caching is on; the cache key relies on TextualStyle
        /// equality.
        /// </summary>
        protected int GetHeight(Graphics graphics, TextualStyle style)
        {
            if (UseHeightCache && HeightCache.ContainsKey(style))
            {
                return HeightCache[style];
            }

            int result = 10;
            
            using (Font font = style.CreateFont())
            {
                // The HDC must be released before other Graphics calls, which is why the
                // conversion comes after ReleaseHdc.
                IntPtr hdc = graphics.GetHdc();
                IntPtr currentHFont = font.ToHfont();

                IntPtr prevFont = Win32GdiInterop.SelectObject(hdc, currentHFont);
                Win32GdiInterop.TEXTMETRIC textmetric = new Win32GdiInterop.TEXTMETRIC();
                Win32GdiInterop.GetTextMetrics(hdc, ref textmetric);

                // One pixel is added to the line height on top of the font height and external
                // leading.
                result = textmetric.tmHeight + textmetric.tmExternalLeading + 1;

                // SelectObject hands back our HFONT once the previous font is restored, and that
                // handle is deleted here so it does not leak.
                Win32GdiInterop.DeleteObject(Win32GdiInterop.SelectObject(hdc, prevFont));
                graphics.ReleaseHdc(hdc);

                result = ConvertHeightToPoint(graphics, result);
            }
            
            if (UseHeightCache)
            {
                HeightCache.Add(style, result);
            }

            return result;
        }

        protected virtual int ConvertHeightToPoint(Graphics graphics, int height)
        {
            return PointPixelHelper.ConvertYPixelToPoint(height, graphics);
        }

        /// <summary>
        /// This method will check the length of the string and if it is too 
        /// long for the width given it will truncate the string with the 
        /// ellipses added (...).
        /// </summary>
        protected string CheckStringLength(string strToCheck, int limitWidth, TextualStyle style)
        {
            string returnStr = "";
            
            string str = strToCheck;
            
            Dimension dimension = MeasureString(str, style);
            float width = dimension.Width;
            
            string newStr = "";
            if (width > limitWidth)
            {
                string tempStr = str;
                // Cuts one character at a time and measures again with the ellipsis; for example a
                // 40-character line in 30 units wide may need many measurements.
                while (tempStr.Length > 0 && width > limitWidth)
                {
                    tempStr = tempStr.Substring(0, tempStr.Length - 1);
                    newStr = tempStr + "...";
                    Dimension localDimension = MeasureString(newStr, style);
                    width = localDimension.Width;
                }

                // When even "..." alone is too wide, fall back to "..", then ".", then nothing.
                if (tempStr.Length == 0 && width > limitWidth)
                {
                    tempStr = "..";
                    Dimension localDimension = MeasureString(tempStr, style);
                    width = localDimension.Width;
                    if (width > limitWidth)
                    {
                        tempStr = ".";
                    }

                    width = MeasureString(tempStr, style).Width;
                    if (width > limitWidth)
                    {
                        tempStr = "";
                    }

                    newStr = tempStr;
                }
            }
            else
            {
                newStr = str;
            }

            returnStr += newStr;
            return returnStr;
        }

        public virtual Dimension MeasureString(string str, TextualStyle style)
        {
            // The base measures in characters with one line of height; derived classes give real
            // sizes.
            return new Dimension(str.Length, 1);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// This method will split a string using the delimiter given.  The return
        /// is a list of string delimited by the given seperator.
        /// </summary>
        protected static List<string> SplitStrings(string str, string seperator)
        {
            List<string> returnList = new List<string>();

            if (str == null)
                return returnList;

            int foundIndex = 0;
            int seperatorLength = seperator.Length;
            string foundStr = String.Empty;
            
            // The separator is removed; a trailing separator gives a final empty entry, and an
            // input without one gives a single entry.
            while ((foundIndex = str.IndexOf(seperator)) >= 0)
            {
                foundStr = str.Substring(0, foundIndex);
                returnList.Add(foundStr);

                str = str.Substring(foundIndex + seperatorLength, str.Length - (foundIndex + seperatorLength));
            }

            returnList.Add(str);

            return returnList;
        }

        /// <summary>
        /// Default compare is to return 1 if the visible rect is not the same.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            // Any two infos with equal VisibleRect compare as 0; this is an equality check rather
            // than an ordering.
            if (obj == null)
            {
                return 1;
            }
            DisplayInfo cinfo = obj as DisplayInfo;
            if (cinfo.VisibleRect != VisibleRect)
            {
                return 1;
            }

            return 0;
        }

        #endregion

    }
}
