/*
 * Holds a viewer's find request (text, case option, highlight-all flag) and the position of the
 * current match (row, column, character index). Setting FindText or MatchCase to a different value
 * clears IsFound and HighlightFind, so an earlier match stops counting as current. Assigning the
 * value already held changes nothing. The position fields are plain storage written by viewers,
 * and DataViewer.ResetFindInfo sets them back to zero. The two colors default to light green for
 * FindColor and yellow for HighlightAllColor.
 */
using System;
using System.Windows;
using System.Drawing;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    /// <summary>
    /// Represents the Find state of a data viewer.
    /// </summary>
    public class FindInfo
    {
        private String m_findText = "";
        private Color m_findColor = Color.LightGreen;
        private Color m_highlightAllColor = Color.Yellow;
        private int m_rowID;
        private int m_currentRow;
        private int m_currentCol;
        private int m_charIndex;

        private bool m_highlightFind;
        private bool m_highlightAll;
        private bool m_matchCase;
        private bool m_isFound;

        public FindInfo()
        {
            m_findText = "";
            m_matchCase = false;
        }

        /// <summary>
        /// Values are stored directly, without the change checks in the setters.
        /// </summary>
        public FindInfo(String text, bool matchCase)
        {
            m_findText = text;
            m_matchCase = matchCase;
        }

        public string FindText
        {
            get { return m_findText; }
            // Strings are compared by value, so assigning equal text keeps the current match
            // state.
            set { if(m_findText != value) 
                  {
                      IsFound = false;
                      HighlightFind = false;
                      m_findText = value;
                  }
            }
        }

        public bool MatchCase
        {
            get { return m_matchCase; }
            set
            {
                // Only a real change of the case option clears the match, since the same text may
                // match differently.
                if (m_matchCase != value)
                {
                    IsFound = false;
                    HighlightFind = false;
                    m_matchCase = value;
                }
            }
        }

        public bool IsFound
        {
            get { return m_isFound; }
            set { m_isFound = value; }
        }

        public int CurrentRowNum
        {
            get { return m_currentRow; }
            set { m_currentRow = value; }
        }

        public int RowID
        {
            get { return m_rowID; }
            set { m_rowID = value; }
        }

        public int CurrentCol
        {
            get { return m_currentCol; }
            set { m_currentCol = value; }
        }

        public int CharacterIndex
        {
            get { return m_charIndex; }
            set { m_charIndex = value; }
        }

        public bool HighlightFind
        {
            get { return m_highlightFind; }
            set { m_highlightFind = value; }
        }

        public bool HighlightAll
        {
            get { return m_highlightAll; }
            set { m_highlightAll = value; }
        }

        public Color FindColor
        {
            get { return m_findColor; }
            set { m_findColor = value; }
        }

        public Color HighlightAllColor
        {
            get { return m_highlightAllColor; }
            set { m_highlightAllColor = value; }

        }
    }
}
