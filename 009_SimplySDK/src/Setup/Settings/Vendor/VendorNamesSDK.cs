/*
 * Vendor names page: reads the vendor terminology codes and reads and writes the vendor
 * additional-info titles in the base class's model, using one-based title numbers.
 */
using Sage.Simply.Domain.Entities;

namespace SimplySDK.Setup.Settings.Vendor
{
    public class VendorNamesSDK : NamesTerminologySDK
    {
        AdditionalInfoTitle VendorAdditionalInfoTitles
        {
            get { return CompName.VendorTitles; }
        }

        /// <summary>
        /// Read-only: these return the CompTerm codes and offer no setters.
        /// </summary>
        public short APVendors { get { return CompTerminology.APVen; } }
        public short APPurchases { get { return CompTerminology.APPur; } }
        public short APInvoices { get { return CompTerminology.APInv; } }
        public short APPayments { get { return CompTerminology.APPay; } }

        public int NumberOfAdditionalInfoTitles { get { return VendorAdditionalInfoTitles.NumTitles; } }

        public int NumberOfAdditionalInfoTitlesInUse
        {
            get
            {
                int count = 0;
                // Counts titles whose text has a length above zero, checking slots 1 through
                // NumTitles in order; three titles with one filled gives 1.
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
            return VendorAdditionalInfoTitles.GetTitleByNdx(number - 1);
        }

        public void SetAdditionalInfoTitle(int number, string value)
        {
            // Number 1 writes index 0.
            VendorAdditionalInfoTitles.SetTitleByNdx(number - 1, value);
        }

    }
}
