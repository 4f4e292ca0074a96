/*
 * Checks a serial number typed on a line of the select dialog against the numbers the invoice util
 * offers. It then copies the matched number's id, lot and status onto the line and keeps the
 * model's entered count in step. IsNewSerialNumberValid stores its match in m_chosen and
 * SetupValidNewSerialNumber reads it, so they must run in that order for the same number.
 */
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Support.SerialNumbers
{
    /// <summary>
    /// A line of the select serial numbers dialog: the number must be one of the numbers the
    /// invoice util offers (SelectSerialNumList), and the line takes that number's lot, id and status.
    /// </summary>
    public class SelectDlgSerialNumberLineGridData : SerialNumberLineGridData
    {
        public SelectDlgSerialNumberLineGridData(SerialNumberLine line, SerialNumberModelBase model)
            : base(line, model)
        {
        }

        protected override bool IsNewSerialNumberValid(string newSerialNumber)
        {
            // A blank entry clears the match and is accepted, which lets a line be emptied.
            if (string.IsNullOrEmpty(newSerialNumber))
            {
                m_chosen = null;
                return true;
            }
            // Matching uses string ==, which is exact and case-sensitive; the first offered number
            // that matches wins.
            m_chosen = FindOffered(newSerialNumber);
            if (m_chosen == null)
                return false;
            // The number is rejected if another line already holds it with the same id.
            return !SerialNumModel.SerialNumInvoiceUtil.SerialNumValidator.IsSerialNumAlreadySelected(
                SerialNumModel.SerialNumListDataLines, newSerialNumber, m_chosen.Id);
        }

        protected override void SetupValidNewSerialNumber(string oldSerialNumber)
        {
            bool wasBlank = string.IsNullOrEmpty(oldSerialNumber);
            // For a blank entry m_chosen is null, so the line keeps its previous id, lot and
            // status.
            if (m_chosen != null)
            {
                SerialNumLine.SerialNumberData.Id = m_chosen.Id;
                SerialNumLine.SerialNumberData.InvLotId = m_chosen.InvLotId;
                SerialNumLine.SerialNumberData.Status = m_chosen.Status;
                SerialNumLine.Status = SerialNumbersUtil.GetSNumStatus(m_chosen.Status);
            }
            bool isBlank = SerialNumberString.Length == 0;
            // The count rises by 1 when a blank line gets a number and falls by 1 when a number is
            // cleared. Replacing "A" with "B" leaves the count unchanged.
            if (wasBlank && !isBlank)
                SerialNumModel.UpdateNumberEntered(1);
            else if (!wasBlank && isBlank)
                SerialNumModel.UpdateNumberEntered(-1);
        }

        private InvSerialNumber FindOffered(string serialNumber)
        {
            foreach (InvSerialNumber offered in SerialNumModel.SerialNumInvoiceUtil.SelectSerialNumList)
            {
                if (offered.SerialNum == serialNumber)
                    return offered;
            }
            return null;
        }

        private InvSerialNumber m_chosen;
    }
}
