using System;
using System.Text;
using System.Drawing.Printing;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.General;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;

namespace Simply.Framework.Domain.Reports
{
    /// <summary>
    /// The model for the Print Preview dialog.
    /// Keeps track of dynamic state of the print preview and provides the API for controlling it
    /// </summary>
    public class ReportPrintPreviewModel : GenericDialogModel, IPrintPreview
    {
        // INSTANCE VARIBALES //
        private readonly DataViewer m_viewer;
        private PrintDocument m_document;
        private int m_startPage;
        private int m_columns;
        private int m_rows;
        private int m_zoomLevel;
        private int m_numOfPages;

        /// <summary>
        /// Set once NumOfPages is first assigned; before that StartPage accepts any non-negative
        /// value, and after it NumOfPages can no longer change.
        /// </summary>
        private bool m_hasInitialized;

        // CONSTRUCTORS // 
        public ReportPrintPreviewModel(DataViewer viewer)
        {
            m_viewer = viewer;
            m_hasInitialized = false;
            m_startPage = 0;
            m_zoomLevel = 0;
            m_columns = 1;
            m_rows = 1;
        }

        // PROTECTED METHODS //

        private bool HasInitialized
        {
            get { return m_hasInitialized; }
            set { m_hasInitialized = value; }
        }

        /// <summary>
        /// Number of pages shown at once, so a flip moves by a whole screen: 2 columns by 2 rows
        /// flips 4 pages.
        /// </summary>
        protected int PagesToFlip
        {
            get { return Columns * Rows; }
        }

        // The PrintDocument associated with this print preview
        public PrintDocument Document
        {
            get { return m_document; }
            set { m_document = value; }
        }

        /// <summary>
        /// The total number of pages for the document
        /// Has to be set internally by whoever creates this model, because they probably have the page-render colleciton
        /// available
        /// </summary>
        public int NumOfPages
        {
            get { return m_numOfPages; }
            set
            {
                // Only the first assignment takes effect; later ones are silently ignored, so the
                // page count must be final when it is first set.
                if (!HasInitialized)
                {
                    try
                    {
                        PrePropertySet("NumOfPages", m_numOfPages, value);
                        m_numOfPages = value;
                    }
                    finally
                    {
                        PostPropertySet("NumOfPages", m_numOfPages);
                    }

                    HasInitialized = true;
                }
            }
        }

        /// <summary>
        /// The vertical page count
        /// </summary>
        public int Rows
        {
            get
            {
                return m_rows;
            }
            set
            {
                if (Rows != value)
                {
                    try
                    {
                        PrePropertySet("Rows", m_rows, value);
                        m_rows = value;
                    }
                    finally
                    {
                        PostPropertySet("Rows", m_rows);
                    }
                }
            }
        }
        /// <summary>
        /// The horizontal page count
        /// </summary>
        public int Columns
        {
            get
            {
                return m_columns;
            }
            set
            {
                if (Columns != value)
                {
                    try
                    {
                        PrePropertySet("Columns", m_columns, value);
                        m_columns = value;
                    }
                    finally
                    {
                        PostPropertySet("Columns", m_columns);
                    }
                }
            }
        }

        /// <summary>
        /// The current page (the first in case of multiple pages view), as a 1-based number
        /// If selected to avoid calling out of bounds pages
        /// </summary>
        [DependsOn("StartPage")]
        public int CurrentPageNumber
        {
            get { return StartPage + 1; }
            set
            { StartPage = value - 1; }
        }

