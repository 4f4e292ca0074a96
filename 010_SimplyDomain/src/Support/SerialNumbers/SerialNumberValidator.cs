using System;
using System.Collections.Generic;

using Simply.Domain.Utility;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Simply.Domain.Support.SerialNumbers
{
    /// <summary>
    /// Serial number validator.
    /// </summary>
    public class SerialNumberValidator
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SerialNumberValidator()
        {
            Initialize();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Inventory Id.
        /// </summary>
        public int InventoryId
        {
            get { return m_inventId; }
            set { m_inventId = value; }
        }

        /// <summary>
        /// Inventory location Id.
        /// </summary>
        public int InventoryLocId
        {
            get { return m_inventLocId; }
            set { m_inventLocId = value; }
        }
        #endregion

        /// <summary>
        /// Check if any serial number is duplicated in data grid.
        /// </summary>
        public bool IsDuplicatedInDataGrid(string serialNumToCheck, SerialNumberLineGridData gridLine, ref bool isEntered, ref bool isSelected)
        {
            isEntered = false;
            isSelected = false;
            // if it is empty, return false
            if (serialNumToCheck.Length <= 0)
                return false;

            // check inside this grid first
            foreach (SerialNumberLineGridData gridLineToCheck in gridLine.SerialNumModel.SerialNumListDataLines)
            {
                // The line being edited and blank lines are skipped so a number never clashes with
                // itself.
                if (gridLineToCheck != gridLine && gridLineToCheck.SerialNumberString.Length != 0)
                {
                    // Compares with the same rule used for sorting, so grid checks and
                    // HasDuplicate agree on equality.
                    if (MiscDll.CompareForSort(serialNumToCheck, gridLineToCheck.SerialNumberString) == 0)
                        return true;
                }
            }

            // check in invoice register
            if (IsJournalSerialNumberUsedForInventory(serialNumToCheck, gridLine.SerialNumModel.SerialNumInvoiceUtil, ref isEntered, ref isSelected))
                return true;

            return false;
        }

        /// <summary>
        /// Check if the serial number is available. (only true when this serial number is brand-new)
        /// </summary>
        /// <param name="serialNumber">the serial number.</param>
        /// <param name="byLocation">if set, this method will check by inventory location.</param>
        /// <returns>true if the serial number is available</returns>
        public bool IsAvailableInDB(string serialNumber, bool byLocation)
        {
            return IsAvailableInDB(InventoryId, serialNumber, byLocation);
        }

        /// <summary>
        /// Check if the serial number is available. (only true when this serial number is brand-new)
        /// </summary>
        /// <param name="serialNumber">the serial number.</param>
        /// <param name="byLocation">if set, this method will check by inventory location.</param>
        /// <returns>true if the serial number is available</returns>
        public bool IsAvailableInDB(int inventId, string serialNumber, bool byLocation)
        {
            // The location check uses InventoryLocId, so set it before calling with byLocation
            // true.
            if (byLocation)
                return SerialNumberDataService.IsSerialNumberAvailableWithInventLocId(inventId, InventoryLocId, serialNumber, 0);
            else
                return SerialNumberDataService.IsSerialNumberAvailable(inventId, serialNumber, 0);
        }

        /// <summary>
        /// Check if the serial number exist on database.
        /// </summary>
        /// <param name="serialNum">the serial number string.</param>
        /// <returns>true if exists, false otherwise.</returns>
        public bool IsExistInDB(int inventId, string serialNum)
        {
            return SerialNumberDataService.IsSelectSerialNumberOnLatest(inventId, serialNum);
        }

        /// <summary>
        /// Call the common implementation with the default inventory
        /// </summary>
        /// <param name="serialNumStr"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public bool CanSerialNumBeAddedAsAvailable(string serialNumStr, short status)
        {
            return CanSerialNumBeAddedAsAvailable(InventoryId, serialNumStr, status, false);
        }

        /// <summary>
        /// Can the serial number be added to the database as Available (Active & Sold) ?
        /// </summary>
        /// <returns>true - yes, false - sorry, otherwise.</returns>
        private bool CanSerialNumBeAddedAsAvailable(int inventId, string serialNumber, short status, bool isForBOM)
        {
            // A number still available in the database already exists as stock and cannot be added
            // again.
            if (IsAvailableInDB(inventId, serialNumber, false))               
                return false;
            short tmpStatus = SerialNumberRecordStatus.Unknown;
            bool creditCreated = false;
            SerialNumbersUtil.GetLatestStatus(inventId, serialNumber, ref tmpStatus, ref creditCreated);
            // Posted to purchase is the only edge case; the result depends on whether a credit was created.
            if (tmpStatus == SerialNumberRecordStatus.POSTED_TO_PUR && status == tmpStatus)
            {
                return isForBOM && creditCreated || !isForBOM && !creditCreated;
            }
            // Any other known status must equal the requested one; Unknown means the number has no
            // history and can be added.
            if (tmpStatus != SerialNumberRecordStatus.Unknown && tmpStatus != status)
                return false;
            return true;
        }

        /// <summary>
        /// Check if the serial number has been selected in this transaction.
        /// </summary>
        public bool IsSerialNumAlreadySelected(IBasicList dataGridLines, string serialNum, int serialNumId)
        {
            foreach (SerialNumberLineGridData lineToCheck in dataGridLines)
            {
                // Trailing blanks are stripped in place on the grid data, so this check also
                // normalizes the lines.
                lineToCheck.SerialNumLine.SerialNumberData.SerialNum = MiscDll.StripTrailingBlanks(lineToCheck.SerialNumLine.SerialNumberData.SerialNum);
                if (lineToCheck.SerialNumLine.SerialNumberData.SerialNum.Length > 0 &&
                    (lineToCheck.SerialNumLine.SerialNumberData.SerialNum == serialNum || lineToCheck.SerialNumLine.SerialNumberData.Id == serialNumId))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Check if there is any duplicate in data grid.
        /// </summary>
        public virtual bool HasDuplicate(IBasicList dataGridLines, bool serialNumberMustBeAvailable, InventLotList origLotList, short revStatus, SerialNumberLineGridData firstBadRecord)
        {
            // Assigning the by-value parameter does not reach the caller, whose variable stays
            // null.
            firstBadRecord = null;
            List<SerialNumberRecord> recordList = new List<SerialNumberRecord>();
            foreach (SerialNumberLineGridData gridLine in dataGridLines)
            {
                // Trailing blanks are trimmed in place before comparing, so "A1 " and "A1"
                // collide.
                gridLine.SerialNumLine.SerialNumberData.SerialNum = MiscDll.StripTrailingBlanks(gridLine.SerialNumLine.SerialNumberData.SerialNum);
                if (gridLine.SerialNumLine.SerialNumberData.SerialNum.Length > 0)
                {
                    SerialNumberRecord record = new SerialNumberRecord();
                    record.SerialNumStr = gridLine.SerialNumLine.SerialNumberData.SerialNum;
                    record.UsedInOrigTransac = origLotList.IsSerialNumberFound(record.SerialNumStr);
                    record.Record = gridLine;
                    recordList.Add(record);
                }
            }
            // Sorting brings equal numbers next to each other, so one pass comparing neighbours
            // finds every duplicate.
            recordList.Sort(new SortBySerialNumberString<SerialNumberRecord>());

            bool isDuplicate = false;
            if (recordList.Count <= 0)
                return isDuplicate;
            bool firstRecord = true;
            // The loop checks each record only once it is no longer current, so the final record
            // is checked again after the loop.
            SerialNumberRecord last = recordList[0];
            foreach (SerialNumberRecord current in recordList)
            {
                if (firstRecord)
                {
                    firstRecord = false;
                    last = current;
                    continue;
                }
                else
                {
                    // Both members of a duplicate pair are flagged; the database rule below is
                    // skipped for the earlier one.
                    if (MiscDll.CompareForSort(last.SerialNumStr, current.SerialNumStr) == 0)
                    {
                        if (firstBadRecord == null)
                            firstBadRecord = last.Record;
                        isDuplicate = true;
                        last.Record.IsErrorState = true;
                        current.Record.IsErrorState = true;
                    }
                    else if (serialNumberMustBeAvailable && IsAvailableInDB(InventoryId, last.SerialNumStr, true) && last.UsedInOrigTransac ||
                        !serialNumberMustBeAvailable && !CanSerialNumBeAddedAsAvailable(last.SerialNumStr, revStatus) && !last.UsedInOrigTransac)
                    {
                        if (firstBadRecord == null)
                            firstBadRecord = last.Record;
                        isDuplicate = true;
                        last.Record.IsErrorState = true;
                    }
                    last = current;
                }
            }
            // the last one
            if (serialNumberMustBeAvailable && IsAvailableInDB(InventoryId, last.SerialNumStr, true) && last.UsedInOrigTransac ||
                !serialNumberMustBeAvailable && !CanSerialNumBeAddedAsAvailable(last.SerialNumStr, revStatus) && !last.UsedInOrigTransac)
            {
                if (firstBadRecord == null)
                    firstBadRecord = last.Record;
                isDuplicate = true;
                last.Record.IsErrorState = true;
            }
            return isDuplicate;
        }

        #region protected functions

        /// <summary>
        /// Set after the batch lists are loaded once; Initialize clears it, and nothing else shown
        /// does.
        /// </summary>
        protected bool IsSerialNumUsedLoaded
        {
            get { return m_serialNumUsedLoaded; }
            set { m_serialNumUsedLoaded = value; }
        }

        /// <summary>
        /// A list of serial numbers the user entered but not used in the orginal transaction.
        /// </summary>
        protected InvSerialNumberList ListEntered
        {
            get
            {
                // Lazy creation guards against use before Initialize, which otherwise allocates
                // both lists.
                if (m_listEntered == null)
                    m_listEntered = new InvSerialNumberList();
                return m_listEntered;
            }
        }

        /// <summary>
        /// A list of numbers selected but not included in the original transaction.
        /// </summary>
        protected InvSerialNumberList ListSelected
        {
            get
            {
                if (m_listSelected == null)
                    m_listSelected = new InvSerialNumberList();
                return m_listSelected;
            }
        }

        protected void Initialize()
        {
            m_inventId = 0;
            m_inventLocId = 0;
            m_serialNumUsedLoaded = false;
            m_listEntered = new InvSerialNumberList();
            m_listSelected = new InvSerialNumberList();
        }

        #endregion protected


        #region Private members
        /// <summary>
        /// Inventory Id
        /// </summary>
        private int m_inventId;
        /// <summary>
        /// Inventory location Id.
        /// </summary>
        private int m_inventLocId;

        private bool m_serialNumUsedLoaded;
        private InvSerialNumberList m_listEntered;
        private InvSerialNumberList m_listSelected;

        protected class SortBySerialNumberString<T> : IComparer<T>
        {
            /// <summary>
            /// Any non-SerialNumberRecord is treated as greater, so such items sort to the end.
            /// </summary>
            int IComparer<T>.Compare(T x, T y)
            {
                SerialNumberRecord left = x as SerialNumberRecord;
                SerialNumberRecord right = y as SerialNumberRecord;
                if (left == null || right == null)
                    return 1;
                return left.CompareBySerialNumberString(right);
            }
        }

        /// <summary>
        /// Check if the serial number is used in unposted Transactions that use the serial number grid.
        /// </summary>
        /// <param name="serialNumber">the Serial number string.</param>
        /// <param name="isEntered">(ref) true if the serial number was Entered by the user.</param>
        /// <param name="isSelected">(ref) true if the serial number was Selected by the user.</param>
        /// <returns>true if the serial number is used by a unposted transaction.</returns>
        protected bool IsJournalSerialNumberUsedForInventory(string serialNumber, SerialNumberInvoiceUtil serialNumInvoiceUtil, ref bool isEntered, ref bool isSelected)
        {
            // Batch lists are loaded once and reused, so edits to other lines after the first
            // check go unseen until the flag resets.
            if (!this.IsSerialNumUsedLoaded)
            {
                this.ListEntered.Clear();
                this.ListSelected.Clear();
                serialNumInvoiceUtil.SerialNumberInvoiceUtilDiff.LoadSerialNumbers(this.ListEntered, this.ListSelected, serialNumInvoiceUtil.InvoiceRow, serialNumInvoiceUtil.JournalLines);

                this.IsSerialNumUsedLoaded = true;
            }
            // Both flags are always computed, so a number can report as both entered and selected.
            isEntered = this.ListEntered.IsFound(serialNumber);
            isSelected = this.ListSelected.IsFound(serialNumber);
            return (isEntered || isSelected);
        }

        #endregion private
    }
}
