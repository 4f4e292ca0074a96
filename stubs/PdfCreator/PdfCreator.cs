// Stand-in for the outside PDF creator library that 019's ExportPDF calls (the namespace and names
// are the ones the code uses; no registry serves that library). Only the members the code calls.
// It does the work through PDFsharp: objects placed on a page (coordinates in twips, colours as
// 0x00BBGGRR) are drawn into a PDF page when the page is saved, and the document is written to
// the stream at EndSave. Fonts are found through fontconfig (fc-match).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Amyuni.PDFCreator
{
    public static class acPDFCreatorLib
    {
        public static void Initialize()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new FontConfigResolver();
        }

        /// <summary>
        /// This stub ignores the licensee and the key and does no check, unlike the library, which
        /// uses them to unlock its licensed use.
        /// </summary>
        public static void SetLicenseKey(string licensee, string key)
        {
        }

        /// <summary>
        /// This stub releases nothing here, unlike the library, which frees what Initialize set up.
        /// </summary>
        public static void Terminate()
        {
        }
    }

    public enum IacFileSaveOption
    {
        acSaveAsDocument,
        acFileSaveView
    }

    public enum IacObjectType
    {
        acObjectTypeLine,
        acObjectTypeFrame,
        acObjectTypeText,
        acObjectTypePicture,
        iacObjectTypeLine = acObjectTypeLine,
        iacObjectTypeText = acObjectTypeText
    }

    public class IacAttribute
    {
        public object Value { get; set; }
    }

    public class IacObject
    {
        private readonly Dictionary<string, IacAttribute> m_attributes = new Dictionary<string, IacAttribute>();

        internal IacObject(IacObjectType type)
        {
            Type = type;
        }

        internal IacObjectType Type { get; private set; }

        public IacAttribute Attribute(string name)
        {
            IacAttribute attribute;
            if (!m_attributes.TryGetValue(name, out attribute))
            {
                attribute = new IacAttribute();
                m_attributes[name] = attribute;
            }
            return attribute;
        }

        internal double Number(string name)
        {
            object value = Attribute(name).Value;
            return value == null ? 0 : Convert.ToDouble(value);
        }

        internal string Text(string name)
        {
            object value = Attribute(name).Value;
            return value == null ? "" : Convert.ToString(value);
        }

        // From twips to points.
        internal XRect Bounds()
        {
            return new XRect(new XPoint(Number("Left") / 20, Number("Top") / 20), new XPoint(Number("Right") / 20, Number("Bottom") / 20));
        }
    }

    public class IacPage : IacObject
    {
        internal readonly List<IacObject> Objects = new List<IacObject>();
        internal PdfPage Output;
        internal int Drawn;

        internal IacPage() : base(IacObjectType.acObjectTypeFrame)
        {
        }

        public IacObject CreateObject(IacObjectType type, string name)
        {
            // This stub keeps neither the name argument nor the new object's name, so the object
            // cannot later be found by it, unlike the library, which names the objects on a page.
            IacObject obj = new IacObject(type);
            Objects.Add(obj);
            return obj;
        }

        public void Clear()
        {
            Objects.Clear();
            Drawn = 0;
        }
    }

    public class IacDocument
    {
        private readonly List<IacPage> m_pages = new List<IacPage> { new IacPage() };
        private PdfDocument m_output;
        private Stream m_stream;

        public void StartSave(Stream stream, IacFileSaveOption option)
        {
            m_stream = stream;
            m_output = new PdfDocument();
        }

        public void AddPage(int pageNumber)
        {
            m_pages.Insert(pageNumber - 1, new IacPage());
        }

        public IacPage GetPage(int pageNumber)
        {
            return m_pages[pageNumber - 1];
        }

        // Draws the page's objects not yet drawn into its PDF page.
        public void SavePageNumber(int pageNumber)
        {
            IacPage page = GetPage(pageNumber);
            if (page.Output == null)
            {
                page.Output = m_output.AddPage();
                double width = page.Number("Width") / 20;
                double length = page.Number("Length") / 20;
                bool landscape = page.Attribute("Landscape").Value != null && Convert.ToBoolean(page.Attribute("Landscape").Value);
                page.Output.Width = XUnit.FromPoint(landscape ? length : width);
                page.Output.Height = XUnit.FromPoint(landscape ? width : length);
            }
            using (XGraphics graphics = XGraphics.FromPdfPage(page.Output, XGraphicsPdfPageOptions.Append))
            {
                for (; page.Drawn < page.Objects.Count; page.Drawn++)
                    Draw(graphics, page.Objects[page.Drawn]);
            }
        }

        public void EndSave()
        {
            m_output.Save(m_stream, false);
        }

        private static XColor Colour(IacObject obj, string name)
        {
            int bgr = (int)obj.Number(name);
            return XColor.FromArgb(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF);
        }

        private static void Draw(XGraphics graphics, IacObject obj)
        {
            XRect bounds = obj.Bounds();
            switch (obj.Type)
            {
                case IacObjectType.acObjectTypeLine:
                    XPen pen = new XPen(Colour(obj, "StrokeColor"), obj.Number("StrokeWidth"));
                    int style = (int)obj.Number("StrokeStyle");
                    pen.DashStyle = style == 1 ? XDashStyle.Dash : style == 2 ? XDashStyle.Dot : XDashStyle.Solid;
                    graphics.DrawLine(pen, obj.Number("Left") / 20, obj.Number("Top") / 20, obj.Number("Right") / 20, obj.Number("Bottom") / 20);
                    break;

                case IacObjectType.acObjectTypeFrame:
                    if (obj.Number("FillStyle") == 1)
                        graphics.DrawRectangle(new XSolidBrush(Colour(obj, "BackColor")), bounds);
                    if (obj.Number("FrameType") == 1)
                        graphics.DrawRectangle(new XPen(Colour(obj, "StrokeColor")), bounds);
                    break;

                case IacObjectType.acObjectTypePicture:
                    using (XImage image = XImage.FromFile(obj.Text("FileName")))
                        graphics.DrawImage(image, bounds);
                    break;

                case IacObjectType.acObjectTypeText:
                    // "Name,Size,Weight,Italic(1 or 0),Underline(1 or 0)"
                    string[] font = obj.Text("TextFont").Split(',');
                    XFontStyleEx fontStyle = XFontStyleEx.Regular;
                    if (int.Parse(font[2]) >= 700) fontStyle |= XFontStyleEx.Bold;
                    if (font[3] == "1") fontStyle |= XFontStyleEx.Italic;
                    if (font[4] == "1") fontStyle |= XFontStyleEx.Underline;
                    XStringFormat format = new XStringFormat();
                    // Alignment values: 1 left/top, 2 centre, 3 right/bottom.
                    int horz = (int)obj.Number("HorzAlign"), vert = (int)obj.Number("VertAlign");
                    format.Alignment = horz == 2 ? XStringAlignment.Center : horz == 3 ? XStringAlignment.Far : XStringAlignment.Near;
                    format.LineAlignment = vert == 2 ? XLineAlignment.Center : vert == 3 ? XLineAlignment.Far : XLineAlignment.Near;
                    graphics.DrawString(obj.Text("Text"), new XFont(font[0], double.Parse(font[1], System.Globalization.CultureInfo.InvariantCulture), fontStyle),
                        new XSolidBrush(Colour(obj, "TextColor")), bounds, format);
                    break;
            }
        }
    }

    // Finds a font file for a family through fontconfig, which substitutes a near font when the
    // family is not installed.
    internal class FontConfigResolver : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string pattern = familyName + (isBold ? ":weight=bold" : "") + (isItalic ? ":slant=italic" : "");
            ProcessStartInfo start = new ProcessStartInfo("fc-match", "-f %{file} \"" + pattern.Replace("\"", "") + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process process = Process.Start(start))
            {
                string file = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                return file.Length == 0 ? null : new FontResolverInfo(file);
            }
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }
    }
}
