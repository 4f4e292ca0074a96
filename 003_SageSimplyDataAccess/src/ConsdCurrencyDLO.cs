using System;
using System.Text;
using System.Data; 
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data Access Layer(DLO) used for querying, retrieving sets of and updating ConsdCurrency(Company Currency Settings)'s
    /// </summary>
    public class ConsdCurrencyDLO : SimplyDLO
    {
        #region Singleton Instance

        /// <summary>
        /// Single shared instance, created lazily on first use of Instance. The null check is not
        /// locked, so two threads that both reach it first can each create an instance and one of
        /// them replaces the other.
        /// </summary>
        private static ConsdCurrencyDLO s_DLO;
        protected ConsdCurrencyDLO()
        {
        } // constructor

        /// <summary>
        /// Returns the shared DLO for tCnCurr, creating it on the first call.
        /// </summary>
        public static ConsdCurrencyDLO Instance
        {
            get
            {
                if (s_DLO == null)
                {
                    s_DLO = new ConsdCurrencyDLO();
                } // if

                return s_DLO;
            } // get
        } // instance

        #endregion Singleton Instance

        /// <summary>
        /// Always true. Updates then carry the audit stamp columns, and the where clause matches on
        /// the previous stamp so that an edit made concurrently by someone else is detected.
        /// </summary>
        public override bool HasAuditStamp 
        { 
            get 
            { 
                return true; 
            } 
        } // prop HasAuditStamp

        /// <summary>
        /// The table name for ConsdCurrency
        /// </summary>
        public override string TableName
        {
            // The currency settings table. It is keyed per company, so the same currency id can
            // appear once for each company.
            get { return "tCnCurr"; } // get
        } // prop TableName

        /// <summary>
        /// The primary key column names
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            // Composite key: the currency id first, then the company id. GetKeyFromReader and
            // LookupKeyColumnNames depend on this same order.
            get { return "lCurrId, lCompId"; } // get
        } // prop PrimaryKeyColumnNames

        /// <summary>
        /// The revision column names
        /// </summary>
        public override string RevisionColumnNames
        {
            // These four audit stamp columns together act as the row revision. GetWhereClause
            // compares each of them against the stamp the row had when it was read.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; } // get
        } // prop RevisionColumnNames

        /// <summary>
        /// Create a ConsdCurrencyDHO
        /// </summary>
        /// <returns>The currency DHO</returns>
        public override EntityDHO CreateDHO()
        {
            return new ConsdCurrencyDHO();
        } // method CreateDHO
        /// <summary>
        /// Builds the key from the first two reader columns, read as currency id then company id,
        /// which matches the PrimaryKeyColumnNames order. A NULL value in either column becomes 0.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int CurrId = GetInt32(reader, 0, 0);
            int CompId = GetInt32(reader, 1, 0);
            return new KeyInfo<KeyInfoWrapper.CnCurrKey>
                (new KeyInfoWrapper.CnCurrKey(CurrId, CompId));

        } // method GetKeyFromReader

        /// <summary>
        /// Returns the column name that maps to an enum item
        /// </summary>
        /// <param name="value">enumerated item</param>
        /// <returns>mapping column name</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Any property that is not listed in the switch returns null instead of throwing an
            // exception.
            string columnName = null;
            ConsdCurrencyProperty property = (ConsdCurrencyProperty)value;
            switch (property)
            {
                case ConsdCurrencyProperty.CurrId:
                    columnName = "lCurrId"; break;
                case ConsdCurrencyProperty.CompId:
                    columnName = "lCompId"; break;
                case ConsdCurrencyProperty.CurrDesc:
                    columnName = "sCurrDesc"; break;
                case ConsdCurrencyProperty.CurrCode:
                    columnName = "sCurrCode"; break;
                case ConsdCurrencyProperty.Freq:
                    columnName = "nFreq"; break;
                case ConsdCurrencyProperty.Symbol:
                    columnName = "szSymbol"; break;
                case ConsdCurrencyProperty.SymPos:
                    columnName = "nSymPos"; break;
                case ConsdCurrencyProperty.DecPlace:
                    columnName = "nDecPlace"; break;
                case ConsdCurrencyProperty.DecSep:
                    columnName = "cDecSep"; break;
                case ConsdCurrencyProperty.ThouSep:
                    columnName = "cThouSep"; break;
                case ConsdCurrencyProperty.Used:
                    columnName = "bUsed"; break;
                case ConsdCurrencyProperty.WarnOld:
                    columnName = "bWarnOld"; break;
                case ConsdCurrencyProperty.Home:
                    columnName = "bHome"; break;
                case ConsdCurrencyProperty.CentDesc:
                    columnName = "sCentDesc"; break;
                case ConsdCurrencyProperty.DenomDesc:
                    columnName = "sDenomDesc"; break;

                case ConsdCurrencyProperty.AuditStamp_Date:
                    columnName = "dtASDate"; break;
                case ConsdCurrencyProperty.AuditStamp_Time:
                    columnName = "tmASTime"; break;
                case ConsdCurrencyProperty.AuditStamp_UserId:
                    columnName = "sASUserId"; break;
                case ConsdCurrencyProperty.AuditStamp_OrgId:
                    columnName = "sASOrgId"; break;
            } // switch
            return columnName;
        } // method ColumnNameFromEnum

        /// <summary>
        /// Append a current valued parameter to the command given a column name as the parameter name.
        /// </summary>
        /// <param name="command">The command to append a parameter to.</param>
        /// <param name="parameterName">The column name representing the parameter.</param>
        /// <param name="sortOrder">The particular column to set the value for.</param>
        /// <param name="dho">The DHO to set the value from.</param>
        /// <returns>The data parameter for future modifications.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // Each string case sets Size to the current length of the value. A null string
            // therefore throws here; it is not sent as a database NULL.
            ConsdCurrencyDHO currDHO = (ConsdCurrencyDHO)dho;
            IDbDataParameter parameter = command.CreateParameter();

            ConsdCurrencyProperty property = (ConsdCurrencyProperty)sortOrder.Property;

            switch (property)
            {
                case ConsdCurrencyProperty.CurrId:
                    parameter.Value = currDHO.CurrId;
                    parameter.DbType = DbType.Int32;
                    break;

                case ConsdCurrencyProperty.CompId:
                    parameter.Value = currDHO.CompId;
                    parameter.DbType = DbType.Int32;
                    break;

                case ConsdCurrencyProperty.CurrDesc:
                    parameter.Value = currDHO.CurrDesc;
                    parameter.DbType = DbType.String;
                    parameter.Size = currDHO.CurrDesc.Length;
                    break;

                case ConsdCurrencyProperty.CurrCode:
                    parameter.Value = currDHO.CurrCode;
                    parameter.DbType = DbType.String;
                    parameter.Size = currDHO.CurrCode.Length;
                    break;

                case ConsdCurrencyProperty.Freq:
                    parameter.Value = currDHO.Freq;
                    parameter.DbType = DbType.Int16;
                    break;

                case ConsdCurrencyProperty.Symbol:
                    parameter.Value = currDHO.Symbol;
                    parameter.DbType = DbType.String;
                    parameter.Size = currDHO.Symbol.Length;
                    break;

                case ConsdCurrencyProperty.SymPos:
                    parameter.Value = currDHO.SymPos;
                    parameter.DbType = DbType.Int16;
                    break;

                case ConsdCurrencyProperty.DecPlace:
                    parameter.Value = currDHO.DecPlace;
                    parameter.DbType = DbType.Int16;
                    break;

                case ConsdCurrencyProperty.DecSep:
                    parameter.Value = currDHO.DecSep;
                    parameter.DbType = DbType.String;
                    parameter.Size = currDHO.DecSep.Length;
                    break;

                case ConsdCurrencyProperty.ThouSep:
                    parameter.Value = currDHO.ThouSep;
                    parameter.DbType = DbType.String;
                    parameter.Size = currDHO.ThouSep.Length;
                    break;

                // The three boolean flags are sent as Byte, matching GetBooleanByte on the read
                // side.
                case ConsdCurrencyProperty.Used:
                    parameter.Value = currDHO.Used;
                    parameter.DbType = DbType.Byte;
                    break;

                case ConsdCurrencyProperty.WarnOld:
                    parameter.Value = currDHO.WarnOld;
                    parameter.DbType = DbType.Byte;
                    break;

                case ConsdCurrencyProperty.Home:
                    parameter.Value = currDHO.Home;
                    parameter.DbType = DbType.Byte;
                    break;

                case ConsdCurrencyProperty.CentDesc:
                    parameter.Value = currDHO.CentDesc;
                    parameter.DbType = DbType.String;
                    parameter.Size = currDHO.CentDesc.Length;
                    break;

                case ConsdCurrencyProperty.DenomDesc:
                    parameter.Value = currDHO.DenomDesc;
                    parameter.DbType = DbType.String;
                    parameter.Size = currDHO.DenomDesc.Length;
                    break;

                //Audit fields
                case ConsdCurrencyProperty.AuditStamp_Date:
                    // Date and time are held as separate audit values, and both are sent as
                    // DateTime.
                    parameter.Value = currDHO.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;

                case ConsdCurrencyProperty.AuditStamp_Time:
                    parameter.Value = currDHO.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;

                case ConsdCurrencyProperty.AuditStamp_UserId:
                    parameter.Value = currDHO.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    parameter.Size = currDHO.AuditStamp.UserId.Length;
                    break;

                case ConsdCurrencyProperty.AuditStamp_OrgId:
                    parameter.Value = currDHO.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = currDHO.AuditStamp.OrgId.Length;
                    break;

                // An unmapped property throws an exception here, whereas ColumnNameFromEnum
                // returns null for the same case.
                default:
                    throw new System.InvalidCastException("Unknown property given.");
            }

            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        } // method AppendValueParameter

        /// <summary>
        /// Given a key object, determine how to lookup against the database table given the context
        /// of the instance.
        /// </summary>
        /// <param name="key">The key object to operate against.</param>
        /// <returns>The collection of column names that represent a primary key.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnsBeingKeyedOn = null;
            // Only a CnCurrKey is accepted. Any other key type is logged and then rejected with an
            // exception.
            if (key is KeyInfo<KeyInfoWrapper.CnCurrKey>)
            {
                columnsBeingKeyedOn = new string[2] { "lCurrId", "lCompId" };
            }
            else
            {
                Log.Error(LogCategory.Database, "Bad key type given for ConsdCurrency");
                throw new System.ArgumentException("Unknown key type", "key");
            } // else
            return columnsBeingKeyedOn;
        } // method LookupKeyColumnNames

        /// <summary>
        /// Fills a DHO with data from a reader and gives the ability to skip a certain
        /// set of columns based on the given property.
        /// </summary>
        /// <param name="groupNumber">The property set that determines which columns
        /// to pull from the reader.</param>
        /// <param name="record">The record to pull the data from.</param>
        /// <param name="baseDHO">The DHO to dump the data to.</param>
        /// <param name="currentColumn">Current record column in order from zero for correct mapping.</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base columns come first. currentColumn then moves past them, so the reads below
            // must follow exactly the order in SelectFieldsForGroup.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            ConsdCurrencyDHO currDHO = (ConsdCurrencyDHO)baseDHO;

            switch (groupNumber)
            {
                // The order here must match the group 0 select list column for column. Reordering
                // one side without the other would put values into the wrong fields.
                case 0:
                    currDHO.CurrId = GetInt32(record, currentColumn++, 0);
                    currDHO.CompId = GetInt32(record, currentColumn++, 0);
                    // NULL strings become empty, NULL numbers become 0, and NULL flags become
                    // false. Only the audit date and time are allowed to stay null.
                    currDHO.CurrDesc = GetString(record, currentColumn++, string.Empty);
                    currDHO.CurrCode = GetString(record, currentColumn++, string.Empty);
                    currDHO.Freq = GetInt16(record, currentColumn++, 0);
                    currDHO.Symbol = GetString(record, currentColumn++, string.Empty);
                    currDHO.SymPos = GetInt16(record, currentColumn++, 0);
                    currDHO.DecPlace = GetInt16(record, currentColumn++, 0);
                    currDHO.DecSep = GetString(record, currentColumn++, string.Empty);
                    currDHO.ThouSep = GetString(record, currentColumn++, string.Empty);
                    currDHO.Used = GetBooleanByte(record, currentColumn++, false);
                    currDHO.WarnOld = GetBooleanByte(record, currentColumn++, false);
                    currDHO.Home = GetBooleanByte(record, currentColumn++, false);
                    currDHO.CentDesc = GetString(record, currentColumn++, string.Empty);
                    currDHO.DenomDesc = GetString(record, currentColumn++, string.Empty);

                    //Audit stamp fields
                    currDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    currDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    currDHO.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
                    currDHO.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
                    
                    // A freshly loaded row is marked unchanged, so filling the DHO is not counted
                    // as an edit.
                    currDHO.IsUnchanged = true;
                    return;

                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            } // switch
        } // FillDHOFromReader

        /// <summary>
        /// Append the select fields needed for a query given the property group.
        /// </summary>
        /// <param name="groupNumber">The property group number to determine what fields
        /// are included for selection into the DHO.</param>
        /// <returns>The column names to select.</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base fields are listed ahead of this group's fields. A comma is added only when the
            // base returned something.
            string fields = base.SelectFieldsForGroup(groupNumber);
            if (fields != null && fields.Length > 0)
            {
                fields += ", ";
            } // if

            switch (groupNumber)
            {
                case 0:
                    // Keep this list in step with FillDHOFromReader, the insert columns and the
                    // update columns.
                    fields += "lCurrId, lCompId, sCurrDesc, sCurrCode, nFreq, szSymbol, nSymPos, nDecPlace, cDecSep, cThouSep, bUsed, " +
                       "bWarnOld, bHome, sCentDesc, sDenomDesc, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new System.ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
            
            return fields;
        } // method SelectFieldsForGroup

        /// <summary>
        /// Fill an insert column and parameter string depending on the fields and the mode.
        /// </summary>
        /// <param name="columnNames">The string builder to append columns to.</param>
        /// <param name="paramStr">The string builder to append parameters to.</param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            // The separator is added only when the base class has already appended columns; this
            // avoids a leading comma.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            } // if

            // The column and parameter lists are matched by position and must stay in the same
            // order with the same count.
            columnNames.Append("lCurrId, lCompId, sCurrDesc, sCurrCode, nFreq, szSymbol, nSymPos, nDecPlace, cDecSep, cThouSep, bUsed, bWarnOld, bHome, sCentDesc, sDenomDesc, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append("?lCurrId, ?lCompId, ?sCurrDesc, ?sCurrCode, ?nFreq, ?szSymbol, ?nSymPos, ?nDecPlace, ?cDecSep, ?cThouSep, ?bUsed, ?bWarnOld, ?bHome, ?sCentDesc, ?sDenomDesc, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        } // method GetInsertColumns

        /// <summary>
        /// Add insert parameters for all property groups that will be inserted.
        /// </summary>
        /// <param name="baseDHO">The DHO to insert.</param>
        /// <param name="command">The command to add parameters to.</param>
        /// <param name="dbOperation">The way to insert new values.</param>
        /// <param name="isReusingCmd">True if the command is reused across a batch update.</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            ConsdCurrencyDHO currDHO = (ConsdCurrencyDHO)baseDHO;
            
            // The stamp is advanced before its values are bound, so the inserted row receives the
            // new stamp rather than the one it had before.
            currDHO.AuditStamp.PreIncrement();

            AddParameter(command, isReusingCmd, "?lCurrId", DbType.Int32, currDHO.CurrId);
            AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, currDHO.CompId);
            AddParameter(command, isReusingCmd, "?sCurrDesc", DbType.String, currDHO.CurrDesc);
            AddParameter(command, isReusingCmd, "?sCurrCode", DbType.String, currDHO.CurrCode);
            AddParameter(command, isReusingCmd, "?nFreq", DbType.Int16, currDHO.Freq);
            AddParameter(command, isReusingCmd, "?szSymbol", DbType.String, currDHO.Symbol);
            AddParameter(command, isReusingCmd, "?nSymPos", DbType.Int16, currDHO.SymPos);
            AddParameter(command, isReusingCmd, "?nDecPlace", DbType.Int16, currDHO.DecPlace);
            AddParameter(command, isReusingCmd, "?cDecSep", DbType.String, currDHO.DecSep);
            AddParameter(command, isReusingCmd, "?cThouSep", DbType.String, currDHO.ThouSep);
            AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, currDHO.Used);
            AddParameter(command, isReusingCmd, "?bWarnOld", DbType.Byte, currDHO.WarnOld);
            AddParameter(command, isReusingCmd, "?bHome", DbType.Byte, currDHO.Home);
            AddParameter(command, isReusingCmd, "?sCentDesc", DbType.String, currDHO.CentDesc);
            AddParameter(command, isReusingCmd, "?sDenomDesc", DbType.String, currDHO.DenomDesc);

            //Audit stamp fields
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, currDHO.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, currDHO.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, currDHO.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, currDHO.AuditStamp.OrgId);
        } // method AddInsertCommandParametersForDHO

        /// <summary>
        /// Add update parameters for all property groups that will be changed or updated.
        /// </summary>
        /// <param name="groupNumber">The property group number.</param>
        /// <param name="baseDHO">The DHO to update.</param>
        /// <param name="command">The command to add parameters to.</param>
        /// <param name="dbOperation">The type of update to perform.</param>
        /// <param name="isReusingCmd">True if the command is reused across a batch update.</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            ConsdCurrencyDHO currDHO = (ConsdCurrencyDHO)baseDHO;

            if (groupNumber == 0)
            {
                // Advancing the stamp before binding makes the SET clause write the new stamp,
                // while PrevAuditStamp keeps the old value for the where clause.
                currDHO.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case 0:
                    AddParameter(command, isReusingCmd, "?lCurrId", DbType.Int32, currDHO.CurrId);
                    AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, currDHO.CompId);
                    AddParameter(command, isReusingCmd, "?sCurrDesc", DbType.String, currDHO.CurrDesc);
                    AddParameter(command, isReusingCmd, "?sCurrCode", DbType.String, currDHO.CurrCode);
                    AddParameter(command, isReusingCmd, "?nFreq", DbType.Int16, currDHO.Freq);
                    AddParameter(command, isReusingCmd, "?szSymbol", DbType.String, currDHO.Symbol);
                    AddParameter(command, isReusingCmd, "?nSymPos", DbType.Int16, currDHO.SymPos);
                    AddParameter(command, isReusingCmd, "?nDecPlace", DbType.Int16, currDHO.DecPlace);
                    AddParameter(command, isReusingCmd, "?cDecSep", DbType.String, currDHO.DecSep);
                    AddParameter(command, isReusingCmd, "?cThouSep", DbType.String, currDHO.ThouSep);
                    AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, currDHO.Used);
                    AddParameter(command, isReusingCmd, "?bWarnOld", DbType.Byte, currDHO.WarnOld);
                    AddParameter(command, isReusingCmd, "?bHome", DbType.Byte, currDHO.Home);
                    AddParameter(command, isReusingCmd, "?sCentDesc", DbType.String, currDHO.CentDesc);
                    AddParameter(command, isReusingCmd, "?sDenomDesc", DbType.String, currDHO.DenomDesc);

                    //Audit stamp fields
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, currDHO.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, currDHO.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, currDHO.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, currDHO.AuditStamp.OrgId);

                    return;

                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            } // switch
        } // AddUpdateCommandParametersForDHO

        /// <summary>
        /// Add where clause parameters for all property groups that will be changed or updated.
        /// </summary>
        /// <param name="groupNumber">The property group number.</param>
        /// <param name="baseDHO">The DHO to update.</param>
        /// <param name="command">The command to add parameters to.</param>
        /// <param name="dbOperation">The type of update to perform.</param>
        /// <param name="isReusingCmd">True if the command is reused across a batch update.</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            ConsdCurrencyDHO currDHO = (ConsdCurrencyDHO)baseDHO;

            // The Wh prefix keeps the where clause parameters separate from the SET parameters
            // that have the same column names.
            AddParameter(command, isReusingCmd, "?WhlCurrId", DbType.Int32, currDHO.CurrId);
            AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, currDHO.CompId);

            // The row is matched against the stamp as it was before this save. If another user
            // saved in the meantime, the stamp no longer matches and the update finds no row.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, currDHO.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, currDHO.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, currDHO.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, currDHO.AuditStamp.PrevAuditStamp.OrgId);
        } // method AddUpdateWhereParametersForDHO

        /// <summary>
        /// Returns a series of columns to update for a particular
        /// column group.
        /// </summary>
        /// <param name="groupNumber">The column group.</param>
        /// <returns>The string representing the first part of the query.</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string updateCols = base.GetUpdateColumnsForGroup(groupNumber);
            if (updateCols != null && updateCols.Length > 0)
            {
                updateCols += ", ";
            } // if

            switch (groupNumber)
            {
                case 0:
                    // The key columns are also written here with their current values. The row
                    // itself is located through the Wh parameters, not through these.
                    updateCols += "lCurrId = ?lCurrId, lCompId = ?lCompId, sCurrDesc = ?sCurrDesc, " +
                    "sCurrCode = ?sCurrCode, nFreq = ?nFreq, szSymbol = ?szSymbol, nSymPos = ?nSymPos, " +
                    "nDecPlace = ?nDecPlace, cDecSep = ?cDecSep, cThouSep = ?cThouSep, bUsed = ?bUsed, " +
                    "bWarnOld = ?bWarnOld, bHome = ?bHome, sCentDesc = ?sCentDesc, sDenomDesc = ?sDenomDesc, dtASDate = ?dtASDate, " +
                    "tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;

                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
            return updateCols;
        } // method GetUpdateColumnsForGroup

        /// <summary>
        /// Get the where clause for the query
        /// </summary>
        /// <returns>The where clause.</returns>
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            // The date is compared to the day and the time to the second. A NULL stamp column in
            // the row matches any value, so rows that have never been stamped can still be
            // updated.
            string auditClause = "lCurrId = ?WhlCurrId AND lCompId = ?WhlCompId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            if (whereClause == null || whereClause.Length == 0)
            {
                whereClause = auditClause;
            }
            else
            {
                // The base clause and the audit clause are each wrapped in parentheses so that any
                // OR inside the base clause cannot change how the AND between them applies.
                whereClause = string.Format("({0}) AND ({1})", whereClause, auditClause);
            }
            return whereClause;
        } // method GetWhereClause
    } // class ConsdCurrencyDLO
} // namespace Sage.Simply.DataAccess
