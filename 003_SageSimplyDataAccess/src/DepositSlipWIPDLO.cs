#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using PropertyEnums = Sage.Simply.DataTypes.PropertyEnums;

#endregion

namespace Sage.Simply.DataAccess
{
    //============================================================================
    /// <summary>
    ///      Data layer object for deposit slips that are in progress.
    /// </summary>
    //============================================================================
    public class DepositSlipWIPDLO : SimplyDLO
    {
        #region private implementation data
        private static DepositSlipWIPDLO s_DLO;
        #endregion private implementation data

        #region construction
        //-------------------------------------------------------------------
        /// <summary>
        ///     Constructor for the DepositSlipWIPDLO class.
        /// </summary>
        //-------------------------------------------------------------------
        protected DepositSlipWIPDLO()
        {
        }
        #endregion construction

        #region access to member data
        //-------------------------------------------------------------------
        /// <summary>
        ///     The HasAuditStamp method returns true if changes to this
        ///     table should be audit stamped.
        /// </summary>
        /// <returns>True if changes to this table should be audit stamped</returns>
        //-------------------------------------------------------------------
        public override bool HasAuditStamp
        {
            get
            {
                // Returning true is what enables the audit stamp columns to be written on insert
                // and update and checked on update.
                return true;
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        ///     The TableName property returns the name of the database table that
        ///     the DataLayerObject represents.
        /// </summary>
        /// <returns>Name of the database table</returns>
        //-------------------------------------------------------------------
        public override string TableName
        {
            get
            {
                return "tSDSHdr";
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        ///     The PrimaryKeyColumnNames property returns the name of the database
        ///     column(s) that will uniquely identify each record in the table.
        /// </summary>
        /// <returns>Name of the column(s) that compose the primary key</returns>
        //-------------------------------------------------------------------
        public override string PrimaryKeyColumnNames
        {
            get
            {
                return "lId";
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        ///     The RevisionColumnNames property returns the names of the database
        ///     columns that will indicate that the record has changed.
        /// </summary>
        /// <returns>Names of the column(s)</returns>
        //-------------------------------------------------------------------
        public override string RevisionColumnNames
        {
            get
            {
                // These four audit columns must stay in step with the stamp conditions built in
                // GetWhereClause.
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }
        #endregion

        #region DHO/DLO creation methods
        //-------------------------------------------------------------------
        /// <summary>
        ///     This method creates a new DHO.
        /// </summary>
        /// <returns>New DataHolderObject of this type</returns>
        //-------------------------------------------------------------------
        override public EntityDHO CreateDHO()
        {
            return new DepositSlipWIPDHO();
        }

        //-------------------------------------------------------------------
        /// <summary>
        ///     This method reads the key columns from a returned record and
        ///     returns the key to the caller.  This is used by batch methods,
        ///     to identify each record.
        /// </summary>
        /// <param name="reader">Data reader</param>
        /// <returns>KeyInfo structure</returns>
        //-------------------------------------------------------------------
        override public KeyInfoBase  GetKeyFromReader(IDataRecord reader)
        {
            // This assumes the key column lId is the first column (index 0) of the record. A NULL
            // there gives an id of 0.
            int id = GetInt32(reader, 0, 0);
            return new KeyInfo<int>(id);
        }
        #endregion

        #region Inserting, updating and deleting methods
        //-------------------------------------------------------------------
        /// <summary>
        ///     This method is used to assign a Simply-generated PID value
        ///     to the specified DHO.
        /// </summary>
        /// <param name="dho">DHO to assign the PID to</param>
        /// <param name="nextID">New PID</param>
        //-------------------------------------------------------------------
        override protected void AssignNextPID(EntityDHO dho, int nextID)
        {
            // Pick the type specific properties
            DepositSlipWIPDHO DepositSlipWIPDHO = (DepositSlipWIPDHO)dho;
            // The new PID becomes lId, which is the primary key and the value that later lookups
            // and updates match on.
            DepositSlipWIPDHO.ID = nextID;
        }
        #endregion

        #region Support for opening a rowset
        //-------------------------------------------------------------------
        /// <summary>
        ///     Given a standard enum value, return the matching Simply
        ///     column name.
        /// </summary>
        /// <param name="value">Column name enumeration</param>
        /// <returns>String containing column name</returns>
        //-------------------------------------------------------------------
        override protected string ColumnNameFromEnum(Enum  value)
        {
            string              columnName = null;
            // The cast requires a DepositSlipWIPProperty value; any other enum type throws
            // InvalidCastException.
            PropertyEnums.DepositSlipWIPProperty  columnEnum = (PropertyEnums.DepositSlipWIPProperty)value;

            switch (columnEnum)
            {
                case PropertyEnums.DepositSlipWIPProperty.AcctId:
                    columnName = "lAcctId";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.AcctName:
                    columnName = "sAcctName";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.AcctNum:
                    columnName = "sAcctNum";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.Amount:
                    columnName = "dAmount";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.AuditStamp_OrgId:
                    columnName = "sASOrgId";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.BrchName:
                    columnName = "sBrchName";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.CashAmt:
                    columnName = "dCashAmt";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.ChqAmt:
                    columnName = "dChqAmt";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.Comment:
                    columnName = "sComment";
                    break;            
                case PropertyEnums.DepositSlipWIPProperty.CurrId:
                    columnName = "lCurrId";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.Date:
                    columnName = "dtDate";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.Dscnd:
                    columnName = "bDscnd";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.ID:
                    columnName = "lId";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.JEntId:
                    columnName = "lJEntId";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.Posted:
                    columnName = "bPosted";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.Printed:
                    columnName = "bPrinted";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.Source:
                    columnName = "sSource";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.SrtBy:
                    columnName = "nSrtBy";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.TranNum:
                    columnName = "sTranNum";
                    break;
                case PropertyEnums.DepositSlipWIPProperty.User:
                    columnName = "sUser";
                    break;
                // Any property without a column here yields null, so callers must handle a null
                // column name.
                default:
                    break;
            }

            return columnName;
        }
        #endregion

        #region Constructing parameters for commands
        //-------------------------------------------------------------------
        /// <summary>
        ///     This method appends a value to a parameter collection
        /// </summary>
        /// <param name="command">who's parameter list will be appended to</param>
        /// <param name="parameterName">name of the parameter to append</param>
        /// <param name="sortOrder">sort order for the parameter</param>
        /// <param name="dho">object to get the value from</param>
        //-------------------------------------------------------------------
        override protected IDbDataParameter AppendValueParameter(IDbCommand                 command,
                                                                string                      parameterName,
                                                                PropertySortOrder           sortOrder,
                                                                EntityDHO                   dho)
        {
            DepositSlipWIPDHO     DepositSlipWIPDHO = (DepositSlipWIPDHO)dho;
            IDbDataParameter    param = command.CreateParameter();

            switch ((PropertyEnums.DepositSlipWIPProperty)sortOrder.Property)
            {
                case PropertyEnums.DepositSlipWIPProperty.AcctId:
                    param.Value = DepositSlipWIPDHO.AcctId;
                    param.DbType = DbType.Int32;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.AcctName:
                    param.Value = DepositSlipWIPDHO.AcctName;
                    param.DbType = DbType.String;
                    // Size is taken from the current text length, so this string must not be null
                    // here. An empty string gives a size of 0.
                    param.Size = DepositSlipWIPDHO.AcctName.Length;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.AcctNum:
                    param.Value = DepositSlipWIPDHO.AcctNum;
                    param.DbType = DbType.String;
                    param.Size = DepositSlipWIPDHO.AcctNum.Length;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.Amount:
                    param.Value = DepositSlipWIPDHO.Amount;
                    param.DbType = DbType.Double;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.AuditStamp_Date:
                    param.Value = DepositSlipWIPDHO.AuditStamp.Date;
                    param.DbType = DbType.DateTime;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.AuditStamp_Time:
                    param.Value = DepositSlipWIPDHO.AuditStamp.Time;
                    param.DbType = DbType.DateTime;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.AuditStamp_UserId:
                    param.Value = DepositSlipWIPDHO.AuditStamp.UserId;
                    param.DbType = DbType.String;
                    // As with the other strings, the audit user ID must be non-null when this
                    // parameter is built.
                    param.Size = DepositSlipWIPDHO.AuditStamp.UserId.Length;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.AuditStamp_OrgId:
                    param.Value = DepositSlipWIPDHO.AuditStamp.OrgId;
                    param.DbType = DbType.String;
                    param.Size = DepositSlipWIPDHO.AuditStamp.OrgId.Length;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.BrchName:
                    param.Value = DepositSlipWIPDHO.BrchName;
                    param.DbType = DbType.String;
                    param.Size = DepositSlipWIPDHO.BrchName.Length;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.CashAmt:
                    param.Value = DepositSlipWIPDHO.CashAmt;
                    param.DbType = DbType.Double;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.ChqAmt:
                    param.Value = DepositSlipWIPDHO.ChqAmt;
                    param.DbType = DbType.Double;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.Comment:
                    param.Value = DepositSlipWIPDHO.Comment;
                    param.DbType = DbType.String;
                    param.Size = DepositSlipWIPDHO.Comment.Length;
                    break;                 
                case PropertyEnums.DepositSlipWIPProperty.CurrId:
                    param.Value = DepositSlipWIPDHO.CurrId;
                    param.DbType = DbType.Int32;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.Date:
                    param.Value = DepositSlipWIPDHO.Date;
                    param.DbType = DbType.DateTime;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.Dscnd:
                    param.Value = DepositSlipWIPDHO.Dscnd;
                    // Boolean flags go to the database as a single byte, matching the byte columns
                    // read back by GetBooleanByte.
                    param.DbType = DbType.Byte;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.ID:
                    param.Value = DepositSlipWIPDHO.ID;
                    param.DbType = DbType.Int32;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.JEntId:
                    param.Value = DepositSlipWIPDHO.JEntId;
                    param.DbType = DbType.Int32;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.Posted:
                    param.Value = DepositSlipWIPDHO.Posted;
                    param.DbType = DbType.Byte;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.Printed:
                    param.Value = DepositSlipWIPDHO.Printed;
                    param.DbType = DbType.Byte;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.Source:
                    param.Value = DepositSlipWIPDHO.Source;
                    param.DbType = DbType.String;
                    param.Size = DepositSlipWIPDHO.Source.Length;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.SrtBy:
                    param.Value = DepositSlipWIPDHO.SrtBy;
                    param.DbType = DbType.Int16;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.TranNum:
                    param.Value = DepositSlipWIPDHO.TranNum;
                    param.DbType = DbType.String;
                    param.Size = DepositSlipWIPDHO.TranNum.Length;
                    break;
                case PropertyEnums.DepositSlipWIPProperty.User:
                    param.Value = DepositSlipWIPDHO.User;
                    param.DbType = DbType.String;
                    param.Size = DepositSlipWIPDHO.User.Length;
                    break;
                default:
                    // Only properties listed above can become parameters. Any other value is
                    // rejected here rather than producing a parameter with no value.
                    throw new System.InvalidCastException("Unknown property given.");
            }

            param.ParameterName = parameterName;
            command.Parameters.Add(param);
            return param;
        }
        #endregion

        #region Generate SQL for different operations
        //-------------------------------------------------------------------
        /// <summary>
        ///	    This method builds a WHERE clause for looking up a record with
        ///	    the specified key.
        /// </summary>
        /// <param name="key">Key from client)</param>
        //-------------------------------------------------------------------
        override protected string[]  LookupKeyColumnNames(KeyInfoBase key)
        {
            string[]	names = null;

            // Only integer keys are accepted, because the record is identified only by lId.
            if (key is KeyInfo<int>)
            {
                names = new string[] {"lId"};
            }
            else
            {
                // The error is logged before throwing so that the bad key type is recorded even if
                // the caller catches the exception.
                Log.Error(LogCategory.DataAccess, "Bad key type given for DepositSlipWIP");
                throw new ArgumentException("Unknown key type", "key");
            }

            return names;
        }

        //-------------------------------------------------------------------
        /// <summary>
        ///     This method reads the expected columns from a returned record
        ///     and puts them into the DHO.
        /// </summary>
        /// <param name="groupNumber">Group number</param>
        /// <param name="record">Data reader</param>
        /// <param name="baseDHO">DHO to fill in</param>
        /// <param name="currentColumn">column number</param>
        //-------------------------------------------------------------------
        override protected void FillDHOFromReader(int              groupNumber, 
                                                  IDataRecord      record, 
                                                  EntityDHO        baseDHO,
                                                  ref int          currentColumn)
        {
            // Let the base class do any leg work
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            DepositSlipWIPDHO DepositSlipWIPDHO = (DepositSlipWIPDHO)baseDHO;

            // Pick apart the columns if we recognize which group this is
            switch (groupNumber)
            {
                case 0:  // Required Columns
                    // The reads must follow the exact column order of SelectFieldsForGroup(0),
                    // because each one takes the next index by position. Inserting or reordering a
                    // column in one place without the other shifts every later field.
                    DepositSlipWIPDHO.AcctId = GetInt32(record, currentColumn++, 0);
                    DepositSlipWIPDHO.AcctName = GetString(record, currentColumn++, string.Empty);
                    DepositSlipWIPDHO.AcctNum = GetString(record, currentColumn++, string.Empty);
                    DepositSlipWIPDHO.Amount = GetDouble(record, currentColumn++, 0);
                    // A NULL date or time is read as null rather than replaced with a default, so
                    // a NULL stamp read here and sent back as the previous stamp is matched by the
                    // IS NULL branches of the WHERE clause.
                    DepositSlipWIPDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    DepositSlipWIPDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    DepositSlipWIPDHO.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
                    DepositSlipWIPDHO.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
                    DepositSlipWIPDHO.BrchName = GetString(record, currentColumn++, string.Empty);
                    DepositSlipWIPDHO.CashAmt = GetDouble(record, currentColumn++, 0);
                    DepositSlipWIPDHO.ChqAmt = GetDouble(record, currentColumn++, 0);
                    DepositSlipWIPDHO.Comment = GetString(record, currentColumn++, string.Empty);
                    DepositSlipWIPDHO.CurrId = GetInt32(record, currentColumn++, 0);
                    DepositSlipWIPDHO.Date = GetNullableDateTime(record, currentColumn++);
                    // These flags are stored as bytes and read back as booleans; NULL reads as
                    // false.
                    DepositSlipWIPDHO.Dscnd = GetBooleanByte(record, currentColumn++, false);
                    DepositSlipWIPDHO.ID = GetInt32(record, currentColumn++, 0);
                    DepositSlipWIPDHO.JEntId = GetInt32(record, currentColumn++, 0);
                    DepositSlipWIPDHO.Posted = GetBooleanByte(record, currentColumn++, false);
                    DepositSlipWIPDHO.Printed = GetBooleanByte(record, currentColumn++, false);
                    DepositSlipWIPDHO.Source = GetString(record, currentColumn++, string.Empty);
                    DepositSlipWIPDHO.SrtBy = GetInt16(record, currentColumn++, 0);
                    DepositSlipWIPDHO.TranNum = GetString(record, currentColumn++, string.Empty);
                    DepositSlipWIPDHO.User = GetString(record, currentColumn++, string.Empty);
                    // This is set last so that the property assignments above, made while loading,
                    // are not counted as user edits.
                    DepositSlipWIPDHO.IsUnchanged = true;
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        ///     This method returns the "SELECT a,b,c" part of the SQL
        ///     statement. See base class for more information.
        /// </summary>
        /// <param name="groupNumber">which column group we are using - 0 is "required", used for queries, 1, used for inserts</param>
        /// <returns>string containing list of columns</returns>
        //-------------------------------------------------------------------
        override protected string SelectFieldsForGroup(int groupNumber)
        {
            // The base class may add its own leading columns; currentColumn in FillDHOFromReader
            // starts after them.
            string          selectList = base.SelectFieldsForGroup(groupNumber);

            // Add any seperators
            if (!string.IsNullOrEmpty(selectList))
            {
                selectList += ", ";
            }

            switch (groupNumber)
            {
                case 0:  // all columns
                    // The order of this list defines the column positions that FillDHOFromReader
                    // reads, and it follows the order of the property enum rather than the order
                    // used by insert and update.
                    selectList +=  "lAcctId, sAcctName, sAcctNum, dAmount, dtASDate, tmASTime, sASUserId, sASOrgId, sBrchName, dCashAmt, dChqAmt, \r\n                        " +
                                     "sComment, lCurrId, dtDate, bDscnd, lId, lJEntId, bPosted, bPrinted, sSource, nSrtBy, sTranNum, \r\n                        " +
                                     "sUser";
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }

            return selectList;
        }

        //--------------------------------------------------------------------
        /// <summary>
        ///     This method adds the column names for a table that
        ///     are used when creating a record.
        /// </summary>
        /// <param name="columnNames">StringBuilder containing existing column names</param>
        /// <param name="paramStr">StringBuilder containing existing parameters</param>
        //--------------------------------------------------------------------
        override protected void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // The base class may already have put columns and placeholders into both builders, so
            // a comma goes into each only when something is there. The two builders must grow in
            // step, or the nth column would be paired with the wrong placeholder.
            base.GetInsertColumns(columnNames, paramStr);

            // Comma to seperate
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // The column list and the placeholder list below must stay in the same order and have
            // the same count, because the INSERT pairs them by position. The parameters themselves
            // are bound by name, so the order of the AddParameter calls does not have to match.
            columnNames.Append("lId, dtDate, lAcctId, sAcctName, sBrchName, sTranNum, sAcctNum, sComment, sSource, nSrtBy, bDscnd, dAmount, lCurrId, dChqAmt, dCashAmt, bPrinted, sUser, lJEntId, bPosted, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append("?lId, ?dtDate, ?lAcctId, ?sAcctName, ?sBrchName, ?sTranNum, ?sAcctNum, ?sComment, ?sSource, ?nSrtBy, ?bDscnd, ?dAmount, ?lCurrId, ?dChqAmt, ?dCashAmt, ?bPrinted, ?sUser, ?lJEntId, ?bPosted, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        //-------------------------------------------------------------------
        /// <summary>
        ///     This method adds parameters to the DbCommand object
        ///     for required columns.  It must add the rights parameters in the
        ///     order the columns are named in the call to GetColumnNamesForRequired.
        /// </summary>
        /// <param name="baseDHO">DHO to get the data from</param>
        /// <param name="command">The object that we will be adding the parameters to</param>
        /// <param name="dbOperation">DobcOperation being performed (used in overrides)</param>
        /// <param name="isReusingCmd">true if we are re-using the command object, false if it is new</param>
        //-------------------------------------------------------------------
        override protected void AddInsertCommandParametersForDHO(EntityDHO baseDHO,
                                                                 IDbCommand command,
                                                                 DbOperationContext dbOperation,
                                                                 bool isReusingCmd)
        {
            // Let the base do any leg work
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            DepositSlipWIPDHO     DepositSlipWIPDHO = (DepositSlipWIPDHO)baseDHO;

            // Refresh the DHO prior to an Insert
            DepositSlipWIPDHO.AuditStamp.PreIncrement();

            // Set the parameters
            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, DepositSlipWIPDHO.ID);
            AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, DepositSlipWIPDHO.Date);
            AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, DepositSlipWIPDHO.AcctId);
            AddParameter(command, isReusingCmd, "?sAcctName", DbType.String, DepositSlipWIPDHO.AcctName);
            AddParameter(command, isReusingCmd, "?sBrchName", DbType.String, DepositSlipWIPDHO.BrchName);
            AddParameter(command, isReusingCmd, "?sTranNum", DbType.String, DepositSlipWIPDHO.TranNum);
            AddParameter(command, isReusingCmd, "?sAcctNum", DbType.String, DepositSlipWIPDHO.AcctNum);
            AddParameter(command, isReusingCmd, "?sComment", DbType.String, DepositSlipWIPDHO.Comment);
            AddParameter(command, isReusingCmd, "?sSource", DbType.String, DepositSlipWIPDHO.Source);
            AddParameter(command, isReusingCmd, "?nSrtBy", DbType.Int16, DepositSlipWIPDHO.SrtBy);
            AddParameter(command, isReusingCmd, "?bDscnd", DbType.Byte, DepositSlipWIPDHO.Dscnd);
            AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, DepositSlipWIPDHO.Amount);
            AddParameter(command, isReusingCmd, "?lCurrId", DbType.Int32, DepositSlipWIPDHO.CurrId);
            AddParameter(command, isReusingCmd, "?dChqAmt", DbType.Double, DepositSlipWIPDHO.ChqAmt);
            AddParameter(command, isReusingCmd, "?dCashAmt", DbType.Double, DepositSlipWIPDHO.CashAmt);
            AddParameter(command, isReusingCmd, "?bPrinted", DbType.Byte, DepositSlipWIPDHO.Printed);
            AddParameter(command, isReusingCmd, "?sUser", DbType.String, DepositSlipWIPDHO.User);
            AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, DepositSlipWIPDHO.JEntId);
            AddParameter(command, isReusingCmd, "?bPosted", DbType.Byte, DepositSlipWIPDHO.Posted);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, DepositSlipWIPDHO.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, DepositSlipWIPDHO.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, DepositSlipWIPDHO.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, DepositSlipWIPDHO.AuditStamp.OrgId);
        }

        //--------------------------------------------------------------------
        /// <summary>
        ///     This method adds the column names that
        ///     are used when updating columns for the group being asked for.
        /// </summary>
        /// <param name="groupNumber">Group number of columns</param>
        /// <param name="baseDHO">DHO to get the data from</param>
        /// <param name="command">DbCommand object to add parameters to</param>
        /// <param name="dbOperation">DobcOperation being performed (used in overrides)</param>
        /// <param name="isReusingCmd">true if we are re-using the command object, false if it is new</param>
        //--------------------------------------------------------------------
        override protected void AddUpdateCommandParametersForDHO(int         groupNumber,
                                                                    EntityDHO    baseDHO,
                                                                    IDbCommand command,
                                                                    DbOperationContext dbOperation,
                                                                    bool isReusingCmd)
        {
            // Let the base do any leg work
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            DepositSlipWIPDHO DepositSlipWIPDHO = (DepositSlipWIPDHO)baseDHO;

            // Refresh the DHO prior to an Update
            if (groupNumber == 0)
            {
                DepositSlipWIPDHO.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case 0:  // Required Columns
                    // lId is also assigned in SET; it takes the same value used in the WHERE match
                    // (?WhlId), so the key does not change.
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, DepositSlipWIPDHO.ID);
                    AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, DepositSlipWIPDHO.Date);
                    AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, DepositSlipWIPDHO.AcctId);
                    AddParameter(command, isReusingCmd, "?sAcctName", DbType.String, DepositSlipWIPDHO.AcctName);
                    AddParameter(command, isReusingCmd, "?sBrchName", DbType.String, DepositSlipWIPDHO.BrchName);
                    AddParameter(command, isReusingCmd, "?sTranNum", DbType.String, DepositSlipWIPDHO.TranNum);
                    AddParameter(command, isReusingCmd, "?sAcctNum", DbType.String, DepositSlipWIPDHO.AcctNum);
                    AddParameter(command, isReusingCmd, "?sComment", DbType.String, DepositSlipWIPDHO.Comment);
                    AddParameter(command, isReusingCmd, "?sSource", DbType.String, DepositSlipWIPDHO.Source);
                    AddParameter(command, isReusingCmd, "?nSrtBy", DbType.Int16, DepositSlipWIPDHO.SrtBy);
                    AddParameter(command, isReusingCmd, "?bDscnd", DbType.Byte, DepositSlipWIPDHO.Dscnd);
                    AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, DepositSlipWIPDHO.Amount);
                    AddParameter(command, isReusingCmd, "?lCurrId", DbType.Int32, DepositSlipWIPDHO.CurrId);
                    AddParameter(command, isReusingCmd, "?dChqAmt", DbType.Double, DepositSlipWIPDHO.ChqAmt);
                    AddParameter(command, isReusingCmd, "?dCashAmt", DbType.Double, DepositSlipWIPDHO.CashAmt);
                    AddParameter(command, isReusingCmd, "?bPrinted", DbType.Byte, DepositSlipWIPDHO.Printed);
                    AddParameter(command, isReusingCmd, "?sUser", DbType.String, DepositSlipWIPDHO.User);
                    AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, DepositSlipWIPDHO.JEntId);
                    AddParameter(command, isReusingCmd, "?bPosted", DbType.Byte, DepositSlipWIPDHO.Posted);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, DepositSlipWIPDHO.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, DepositSlipWIPDHO.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, DepositSlipWIPDHO.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, DepositSlipWIPDHO.AuditStamp.OrgId);
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        //--------------------------------------------------------------------
        /// <summary>
        ///     This method adds the command parameters that
        ///     are used when constructing the where clause to update columns for the group being asked for.
        /// </summary>
        /// <param name="groupNumber">Group number of columns</param>
        /// <param name="baseDHO">DHO to get the data from</param>
        /// <param name="command">DbCommand object to add parameters to</param>
        /// <param name="dbOperation">DobcOperation being performed (used in overrides)</param>
        /// <param name="isReusingCmd">true if we are re-using the command object, false if it is new</param>
        //--------------------------------------------------------------------
        override protected void AddUpdateWhereParametersForDHO(int              groupNumber,
                                                                EntityDHO        baseDHO,
                                                                IDbCommand       command,
                                                                DbOperationContext dbOperation,
                                                                bool             isReusingCmd)
        {
            // Let the base do any leg work
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            DepositSlipWIPDHO DepositSlipWIPDHO = (DepositSlipWIPDHO)baseDHO;

            // Set the parameters
            AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, DepositSlipWIPDHO.ID);
            // The previous stamp is used here, not the current one. The current stamp is advanced
            // by PreIncrement for the new values being written, but the WHERE clause must match
            // the stamp that is still stored in the row.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, DepositSlipWIPDHO.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, DepositSlipWIPDHO.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, DepositSlipWIPDHO.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, DepositSlipWIPDHO.AuditStamp.PrevAuditStamp.OrgId);
        }

