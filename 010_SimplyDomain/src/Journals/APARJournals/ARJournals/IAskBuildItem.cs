/*
 * Declares one operation that takes a sales model, a message, an inventory item ID and a quantity,
 * for building that item from its BOM.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Simply.Domain.Journals.APARJournals;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.APARJournals.ARJournals
{
    public interface IAskBuildItem
    {
        void AskBuildItemFromBOM(SalesModel sales, SimplyMessage message, int inventID, double quantity);
    }
}
