/*
 * An abstract base for viewers that order a RawData set by the descriptor's groupings and an
 * optional list of extra sorts, then draw, print or export it. CreateStructure runs
 * CreateStructureInternal and then PostCreateStructure. The internal step builds a new sort list
 * with grouping sorts first, gives it to RawData, applies sort and filter, and resets the shared
 * find state. Export picks an ExportDisplayInfo by type and initializes it. It then lets that
 * object print itself or passes it to Display, and it always ends with CleanUp. Print and
 * PrintPreview act only when PageSetupInfo is a PrinterPageSetupInfo.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Data;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    /// <summary>
    /// Represents a DataViewer that does not specify the type of viewer.
    /// Contains basic data (rawdata, descript, dsetupinfo) and a 
    /// basic CreateStructure() function.
    /// </summary>
    public abstract class DataViewer
    {
        /// <summary>
        /// This is the descriptor object passed in, not a copy, so AddGrouping changes the
        /// groupings seen by any other holder of the same descriptor.
        /// </summary>
        private DataViewerDescriptor m_descriptor; // Describes the columns, sorts
        private RawData m_rawData;

        /// <summary>
        /// Holds whatever RawData.Sort returned at construction, before any CreateStructureInternal
        /// call assigns a new sort; subclasses reach it through OrigSort.
        /// </summary>
        private List<DataSort> m_origSort;
        /// <summary>
        /// Null until AdditionalSort is set; CreateSort treats null as no extra sorts.
        /// </summary>
        private List<DataSort> m_addSort;

        /// <summary>
        /// Starts as a zero-sized ScreenPageSetupInfo, so Print and PrintPreview do nothing until a
        /// PrinterPageSetupInfo is assigned.
        /// </summary>
        private PageSetupInfo m_pageSetupInfo;  // Screen vs. Print specific stuff.

        /// <summary>
        /// One FindInfo for the life of the viewer; the find methods write to it and ResetFindInfo
        /// clears it.
        /// </summary>
        private FindInfo m_findInfo;

        #region Abstract Methods

        /// <summary>
        /// Export calls this for every export target that does not implement IPrintDisplayInfo.
        /// </summary>
        public abstract void Display(DisplayInfo displayInfo);

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// rawData must not be null, since its Sort is read here; a null descriptor only fails
        /// later, when HasGroups, AddGrouping or CreateSort read Descriptor.
        /// </summary>
        public DataViewer(RawData rawData, DataViewerDescriptor descriptor)
        {
            m_descriptor = descriptor;
            m_rawData = rawData;

            m_origSort = rawData.Sort;

            m_pageSetupInfo = new ScreenPageSetupInfo();

            m_findInfo = new FindInfo();
        }

        #endregion

        #region Properties

        public RawData RawData
        {
            get { return m_rawData; }
        }

        /// <summary>
        /// A null list and an empty list both count as no groups.
        /// </summary>
        public bool HasGroups
        {
            get
            {
                if (Descriptor.Groupings == null)
                {
                    return false;
                }
                else
                {
                    return Descriptor.Groupings.Count > 0;
                }
            }
        }

        public FindInfo FindInfo
        {
            get { return m_findInfo; }
        }

        /// <summary>
        /// Describes the columns to display and the groupings.
        /// </summary>
        public DataViewerDescriptor Descriptor
        {
            get { return m_descriptor; }
        }

        /// <summary>
        /// Page setup information.
        /// </summary>
        public virtual PageSetupInfo PageSetupInfo
        {
            get { return m_pageSetupInfo; }
            set { m_pageSetupInfo = value; }
        }

        /// <summary>
        /// Additional sorting on top of grouping.  The groupings are set
        /// prior to these sorts taking affect.
        /// 
        /// NOTE: groupings currently can not be set on these.
        /// </summary>
        public List<DataSort> AdditionalSort
        {
            get { return m_addSort; }
            set { m_addSort = value; }
        }

        protected List<DataSort> OrigSort
        {
            get { return m_origSort; }
            set { m_origSort = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Add a group that will be sort first.
        /// </summary>
        public void AddGrouping(DataGrouping group)
        {
            // A descriptor made with the parameterless constructor has null groupings, so the list
            // is created on the first add.
            if (Descriptor.Groupings == null)
            {
                Descriptor.Groupings = new List<DataGrouping>();
            }
            Descriptor.Groupings.Add(group);
        }

        /// <summary>
        /// Create the logical structure of the viewer.  The utimate base
        /// implementation will perform the sort and filter to setup the
        /// report.
        /// </summary>
        public virtual void CreateStructure()
        {
            // The sort and filter run first, so PostCreateStructure always works on data already
            // in the new order.
            CreateStructureInternal();
            PostCreateStructure();
        }

        /// <summary>
        /// Perform the sort and filter to setup the report.
        /// </summary>
        public virtual void CreateStructureInternal()
        {
            // The sort list is rebuilt from scratch on each call, so changes to groupings or
            // AdditionalSort take effect on the next CreateStructure.
            m_rawData.Sort = CreateSort();
            m_rawData.ApplySortFilter();

            // Stored match positions refer to the previous row order, so they are cleared after
            // resorting.
            ResetFindInfo();
        }

        /// <summary>
        /// Post processing after the CreateSorts routine.
        /// </summary>
        public virtual void PostCreateStructure()
        { }

        /// <summary>
        /// Determines if there is a drill event under the mouse cursor coordinates.
        /// </summary>
        public virtual ReportItemEventArgs HasDrill(int x, int y)
        {
            return null;
        }

        public virtual void Export(EXPORTTYPE exportType, String fileName, IReportProgress progress)
        {
            // An unsupported type throws here, before Initialize, so CleanUp is not reached.
            ExportDisplayInfo exportDisplayInfo = CreateExportDisplayInfo(exportType, fileName);

            exportDisplayInfo.Progress = progress;
            exportDisplayInfo.Initialize();

            bool abort = false;
            try
            {
                // Print-capable targets drive their own output; any other target is filled by this
                // viewer's Display.
                IPrintDisplayInfo pdisplayInfo = exportDisplayInfo as IPrintDisplayInfo;
                if (pdisplayInfo == null)
                {
                    Display(exportDisplayInfo);
                }
                else
                {
                    pdisplayInfo.Print();
                }
            }
            catch (ExportAbortedException)
            {
                //Process termination, allow cleanup code to run.
                abort = true;
            }
            finally
            {
                // Runs on success, on abort and on any other exception; other exceptions still
                // propagate after CleanUp(false).
                exportDisplayInfo.CleanUp(abort);
            }
        }

        public virtual void Print(string documentName)
        {
            // Without printer settings the call returns quietly and prints nothing.
            PrinterPageSetupInfo printSetup = PageSetupInfo as PrinterPageSetupInfo;
            if (printSetup != null)
            {
                PrintDisplayInfo displayInfo = new PrintDisplayInfo(printSetup.PrinterSettings, this, documentName);
                displayInfo.Print();
            }
        }

        public virtual void PrintPreview(IPrintPreview printPreview, string documentName)
        {
            PrinterPageSetupInfo printSetup = PageSetupInfo as PrinterPageSetupInfo;
            if (printSetup != null)
            {
                // The preview object is held as a PrintDisplayInfo, so it follows the same Print
                // call as a real print.
                PrintDisplayInfo displayInfo = new PrintPreviewDisplayInfo(printPreview, printSetup.PrinterSettings, this, documentName);
                displayInfo.Print();
            }
        }

        /// <summary>
        /// The base find methods only record the request and report no match; setting the same text
        /// again keeps IsFound and HighlightFind.
        /// </summary>
        public virtual bool FindNext(string findText)
        {
            FindInfo.FindText = findText;
            return false;
        }

        public virtual bool FindPrevious(string findText)
        {
            FindInfo.FindText = findText;
            return false;
        }

        public virtual bool FindHighlightAll(string findText, bool findAll)
        {
            FindInfo.FindText = findText;
            FindInfo.HighlightAll = findAll;
            return false;
        }

        public virtual bool SetFindToMatchCase(string findText, bool findAll, bool matchCase)
        {
            // Set before delegating, so a changed case option clears the current match before
            // FindHighlightAll runs.
            FindInfo.MatchCase = matchCase;
            return FindHighlightAll(findText, findAll); // Sorts and Rebuild Will Occur
        }

        public virtual int CalcPages(DisplayInfo displayInfo)
        {
            // The base viewer reports a single page whatever the display.
            return 1;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Grouping sorts come first, in grouping order, then the extra sorts. For example,
        /// grouping on Customer ascending with AdditionalSort [Date descending] gives [Customer
        /// asc, Date desc]. Duplicates are kept.
        /// </summary>
        protected virtual List<DataSort> CreateSort()
        {
            List<DataSort> newSorts = new List<DataSort>();

            if (Descriptor.Groupings != null)
            {
                foreach (DataGrouping group in Descriptor.Groupings)
                {
                    newSorts.Add(new DataSort(new PropertySort(group.Property), group.Direction));
                }
            }

            if (m_addSort != null)
            {
                foreach (DataSort sort in m_addSort)
                {
                    newSorts.Add(sort);
                }
            }

            return newSorts;
        }

        protected virtual ExportDisplayInfo CreateExportDisplayInfo(EXPORTTYPE exportType, string fileName)
        {
            ExportDisplayInfo displayInfo = null;

            switch (exportType)
            {
                case EXPORTTYPE.Excel:
                    // Excel and ExcelBinary use the same class and differ only in this flag.
                    displayInfo = new ExcelDisplayInfo(fileName, true);
                    break;
                case EXPORTTYPE.ExcelBinary:
                    displayInfo = new ExcelDisplayInfo(fileName, false);
                    break;
                case EXPORTTYPE.Text:
                    displayInfo = new TextDisplayInfo(fileName);
                    break;
                case EXPORTTYPE.Html:
                    displayInfo = new HtmlDisplayInfo(fileName, "");
                    break;
                case EXPORTTYPE.PDF:
                    displayInfo = new PdfDisplayInfo(fileName, this);
                    break;
                case EXPORTTYPE.CSV:
                    displayInfo = new CSVDisplayInfo(fileName);
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("Export type not supported");
            }

            return displayInfo;
        }

        protected void ResetFindInfo()
        {
            // Assigning "" through the setter clears IsFound and HighlightFind only if the text
            // changed; the explicit assignments below cover the case where it did not. RowID is
            // left unchanged.
            FindInfo.FindText = "";
            FindInfo.MatchCase = false;
            FindInfo.IsFound = false;
            FindInfo.HighlightFind = false;
            FindInfo.HighlightAll = false;
            FindInfo.CharacterIndex = 0;
            FindInfo.CurrentRowNum = 0;
            FindInfo.CurrentCol = 0;
        }

        #endregion

    }
}
