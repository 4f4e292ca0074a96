/*
 * Turns serial number status codes and transaction type codes into localized display text, and
 * looks up a serial number's latest status through the data service. The report builder calls
 * GetSNumStatus and GetTransType for each processed row. The transaction type codes that the
 * builder switches on for drill-down (0, 7, 8, 10, 14) are the same ones GetTransType labels.
 */
namespace Simply.Domain.Support
{
    using Sage.Simply.DataAccess.Custom;
    using Simply.Domain.Utility;

    /// <summary>
    /// The collection of serial number utility methods
    /// </summary>
    public static class SerialNumbersUtil
    {
        /// <summary>
        /// Gets the Serial number Status.
        /// </summary>
        /// <param name="StatusId">the status id.</param>
        /// <returns>The status</returns>
        public static string GetSNumStatus(int StatusId)
        {
            string status = "";
            // Case order has no effect in a switch: 3 is listed before 2, but each code still gets
            // its own key. Codes outside 0 to 5, negatives included, fall to the default none
            // text, so an unknown code still gets a label instead of the empty starting value.
            switch (StatusId)
            {
                case 0:
                    {
                        status = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_STATUS_AVAILABLE");
                        break;
                    }

                case 1:
                    {
                        status = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_STATUS_SOLD");
                        break;
                    }

                case 3:
                    {
                        status = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_STATUS_ADJUSTED_OUT");
                        break;
                    }

                case 2:
                    {
                        status = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_STATUS_RETURNED_TO_VENDOR");
                        break;
                    }

                case 4:
                    {
                        status = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_STATUS_USED_IN_BUILD");
                        break;
                    }

                case 5:
                    {
                        // Code 5 is the only status read from the NET_Reports section instead of
                        // the SerialNumber section.
                        status = SimplyLanguage.Instance.GetString("NET_Reports", "RPT_STATUS_TRANS");
                        break;
                    }

                default:
                    {
                        status = SimplyLanguage.Instance.GetString("Misc", "MISC_NONE");
                        break;
                    }
            }

            return status;
        }

        /// <summary>
        /// Gets the status, 
        /// </summary>
        /// <param name="inventId">id of inventory</param>
        /// <param name="serialNumStr">The serial number</param>
        /// <param name="status">status</param>
        /// <param name="isUsedForBOM">if serial is used for BOM, status will return 4.</param>
        public static void GetLatestStatus(int inventId, string serialNumStr, ref short status, ref bool isUsedForBOM)
        {
            // Status is reset first so that when the data service reports no latest selection,
            // status comes back as 0, which GetSNumStatus shows with the available text. In that
            // case isUsedForBOM keeps whatever value the caller passed in.
            status = 0;
            if (SerialNumberDataService.IsSelectSerialNumberOnLatest(inventId, serialNumStr))
            {
                // The latest entity ID is required by the service call but is discarded here.
                int lastEntityID = 0;
                SerialNumberDataService.GetLatestStatus(inventId, serialNumStr, ref lastEntityID, ref status, ref isUsedForBOM);
            }
        }

        /// <summary>
        /// Gets the transaction type.
        /// </summary>
        /// <param name="TrnTypeId">the transaction type id</param>
        /// <param name="TrfLoc">if the transaction is transfer location transaction</param>
        /// <returns>String transaction type</returns>
        public static string GetTransType(int TrnTypeId, bool TrfLoc)
        {
            string status = "";

            if (TrnTypeId == 7)
            {
                status = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_TRNTYPE_PUR");
            }
            else if (TrnTypeId == 8)
            {
                status = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_TRNTYPE_SAL");
            }
            else if (TrnTypeId == 14)
            {
                // TrfLoc matters only for code 14; for every other code it is ignored.
                if (TrfLoc)
                {
                    status = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_TRNTYPE_TRF");
                }
                else
                {
                    status = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_TRNTYPE_ADJ");
                }
            }
            else if (TrnTypeId == 10)
            {
                status = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_TRNTYPE_ASM");
            }
            else if (TrnTypeId == 0)
            {
                status = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_TRNTYPE_NONE");
            }

            // Any code other than 0, 7, 8, 10 or 14 leaves status as the empty string set at the
            // start.
            return status;
        }
    }
}
