using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace Sage.Simply.DataViewerFramework.Domain
{
    /// <summary>
    /// Native GDI and kernel32 entry points used for printer device contexts and font metrics.
    /// </summary>
    public class Win32GdiInterop
    {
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
        /// Index values passed as nIndex to GetDeviceCaps.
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

        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr CreateDC(string strDriver, string strDevice, string strOutput, IntPtr pData);

        [DllImport("gdi32.dll")]
        public static extern Boolean DeleteDC(IntPtr hDC);

        [DllImport("gdi32")]
        public static extern int GetMapMode(IntPtr hDC);

        [DllImport("gdi32")]
        public static extern int SetMapMode(IntPtr hDC, int nMapMode);

        [DllImport("gdi32.dll")]
        public static extern int SelectObject(
          [System.Runtime.InteropServices.In] IntPtr hDC,		// handle to DC
          [System.Runtime.InteropServices.In] IntPtr font     // font handle
        );

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject([System.Runtime.InteropServices.In] IntPtr objectHandle);

        /// <summary>
        /// Unicode is fixed here so the four char fields in TEXTMETRIC marshal as two-byte
        /// characters.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        public static extern bool GetTextMetrics(IntPtr hdc, ref TEXTMETRIC lptm);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        /// <summary>
        /// GlobalLock and GlobalUnlock must be paired on the same handle.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GlobalFree(IntPtr hMem);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GlobalUnlock(IntPtr hMem);
    }
}
