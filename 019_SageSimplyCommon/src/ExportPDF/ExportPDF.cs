/*
 * Writes a PDF file through the PDF creator library using one shared instance that holds the open
 * document, the current page and the current drawing state. Callers get Instance and call
 * Initialize with a path and page size. They then set a font, font size, pen and text colour
 * before drawing lines, filled frames, images and text on the current page. EndCurrentPage and
 * StartNewPage move from page to page. FinishExport saves the last page, ends the save, closes the
 * file, shuts the library down and drops the instance, so the next Instance call starts fresh.
 */
using System.IO;
using Amyuni.PDFCreator;
using System.Drawing;

namespace Sage.Simply.Common.ExportPDF
{
    public class ExportPDF
    {

        //--------------------------------------------
        // Pintes HAlign Enumeration.
        //--------------------------------------------
        public enum HAlign
        {
            /// <summary>
            /// Each value is cast to int and written straight to the text object's HorzAlign
            /// attribute, so the numbers themselves are what the library receives.
            /// </summary>
            Left = 1,
            Center = 2,
            Right = 3
        }
        //--------------------------------------------
        // Pintes VAlign Enumeration.
        //--------------------------------------------
        public enum VAlign
        {
            /// <summary>
            /// Cast to int and written to VertAlign in TextOutString, so these numbers must keep
            /// matching what the library expects.
            /// </summary>
            Top = 1,
            Center = 2,
            Bottom = 3
        }

        //--------------------------------------------
        // Pintes member variables.
        //--------------------------------------------
        private static ExportPDF m_instance;
        /// <summary>
        /// Opened by Initialize with FileMode.Create, so an existing file at the path is
        /// overwritten. It is closed only by FinishExport.
        /// </summary>
        private FileStream m_fileStream;
        private IacDocument m_document;
        private IacPage m_page;

        /// <summary>
        /// Kept apart from m_currFont and used in the font string in place of the Font's own size.
        /// Initialize resets it to 0, so text drawn before SetFontSize gets size 0.
        /// </summary>
        private int m_fontSize;
        /// <summary>
        /// One-based number of the page being drawn. Initialize sets it to 1 and StartNewPage
        /// increments it.
        /// </summary>
        private int m_currPageNum;
        private Font m_currFont;
        private Pen m_currPen;
        private Color m_currTextColor;

        //--------------------------------------------
        // Member variables for PageInformation
        //--------------------------------------------
        int m_paperWidth;
        /// <summary>
        /// Page size and orientation are kept from Initialize so InitializePage can apply them to
        /// every page added later.
        /// </summary>
        int m_paperHeight;
        bool m_landscape;

        //--------------------------------------------
        // constructor
        //--------------------------------------------
        private ExportPDF()
        {
        }
        //--------------------------------------------
        // AccessProperty for the instance of the class
        //--------------------------------------------
        public static ExportPDF Instance
        {
            get
            {
                // Creates the instance on first access. The same object is returned until
                // FinishExport sets it back to null.
                if (m_instance == null)
                {
                    m_instance = new ExportPDF();
                    return m_instance;
                }
                else
                    return m_instance;
            }
        }

        #region Functions

        //--------------------------------------------
        public static void FinishExport() {
            // Does nothing when no instance exists, so repeated calls are harmless.
            if(m_instance != null){
                if(m_instance.m_document != null){
                    // Saves the current page number, clears the page and ends the save, and only
                    // then closes the stream the document was saving into.
                    m_instance.m_document.SavePageNumber(m_instance.m_currPageNum);
                }
                if(m_instance.m_page != null){
                    m_instance.m_page.Clear();
                }
                if (m_instance.m_document != null){
                    m_instance.m_document.EndSave();
                }
                if (m_instance.m_fileStream != null){
                    m_instance.m_fileStream.Close();
                }
                // Pairs with the acPDFCreatorLib.Initialize call made in Initialize.
                acPDFCreatorLib.Terminate();

                // The pen and font held last are disposed here. A Font passed to SetFont must not
                // be used after this call.
                if(m_instance.m_currPen != null){
                    m_instance.m_currPen.Dispose();
                }

                if(m_instance.m_currFont != null){
                    m_instance.m_currFont.Dispose();
                }

                // With the instance cleared, a later export needs Instance and Initialize again
                // and starts from the default state.
                m_instance = null;
            }
        }

