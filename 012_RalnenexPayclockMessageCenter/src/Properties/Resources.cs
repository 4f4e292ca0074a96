namespace Ralnenex.Payclock.MessageCenter.Properties
{
    using System.Drawing;

    /// <summary>
    /// The toolbar and button images of the message center. The image files are not part of the
    /// project, so each one is a blank 16x16 placeholder (a thin frame, so that image-only
    /// toolbar buttons can still be seen).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap add2 { get { return Blank(); } }

        internal static Bitmap arrow_right_blue { get { return Blank(); } }

        internal static Bitmap delete2 { get { return Blank(); } }

        internal static Bitmap delete21 { get { return Blank(); } }

        internal static Bitmap disk_blue { get { return Blank(); } }

        internal static Bitmap help2 { get { return Blank(); } }

        internal static Bitmap undo { get { return Blank(); } }

        private static Bitmap Blank()
        {
            Bitmap image = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.DrawRectangle(SystemPens.ControlDark, 1, 1, 13, 13);
            }
            return image;
        }
    }
}
