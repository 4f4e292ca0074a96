/*
 * Loads general-ledger account rows for a report, limited to one or more account-number ranges.
 * Load pairs start[i] with end[i] and turns the pairs into a filter through AcctNumUtil, using the
 * filter template from AcctNumFilterStr. It puts that filter into the query's single placeholder
 * and runs the query with LoadRange. AcctNumFilterStr is virtual, so a subclass can swap the
 * filter text while keeping this flow.
 */
using System.Collections.Generic;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Support;

namespace Sage.Simply.DataAccess.Reports
{
    public class GLAccountRptDataDLO : TransientDLO
    {
        public GLAccountRptDataDLO()
            : base()
        {
        }

        /// <summary>
        /// load for arry
        /// </summary>
        public List<TransientDHO> Load(DbOperationContext operation, int[] start, int[] end)
        {
            // The arrays are read as matched pairs, so unequal lengths fail here before any SQL is
            // built.
            SimplyAssert.IsTrue(start.Length == end.Length, "The number of start account ID is not the same as the number of end account ID");

            // The query template comes from the sbl_sql resource set, while the filter template
            // comes from NET_sbl_sql.
            string sqlString = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_GLIDVAL");
            sqlString = string.Format(sqlString
                    , AcctNumUtil.GetAcctNumFilter(this.AcctNumFilterStr, start, end));

            return LoadRange(sqlString, operation);
        }

        /// <summary>
        /// The history loader overrides this to supply its own filter template to the same
        /// AcctNumUtil call.
        /// </summary>
        protected virtual string AcctNumFilterStr
        {
            get {
                return DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_ACCOUNTNUMBER_RANGE"); }
        }

        /// <summary>
        /// fill out TransientDHO
        /// </summary>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Twenty columns are read in SELECT order; each read advances index, and a null value
            // becomes the default shown, such as 0, 0.0, false or an empty string.
            int index = 0;
            GLAccountRptDataDHO dho = (GLAccountRptDataDHO)baseDHO;

            dho.lId = EntityDLO.GetInt32(record, index++, 0);
            dho.lIntrnalId = EntityDLO.GetInt32(record, index++, 0);
            dho.sName = EntityDLO.GetString(record, index++, string.Empty);
            dho.cFunc = EntityDLO.GetString(record, index++, string.Empty);
            dho.nAcctClass = EntityDLO.GetInt16(record, index++, 0);
            dho.sGifiCode = EntityDLO.GetString(record, index++, string.Empty);
            dho.dYts = EntityDLO.GetDouble(record, index++, 0.0);
            dho.dYtc = EntityDLO.GetDouble(record, index++, 0.0);
            dho.dForYts = EntityDLO.GetDouble(record, index++, 0.0);
            dho.dForYtc = EntityDLO.GetDouble(record, index++, 0.0);
            dho.dYtsLY = EntityDLO.GetDouble(record, index++, 0.0);
            dho.dYtcLY = EntityDLO.GetDouble(record, index++, 0.0);
            dho.dForYtsLY = EntityDLO.GetDouble(record, index++, 0.0);
            dho.dForYtcLY = EntityDLO.GetDouble(record, index++, 0.0);
            dho.lCurrncyId = EntityDLO.GetInt32(record, index++, 0);
            dho.bSuppress = EntityDLO.GetBooleanByte(record, index++, false);
            dho.bDoBudget = EntityDLO.GetBooleanByte(record, index++, false);
            dho.sNameAlt = EntityDLO.GetString(record, index++, string.Empty);
            dho.bDispNotes = EntityDLO.GetBooleanByte(record, index++, false);
            dho.sAcctNotes = EntityDLO.GetString(record, index++, string.Empty);
        }

        /// <summary>
        /// create dho
        /// </summary>
        protected override TransientDHO CreateDHO()
        {
            // Each row gets a fresh GLAccountRptDataDHO; the history subclass inherits this, so it
            // produces the same type.
            return new GLAccountRptDataDHO();
        }
    }
}
