/*
 * Reads one TransactionDetail through a TransactionDetailList, returning the first row or null.
 * Also decides which VYDTYPE values count as transaction headers, and maps an inventory journal
 * type plus direction to a serial number status code for posting.
 */
namespace Sage.Simply.Domain.Entities.Support
{
    using Sage.Simply.Common;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.EntityFilters;
    using Sage.Simply.DataTypes;
    
    public static class TransactionUtil
    {
        public static TransactionDetail ReadTransBySourceAndType(MODULES module, int venCenId, string source, VYDTYPE transType)
        {
            // Passes chqID 0 to the full overload.
            return ReadTransBySourceAndType(module, venCenId, source, transType, 0);
        }
        
        public static TransactionDetail ReadTransBySourceAndType(MODULES module, int venCenId, string source, VYDTYPE transType, int chqID)
        {
            // Both guards return null before any load runs: a zero venCenId, or any type outside
            // the six cases IsValidTransHeader accepts.
            if (venCenId == 0)
            {
                return null;
            }

            if (!TransactionUtil.IsValidTransHeader(transType))
            {
                return null;
            }

            TransactionDetailList transList = new TransactionDetailList();
            transList.Load(module, venCenId, source, transType, chqID);
            // When the query returns several rows only the first is used; no rows yields null.
            if (transList.Count >= 1)
            {
                return transList[0];
            }

            return null;
        }
        
        /// <summary>
        /// Has no type check, unlike the overload above: LoadAllType gets only module and id, and
        /// id 0 returns null.
        /// </summary>
        public static TransactionDetail ReadTransByID(MODULES module, int id)
        {
            if (id == 0)
            {
                return null;
            }
            TransactionDetailList transList = new TransactionDetailList();
            transList.LoadAllType(module, id);
            if (transList.Count >= 1)
            {
                return transList[0];
            }

            return null;
        }
        
        public static bool IsValidTransHeader(VYDTYPE transType)
        {
            // The six listed types fall through to true; every other value returns false.
            switch (transType)
            {
                case VYDTYPE.INVOICES:
                case VYDTYPE.PURCHASE:
                case VYDTYPE.SALESORD:
                case VYDTYPE.PURCHORD:
                case VYDTYPE.INVTQUOTES:
                case VYDTYPE.PURCHQUOTES:
                {
                    return true;
                }
            }

            return false;
        }
        
        public static short GetSerialNumberStatusForPost(IT_JOURTYPES module, bool isTransferLocation, bool isTakeUnitIn)
        {
            // -1 remains for ADJLOT and for any journal type with no case below.
            short serialNumStatus = -1;
            switch (module)
            {
                case IT_JOURTYPES.ITJOURAS:
                {
                    // Taking units in gives 0 in every case; only the outgoing code differs. For
                    // ADJO it also depends on isTransferLocation: with a transfer and isTakeUnitIn
                    // false the result is 5, without a transfer it is 3.
                    serialNumStatus = isTakeUnitIn ? (short)0 : (short)2;
                    break;
                }
                case IT_JOURTYPES.ITJOURDS:
                {
                    serialNumStatus = isTakeUnitIn ? (short)0 : (short)1;
                    break;
                }
                case IT_JOURTYPES.ADJO:
                {
                    if (isTransferLocation)
                    {
                        serialNumStatus = isTakeUnitIn ? (short)0 : (short)5;
                    }
                    else
                    {
                        serialNumStatus = isTakeUnitIn ? (short)0 : (short)3;
                    }
                    break;
                }
                case IT_JOURTYPES.REBO:
                {
                    serialNumStatus = isTakeUnitIn ? (short)0 : (short)4;
                    break;
                }
                case IT_JOURTYPES.ADJLOT:
                {
                    break;
                }
            }

            return serialNumStatus;
        }
    }
}
