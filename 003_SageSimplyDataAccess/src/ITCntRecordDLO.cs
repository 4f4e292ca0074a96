using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.Support;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Summary description for ITCntRecordDLO.
    /// </summary>
    public class ITCntRecordDLO : TransientDLO
    {
        public ITCntRecordDLO()
        {
        }
        #region Public Methods
        #region RuleHelper External Methods

        /// <summary>
        /// Load I&T record that's reference may included in Cash receipts or cash payment
        /// </summary>
        /// <param name="operation">opertion context</param>
        /// <param name="recordID">that's data have been loaded</param>
        /// <param name="module">the source module</param>
        /// <param name="start">start search date</param>
        /// <param name="end">end search date</param>
        /// <param name="source">source reference</param>
        /// <param name="jourType">around with these journs, such as receipt, payment...</param>
        /// <param name="withLookupOnly">relates just simple lookup</param>
        /// <param name="jourNum">that I&T run</param>
        /// <param name="amount">the invoice/payment amount</param>
        /// <param name="isAmountBlank">for lookup</param>
        /// <param name="bySource1">search conditions, while this is ture means search condition will include the source 1, such as invoice for Creditor A, </param>
        /// <returns>the list of the above</returns>
        public List<TransientDHO> Load(DbOperationContext operation, int recordID, MODULES module,
            Nullable<DateTime> start, Nullable<DateTime> end, string source, IT_JOURTYPES jourType, bool withLookupOnly,
            int jourNum, double amount, bool isAmountBlank, bool bySource1)
        {
            string selectSQL = "";
            // Only the cash-remittance journal type uses its own query resource; every other
            // journal type shares the by-date query.
            if (jourType == IT_JOURTYPES.JOURNAL_CASHREM)
            {
                // The literal true is passed in the same argument position in both branches, so
                // the two calls differ only in the resource key.
                selectSQL = ITJourUtil.BuildSelectITRecordSQL(recordID, module, start, end, source, jourType, withLookupOnly, true, jourNum, amount, isAmountBlank,
                    bySource1, "SBL_SQLSELECT_ITCNTRECBYDATEREMIT");
            }
            else
            {
                selectSQL = ITJourUtil.BuildSelectITRecordSQL(recordID, module, start, end, source, jourType, withLookupOnly, true, jourNum, amount, isAmountBlank,
                    bySource1, "SBL_SQLSELECT_ITCNTRECBYDATE");
            }

            return LoadRange(selectSQL, operation);
        }

        #endregion
        #endregion

        #region Overriden Methods

        /// <summary>
        /// overwrite the FillDHOFromReader to fetch all the fields of the I&T record from reader
        /// </summary>
        /// <param name="record">DB reader record</param>
        /// <param name="baseDHO"></param>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Read order must match both query resources, since this single mapper serves
            // whichever one Load picked.
            int i = 0;

            ITCntRecordDHO theDHO		= (ITCntRecordDHO)baseDHO;
            theDHO.lId					= EntityDLO.GetInt32(record, i++, 0);
            theDHO.dtJournal			= EntityDLO.GetNullableDateTime(record, i++);
            theDHO.sSource1				= EntityDLO.GetString(record, i++, string.Empty);
            theDHO.sSource2				= EntityDLO.GetString(record, i++, string.Empty);
            theDHO.sSource3				= EntityDLO.GetString(record, i++, string.Empty);
            theDHO.lJourId              = EntityDLO.GetInt32(record, i++, 0);
            theDHO.dInvAmt              = EntityDLO.GetDouble(record, i++, 0);
            theDHO.lCurIdUsed           = EntityDLO.GetInt32(record, i++, 0);
            // The name is the last column, so both queries must return it in ninth place.
            theDHO.sName				= EntityDLO.GetString(record, i++, string.Empty);
        }

        /// <summary>
        /// Create a new instance of the relative DHO
        /// </summary>
        protected override TransientDHO CreateDHO()
        {
            return new ITCntRecordDHO();
        }
        #endregion
    }
}
