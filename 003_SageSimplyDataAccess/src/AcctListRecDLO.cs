/*
 * Loads non-consolidated account list rows into AcctListRecDHO objects, either as at an end date
 * or for a history year. Each load method takes SELECT text from a named SQL resource set, fills
 * its placeholders with string.Format and passes it to the inherited LoadRange. The overrides
 * supply the row object and the positional column mapping.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using System.Data;
using MySql.Data.MySqlClient;
using MySql.Data.Types;


namespace Sage.Simply.DataAccess
{
    #region AcctListRecDLO

    public class AcctListRecDLO : TransientDLO
    {
        public AcctListRecDLO()
        {

        }

        /// <summary>
        /// Load the AcctListRecDLO.
        /// </summary>
        public List<TransientDHO> Load(DbOperationContext operation, DateTime endDate)
        {
            // The template's {0} receives the end date converted by
            // SimplyDLOUtilities.ConvertDateToSQLStr, and {1} receives an empty string, so {1}
            // adds no text to the statement.
            string strSelect = DALResourceManager.GetSQLString(
                "sbl_sql",
                "SBL_SQLSELECT_LSTGEN");
            strSelect = string.Format(
                strSelect,
                SimplyDLOUtilities.ConvertDateToSQLStr(endDate),
                "");

            return base.LoadRange(strSelect, operation);
        }

        /// <summary>
        /// Load the historical account list records for the specified year.
        /// </summary>
        /// <param name="operation">DbOperationContext</param>
        /// <param name="histYear">History Year</param>
        /// <returns>Collection of Account List records.</returns>
        public List<TransientDHO> LoadHist(
            DbOperationContext operation, int histYear)
        {
            string strSelect = DALResourceManager.GetSQLString(
                "NET_sbl_sql",
                "SBL_SQLSELECT_LSTGEN_HIST");
            // Only {0} is supplied here. A template that also referenced {1} would make Format
            // throw FormatException, unlike Load, which passes two arguments.
            strSelect = string.Format(strSelect, histYear);

            return base.LoadRange(strSelect, operation);
        }
        

        /// <summary>
        /// Populate an AcctListRecDHO with values from the 
        /// DataReader.
        /// </summary>
        /// <param name="record"> The data reader.</param>
        /// <param name="baseDHO"> The DHO to populate.</param>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Running column ordinal, advanced after each read; the property order below fixes the
            // column order the query must return.
            int index = 0;

            //cast DHO to its true type

            AcctListRecDHO acctListRecDHO = (AcctListRecDHO)baseDHO;

            // This reads ordinal 0, and the reads continue through 24 for sAcctNotes, 25 columns
            // in all. These match the first 25 columns of the consolidated mapping.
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
            // dYtcAsAt is not read here, so it keeps the 0 it is initialised to in AcctListRecDHO.
            acctListRecDHO.sAcctNotes = EntityDLO.GetString(record, index++);
        }

        /// <summary>
        /// Create a new instance of the DHO
        /// </summary>
        protected override TransientDHO CreateDHO()
        {
            // Must match the cast in FillDHOFromReader, or every row would fail with
            // InvalidCastException.
            return new AcctListRecDHO();
        }
    }
    #endregion region AcctListRecDLO
}
