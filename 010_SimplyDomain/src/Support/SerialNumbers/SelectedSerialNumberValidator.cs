/*
 * Duplicate check for grids where existing serial numbers are picked. It trims each line's number
 * in place, then collects lines that are selected, non-empty and newly assigned. It sorts them by
 * number string and compares neighbours, marking both lines of an equal pair as errors. Any other
 * record is checked against the database and against the select model's grid lines.
 */
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Support.SerialNumbers
{
    /// <summary>
    /// Serial number validator for selected serial numbers.
    /// </summary>
    public class SelectedSerialNumberValidator : SerialNumberValidator
    {
        public SelectedSerialNumberValidator()
            : base()
        { }

        /// <summary>
        /// Check if there any duplicate.
        /// </summary>
        public override bool HasDuplicate(IBasicList dataGridLines, bool serialNumberMustBeAvailable, InventLotList origLotList, short revStatus, SerialNumberLineGridData firstBadRecord)
        {
            firstBadRecord = null;
            List<SerialNumberRecord> recordList = new List<SerialNumberRecord>();
            foreach (SerialNumberLineGridData gridLine in dataGridLines)
            {
                // Trailing blanks are stripped on the line itself, so the grid keeps the trimmed
                // value after the check.
                gridLine.SerialNumLine.SerialNumberData.SerialNum = MiscDll.StripTrailingBlanks(gridLine.SerialNumLine.SerialNumberData.SerialNum);
                if (gridLine.IsSelected && gridLine.SerialNumLine.SerialNumberData.SerialNum.Length > 0 && gridLine.SerialNumLine.IsNewAssigned)
                {
                    SerialNumberRecord record = new SerialNumberRecord();
                    record.SerialNumStr = gridLine.SerialNumLine.SerialNumberData.SerialNum;
                    record.Record = gridLine;
                    recordList.Add(record);
                }
            }
            recordList.Sort(new SortBySerialNumberString<SerialNumberRecord>());

            bool isDuplicate = false;
            // With no qualifying lines there is nothing to compare, and the result is false.
            if (recordList.Count <= 0)
                return isDuplicate;
            bool firstRecord = true;
            SerialNumberRecord last = recordList[0];
            // The first record's model must be a SelectedSerialNumberModel; any other model makes
            // the as-cast null, and the property access throws.
            IBasicList selectSerialNumGridLines = (last.Record.SerialNumModel as SelectedSerialNumberModel).SelectSerialNumModel.SerialNumListDataLines;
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
                    // Sorting puts equal numbers side by side. For A, A, B, the first pair marks
                    // both A lines, the second pair checks the second A against the database and
                    // grid, and B is checked after the loop.
                    if (MiscDll.CompareForSort(last.SerialNumStr, current.SerialNumStr) == 0)
                    {
                        if (firstBadRecord == null)
                            firstBadRecord = last.Record;
                        isDuplicate = true;
                        last.Record.IsErrorState = true;
                        current.Record.IsErrorState = true;
                    }
                    else if (IsExistInDB(InventoryId, last.SerialNumStr) || IsSerialNumAlreadySelected(selectSerialNumGridLines, last.SerialNumStr, -1))
                    {
                        // A number already on file or already in the select grid is bad even
                        // without a duplicate. Only the earlier record of the pair is marked,
                        // since the later one is checked on the next pass. Passing -1 as id
                        // matches grid lines by string, or lines whose id is -1.
                        if (firstBadRecord == null)
                            firstBadRecord = last.Record;
                        isDuplicate = true;
                        last.Record.IsErrorState = true;
                    }
                    last = current;
                }
            }
            // the last one
            if (IsExistInDB(InventoryId, last.SerialNumStr) || IsSerialNumAlreadySelected(selectSerialNumGridLines, last.SerialNumStr, -1))
            {
                // The loop only tests the earlier record of each pair, so the final record gets
                // its database and grid check here.
                if (firstBadRecord == null)
                    firstBadRecord = last.Record;
                isDuplicate = true;
                last.Record.IsErrorState = true;
            }
            return isDuplicate;
        }
    }
}
