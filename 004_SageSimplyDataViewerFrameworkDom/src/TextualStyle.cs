/*
 * Holds text style settings for report cells: colour, font family and size, alignment, background
 * and bold, italic and underline flags, with defaults of black 8-point Arial on white. A
 * constructor keeps a requested font family only if System.Drawing can build a FontFamily for it.
 * Clone, CopyTo and Equals each handle all eight fields. CreateFont turns the settings into a
 * System.Drawing.Font, dropping styles the family cannot provide.
 */
using System;
using System.Drawing;

using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain
{
    public class TextualStyle
    {
        Color m_fontColor = Color.Black;
        string m_fontFamily = "Arial";
        short m_fontSize = 8;
        HAlign m_hAlign;
        Color m_backGroundColor = Color.White;

        bool m_isBold;
        bool m_isItalic;
        bool m_isUnderline;

        public TextualStyle()
        { }

        public TextualStyle(Color fontColor, string fontFamily, short fontSize, HAlign hAlign)
        {
            m_fontColor = fontColor;
            
            
            //test fonts
            try
            {
                // Building a FontFamily throws for a family that is not installed; the empty catch
                // then leaves the default "Arial" in place. The FontFamily property setter does no
                // such check.
                FontFamily dummy = new FontFamily(fontFamily);
                dummy.Dispose();
                m_fontFamily = fontFamily;
            }
            catch{}

            m_fontSize = fontSize;
            m_hAlign = hAlign;
        }

        public TextualStyle(Color fontColor, string fontFamily, short fontSize, HAlign hAlign, Color backGroundColor)
            : this (fontColor, fontFamily, fontSize, hAlign)
        {
            m_backGroundColor = backGroundColor;
        }

        public TextualStyle(Color fontColor, string fontFamily, short fontSize, HAlign hAlign, 
								bool bold, bool italic)
            : this(fontColor, fontFamily, fontSize, hAlign)
        {
            IsBold = bold;
            IsItalic = italic;
        }
			
		public TextualStyle(Color fontColor, string fontFamily, short fontSize, HAlign hAlign, 
								bool bold, bool italic, Color backGroundColor)
			: this(fontColor, fontFamily, fontSize, hAlign, backGroundColor)
		{
			// Also set by the chained constructor; only bold and italic are new here.
			m_backGroundColor = backGroundColor;
            IsBold = bold;
            IsItalic = italic;
        }


        public Color FontColor
        {
            get { return m_fontColor; }
            set { m_fontColor = value; }
        }
        public string FontFamily
        {
            get { return m_fontFamily; }
            set { m_fontFamily = value; }
        }
        public short FontSize
        {
            get { return m_fontSize; }
            set { m_fontSize = value; }
        }
        public HAlign HAlignment
        {
            get { return m_hAlign; }
            set { m_hAlign = value; }
        }
        public Color BackgroundColor
        {
            get { return m_backGroundColor; }
            set { m_backGroundColor = value; }
        }

        public bool IsBold
        {
            get { return m_isBold; }
            set { m_isBold = value; }
        }

        public bool IsItalic
        {
            get { return m_isItalic; }
            set { m_isItalic = value; }
        }
        public bool IsUnderLine
        {
            get { return m_isUnderline ; }
            set { m_isUnderline = value; }
        }

        public TextualStyle Clone()
        {
            // Every field is a value type or a string, so the copy shares nothing that can change
            // with the original.
            return this.MemberwiseClone() as TextualStyle;
        }

        /// <summary>
        /// Writes all eight fields into an existing instance, so objects that already hold that
        /// instance see the new values.
        /// </summary>
        public void CopyTo(TextualStyle obj)
        {
            obj.m_backGroundColor = m_backGroundColor;
            obj.m_fontColor = m_fontColor;
            obj.m_fontFamily = m_fontFamily;
            obj.m_fontSize = m_fontSize;
            obj.m_hAlign = m_hAlign;
            obj.m_isBold = m_isBold;
            obj.m_isItalic = m_isItalic;
            obj.m_isUnderline = m_isUnderline;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Requires the exact same runtime type, so a subclass instance never equals a base
            // instance.
            if (GetType() != obj.GetType()) return false;

            TextualStyle typedObj = obj as TextualStyle;

            return typedObj.m_backGroundColor.Equals(this.m_backGroundColor) &&
                    typedObj.m_fontColor.Equals(m_fontColor) && 
                    typedObj.m_fontFamily.Equals(m_fontFamily) &&
                    typedObj.m_fontSize.Equals(m_fontSize) &&
                    typedObj.m_hAlign.Equals(m_hAlign) &&
                    typedObj.m_isBold.Equals(m_isBold) &&
                    typedObj.m_isItalic.Equals(m_isItalic) &&
                    typedObj.m_isUnderline.Equals(m_isUnderline);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public System.Drawing.Font CreateFont()
        {
            string family = FontFamily;
            short size = FontSize;
            FontStyle style = FontStyle.Regular;
            using (FontFamily fam = new FontFamily(family))
            {

                // Bold and italic are added only when the family supports each one alone.
                if (IsBold && fam.IsStyleAvailable(FontStyle.Bold))
                    style |= FontStyle.Bold;
                if (IsItalic && fam.IsStyleAvailable(FontStyle.Italic))
                    style |= FontStyle.Italic;
                // If the family cannot provide the combined style, FontStyle values are tried in
                // ascending order, so Regular comes first, and the first style the family supports
                // is used.
                if (!fam.IsStyleAvailable(style))
                {
                    Array styles = System.Enum.GetValues(typeof(FontStyle));
                    foreach (FontStyle s in styles)
                    {
                        if (fam.IsStyleAvailable(s))
                            return new System.Drawing.Font(family, size, s);
                    }
                }
            }

            return new System.Drawing.Font(family, size, style);
        }
    }
}
