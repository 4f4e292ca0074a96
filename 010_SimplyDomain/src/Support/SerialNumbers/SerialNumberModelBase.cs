/*
 * Serves as the base model of a dialog where serial numbers are entered or chosen for one invoice
 * row. It holds the grid lines, their sort settings and counters of numbers required, entered and
 * remaining. Subclasses supply the title, grid layout, new line objects, default sort type and the
 * SerialNumberInvoiceUtil, which must be assigned before the counters or lot lists are read. Grid
 * lines live in one list that the sort helper wraps, and after a sort the empty lines are
 * collapsed into a single new one at the end. The nested comparers order lines by serial number,
 * status, selection or date, each falling back to the serial number text on ties.
 */
namespace Simply.Domain.Support.SerialNumbers
{
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
    using Sage.Simply.Common;
    using Sage.Simply.Domain;
    using Sage.Simply.Domain.Entities.Collections;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Simply.Domain.General;
    using Simply.Domain.Journals.APARJournals;
    using Simply.Domain.Utility;
    using System;
    using System.Collections.Generic;

    public abstract class SerialNumberModelBase : GenericDialogModel
    {
        private GridViewInfo m_gridViewInfo;

        /// <summary>
        /// NumberRemain is kept equal to NumberRequired minus NumberEntered, floored at zero, by
        /// SetQuantityEntered and UpdateNumberEntered.
        /// </summary>
        private int m_numRequired;
        private int m_numEntered;
        private int m_numRemaining;

        private string m_serialNumPrefix;

        private SortableListItems m_sortList;

        /// <summary>
        /// Created on first read as an empty list of SerialNumberLineGridData, so
        /// SerialNumListDataLines returns null only if null is assigned.
        /// </summary>
        private IBasicList m_serialNumList = null;

        private APARInvoiceRow m_invoiceRow;
        private SerialNumberInvoiceUtil m_serialNumInvoiceUtil = null;

        public SerialNumberModelBase(APARInvoiceRow row)
        {
            m_numRequired = 0;
            m_numEntered = 0;
            m_numRemaining = 0;
            m_invoiceRow = row;
            // Initialize runs inside the base constructor, so derived overrides of
            // CreateSortTypeList and DefaultSortType execute before any derived constructor body
            // and must not depend on fields that body sets.
            this.Initialize();
        }

        //------------------ Abstract Functions----------------------------
        public abstract string GetDialogTitle();

        public abstract void InitDataGridLines();

        /// <summary>
        /// Used both to fill a position past the end of the list and to add the trailing empty line
        /// after sorting.
        /// </summary>
        public abstract SerialNumberLineGridData CreateSerialNumberGridLine();

        //------------------ Protected Functions ---------------------------
        #region "Class Comparers"

        protected abstract class SerialNumberModelComparerBase : ComparerBase
        {
            /// <summary>
            /// The desc flag is handed to ComparerBase; subclasses here only define the ascending
            /// order through CompareTwoRecords.
            /// </summary>
            protected SerialNumberModelComparerBase(bool desc)
                : base(desc)
            {
            }

            protected sealed override int CompareInAscending(object x, object y)
            {
                // Both items are cast with as, so anything that is not a SerialNumberLineGridData
                // reaches CompareTwoRecords as null.
                SerialNumberLineGridData serialNumberLineGridDataX = x as SerialNumberLineGridData;
                SerialNumberLineGridData serialNumberLineGridDataY = y as SerialNumberLineGridData;
                return this.CompareTwoRecords(serialNumberLineGridDataX, serialNumberLineGridDataY);
            }

            protected abstract int CompareTwoRecords(SerialNumberLineGridData x, SerialNumberLineGridData y);
        }

        protected class CompareBySerialNumberString : SerialNumberModelComparerBase
        {
            public CompareBySerialNumberString(bool desc)
                : base(desc)
            {
            }

            protected override int CompareTwoRecords(SerialNumberLineGridData x, SerialNumberLineGridData y)
            {
                // This is the base order for every comparer below, which calls it whenever its own
                // key ties.
                return MiscDll.CompareForSort(x.SerialNumberString, y.SerialNumberString);
            }
        }
        protected class CompareBySerialNumberStatus : CompareBySerialNumberString
        {
            public CompareBySerialNumberStatus(bool desc)
                : base(desc)
            {
            }

            protected override int CompareTwoRecords(SerialNumberLineGridData x, SerialNumberLineGridData y)
            {
                // Status decides first; only equal statuses fall back to the serial number text.
                int compareValue = MiscDll.CompareForSort(x.Status, y.Status);
                if (compareValue == 0) {
                    return base.CompareTwoRecords(x, y);
                }
                return compareValue;
            }
        }

