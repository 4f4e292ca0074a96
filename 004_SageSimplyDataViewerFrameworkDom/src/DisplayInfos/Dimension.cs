/*
 * Width and height pair, documented as measured in points; the default value is 0 by 0, which
 * ScreenPrintDisplayInfo.MeasureString returns for an empty string.
 */
namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    public struct Dimension
    {
        float m_width;
        float m_height;
        public Dimension(float width, float height)
        {
            this.m_width = width;
            this.m_height = height;
        }

        /// <summary>
        /// The width in Point.
        /// </summary>
        public float Width
        {
            get { return m_width; }
            set { m_width = value; }
        }


        /// <summary>
        /// The height in Point.
        /// </summary>
        public float Height
        {
            get { return m_height; }
            set { m_height = value; }
        }	
    }
}
