/*
 * Loads rows for a project list report. Load fetches a SQL statement by resource key, merges the
 * filter and sort criteria into it, and passes it to LoadRange with the operation context. The
 * overrides supply a fresh PrjGrpListRptDataDHO per row and copy each record's columns into it by
 * position.
 */
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    public class PrjGrpListRptDataDLO : TransientDLO
    {
        #region Constructor
        public PrjGrpListRptDataDLO()
        {
        }
        #endregion

        #region Methods

        public List<TransientDHO> Load(DbOperationContext operation, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            string strSQLStatement = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ALLPROJLIST");
            // The filter and sort criteria are merged into the statement before execution.
            strSQLStatement = SortFilterSQLBuilder.FormatWithSortFilterStrings(strSQLStatement, filterCriteria, sortCriteria);

            return LoadRange(strSQLStatement, operation);
        }

        #endregion

        #region Overridden Methods

        protected override void FillDHOFromReader(IDataRecord Record, TransientDHO baseDHO)
        {
            // The ordinal advances once per column, so the SQL must return the thirteen columns in
            // exactly this order: lId from column 0, through sUsrDfnd5 from column 12. Inserting a
            // column shifts every later read.
            int i = 0;
            PrjGrpListRptDataDHO dho = (PrjGrpListRptDataDHO)baseDHO;

            dho.lId = GetInt32(Record, i++);
            dho.sName = GetString(Record, i++);
            dho.sNameF = GetString(Record, i++);

            dho.dtStart = GetNullableDateTime(Record, i++);
            // The two flag columns are read as bytes through EntityDLO's static helper rather than
            // an inherited reader.
            dho.bBudget = EntityDLO.GetBooleanByte(Record, i++);

            dho.bInactive = EntityDLO.GetBooleanByte(Record, i++);
            dho.dtEnd = GetNullableDateTime(Record, i++);
            dho.nStatus = GetInt16(Record, i++);

            dho.sUsrDfnd1 = GetString(Record, i++);
            dho.sUsrDfnd2 = GetString(Record, i++);
            dho.sUsrDfnd3 = GetString(Record, i++);
            dho.sUsrDfnd4 = GetString(Record, i++);
            dho.sUsrDfnd5 = GetString(Record, i++);
        }

        protected override TransientDHO CreateDHO()
        {
            return new PrjGrpListRptDataDHO();
        }

        #endregion Overridden Methods
    }
}