        protected class CompareBySelectedButNotAssigned : CompareBySerialNumberString
        {
            public CompareBySelectedButNotAssigned(bool desc)
                : base(desc)
            {
            }

            protected override int CompareTwoRecords(SerialNumberLineGridData x, SerialNumberLineGridData y)
            {
                // Selected lines come before unselected ones; two unselected lines are ordered by
                // serial number text.
                if (!x.IsSelected && !y.IsSelected) {
                    return base.CompareTwoRecords(x, y);
                } else if (x.IsSelected && y.IsSelected) {
                    // Trailing blanks are stripped from the stored serial numbers of both lines,
                    // changing the data itself, before their lengths are tested; a selected line
                    // with an empty serial number then sorts before one that has a number.
                    x.SerialNumLine.SerialNumberData.SerialNum = MiscDll.StripTrailingBlanks(x.SerialNumLine.SerialNumberData.SerialNum);
                    y.SerialNumLine.SerialNumberData.SerialNum = MiscDll.StripTrailingBlanks(y.SerialNumLine.SerialNumberData.SerialNum);

                    if (x.SerialNumberString.Length > 0 && y.SerialNumberString.Length > 0) {
                        return 0;
                    } else if (x.SerialNumberString.Length == 0 && y.SerialNumberString.Length == 0) {
                        return 1;
                    } else if (x.SerialNumberString.Length > 0 && y.SerialNumberString.Length == 0) {
                        return 1;
                    } else {
                        return -1;
                    }
                } else if (!x.IsSelected && y.IsSelected) {
                    return 1;
                } else {
                    return -1;
                }
            }
        }

        protected class CompareByCheck : CompareBySerialNumberString
        {
            public CompareByCheck(bool desc)
                : base(desc)
            {
            }

            protected override int CompareTwoRecords(SerialNumberLineGridData x, SerialNumberLineGridData y)
            {
                // Lines with the same selection state are ordered by serial number; otherwise the
                // selected line goes first, since an unselected x returns 1.
                if (x.IsSelected == y.IsSelected) {
                    return base.CompareTwoRecords(x, y);
                } else if (x.IsSelected == false && y.IsSelected == true) {
                    return 1;
                } else {
                    return -1;
                }
            }
        }

        protected class CompareByDate : CompareBySerialNumberString
        {
            public CompareByDate(bool desc)
                : base(desc)
            {
            }

            protected override int CompareTwoRecords(SerialNumberLineGridData x, SerialNumberLineGridData y)
            {
                // Only the date part of AvailableSinceDate is compared: earlier dates come first,
                // and lines from the same day fall back to serial number text.
                if (Sage.Simply.Domain.Entities.Support.SimplyBaseDate.IsEqualTo(x.AvailableSinceDate.Date, y.AvailableSinceDate.Date))
                {
                    return base.CompareTwoRecords(x, y);
                }
                else if (Sage.Simply.Domain.Entities.Support.SimplyBaseDate.IsLesserThan(x.AvailableSinceDate.Date, y.AvailableSinceDate.Date))
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }
        #endregion

        protected abstract SerialNumberInvoiceUtil CreateSerialNumberInvoiceUtil();
        protected abstract void FillDefaultGridInfo();
        protected abstract int DefaultSortType { get; }

        //------------------ Public Functions ---------------------------------

        public GridViewInfo DataGridViewInfo
        {
            get
            {
                if (m_gridViewInfo == null)
                {
                    m_gridViewInfo = new GridViewInfo();
                    // FillDefaultGridInfo is called after the field is assigned, so an override
                    // can read DataGridViewInfo without re-entering this branch.
                    this.FillDefaultGridInfo();
                }
                return m_gridViewInfo;
            }
        }

        public SortableListItems SortByList
        {
            get
            {
                if (m_sortList == null)
                {
                    // The sort helper wraps SerialNumListDataLines and creates that list too if
                    // needed; CreateSortTypeList reaches this during construction.
                    m_sortList = new SortableListItems(this.SerialNumListDataLines);
                }
                return m_sortList;
            }
            set
            {
                m_sortList = value;
            }
        }

        public override bool EnableOKButton
        {
            get
            {
                // The OK button stays enabled whatever the counters show.
                return true;
            }
        }

        public virtual void InitSerialNumCounter()
        {
            // Requires SerialNumInvoiceUtil to be assigned. The count of non-empty lines is added
            // to the current NumberEntered rather than replacing it, so calling this twice counts
            // the lines twice.
            this.NumberRequired = System.Convert.ToInt32(this.SerialNumInvoiceUtil.QtyRequired);
            this.UpdateNumberEntered(this.CountNonEmptyLinesInDataGrid());
        }