        //--------------------------------------------
        public bool Initialize(string szFilePath,
                                int paperWidth,
                                int paperHeight,
                                bool isLandscape)
        {
            // Initialize the Licensing for Pintes.
            acPDFCreatorLib.Initialize();
            acPDFCreatorLib.SetLicenseKey("Example Licensee",
                                          "LICENSE_KEY_PLACEHOLDER");

            m_document = new IacDocument();


            // If the file cannot be created, Initialize returns false after the library has been
            // initialised and m_document created, but before any page is fetched. Drawing calls
            // must not follow a false result.
            try {
                    m_fileStream = new FileStream(szFilePath, FileMode.Create);
                  }
            catch(System.Exception){ 
                return false;
            }

            // StartSave binds the document to the stream. Page 1 is then fetched and sized before
            // anything is drawn.
            m_document.StartSave(m_fileStream, IacFileSaveOption.acSaveAsDocument);
            m_currPageNum = 1;

            m_paperWidth = paperWidth;
            m_paperHeight = paperHeight;
            m_landscape = isLandscape;

            m_page = m_document.GetPage(m_currPageNum);
            InitializePage();

            // Resets the drawing state to black text, font size 0, no font and no pen. SetFont and
            // SetPen must be called before TextOutString and DrawLine, because both read these
            // fields directly.
            m_currTextColor = Color.Black;
            m_fontSize = 0;

            m_currFont = null;
            m_currPen = null;

            return true;
        }

		//--------------------------------------------
        public void StartNewPage() {
            // Adds and fetches the next page, then sizes it like page 1. Saving the previous page
            // is left to EndCurrentPage.
            m_currPageNum++;
            m_document.AddPage(m_currPageNum);

            m_page = m_document.GetPage(m_currPageNum);
            InitializePage();

        } // end of function StartNewPage

        public void EndCurrentPage() {
            // Reaches the document through the static m_instance, which is the same object as this
            // for any instance obtained from Instance.
            m_instance.m_document.SavePageNumber(m_instance.m_currPageNum);
        }//end

        //--------------------------------------------
        public void InitializePage()
        {
            // Applies the stored paper size and orientation and sets all four margins to zero.
            m_page.Attribute("Width").Value = m_paperWidth;
            m_page.Attribute("Length").Value = m_paperHeight;
            m_page.Attribute("Landscape").Value = m_landscape;
            m_page.Attribute("TopMargin").Value = 0.0;
            m_page.Attribute("BottomMargin").Value = 0.0;
            m_page.Attribute("LeftMargin").Value = 0.0;
            m_page.Attribute("RightMargin").Value = 0.0;

        } // End of Function InitializePage ...

        //--------------------------------------------
        public Pen SetPen(Pen pen)
        {
            // Takes the new pen and disposes the previous one, so the caller must not use the old
            // pen afterwards. The return value is always null.
            Pen temp = m_currPen;
            m_currPen = pen;

            if(temp != null){
                temp.Dispose();
            }
            
            return null;
        }

        //--------------------------------------------
        public Font SetFont(Font font)
        {
            // Unlike SetPen, the previous font is handed back undisposed, so disposing it is up to
            // the caller.
            Font temp = m_currFont;
            m_currFont = font;
            return temp;
        }

        //--------------------------------------------
        public void SetFontSize(int fontSize)
        {
            m_fontSize = fontSize;
        }

        //--------------------------------------------
        public Color SetTextColor(Color color)
        {
            // Returns the previous colour so a caller can restore it after drawing.
            Color temp = m_currTextColor;
            m_currTextColor = color;
            return temp;
        }

