/*
 * Declares a single operation that opens the BOM of one inventory item for a sale. It takes the
 * item ID, a location ID and the quantity as a double, so fractional quantities pass through.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Simply.Domain.Journals.APARJournals;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.Journals.ProjectAlloc;
using Sage.Simply.Common;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using System.Windows.Forms;

namespace Simply.Domain.Journals.APARJournals.ARJournals
{
    public interface IOpenBOMForSales
    {
        void OpenBOM(int inventID, double quantity, int locationID);
    }
}
