namespace Simply.Domain.Support.SerialNumbers
{
    /// <summary>
    /// A line of the assign-and-select dialog: only a selected, newly assigned line takes a typed
    /// number, which may be neither on file for the item nor on another line.
    /// </summary>
    public class SelectedDlgSerialNumberLineGridData : SerialNumberLineGridData
    {
        public SelectedDlgSerialNumberLineGridData(SerialNumberLine line, SerialNumberModelBase model)
            : base(line, model)
        {
        }

        protected override bool IsNewSerialNumberValid(string newSerialNumber)
        {
            if (string.IsNullOrEmpty(newSerialNumber))
                return true;
            if (!IsSelected || !SerialNumLine.IsNewAssigned)
                return false;
            SerialNumberValidator validator = SerialNumModel.SerialNumInvoiceUtil.SerialNumValidator;
            if (validator.IsExistInDB(SerialNumModel.InvoiceRow.InventID, newSerialNumber))
                return false;
            foreach (SerialNumberLineGridData other in SerialNumModel.SerialNumListDataLines)
            {
                if (!ReferenceEquals(other, this) && other.SerialNumberString == newSerialNumber)
                    return false;
            }
            return true;
        }

        protected override void SetupValidNewSerialNumber(string oldSerialNumber)
        {
            // The entered count follows the check marks (SelectedSerialNumberModel.Select_Clicked),
            // not the typed numbers.
        }
    }
}
