using System;
using System.Drawing;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    /// <summary>
    /// Base PageSetupInfo class.
    /// 
    /// Encapsulates common methods that are relavant to both Screen and Print setup
    /// classes.
    /// </summary>
    public abstract class PageSetupInfo
    {
        /// <summary>
        /// Both values are in points; derived classes set them through the protected setters.
        /// </summary>
        private Rectangle m_printableArea;
        private Size m_pageSize;

        /// <summary>
        /// Simply way to determine if printer or not.
        /// </summary>
        public abstract bool IsPrinter { get; }

        /// <summary>
        /// The caller owns the returned handle and must delete it; a zero handle means none could
        /// be made.
        /// </summary>
        public abstract IntPtr CreateDC();

        public PageSetupInfo()
        { }

        // The printableArea and pagesize properties are to be in Points.
        public Rectangle PrintableArea
        {
            get { return m_printableArea; }
            protected set { m_printableArea = value; }
        }
        
        public Size PageSize
        {
            get { return m_pageSize; }
            protected set { m_pageSize = value; }
        }
    }
}
