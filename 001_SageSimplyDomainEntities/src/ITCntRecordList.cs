/*
 * Loads ITCntRecord entities by running ITCntRecordDLO.Load on the global operation from
 * ConnectionManager and passing the returned DHO list to TransformDHOList. TransformDHO is the
 * override that wraps one DHO in an ITCntRecord.
 */
using System;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
    public class ITCntRecordList: Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections.TransientEntityList<ITCntRecord>
    {
        public void Load(int recordID, MODULES module, DateTime? start, DateTime? end, string source, IT_JOURTYPES jourType, bool withLookupOnly, Int32 jourNum, Double amount, bool isAmountBlank, bool bySource1)
        {
            TransformDHOList(new ITCntRecordDLO().Load(ConnectionManager.Instance.GlobalOperation, recordID, module, start, end, source, jourType, withLookupOnly, jourNum, amount, isAmountBlank, bySource1));
        }

        /// <summary>
        /// Shorter overload that runs the same query with amount 0, isAmountBlank true and
        /// bySource1 true.
        /// </summary>
        public void Load(int recordID, MODULES module, DateTime? start, DateTime? end, string source, IT_JOURTYPES jourType, bool withLookupOnly, Int32 jourNum)
        {
            TransformDHOList(new ITCntRecordDLO().Load(ConnectionManager.Instance.GlobalOperation, recordID, module, start, end, source, jourType, withLookupOnly, jourNum, 0, true, true));
        }

        #region TransientEntityList Abstract Methods

        protected override ITCntRecord TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho)
        {
            // Direct cast, so a DHO of another type throws InvalidCastException instead of
            // yielding null.
            ITCntRecordDHO itCntRecordDHO = (ITCntRecordDHO)dho;
            return new ITCntRecord(itCntRecordDHO);
        }
        #endregion
    }
}
