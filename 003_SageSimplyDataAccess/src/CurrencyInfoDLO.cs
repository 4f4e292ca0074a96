using System;
using System.Data;
using System.Text;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data-access object for the tCurrncy currency table. Each row is stamped with audit date,
    /// time, user and org, and updates only succeed while that stamp still matches the stored row.
    /// </summary>
    public class CurrencyInfoDLO : SimplyDLO
    {
        #region Protected Constructors

        /// <summary>
        /// Protected so that callers go through the shared Instance rather than creating their own.
        /// </summary>
        protected CurrencyInfoDLO() : base() { }

        #endregion

        #region Public properties

        /// <summary>
        /// Indicates the derived table relatinoship with audit stamp 
        /// </summary>
        public override bool HasAuditStamp
        {
            // True makes the framework treat the four audit columns as a revision stamp for
            // concurrency checks.
            get { return true; }
        }

        /// <summary>
        /// Get this classes underling table name
        /// </summary>
        public override string TableName
        {
            get { return "tCurrncy"; }
        }

        /// <summary>
        /// Get this classes primary key columns. Separate multiple names with commas (single space). 
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return "lId"; }
        }

        /// <summary>
        /// Gets the columns that track object revision. Separate multiple names with commas (single space). May be empty.
        /// </summary>
        public override string RevisionColumnNames
        {
            // These must name the same four columns that GetWhereClause compares against the
            // previous stamp.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        #endregion

        #region Abstract Method Implementation

        /// <summary>
        /// Create a new DHO of the type supported by this DLO.
        /// </summary>
        /// <returns></returns>
        public override EntityDHO CreateDHO()
        {
            return new CurrencyInfoDHO();
        }

        /// <summary>
        /// Extracts a key from the given reader.
        /// </summary>
        /// <param name="reader">The active reader to use.</param>
        /// <returns>The key pulled from the reader.</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // The key has the same columns as the PK, in the same order. Optimize by pulling directly in that order.

            int lId = GetInt32(reader, 0);

            return new KeyInfo<int>(lId);
        }

        /// <summary>
        /// Assigns the next pid.
        /// </summary>
        /// <param name="dho">The dho.</param>
        /// <param name="nextId">The next id.</param>
        protected override void AssignNextPID(EntityDHO dho, int nextID)
        {
            // The cast throws InvalidCastException if a DHO of another type is passed in.
            CurrencyInfoDHO t = (CurrencyInfoDHO)dho;

            t.ID = nextID;
        }

        /// <summary>
        /// Gets the name of the column from record enum.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string colName = null;
            CurrencyInfoProperty p = (CurrencyInfoProperty)value;

            // Any property without a case here yields null, so callers get no column name for it.
            switch (p)
            {
                case CurrencyInfoProperty.AuditStamp_Date:
                    colName = "dtASDate";
                    break;
                case CurrencyInfoProperty.AuditStamp_Time:
                    colName = "tmASTime";
                    break;
                case CurrencyInfoProperty.AuditStamp_UserId:
                    colName = "sASUserId";
                    break;
                case CurrencyInfoProperty.AuditStamp_OrgId:
                    colName = "sASOrgId";
                    break;
                case CurrencyInfoProperty.CentDesc:
                    colName = "sCentDesc";
                    break;
                case CurrencyInfoProperty.CurrCode:
                    colName = "sCurrCode";
                    break;
                case CurrencyInfoProperty.DecPlace:
                    colName = "nDecPlace";
                    break;
                case CurrencyInfoProperty.DecSep:
                    colName = "cDecSep";
                    break;
                case CurrencyInfoProperty.DenomDesc:
                    colName = "sDenomDesc";
                    break;
                case CurrencyInfoProperty.Description:
                    colName = "sDesc";
                    break;
                case CurrencyInfoProperty.Freq:
                    colName = "nFreq";
                    break;
                case CurrencyInfoProperty.IsHome:
                    colName = "bHome";
                    break;
                case CurrencyInfoProperty.ID:
                    colName = "lId";
                    break;
                case CurrencyInfoProperty.Symbol:
                    colName = "sSym";
                    break;
                case CurrencyInfoProperty.SymbolPosition:
                    colName = "nSymPos";
                    break;
                case CurrencyInfoProperty.ThouSep:
                    colName = "cThouSep";
                    break;           
                case CurrencyInfoProperty.Used:
                    colName = "bUsed";
                    break;
                case CurrencyInfoProperty.WarnOld:
                    colName = "bWarnOld";
                    break;
            }

            return colName;
        }

        /// <summary>
        /// Appends the value parameter.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="sortOrder">The sort order.</param>
        /// <param name="dho">The dho.</param>
        /// <returns></returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            CurrencyInfoDHO t = (CurrencyInfoDHO)dho;
            IDbDataParameter parameter = command.CreateParameter();
            CurrencyInfoProperty p = (CurrencyInfoProperty)sortOrder.Property;
            // Each case sets Size to the string's Length, so every string property and audit id
            // must be non-null here. FillDHOFromReader keeps them non-null by reading NULL columns
            // as empty strings.
            switch (p)
            {
                case CurrencyInfoProperty.AuditStamp_Date:
                    parameter.Value = t.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case CurrencyInfoProperty.AuditStamp_Time:
                    parameter.Value = t.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                case CurrencyInfoProperty.AuditStamp_UserId:
                    parameter.Value = t.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    parameter.Size = t.AuditStamp.UserId.Length;
                    break;
                case CurrencyInfoProperty.AuditStamp_OrgId:
                    parameter.Value = t.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = t.AuditStamp.OrgId.Length;
                    break;
                case CurrencyInfoProperty.CentDesc:
                    parameter.Value = t.CentDesc;
                    parameter.DbType = DbType.String;
                    parameter.Size = t.CentDesc.Length;
                    break;
                case CurrencyInfoProperty.CurrCode:
                    parameter.Value = t.CurrCode;
                    parameter.DbType = DbType.String;
                    parameter.Size = t.CurrCode.Length;
                    break;
                case CurrencyInfoProperty.DecPlace:
                    parameter.Value = t.DecPlace;
                    parameter.DbType = DbType.Int16;
                    break;
                case CurrencyInfoProperty.DecSep:
                    parameter.Value = t.DecSep;
                    parameter.DbType = DbType.String;
                    parameter.Size = t.DecSep.Length;
                    break;
                case CurrencyInfoProperty.DenomDesc:
                    parameter.Value = t.DenomDesc;
                    parameter.DbType = DbType.String;
                    parameter.Size = t.DenomDesc.Length;
                    break;
                case CurrencyInfoProperty.Description:
                    parameter.Value = t.Description;
                    parameter.DbType = DbType.String;
                    parameter.Size = t.Description.Length;
                    break;
                case CurrencyInfoProperty.Freq:
                    parameter.Value = t.Freq;
                    parameter.DbType = DbType.Int16;
                    break;
                case CurrencyInfoProperty.IsHome:
                    parameter.Value = t.IsHome;
                    // The boolean flags are sent as a single byte, which matches the bXxx byte
                    // columns that GetBooleanByte reads back.
                    parameter.DbType = DbType.Byte;
                    break;
                case CurrencyInfoProperty.ID:
                    parameter.Value = t.ID;
                    parameter.DbType = DbType.Int32;
                    break;
                case CurrencyInfoProperty.Symbol:
                    parameter.Value = t.Symbol;
                    parameter.DbType = DbType.String;
                    parameter.Size = t.Symbol.Length;
                    break;
                case CurrencyInfoProperty.SymbolPosition:
                    parameter.Value = t.SymbolPosition;
                    parameter.DbType = DbType.Int16;
                    break;
                case CurrencyInfoProperty.ThouSep:
                    parameter.Value = t.ThouSep;
                    parameter.DbType = DbType.String;
                    parameter.Size = t.ThouSep.Length;
                    break;
                case CurrencyInfoProperty.Used:
                    parameter.Value = t.Used;
                    parameter.DbType = DbType.Byte;
                    break;
                case CurrencyInfoProperty.WarnOld:
                    parameter.Value = t.WarnOld;
                    parameter.DbType = DbType.Byte;
                    break;                
                default:

                    // Properties with no case end here rather than producing a parameter with no
                    // value.
                    throw new InvalidCastException("Unknown property given.");
            }

            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Returns the key column names for the KeyInfo type.
        /// </summary>
        /// <param name="key">The <see cref="KeyInfoBase"/> to use to lookup columns.</param>
        /// <returns>An array of key column names that correspond to the given KeyInfo</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] values = null;
            // Only an int key on lId is accepted, matching PrimaryKeyColumnNames.
            if (key is KeyInfo<int>)
            {
                values = new string[] { "lId" };
            }
            else
            {
                Log.Error(LogCategory.Framework, "Bad key type given for CurrencyInfo");
                throw new ArgumentException("Unknown key type", "key");
            }
            return values;
        }

        /// <summary>
        /// Fills the content from the given reader into the supplied DHO.
        /// </summary>
        /// <param name="groupNumber">The group number to insert the reader content into.</param>
        /// <param name="record">The record to use to pull from.</param>
        /// <param name="baseDHO">The DHO to fill.</param>
        /// <param name="currentColumn">The current column.</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            CurrencyInfoDHO dho = (CurrencyInfoDHO)baseDHO;
            // don't forget to call up    
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            switch (groupNumber)
            {
                // The reads below must follow exactly the column order of group 0 in
                // SelectFieldsForGroup. Inserting or reordering a column in one place but not the
                // other shifts every later value into the wrong property.
                case 0:
                    dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
                    dho.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
                    dho.CentDesc = GetString(record, currentColumn++, string.Empty);
                    dho.CurrCode = GetString(record, currentColumn++, string.Empty);
                    dho.DecPlace = GetInt16(record, currentColumn++);
                    dho.DecSep = GetString(record, currentColumn++, string.Empty);
                    dho.DenomDesc = GetString(record, currentColumn++, string.Empty);
                    dho.Description = GetString(record, currentColumn++, string.Empty);
                    dho.Freq = GetInt16(record, currentColumn++);
                     // A NULL flag column reads as false.
                     dho.IsHome=GetBooleanByte(record,currentColumn++,false);
                    dho.ID = GetInt32(record, currentColumn++);
                    dho.Symbol = GetString(record, currentColumn++, string.Empty);
                    dho.SymbolPosition = GetInt16(record, currentColumn++);
                    dho.ThouSep = GetString(record, currentColumn++, string.Empty);
                    dho.Used = GetBooleanByte(record, currentColumn++,false);
                    dho.WarnOld = GetBooleanByte(record, currentColumn++,false);

                    // The object was just loaded, so it is marked unchanged; otherwise it would
                    // look dirty straight after a read.
                    dho.IsUnchanged = true;
                    break;

                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Selects the fields for group.
        /// </summary>
        /// <param name="groupNumber">The group number.</param>
        /// <returns></returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string fieldList = base.SelectFieldsForGroup(groupNumber);


            // Add on comma if base class (or other groups) returned some fields.
            if (fieldList != null && fieldList.Length > 0)
            {
                // The comma is only added when the base class already returned fields, so the list
                // never starts with ", ".
                fieldList += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // The order here is the positional contract with FillDHOFromReader. The line
                    // break inside the verbatim string is only whitespace to SQL.
                    fieldList +=
                        @"dtASDate, tmASTime, sASUserId, sASOrgId, sCentDesc, sCurrCode, nDecPlace, cDecSep, sDenomDesc, sDesc, nFreq, 
                        bHome, lId, sSym, nSymPos, cThouSep, bUsed, bWarnOld"
                        ;

                    break;

                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }

            return fieldList;
        }

        /// <summary>
        /// Collects the columns for Insert SQL statement
        /// </summary>
        /// <param name="columnNames">The column names string builder.</param>
        /// <param name="paramStr">The parameter string builder.</param>
        /// <remarks>
        /// Used for inserting SQL.  The values in the columnNames and paramStr are appended 
        /// (after adding an comma separtor if this isn’t the first addition)
        /// on to the existing StringBuilder values.
        /// </remarks>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            
            // If this isn't the first column to be added, append a comma.
            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // Parameters bind by name, so this order only has to agree with the placeholder list
            // on the next line, not with the select order.
            columnNames.Append(@"lId, sDesc, sCurrCode, nFreq, sSym, nSymPos, nDecPlace, cDecSep, cThouSep, bUsed, bWarnOld, bHome, sCentDesc, sDenomDesc, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append(@"?lId, ?sDesc, ?sCurrCode, ?nFreq, ?sSym, ?nSymPos, ?nDecPlace, ?cDecSep, ?cThouSep, ?bUsed, ?bWarnOld, ?bHome, ?sCentDesc, ?sDenomDesc, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Adds the dho values to a command as parameters.
        /// </summary>
        /// <param name="baseDHO">The DHO to for the key values.</param>
        /// <param name="command">The command to use create the linkages.</param>
        /// <param name="dbOperation">The database operation.</param>
        /// <param name="isReusingCmd">Whether to reuse the same parameter objects or create new ones.</param>
        /// <remarks>
        /// When performing Insert or Delete operations, all the database fields for the dho are inserted into the commmand.
        /// </remarks>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            CurrencyInfoDHO dho = (CurrencyInfoDHO)baseDHO;
            // The stamp is advanced before its values are read, so the row is inserted carrying
            // the new stamp, not the one the object held before.
            dho.AuditStamp.PreIncrement();
            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
            AddParameter(command, isReusingCmd, "?sDesc", DbType.String, dho.Description);
            AddParameter(command, isReusingCmd, "?sCurrCode", DbType.String, dho.CurrCode);
            AddParameter(command, isReusingCmd, "?nFreq", DbType.Int16, dho.Freq);
            AddParameter(command, isReusingCmd, "?sSym", DbType.String, dho.Symbol);
            AddParameter(command, isReusingCmd, "?nSymPos", DbType.Int16, dho.SymbolPosition);
            AddParameter(command, isReusingCmd, "?nDecPlace", DbType.Int16, dho.DecPlace);
            AddParameter(command, isReusingCmd, "?cDecSep", DbType.String, dho.DecSep);
            AddParameter(command, isReusingCmd, "?cThouSep", DbType.String, dho.ThouSep);
            AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, dho.Used);
            AddParameter(command, isReusingCmd, "?bWarnOld", DbType.Byte, dho.WarnOld);
            AddParameter(command, isReusingCmd, "?bHome", DbType.Byte, dho.IsHome);
            AddParameter(command, isReusingCmd, "?sCentDesc", DbType.String, dho.CentDesc);
            AddParameter(command, isReusingCmd, "?sDenomDesc", DbType.String, dho.DenomDesc);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        
        }

        /// <summary>
        /// Adds the update query parameters.
        /// </summary>
        /// <param name="groupNumber">The group number.</param>
        /// <param name="dho">The dho.</param>
        /// <param name="command">The command.</param>
        /// <param name="dbOperation">The database operation.</param>
        /// <param name="isReusingCmd">Whether to reuse the same parameter objects or create new ones.</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Call base class to handle any inheriting options.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            CurrencyInfoDHO dho = (CurrencyInfoDHO)baseDHO;

            // Only group 0 advances the stamp. The new values go into SET, while
            // AddUpdateWhereParametersForDHO uses PrevAuditStamp to match the row as it was read.
            if (groupNumber == 0)
            {
                dho.AuditStamp.PreIncrement();
            }


            switch (groupNumber)
            {
                case 0:
                    // The primary key is also written in SET. The row is still located by ?WhlId
                    // in the where clause.
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
                    AddParameter(command, isReusingCmd, "?sDesc", DbType.String, dho.Description);
                    AddParameter(command, isReusingCmd, "?sCurrCode", DbType.String, dho.CurrCode);
                    AddParameter(command, isReusingCmd, "?nFreq", DbType.Int16, dho.Freq);
                    AddParameter(command, isReusingCmd, "?sSym", DbType.String, dho.Symbol);
                    AddParameter(command, isReusingCmd, "?nSymPos", DbType.Int16, dho.SymbolPosition);
                    AddParameter(command, isReusingCmd, "?nDecPlace", DbType.Int16, dho.DecPlace);
                    AddParameter(command, isReusingCmd, "?cDecSep", DbType.String, dho.DecSep);
                    AddParameter(command, isReusingCmd, "?cThouSep", DbType.String, dho.ThouSep);
                    AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, dho.Used);
                    AddParameter(command, isReusingCmd, "?bWarnOld", DbType.Byte, dho.WarnOld);
                    AddParameter(command, isReusingCmd, "?bHome", DbType.Byte, dho.IsHome);
                    AddParameter(command, isReusingCmd, "?sCentDesc", DbType.String, dho.CentDesc);
                    AddParameter(command, isReusingCmd, "?sDenomDesc", DbType.String, dho.DenomDesc);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);

                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Adds any parameters needed for a dho's where clause.
        /// </summary>
        /// <param name="groupNumber">The group number.</param>
        /// <param name="dho">The dho.</param>
        /// <param name="command">The command.</param>
        /// <param name="dbOperation">The database operation.</param>
        /// <param name="isReusingCmd">Whether to reuse the same parameter objects or create new ones.</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Call base class to handle any inheriting options.
            CurrencyInfoDHO dho = (CurrencyInfoDHO)baseDHO;
            base.AddUpdateWhereParametersForDHO(groupNumber, dho, command, dbOperation, isReusingCmd);
            // These Wh parameters carry the previous stamp. If another writer changed the row
            // since it was read, the stamps differ, no row matches, and the update affects zero
            // rows.
            AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID);
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);

        }

        /// <summary>
        /// Gets the column segment for update statement.
        /// </summary>
        /// <param name="groupNumber">The group number.</param>
        /// <returns></returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string updateClause = base.GetUpdateColumnsForGroup(groupNumber);

            // Get a comma in there if one is needed.
            if (updateClause != null && updateClause.Length > 0)
            {
                updateClause += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // Each ?name here must have a matching AddParameter call in
                    // AddUpdateCommandParametersForDHO, or the command fails for an unbound
                    // parameter.
                    updateClause += @"lId = ?lId, sDesc = ?sDesc, sCurrCode = ?sCurrCode, nFreq = ?nFreq, sSym = ?sSym, nSymPos = ?nSymPos, nDecPlace = ?nDecPlace, cDecSep = ?cDecSep, cThouSep = ?cThouSep, bUsed = ?bUsed, bWarnOld = ?bWarnOld, bHome = ?bHome, sCentDesc = ?sCentDesc, sDenomDesc = ?sDenomDesc, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }

            return updateClause;
        }

        /// <summary>
        /// Builds the optimistic-concurrency filter: same lId, and each stored audit column either
        /// NULL or equal to the previous stamp.
        /// </summary>
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            // Dates are compared by whole-day difference and times by whole-second difference, so
            // sub-second drift still matches. For example, 10:00:00.4 against 10:00:00.9 gives
            // TIMESTAMPDIFF(SECOND) = 0. NULL stored columns always pass, so rows never stamped
            // can still be updated.
            string wc = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            if (whereClause == null || whereClause.Length == 0)
            {
                whereClause = wc;
            }
            else
            {
                // Both clauses are parenthesised before being joined, so an OR in either one
                // cannot bind across the AND.
                whereClause = String.Format("({0}) AND ({1})", whereClause, wc);
            }
            return whereClause;
        }
        #endregion

        #region Public Static properties


        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static CurrencyInfoDLO Instance
        {
            get
            {
                // Created lazily on first access and reused afterwards.
                if (s_DLO == null)
                {
                    s_DLO = new CurrencyInfoDLO();
                }

                return s_DLO;
            }
        }




        // Used for only one instance of this class.
        private static CurrencyInfoDLO s_DLO;

        #endregion
    }
}
