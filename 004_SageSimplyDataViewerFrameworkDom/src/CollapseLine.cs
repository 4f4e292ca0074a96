using System.Drawing;

namespace Sage.Simply.DataViewerFramework.Domain
{
    /// <summary>
    /// Represents a line that join the group's rows for tabular viewer.
    /// Is used to interpret mouse gestures
    /// </summary>
    public class CollapseLine
    {
        #region Private fields
        /// <summary>
        /// Points are structs, so the properties return copies; setting a field on a returned copy
        /// does not move the line.
        /// </summary>
        private Point m_startPoint;
        private Point m_endPoint;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor - Initializes the CollapseLine with two points which are
        /// calculated by TabularRowManager.CreateAllRows
        /// </summary>
        /// <param name="startPoint">Start point of the line</param>
        /// <param name="endPoint">End point of the line</param>
        public CollapseLine(Point startPoint, Point endPoint)
        {
            m_startPoint = startPoint;
            m_endPoint = endPoint;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets the point representing the start of the line
        /// </summary>
        public Point StartPoint
        {
            get { return m_startPoint; }
            set { m_startPoint = value; }
        }

        /// <summary>
        /// Gets the point representing the end of the line
        /// </summary>
        public Point EndPoint
        {
            get { return m_endPoint; }
            set { m_endPoint = value; }
        }
        #endregion
    }
}