        public void SetQuantityEntered(int qty)
        {
            // Replaces the entered count outright, unlike UpdateNumberEntered, which adds a delta;
            // both recompute NumberRemain.
            this.NumberEntered = qty;
            this.NumberRemain = CalculateNumberRemaining(this.NumberRequired, this.NumberEntered);
        }

        public void UpdateNumberEntered(int numEntered)
        {
            this.NumberEntered += numEntered;
            this.NumberRemain = CalculateNumberRemaining(this.NumberRequired, this.NumberEntered);
        }

        private int CalculateNumberRemaining(int numRequired, int numEntered)
        {
            // Example: 5 required and 3 entered leaves 2, while 5 required and 7 entered gives -2,
            // which is clamped to 0.
            int remain = numRequired - numEntered;
            if (remain < 0)
            {
                remain = 0;
            }
            return remain;
        }

        public int NumberRequired
        {
            get
            {
                return m_numRequired;
            }
            set
            {
                if (this.NumberRequired != value)
                {
                    // A change is reported only when the value differs, and PostPropertySet sits
                    // in finally so every PrePropertySet is followed by the post notification.
                    this.PrePropertySet("NumberRequired", this.NumberRequired, value);
                    try
                    {
                        m_numRequired = value;
                    }
                    finally
                    {
                        this.PostPropertySet("NumberRequired", value);
                    }
                }
            }
        }

        /// <summary>
        /// Text form of the count for display, tied to NumberRequired through DependsOn.
        /// </summary>
        [DependsOn("NumberRequired")]
        public string NumberRequiredString
        {
            get
            {
                return this.NumberRequired.ToString();
            }
        }

        public int NumberEntered
        {
            get
            {
                return m_numEntered;
            }
            set
            {
                if (this.NumberEntered != value)
                {
                    this.PrePropertySet("NumberEntered", this.NumberEntered, value);
                    try
                    {
                        m_numEntered = value;
                    }
                    finally
                    {
                        this.PostPropertySet("NumberEntered", value);
                    }
                }
            }
        }

        [DependsOn("NumberEntered")]
        public string NumberEnteredString
        {
            get
            {
                return this.NumberEntered.ToString();
            }
        }

        public int NumberRemain
        {
            get
            {
                return m_numRemaining;
            }
            set
            {
                if (this.NumberRemain != value)
                {
                    this.PrePropertySet("NumberRemain", this.NumberRemain, value);
                    try
                    {
                        m_numRemaining = value;
                    }
                    finally
                    {
                        this.PostPropertySet("NumberRemain", value);
                    }
                }
            }
        }

        [DependsOn("NumberRemain")]
        public string NumberRemainString
        {
            get
            {
                return this.NumberRemain.ToString();
            }
        }

        public string SerialNumPrefix
        {
            get
            {
                // A null prefix reads as an empty string, and that first read also stores the
                // empty string in the field.
                if (m_serialNumPrefix == null)
                {
                    m_serialNumPrefix = string.Empty;
                }
                return m_serialNumPrefix;
            }
            set
            {
                if (m_serialNumPrefix != value)
                {
                    this.PrePropertySet("SerialNumPrefix", this.SerialNumPrefix, value);
                    try
                    {
                        m_serialNumPrefix = value;
                    }
                    finally {
                        // Unlike the counters, the post notification passes the getter's result,
                        // so assigning null is reported as an empty string.
                        this.PostPropertySet("SerialNumPrefix", this.SerialNumPrefix);
                    }
                }
            }
        }

        public IBasicList SerialNumListDataLines
        {
            get
            {
                if (m_serialNumList == null)
                {
                    m_serialNumList = new BasicList<SerialNumberLineGridData>();
                }
                return m_serialNumList;
            }
            set
            {
                m_serialNumList = value;
            }
        }

        public int CountNonEmptyLinesInDataGrid()
        {
            int nonEmptyLines = 0;
            // A line counts when IsEmpty is false; with no lines the result is 0.
            foreach (SerialNumberLineGridData sn in this.SerialNumListDataLines)
            {
                if (!sn.IsEmpty())
                {
                    nonEmptyLines++;
                }
            }
            return nonEmptyLines;
        }

        public APARInvoiceRow InvoiceRow
        {
            get
            {
                return m_invoiceRow;
            }
            set
            {
                m_invoiceRow = value;
            }
        }

        public SerialNumberInvoiceUtil SerialNumInvoiceUtil
        {
            get
            {
                return m_serialNumInvoiceUtil;
            }
            set
            {
                m_serialNumInvoiceUtil = value;
            }
        }

