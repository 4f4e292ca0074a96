namespace Simply.Domain.Support.SerialNumbers
{
    /// <summary>
    /// A line of the enter serial numbers dialog: the user types a new number.
    /// </summary>
    public class EnterDlgSerialNumberLineGridData : SerialNumberLineGridData
    {
        public EnterDlgSerialNumberLineGridData(SerialNumberLine line, SerialNumberModelBase model)
            : base(line, model)
        {
        }

        /// <summary>
        /// A blank clears the line; a number may not stand on another line of the grid already.
        /// </summary>
        protected override bool IsNewSerialNumberValid(string newSerialNumber)
        {
            if (string.IsNullOrEmpty(newSerialNumber))
                return true;
            foreach (SerialNumberLineGridData other in SerialNumModel.SerialNumListDataLines)
            {
                if (!ReferenceEquals(other, this) && other.SerialNumberString == newSerialNumber)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps the entered count in step: filling a blank line counts one more, blanking a line
        /// one less.
        /// </summary>
        protected override void SetupValidNewSerialNumber(string oldSerialNumber)
        {
            bool wasBlank = string.IsNullOrEmpty(oldSerialNumber);
            bool isBlank = SerialNumberString.Length == 0;
            if (wasBlank && !isBlank)
                SerialNumModel.UpdateNumberEntered(1);
            else if (!wasBlank && isBlank)
                SerialNumModel.UpdateNumberEntered(-1);
        }
    }
}