        //--------------------------------------------
        public void DrawLine(int fromX, int fromY, int toX, int toY)
        {		
            // For a line object, Left and Top hold the start point and Right and Bottom hold the
            // end point. The colour comes from the current pen, but width is fixed at 1 and style
            // at "0" whatever the pen's own settings.
            IacObject pintesLine = m_page.CreateObject(IacObjectType.acObjectTypeLine, "");
            pintesLine.Attribute("Left").Value = fromX;
            pintesLine.Attribute("Right").Value = toX;
            pintesLine.Attribute("Top").Value = fromY;
            pintesLine.Attribute("Bottom").Value = toY;
			pintesLine.Attribute("StrokeColor").Value = Sage.Simply.DataViewerFramework.Domain.DisplayInfos.PdfDisplayInfo.GetColorValue( m_currPen.Color );
			pintesLine.Attribute("StrokeWidth").Value = 1;
            pintesLine.Attribute("StrokeStyle").Value = "0";
        }

        //--------------------------------------------
        public void FillFrame(Rectangle rect, Color bgColor)
		{
			// One converted colour value is used for both the fill and the stroke, so the border
			// and the fill match.
			int nColorInt = Sage.Simply.DataViewerFramework.Domain.DisplayInfos.PdfDisplayInfo.GetColorValue( bgColor );
			IacObject frame = m_page.CreateObject(IacObjectType.acObjectTypeFrame, "");
			frame.Attribute("Left").Value = rect.Left;
            frame.Attribute("Right").Value = rect.Right;
            frame.Attribute("Top").Value = rect.Top;            
			frame.Attribute("Bottom").Value = rect.Bottom;
			
			frame.Attribute("BackColor").Value = nColorInt;
			frame.Attribute("FrameType").Value = 1;
			frame.Attribute("FillStyle").Value = 1;
			frame.Attribute("StrokeColor").Value = nColorInt;
		}

		//--------------------------------------------
		public void DrawImage(string fileName, Rectangle rect)
		{
			// Creates a picture object sized to rect that refers to the image by file name rather
			// than by loaded image data.
			IacObject image = m_page.CreateObject(IacObjectType.acObjectTypePicture, "");
			image.Attribute("Left").Value = rect.Left;
            image.Attribute("Right").Value = rect.Right;
            image.Attribute("Top").Value = rect.Top;            
			image.Attribute("Bottom").Value = rect.Bottom;
			image.Attribute("FileName").Value = fileName;
		}

        //--------------------------------------------
        public bool TextOutString(Rectangle rect, string stringDisp,
                                ExportPDF.HAlign horzAlign, ExportPDF.VAlign vertAlign)
        {
            //Needs a specific file format
            //"FontName,Size,Weight,Italic(1 or 0),Underline(1 or 0)"
            string fontFile = m_currFont.Name;

            // Bold maps to weight 700 and regular to 400. For example, a bold, non-italic,
            // underlined Arial at size 10 gives "Arial,10,700,0,1".
            int weight = m_currFont.Bold ? 700 : 400;
            bool italics = m_currFont.Italic;
            bool underline = m_currFont.Underline;

            // The size comes from m_fontSize, read through m_instance, not from m_currFont.Size.
            string fontString = string.Format("{0},{1},{2},{3},{4}", fontFile, m_instance.m_fontSize, weight, italics ? 1 : 0, underline ? 1 : 0);

            IacObject text = m_page.CreateObject(IacObjectType.acObjectTypeText, "");
            text.Attribute("TextFont").Value = fontString;
            text.Attribute("Left").Value = rect.Left;
            text.Attribute("Right").Value = rect.Right;
            text.Attribute("Top").Value = rect.Top;
            text.Attribute("Bottom").Value = rect.Bottom;
            // Enum values 1 to 3 pass straight through as the alignment codes.
            text.Attribute("HorzAlign").Value = (int)horzAlign;
            text.Attribute("VertAlign").Value = (int)vertAlign;
            text.Attribute("Text").Value = stringDisp;
            text.Attribute("TextColor").Value = Sage.Simply.DataViewerFramework.Domain.DisplayInfos.PdfDisplayInfo.GetColorValue( m_currTextColor );
             
            // Always returns true.
            return true;
        }

        //--------------------------------------------
        #endregion
    }
}
