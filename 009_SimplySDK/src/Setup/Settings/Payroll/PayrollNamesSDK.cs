/*
 * Payroll counterpart of the names pages, mapping one-based title numbers onto the employee
 * additional-info titles in the base model's CompName.
 */
using Sage.Simply.Domain.Entities;

namespace SimplySDK.Setup.Settings.Payroll
{
    public class PayrollNamesSDK : NamesTerminologySDK
    {
        AdditionalInfoTitle PayrollAdditionalInfoTitles
        {
            get { return CompName.EmployeeTitles; }
        }

        public int NumberOfAdditionalInfoTitles { get { return PayrollAdditionalInfoTitles.NumTitles; } }

        public int NumberOfAdditionalInfoTitlesInUse
        {
            get
            {
                int count = 0;
                // Counts employee titles with non-empty text across all NumTitles slots.
                for (int ndx = 1; ndx <= NumberOfAdditionalInfoTitles; ndx++)
                {
                    if (GetAdditionalInfoTitle(ndx).Length > 0)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        public string GetAdditionalInfoTitle(int number)
        {
            return PayrollAdditionalInfoTitles.GetTitleByNdx(number - 1);
        }

        /// <summary>
        /// Number 3 writes index 2, and the change goes into this instance's own model.
        /// </summary>
        public void SetAdditionalInfoTitle(int number, string value)
        {
            PayrollAdditionalInfoTitles.SetTitleByNdx(number - 1, value);
        }
    }
}