        public virtual bool FillDataGridWithSerialNumberList(List<string> serialNumStringList, int quantityCheck)
        {
            // When more serial numbers are needed than the list holds, the user is shown the count
            // found and asked; only a Yes answer returns false, and any other answer, or a list
            // that is long enough, returns true.
            if (quantityCheck > serialNumStringList.Count)
            {
                string error = SimplyLanguage.Instance.GetString("SerialNumber",
                    "SNUM_GREATER_THAN_52CHARS");
                error = string.Format(error, serialNumStringList.Count);

                if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.Custom_Message, error))
                    == AlertResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }

        public SerialNumberLineGridData AddOneLineAtPosition(int position)
        {
            SerialNumberLineGridData newLine = null;
            // For a position inside the list, the line already stored there is the one inserted at
            // that position and returned; past the end, a new line from CreateSerialNumberGridLine
            // is used.
            if (position < this.SerialNumListDataLines.Count)
            {
                newLine = (SerialNumberLineGridData)this.SerialNumListDataLines[position];
            }
            else
            {
                newLine = this.CreateSerialNumberGridLine();
            }
            this.SerialNumListDataLines.Insert(position, newLine);
            this.SortByList.ListToSort = null;
            this.SortByList.ListToSort = this.SerialNumListDataLines;
            return newLine;
        }

        public void ProcessDataGridLinesAfterSorting(IBasicList gridLines)
        {
            // An empty list is left as it is, so no blank line is added.
            if (gridLines.Count <= 0)
            {
                return;
            }

            bool getOneEmptyLinePreset = false;
            BasicList<SerialNumberLineGridData> emptyLines = new BasicList<SerialNumberLineGridData>();
            // Empty lines are gathered first and removed in a second loop, so that gridLines does
            // not change under the running foreach.
            foreach (SerialNumberLineGridData gridLineData in gridLines)
            {
                if (gridLineData.IsEmpty())
                {
                    getOneEmptyLinePreset = true;
                    emptyLines.Add(gridLineData);
                }
            }
            foreach (SerialNumberLineGridData emptyLine in emptyLines)
            {
                gridLines.Remove(emptyLine);
            }

            // However many empty lines there were, one new line is appended at the end. For
            // example, A, empty, B, empty becomes A, B, new line, while a list with no empty line
            // gains nothing.
            if (getOneEmptyLinePreset == true)
            {
                gridLines.Add(this.CreateSerialNumberGridLine());
            }
        }

        //------------------ Protected Functions ---------------------------------
        protected virtual Sage.Simply.Domain.Entities.InventLotList LotList
        {
            get
            {
                // This and the next two properties forward to SerialNumInvoiceUtil, so it must be
                // assigned before they are read.
                return this.SerialNumInvoiceUtil.LotList;
            }
        }

        protected virtual Sage.Simply.Domain.Entities.InventLotList OrigInvLotList
        {
            get
            {
                return this.SerialNumInvoiceUtil.OrigLotList;
            }
        }

        protected virtual InvSerialNumberList SelectSerialNumList
        {
            get
            {
                return this.SerialNumInvoiceUtil.SelectSerialNumList;
            }
        }

        protected virtual void Initialize()
        {
            CreateSortTypeList();
        }

        protected virtual void CreateSortTypeList()
        {
            // Clears the sort choices and resets to the subclass's default sort type in ascending
            // order.
            this.SortByList.ListCollection.Clear();
            this.SortByList.SortingType = this.DefaultSortType;
            this.SortByList.Descending = false;
        }

        //------------ Event handlers ---------------------------       
        protected virtual void SerialNumber_Validating(object sender, GridValidEventArgs args)
        {
            SerialNumberLineGridData serialNumberLine = args.SelectedLine as SerialNumberLineGridData;
            string str = (string)args.CurrentItem;

            // The typed text is valid only if the line accepts it through SetupNewSerialNumber,
            // which receives the raw cell value.
            args.Valid = serialNumberLine.SetupNewSerialNumber(str);
        }

        protected void Status_Formatting(object sender, GridEventArgs args)
        {
            SerialNumberLineGridData serialNumberLine = (SerialNumberLineGridData)args.SelectedLine;
            // A line with no serial number and an undefined status shows a blank status cell
            // instead of its formatted value.
            if (((serialNumberLine.SerialNumberString.Length == 0)) &&
                (serialNumberLine.SerialNumLine.SerialNumberData.Status == SerialStatus.Undefined))
            {
                args.CurrentItem = "";
            }
        }
    }
}
