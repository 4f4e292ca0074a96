using System.Collections.Generic;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Support.SerialNumbers
{
    /// <summary>
    /// Invoice util of the assign-and-select dialog opened from the select dialog: it lists the
    /// numbers the select dialog offers, lets the user tick them (and type numbers on new lines),
    /// and hands the ticked ones back to the select dialog's grid.
    /// </summary>
    public class SelectedSerialNumberInvoiceUtil : SerialNumberInvoiceUtil
    {
        public SelectedSerialNumberInvoiceUtil(SelectedSerialNumberModel model)
            : base(model)
        {
            SelectSerialNumberModel selectModel = model.SelectSerialNumModel;
            if (selectModel != null && selectModel.SerialNumInvoiceUtil != null)
            {
                SerialNumberInvoiceUtil selectUtil = selectModel.SerialNumInvoiceUtil;
                Initialize(selectUtil.LotList, selectUtil.OrigLotList, selectUtil.SelectSerialNumList);
                QtyRequired = selectUtil.QtyRequired;
                InvLocId = selectUtil.InvLocId;
            }
        }

        private SelectedSerialNumberModel SelectedModel
        {
            get { return (SelectedSerialNumberModel)SerialNumModel; }
        }

        /// <summary>
        /// One line per offered number that the select dialog has not taken yet; a blank offered
        /// number makes a new line the user assigns a number to.
        /// </summary>
        public override IBasicList PopulateSerialNumber(out bool anyEmptySerialNum)
        {
            anyEmptySerialNum = false;
            BasicList<SerialNumberLineGridData> lines = new BasicList<SerialNumberLineGridData>();
            IBasicList taken = SelectedModel.SelectSerialNumModel.SerialNumListDataLines;
            foreach (InvSerialNumber offered in SelectSerialNumList)
            {
                if (offered.SerialNum.Length > 0 && SerialNumValidator.IsSerialNumAlreadySelected(taken, offered.SerialNum, offered.Id))
                    continue;

                SerialNumberLineGridData line = SerialNumModel.CreateSerialNumberGridLine();
                line.SerialNumLine.SerialNumberData = (InvSerialNumber)offered.Clone();
                line.SerialNumLine.SerialNumberData.SerialNum = offered.SerialNum;
                line.SerialNumLine.IsNewAssigned = offered.SerialNum.Length == 0;
                if (line.SerialNumLine.IsNewAssigned)
                {
                    anyEmptySerialNum = true;
                }
                InvLot lot = new InvLot();
                if (offered.InvLotId != 0 && lot.Load(offered.InvLotId))
                {
                    line.AvailableSinceDate = new SimplyDate(lot.EntDate);
                }
                line.SerialNumLine.Status = SerialNumbersUtil.GetSNumStatus(offered.Status);
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>
        /// Puts each ticked number into the select dialog: into its first blank line, else onto a new
        /// line, and counts it there.
        /// </summary>
        public void AddDataToSelectDialog()
        {
            SelectSerialNumberModel selectModel = SelectedModel.SelectSerialNumModel;
            foreach (SerialNumberLineGridData line in SerialNumModel.SerialNumListDataLines)
            {
                if (!line.IsSelected || line.SerialNumberString.Length == 0)
                    continue;

                SerialNumberLineGridData target = null;
                foreach (SerialNumberLineGridData selectLine in selectModel.SerialNumListDataLines)
                {
                    if (selectLine.IsEmpty())
                    {
                        target = selectLine;
                        break;
                    }
                }
                if (target == null)
                {
                    target = selectModel.AddOneLineAtPosition(selectModel.SerialNumListDataLines.Count);
                }

                target.SerialNumLine.SerialNumberData = (InvSerialNumber)line.SerialNumLine.SerialNumberData.Clone();
                target.SerialNumLine.SerialNumberData.SerialNum = line.SerialNumberString;
                target.SerialNumLine.IsNewAssigned = line.SerialNumLine.IsNewAssigned;
                target.SerialNumLine.Status = line.SerialNumLine.Status;
                target.AvailableSinceDate = line.AvailableSinceDate;
                target.IsEdited = true;
                selectModel.UpdateNumberEntered(1);
            }
        }

        /// <summary>
        /// Duplicates among the ticked new numbers, or against the database or the select dialog
        /// (SelectedSerialNumberValidator).
        /// </summary>
        protected override bool CheckHasDuplicate()
        {
            SerialNumberLineGridData firstBadGridLine = null;
            if (SerialNumValidator.HasDuplicate(SerialNumModel.SerialNumListDataLines, false, OrigLotList,
                SerialNumberInvoiceUtilDiff.GetReversedStatus(), firstBadGridLine))
            {
                SerialNumberInvoiceUtilDiff.DisplayHadDuplicateAlert();
                return true;
            }
            return false;
        }

        protected override IComparer<SerialNumberLineGridData> CreateSortbyLotInSaveComparer()
        {
            return new SortByLotIdSerialNumId<SerialNumberLineGridData>();
        }

        /// <summary>
        /// The lots are saved by the select dialog when it closes, not here.
        /// </summary>
        protected override void SaveSelectedSerialNumberOnWindow()
        {
        }
    }
}
