using System.Collections.Generic;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;

namespace Simply.Domain.Support
{
    /// <summary>
    /// Provides methods for interacting with it lookup records, and commonly needed methods for accessing it 
    /// lookup records components
    /// </summary>
    public static class ITLookupUtil
    {
        
        /// <summary>
        /// Reloads itLookupRec in place from the store by itRecId. Returns false after showing a
        /// stop alert when the load fails, so callers should check the result before using the
        /// record.
        /// </summary>
        public static bool GetITLookupRec(int itRecId, InvoiceLookup itLookupRec)
        {
            // reload the it lookup record to make sure it is up to date
            if (!itLookupRec.Load(itRecId))
            {
                // The alert carries the database-error message id with the "Invtrack" and
                // "ITNOREADREC" arguments.
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.MessageDatabaseError, "Invtrack", "ITNOREADREC"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads a specific it lookup record along with its component lines
        /// </summary>
        /// <param name="itRecordID">The primary key for the it lookup record</param>
        public static ITRLineList LoadITReLines(int itRecordID)
        {
            // The filter takes a list of record ids, so the single id is wrapped in a one-element
            // list.
            List<int> recIdList = new List<int>(1);
            recIdList.Add(itRecordID);
            ITRLineList lines = new ITRLineList();
            lines.Load(new ITRecLULineByIdFilter(recIdList));
            return lines;
        }        
    }
}
