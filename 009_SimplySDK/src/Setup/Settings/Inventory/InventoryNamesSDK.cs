/*
 * Inventory counterpart of the names pages: reads and writes the inventory additional-info titles
 * in the base model's CompName, numbering them from one.
 */
using Sage.Simply.Domain.Entities;

namespace SimplySDK.Setup.Settings.Inventory
{
    public class InventoryNamesSDK : NamesTerminologySDK
    {
        AdditionalInfoTitle InventoryAdditionalInfoTitles
        {
            get { return CompName.InventoryTitles; }
        }

        public int NumberOfAdditionalInfoTitles { get { return InventoryAdditionalInfoTitles.NumTitles; } }

        public int NumberOfAdditionalInfoTitlesInUse
        {
            get
            {
                int count = 0;
                // Walks every title slot and counts the ones with text; an empty string does not
                // count.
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
            // Title number 1 maps to index 0, so number 0 is passed on as -1.
            return InventoryAdditionalInfoTitles.GetTitleByNdx(number - 1);
        }

        public void SetAdditionalInfoTitle(int number, string value)
        {
            InventoryAdditionalInfoTitles.SetTitleByNdx(number - 1, value);
        }

    }
}
