/*
 * Reads consolidated account list rows, either current or for a given history year, into account
 * list record objects. Each load method fetches SELECT text from a named SQL resource set and
 * passes it, with the operation context, to the inherited LoadRange. The protected overrides
 * supply the object that receives a row and map that row's columns onto its properties by
 * position. The resource query and the mapping must therefore list the same columns in the same
 * order.
 */
using System.Collections.Generic;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using System.Data;
using MySql.Data.MySqlClient;
using MySql.Data.Types;


namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// AcctListRecConsdDLO. 
    /// </summary>
    public class AcctListRecConsdDLO : TransientDLO
    {
        #region public methods

        /// <summary>
        /// Holds no state of its own; every query comes from the resource lookups in the load
        /// methods.
        /// </summary>
        public AcctListRecConsdDLO()
        {

        }

        /// <summary>
        /// Load the consolidated account list records.
        /// </summary>
        /// <param name="operation">DbOperationContext</param>
        /// <returns>Collection of Account List records.</returns>
        public List<TransientDHO> Load(DbOperationContext operation)
        {
            // The current statement comes from the sbl_sql resource set, while the history
            // statement below comes from NET_sbl_sql.
            string strSelect = DALResourceManager.GetSQLString(
                "sbl_sql",
                "SBL_SQLSELECT_LSTGEN_CONSOLID");
            
            // No string.Format is applied here, so the resource text is sent as stored and any
            // braces in it stay literal.
            return base.LoadRange(strSelect, operation);
        }

        /// <summary>
        /// Load the consolidated historical account list records.
        /// </summary>
        /// <param name="operation">DbOperationContext</param>
        /// <param name="histYear">History Year</param>
        /// <returns>Collection of Account List records.</returns>
        public List<TransientDHO> LoadHist(
            DbOperationContext operation, int histYear)
        {
            string strSelect = DALResourceManager.GetSQLString(
                "NET_sbl_sql",
                "SBL_SQLSELECT_LSTGEN_CONSOLID_HIST");
            // histYear replaces the {0} placeholder as its decimal text, so 7 becomes "7". Braces
            // meant literally in the resource text must be doubled, or Format throws
            // FormatException.
            strSelect = string.Format(strSelect, histYear);

            return base.LoadRange(strSelect, operation);
        }

        #endregion public methods

        #region protected methods
        /// <summary>
        /// Populate an AcctListRecConsdDHO with values from the 
        /// DataReader.
        /// </summary>
        /// <param name="record"> The data reader.</param>
        /// <param name="baseDHO"> The DHO to populate.</param>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Running column ordinal: each read below uses the current value and then advances it,
            // so reordering, adding or removing a line shifts every later column.
            int index = 0;

            //cast DHO to its true type

            AcctListRecConsdDHO acctListRecDHO = (AcctListRecConsdDHO)baseDHO;

            // Ordinals 0 to 24 carry the per-account columns, in the same order as the
            // non-consolidated account list mapping.
            acctListRecDHO.lId = EntityDLO.GetInt32(record, index++);
            acctListRecDHO.sName = EntityDLO.GetString(record, index++);
            acctListRecDHO.lIntrnalId = EntityDLO.GetInt32(record, index++);
            acctListRecDHO.bInactive = EntityDLO.GetBooleanByte(record, index++);
            acctListRecDHO.cFunc = EntityDLO.GetString(record, index++);
            acctListRecDHO.dYts = EntityDLO.GetDouble(record, index++);
            acctListRecDHO.dYtc = EntityDLO.GetDouble(record, index++);
            acctListRecDHO.dForYts = EntityDLO.GetDouble(record, index++);
            acctListRecDHO.dForYtc = EntityDLO.GetDouble(record, index++);
            acctListRecDHO.bUsed = EntityDLO.GetBooleanByte(record, index++);
            acctListRecDHO.bUsedLY = EntityDLO.GetBooleanByte(record, index++);
            acctListRecDHO.bCredit = EntityDLO.GetBooleanByte(record, index++);
            acctListRecDHO.bInvent = EntityDLO.GetBooleanByte(record, index++);
            acctListRecDHO.bAllocate = EntityDLO.GetBooleanByte(record, index++);
            acctListRecDHO.bDoBRec = EntityDLO.GetBooleanByte(record, index++);
            acctListRecDHO.bReadyBR = EntityDLO.GetBooleanByte(record, index++);
            acctListRecDHO.bUseOLB = EntityDLO.GetBooleanByte(record, index++);
            acctListRecDHO.nAcctClass = EntityDLO.GetInt16(record, index++);
            acctListRecDHO.lCurrncyId = EntityDLO.GetInt32(record, index++);
            acctListRecDHO.bSuppress = EntityDLO.GetBooleanByte(record, index++);
            acctListRecDHO.bInvBld = EntityDLO.GetBooleanByte(record, index++);
            acctListRecDHO.sNameAlt = EntityDLO.GetString(record, index++);
            acctListRecDHO.bBRSetOStd = EntityDLO.GetBooleanByte(record, index++);
            acctListRecDHO.bDispNotes = EntityDLO.GetBooleanByte(record, index++);
            acctListRecDHO.sAcctNotes = EntityDLO.GetString(record, index++);

            //For consolidated accounts
            acctListRecDHO.SumOfdYtc = EntityDLO.GetDouble(record, index++);
            // SumOfdYtc took ordinal 25, so this one is 26. The totals run from 25 to 32 and list
            // the Ytc group before the Yts group, the reverse of the per-account columns at 5 to
            // 8, and the query must match that order.
            acctListRecDHO.SumOfdYtcLY = EntityDLO.GetDouble(record, index++);
            acctListRecDHO.SumOfdForYtc = EntityDLO.GetDouble(record, index++);
            acctListRecDHO.SumOfdForYtcLY = EntityDLO.GetDouble(record, index++);
            acctListRecDHO.SumOfdYts = EntityDLO.GetDouble(record, index++);
            acctListRecDHO.SumOfdYtsLY = EntityDLO.GetDouble(record, index++);
            acctListRecDHO.SumOfdForYts = EntityDLO.GetDouble(record, index++);
            acctListRecDHO.SumOfdForYtsLY = EntityDLO.GetDouble(record, index++);
        }

        /// <summary>
        /// Create a new instance of the DHO
        /// </summary>
        protected override TransientDHO CreateDHO()
        {
            // This concrete type is what the cast in FillDHOFromReader expects; returning any
            // other TransientDHO here would make that cast throw InvalidCastException.
            return new AcctListRecConsdDHO();
        }
        #endregion protected methods
    }
}
