/*
 * Gives read access to the customer terminology codes and read/write access to the customer
 * additional-info titles. Both come from the NameTerminologyModel that the base class creates.
 * Title numbers are one-based here and are converted to the zero-based index the titles object
 * takes.
 */
using Sage.Simply.Domain.Entities;

namespace SimplySDK.Setup.Settings.Customer
{
    public class CustomerNamesSDK : NamesTerminologySDK
    {
        AdditionalInfoTitle CustomerAdditionalInfoTitles
        {
            get { return CompName.CustomerTitles; }
        }

        public short ARCustomers { get { return CompTerminology.ARCus; } }
        public short ARSales { get { return CompTerminology.ARSal; } }
        public short ARInvoices { get { return CompTerminology.ARInv; } }
        public short ARReceipts { get { return CompTerminology.ARRec; } }

        public int NumberOfAdditionalInfoTitles { get { return CustomerAdditionalInfoTitles.NumTitles; } }

        public int NumberOfAdditionalInfoTitlesInUse
        {
            get
            {
                int count = 0;
                // Counts titles 1 through NumTitles whose text is non-empty: with five titles and
                // two filled in, the result is 2.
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
            return CustomerAdditionalInfoTitles.GetTitleByNdx(number - 1);
        }

        public void SetAdditionalInfoTitle(int number, string value)
        {
            CustomerAdditionalInfoTitles.SetTitleByNdx(number - 1, value);
        }

    }
}