        /// <summary>
        /// The current page (the first in case of multiple pages view), as a 0-based number
        /// Setter verifies the validity of the page set - won't allow values above NumOfPages
        /// </summary>
        public int StartPage
        {
            get
            {
                return m_startPage;
            }
            set
            {
                // Out-of-range pages raise an alert and leave m_startPage unchanged; the
                // empty-name PostPropertySet makes bound controls re-read and drop the rejected
                // value.
                if (value < 0 || (HasInitialized && value >= NumOfPages))
                {
                    string invalidPage = string.Format(SimplyLanguage.Instance.GetString("NET_ReportFramework", 
                                               "PRTPREVINVALIDPAGE"), value + 1);
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.InvalidScreenID, invalidPage));
                    // To refresh
                    PostPropertySet("", null);
                }
                else if (StartPage != value)
                {
                    try
                    {
                        PrePropertySet("StartPage", m_startPage, value);
                        m_startPage = value;
                    }
                    finally
                    {
                        PostPropertySet("StartPage", m_startPage);
                    }
                }
            }
        }

        /// <summary>
        /// The current zoom to use (0 == 100%) of the printed page size
        /// </summary>
        [DependsOn("ZoomLevel")]
        public double CurrentZoom
        {
            // Each zoom step is 30% of the printed size: level -3 gives 0.1 (10%), 0 gives 1.0,
            // and +3 gives 1.9 (190%).
            get { return 1.0d + ZoomLevel * .3; }
        }

        /// <summary>
        /// Whether the Zoom is at max and can't be increased any longer (for Disable/Enable of buttons)
        /// </summary>
        [DependsOn("ZoomLevel")]
        public bool CanZoomIn
        {
            get
            {
                const int upperBound = 3;
                return ZoomLevel < upperBound;
            }
        }

        /// <summary>
        /// Whether the Zoom is at zero and can't be Decreased any longer  (for Disable/Enable of buttons)
        /// </summary>
        [DependsOn("ZoomLevel")]
        public bool CanZoomOut
        {
            get
            {
                const int lowerBound = -3;
                return ZoomLevel > lowerBound;
            }
        }

        /// <summary>
        /// Whether the next page button should be available
        /// </summary>
        [DependsOn("Rows")]
        [DependsOn("StartPage")]
        [DependsOn("NumOfPages")]
        [DependsOn("Columns")]
        public bool HasNextPage
        {
            // True while at least one page lies past the pages on screen: with 10 pages and a 2x2
            // view, start pages 0 to 5 allow a next page.
            get { return m_startPage < m_numOfPages - m_columns * m_rows; }
        }

        /// <summary>
        /// Whether the previous page button should be available
        /// </summary>
        [DependsOn("StartPage")]
        public bool HasPreviousPage
        {
            get { return m_startPage > 0; }
        }

        /// <summary>
        /// Whether we're viewing one page
        /// </summary>
        [DependsOn("Columns")]
        [DependsOn("Rows")]
        public bool IsInPageView
        {
            get { return Columns == 1 && Rows == 1; }
        }

        /// <summary>
        /// Whether we're viewing in two-pages view
        /// </summary>
        [DependsOn("Columns")]
        [DependsOn("Rows")]
        public bool IsInTwoPagesView
        {
            get { return Columns == 2 && Rows == 1; }
        }

        /// <summary>
        /// Whether we're viewing in four-pages view
        /// </summary>
        [DependsOn("Rows")]
        [DependsOn("Columns")]
        public bool IsInFourPagesView
        {
            get { return Columns == 2 && Rows == 2; }
        }

        /// <summary>
        /// The zoom-level for display, zero being 100%
        /// Limits the zoom to be between minus 3 (70%)  and plus 3 (190%)
        /// </summary>
        protected int ZoomLevel
        {
            get
            {
                return m_zoomLevel;
            }
            set
            {
                try
                {
                    // Clamped to -3..3, so direct assignments outside the range cannot push the
                    // zoom beyond the bounds CanZoomIn and CanZoomOut use.
                    int newZoom = Math.Max(-3, Math.Min(3, value));
                    PrePropertySet("ZoomLevel", m_zoomLevel, newZoom);
                    m_zoomLevel = newZoom;
                }
                finally
                {
                    PostPropertySet("ZoomLevel", m_zoomLevel);
                }
            }
        }

        /// <summary>
        /// Prints the report
        /// </summary>
        public void Print()
        {
            try
            {
                // Any exception from the viewer's print call is swallowed, so print failures are
                // not reported from here.
                m_viewer.Print(Document.DocumentName);
            }
            catch (Exception)
            {
                // Probably user has cancelled printing
            }
        }

        // PUBLIC METHODS //
        /// <summary>
        /// Decrease zoom level - to see less of the document
        /// </summary>
        public void ZoomOut()
        {
            if (CanZoomOut)
                ZoomLevel -= 1;
        }
        /// <summary>
        /// Increase zoom level - to see more of the document
        /// </summary>
        public void ZoomIn()
        {
            if (CanZoomIn)
                ZoomLevel += 1;
        }

        /// <summary>
        /// Flip to the previous set of pages
        /// </summary>
        public void GotoPrevPage()
        {
            // Stepping back clamps at the first page, so a partial flip from page 2 in a four-page
            // view lands on page 0.
            int page = StartPage - PagesToFlip;
            if (page < 0)
                page = 0;
            StartPage = page;
        }

        /// <summary>
        /// Flip to the next set of pages
        /// </summary>
        public void GotoNextPage()
        {
            int page = StartPage + PagesToFlip;
            // Stepping forward clamps to the last page rather than past it, so the view may then
            // show only the final page.
            if (page >= NumOfPages)
                page = NumOfPages - 1;
            StartPage = page;
        }

        /// <summary>
        /// Sets the print preview to page-view (show one page only at 100% zoom level)
        /// </summary>
        public void EnterPageView()
        {
            try
            {
                // Queues change events so the view sees Rows, Columns and ZoomLevel change
                // together instead of one at a time.
                BeginChangeEventQueue();
                // Note - order of calls is important here (because Rows and Columns can't go below 1)
                Rows = 1;
                Columns = 1;
                ZoomLevel = 0;
            }
            finally
            {
                EndChangeEventQueue();
            }
            // Force update (if nothing was changed above)
            PostPropertySet("", null);
        }

        /// <summary>
        /// Sets the print preview to two-pages view (side-by-side, 70% zoom level)
        /// </summary>
        public void EnterTwoPagesView()
        {
            try
            {
                // Zoom level -1 gives 0.7, i.e. 70% of the printed page size.
                BeginChangeEventQueue();
                Rows = 1;
                Columns = 2;
                ZoomLevel = -1;
            }
            finally
            {
                EndChangeEventQueue();
            }
            // Force update (if nothing was changed above)
            PostPropertySet("", null);
        }

        /// <summary>
        /// Sets the print preview to four-pages view (show four pages, 50% zoom level)
        /// </summary>
        public void EnterFourPagesView()
        {
            try
            {
                // Zoom level -2 gives 0.4, i.e. 40% of the printed page size.
                BeginChangeEventQueue();
                Rows = 2;
                Columns = 2;
                ZoomLevel = -2;
            }
            finally
            {
                EndChangeEventQueue();
            }
            // Force update (if nothing was changed above)
            PostPropertySet("", null);
        }
    }
}