        //-------------------------------------------------------------------
        /// <summary>
        ///     This method builds the column cause for updating the record.
        /// </summary>
        /// <param name="groupNumber">Group number</param>
        /// <returns>update column list</returns>
        //-------------------------------------------------------------------
        override protected string GetUpdateColumnsForGroup(int groupNumber)
        {
            string      cols = base.GetUpdateColumnsForGroup(groupNumber);

            // Add any seperators
            if (!string.IsNullOrEmpty(cols))
            {
                cols += ", ";
            }

            switch (groupNumber)
            {
                // Return all columns
                case 0:
                    // The placeholder names here must match those added in
                    // AddUpdateCommandParametersForDHO. A name with no parameter, or a misspelled
                    // one, leaves that column without a value.
                    cols +=    "lId = ?lId, dtDate = ?dtDate, lAcctId = ?lAcctId, sAcctName = ?sAcctName, sBrchName = ?sBrchName, sTranNum = ?sTranNum, sAcctNum = ?sAcctNum, sComment = ?sComment, sSource = ?sSource, nSrtBy = ?nSrtBy, bDscnd = ?bDscnd, dAmount = ?dAmount, lCurrId = ?lCurrId, dChqAmt = ?dChqAmt, dCashAmt = ?dCashAmt, bPrinted = ?bPrinted, sUser = ?sUser, lJEntId = ?lJEntId, bPosted = ?bPosted, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }

            return cols;
        }

        //-------------------------------------------------------------------
        /// <summary>
        ///     Get the where clause for querying or updating the data. This is the
        ///     same for both query and update to make sure that we always include all of the
        ///     fields in the where clause for updates.
        /// </summary>
        /// <returns>Where clause</returns>
        //-------------------------------------------------------------------
        override protected string GetWhereClause()
        {
            string      whereClause = base.GetWhereClause();
            string      revisionWhereClause;

            // Pieces of where clause
            revisionWhereClause = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // Add the pieces together
            if (string.IsNullOrEmpty(whereClause))
            {    // Didn't have any previous things in the where clause
                whereClause = revisionWhereClause;
            }
            else
            {   // Had previous things in the where clause so wrap the existing stuff in parenthesis
                // The base clause is wrapped in parentheses so that any OR inside it cannot bind
                // across the added AND conditions.
                whereClause = string.Format("({0}) AND ({1})", whereClause, revisionWhereClause);
            }

            return whereClause;
        }
        #endregion

        #region singleton access
        //-------------------------------------------------------------------
        /// <summary>
        ///     Returns the single shared instance of this DLO, creating it
        ///     on first use.
        /// </summary>
        //-------------------------------------------------------------------
        public static DepositSlipWIPDLO Instance
        {
            get
            {
                // The instance is created lazily on the first read and reused after that. The
                // protected constructor keeps callers going through this property.
                if (s_DLO == null)
                {
                    s_DLO = new DepositSlipWIPDLO();
                }
                return s_DLO;
            }
        }
        #endregion
    }
}
