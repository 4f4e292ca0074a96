/*
 * Wraps the gdi32 device-context and font-metric calls, forwarding them to the native library on
 * Windows and emulating them on Unix. On Unix a screen DC is the handle of a 1x1 bitmap's
 * Graphics, kept in static dictionaries together with the bitmap and the font last selected into
 * it; all three maps are guarded by locking s_screenDCs. Callers go through CreateDC with the
 * DISPLAY driver, SelectObject with a GDI+ font handle, and GetTextMetrics, then finish with
 * DeleteDC, which frees the emulated objects.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace Sage.Simply.DataViewerFramework.Domain
{
    public class Win32GdiInterop
    {
        /// <summary>
        /// Field order and types follow the native TEXTMETRIC, which GetTextMetrics fills by
        /// position. On Unix only the height, ascent, descent, external leading, weight and average
        /// width are written; the other fields keep the caller's values.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct TEXTMETRIC
        {
            public Int32 tmHeight;
            public Int32 tmAscent;
            public Int32 tmDescent;
            public Int32 tmInternalLeading;
            public Int32 tmExternalLeading;
            public Int32 tmAveCharWidth;
            public Int32 tmMaxCharWidth;
            public Int32 tmWeight;
            public Int32 tmOverhang;
            public Int32 tmDigitizedAspectX;
            public Int32 tmDigitizedAspectY;
            public char tmFirstChar;
            public char tmLastChar;
            public char tmDefaultChar;
            public char tmBreakChar;
            public Byte tmItalic;
            public Byte tmUnderlined;
            public Byte tmStruckOut;
            public Byte tmPitchAndFamily;
            public Byte tmCharSet;
        }

        /// <summary>
        /// Index values for GetDeviceCaps as defined in the Windows headers; pass them cast to int.
        /// </summary>
        public enum DeviceCapIndex : int
        {
            HORZRES = 8,
            VERTRES = 10,
            LOGPIXELSX = 88,
            LOGPIXELSY = 90,
            PHYSICALWIDTH = 110,
            PHYSICALHEIGHT = 111,
            PHYSICALOFFSETX = 112,
            PHYSICALOFFSETY = 113,
        }

        [DllImport("gdi32.dll", CharSet = CharSet.Auto, EntryPoint = "CreateDC")]
        private static extern IntPtr NativeCreateDC(string strDriver, string strDevice, string strOutput, IntPtr pData);

        [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
        private static extern Boolean NativeDeleteDC(IntPtr hDC);

        /// <summary>
        /// GetMapMode, SetMapMode, GetDeviceCaps and the kernel32 Global imports are public and
        /// have no Unix path in this class.
        /// </summary>
        [DllImport("gdi32")]
        public static extern int GetMapMode(IntPtr hDC);

        [DllImport("gdi32")]
        public static extern int SetMapMode(IntPtr hDC, int nMapMode);

        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        private static extern IntPtr NativeSelectObject(
          [System.Runtime.InteropServices.In] IntPtr hDC,		// handle to DC
          [System.Runtime.InteropServices.In] IntPtr font     // font handle
        );

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool NativeDeleteObject([System.Runtime.InteropServices.In] IntPtr objectHandle);

        [DllImport("gdi32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetTextMetrics")]
        private static extern bool NativeGetTextMetrics(IntPtr hdc, ref TEXTMETRIC lptm);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GlobalFree(IntPtr hMem);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GlobalUnlock(IntPtr hMem);

        #region Linux branch
        // gdi32 has no Linux library: there a device context is a 96 DPI screen surface of
        // System.Drawing (its GetHdc handle, which Graphics.FromHdc accepts), the font selected into
        // any DC handle is kept, and the text metrics are read from that font.

        private static bool IsUnix
        {
            get { return Environment.OSVersion.Platform == PlatformID.Unix; }
        }

        /// <summary>
        /// Graphics behind each emulated DC, keyed by its handle; this dictionary is also the lock
        /// for all three maps.
        /// </summary>
        private static readonly Dictionary<IntPtr, Graphics> s_screenDCs = new Dictionary<IntPtr, Graphics>();
        /// <summary>
        /// Font handle last selected into each DC; the font handle is not checked, and any DC
        /// handle may get an entry.
        /// </summary>
        private static readonly Dictionary<IntPtr, IntPtr> s_selected = new Dictionary<IntPtr, IntPtr>();
        // The bitmap under each screen DC, kept alive until DeleteDC (a collected bitmap frees the surface the DC draws on).
        private static readonly Dictionary<IntPtr, Bitmap> s_bitmaps = new Dictionary<IntPtr, Bitmap>();

        /// <summary>
        /// GDI+ flat API calls that read a font handle's family, style, size and unit; each returns
        /// status 0 on success.
        /// </summary>
        [DllImport("gdiplus")]
        private static extern int GdipGetFamily(IntPtr font, out IntPtr family);
        [DllImport("gdiplus", CharSet = CharSet.Unicode)]
        private static extern int GdipGetFamilyName(IntPtr family, StringBuilder name, int language);
        [DllImport("gdiplus")]
        private static extern int GdipGetFontStyle(IntPtr font, out int style);
        [DllImport("gdiplus")]
        private static extern int GdipGetFontSize(IntPtr font, out float size);
        [DllImport("gdiplus")]
        private static extern int GdipGetFontUnit(IntPtr font, out int unit);

        public static IntPtr CreateDC(string strDriver, string strDevice, string strOutput, IntPtr pData)
        {
            // On Unix a driver other than DISPLAY returns IntPtr.Zero, which callers must treat as
            // failure; the other arguments are not used there.
            if (!IsUnix)
                return NativeCreateDC(strDriver, strDevice, strOutput, pData);
            // Only the screen has a device context here; a printer name gets none.
            if (strDriver != "DISPLAY")
                return IntPtr.Zero;
            Bitmap bitmap = new Bitmap(1, 1);
            Graphics graphics = Graphics.FromImage(bitmap);
            // The handle stays valid for Graphics.FromHdc once released; a DC held busy would make
            // the graphics' finalizer throw (ObjectBusy) when a caller never deletes the DC.
            IntPtr hDC = graphics.GetHdc();
            graphics.ReleaseHdc(hDC);
            // The handle, Graphics and bitmap are registered together, because DeleteDC expects
            // both maps to hold the handle.
            lock (s_screenDCs)
            {
                s_screenDCs[hDC] = graphics;
                s_bitmaps[hDC] = bitmap;
            }
            return hDC;
        }

        public static Boolean DeleteDC(IntPtr hDC)
        {
            if (!IsUnix)
                return NativeDeleteDC(hDC);
            Graphics graphics;
            Bitmap bitmap;
            lock (s_screenDCs)
            {
                // A handle that CreateDC did not create, or that was already deleted, returns
                // false and leaves the maps unchanged.
                if (!s_screenDCs.TryGetValue(hDC, out graphics))
                    return false;
                bitmap = s_bitmaps[hDC];
                s_screenDCs.Remove(hDC);
                s_selected.Remove(hDC);
                s_bitmaps.Remove(hDC);
            }
            // Disposal runs after the lock is released; the graphics goes before the bitmap it
            // draws on.
            graphics.Dispose();
            bitmap.Dispose();
            return true;
        }

        public static IntPtr SelectObject(IntPtr hDC, IntPtr font)
        {
            if (!IsUnix)
                return NativeSelectObject(hDC, font);
            lock (s_screenDCs)
            {
                IntPtr previous;
                // TryGetValue leaves previous as IntPtr.Zero when nothing was selected; selecting
                // IntPtr.Zero removes the entry.
                s_selected.TryGetValue(hDC, out previous);
                if (font == IntPtr.Zero)
                    s_selected.Remove(hDC);
                else
                    s_selected[hDC] = font;
                return previous;
            }
        }

        /// <summary>
        /// On Unix this returns true without making any call, and the short-circuit keeps gdi32
        /// from being loaded.
        /// </summary>
        public static bool DeleteObject(IntPtr objectHandle)
        {
            // A font handle here is the font's own, freed with the font.
            return IsUnix || NativeDeleteObject(objectHandle);
        }

        public static bool GetTextMetrics(IntPtr hdc, ref TEXTMETRIC lptm)
        {
            if (!IsUnix)
                return NativeGetTextMetrics(hdc, ref lptm);
            IntPtr hFont, family;
            int style, unit;
            float size;
            lock (s_screenDCs)
            {
                // With no selected font there is nothing to measure, so this returns false and
                // leaves lptm untouched.
                if (!s_selected.TryGetValue(hdc, out hFont))
                    return false;
            }
            StringBuilder name = new StringBuilder(64);
            // Any nonzero GDI+ status stops here, before lptm is written.
            if (GdipGetFamily(hFont, out family) != 0 || GdipGetFamilyName(family, name, 0) != 0 ||
                GdipGetFontStyle(hFont, out style) != 0 || GdipGetFontSize(hFont, out size) != 0 || GdipGetFontUnit(hFont, out unit) != 0)
                return false;
            // A new managed Font is built from the family name, size, style and unit read back, so
            // its metrics can be queried and it can be disposed without touching the caller's
            // font.
            using (Font font = new Font(name.ToString(), size, (FontStyle)style, (GraphicsUnit)unit))
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // Metrics in pixels at 96 DPI, as a screen DC gives them.
                double emPixels = font.SizeInPoints * graphics.DpiY / 72.0;
                FontFamily fontFamily = font.FontFamily;
                // Example: 12 points at 96 DPI is 16 pixels; with an em height of 2000 design
                // units each unit is 0.008 pixels, so an ascent of 1600 gives 13 and a descent of
                // 400 gives 3, for a height of 16.
                double perDesignUnit = emPixels / fontFamily.GetEmHeight(font.Style);
                lptm.tmAscent = (int)Math.Round(fontFamily.GetCellAscent(font.Style) * perDesignUnit);
                lptm.tmDescent = (int)Math.Round(fontFamily.GetCellDescent(font.Style) * perDesignUnit);
                lptm.tmHeight = lptm.tmAscent + lptm.tmDescent;
                // Line spacing beyond ascent plus descent becomes external leading, with a floor
                // of 0: spacing of 2300 gives 18.4, rounded to 18, minus 16 leaves 2.
                lptm.tmExternalLeading = Math.Max(0, (int)Math.Round(fontFamily.GetLineSpacing(font.Style) * perDesignUnit) - lptm.tmHeight);
                // Weight is reduced to bold 700 or normal 400.
                lptm.tmWeight = font.Bold ? 700 : 400;
                const string letters = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
                // Average width is the typographic width of the 52 letters divided by 52 and
                // rounded: 312 pixels gives 6.
                lptm.tmAveCharWidth = (int)Math.Round(graphics.MeasureString(letters, font, PointF.Empty, StringFormat.GenericTypographic).Width / letters.Length);
            }
            return true;
        }
        #endregion
    }
}
