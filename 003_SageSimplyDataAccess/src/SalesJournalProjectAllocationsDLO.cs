/*
 * Loads rows for one tsRecordId and timeslipLineNumber, limited by a start and an end date, into
 * SalesJournalProjectAllocationsDHO holders. Load builds the SQL from two resource templates in
 * two formatting passes, then passes the text to the inherited LoadRange. CreateDHO and
 * FillDHOFromReader supply the holder type and copy three columns from each record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    public class SalesJournalProjectAllocationsDLO : TransientDLO
    {
        #region Constructors

        public SalesJournalProjectAllocationsDLO()
            : base()
        {
        }

        #endregion // Constructors

        #region Methods

        public List<TransientDHO> Load(DbOperationContext operation, int tsRecordId, short timeslipLineNumber, Nullable<DateTime> start, Nullable<DateTime> end)
        {
            string sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSPROJFORSJIMPORT");
            // The first template is formatted before the second one is appended, so its {0} and
            // {1} take the record id and line number. Formatting after appending would also write
            // those ids into the date placeholders.
            sqlStr = string.Format(sqlStr, tsRecordId, timeslipLineNumber);
            sqlStr += DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSPROJFORSJIMPORT_USEDATE");

            sqlStr = string.Format(sqlStr,
                SimplyDLOUtilities.ConvertDateToSQLStr(start),
                SimplyDLOUtilities.ConvertDateToSQLStr(end));

            return LoadRange(sqlStr, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int fieldIndex = 0;     // and add one to this counter after each field is read
            SalesJournalProjectAllocationsDHO recDHO = (SalesJournalProjectAllocationsDHO)baseDHO;

            // Read by position: one int, then two doubles, in the order of the select list.
            recDHO.lProjId = GetInt32(record, fieldIndex++, 0);
            recDHO.dBillAmt = GetDouble(record, fieldIndex++, 0.0);
            recDHO.dPercent = GetDouble(record, fieldIndex++, 0.0);
        }

        protected override TransientDHO CreateDHO()
        {
            return new SalesJournalProjectAllocationsDHO();
        }

        #endregion // Methods
    }
}
