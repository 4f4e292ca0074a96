/*
 * Maps AccountantCopyDHO records to the tAcctCpy table by supplying the column lists, SQL
 * fragments and parameters that the base data-access class combines into select, insert and update
 * statements. Reads go through SelectFieldsForGroup and FillDHOFromReader, which must agree on
 * column order. Group 0 is the only group these overrides accept; any other group number throws
 * ApplicationException. An update writes every column, id included, from the holder's current
 * values and finds the row through ?Whid, which is bound to StoredId, the id captured when the row
 * was read. One shared instance is handed out through Instance.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data layer object for the accountant copy table.
    /// </summary>
    public class AccountantCopyDLO : SimplyDLO
    {
        /// <summary>
        /// Created on the first read of Instance and returned by every later read.
        /// </summary>
        private static AccountantCopyDLO s_DLO;

        /// <summary>
        /// Use Instance to get the object.
        /// </summary>
        protected AccountantCopyDLO()
        {
        }

        /// <summary>
        /// Gets the table name.
        /// </summary>
        public override string TableName
        {
            get { return "tAcctCpy"; }
        }

        /// <summary>
        /// Gets the primary key column names.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return "id"; }
        }

        /// <summary>
        /// Gets the revision column names.
        /// </summary>
        public override string RevisionColumnNames
        {
            // Empty, so this table names no revision column to the base class.
            get { return ""; }
        }

        /// <summary>
        /// Creates a new data holder.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new AccountantCopyDHO();
        }

        /// <summary>
        /// Reads the key from the first column.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Takes the key from whatever column 0 holds, with string.Empty passed to GetString as
            // the fallback, and wraps it in the same KeyInfo<string> type that
            // LookupKeyColumnNames accepts.
            string id = GetString(reader, 0, string.Empty);
            return new KeyInfo<string>(id);
        }

        /// <summary>
        /// Maps a property to its column name.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Stays null for any property the switch does not list, so an unmapped property yields
            // a null column name rather than an exception, unlike AppendValueParameter.
            string columnName = null;
            AccountantCopyProperty property = (AccountantCopyProperty)value;
            switch (property)
            {
                case AccountantCopyProperty.Created:
                    columnName = "dtCreated";
                    break;
                case AccountantCopyProperty.ItemCreated:
                    columnName = "ltmCreated";
                    break;
                case AccountantCopyProperty.id:
                    columnName = "id";
                    break;
                case AccountantCopyProperty.StJNum:
                    columnName = "lStJNum";
                    break;
                case AccountantCopyProperty.StJNumLY:
                    columnName = "lStJNumLY";
                    break;
            }
            return columnName;
        }

        /// <summary>
        /// Adds a parameter holding the value of the sorted property.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            AccountantCopyDHO copyDHO = (AccountantCopyDHO)dho;
            IDbDataParameter parameter = command.CreateParameter();
            AccountantCopyProperty property = (AccountantCopyProperty)sortOrder.Property;
            switch (property)
            {
                case AccountantCopyProperty.Created:
                    // Created is a DateTime?, so a record with no date boxes to a null reference
                    // here.
                    parameter.Value = copyDHO.Created;
                    parameter.DbType = DbType.DateTime;
                    break;
                case AccountantCopyProperty.ItemCreated:
                    parameter.Value = copyDHO.ItemCreated;
                    parameter.DbType = DbType.Int32;
                    break;
                case AccountantCopyProperty.id:
                    parameter.Value = copyDHO.id;
                    parameter.DbType = DbType.String;
                    // Size follows the current id length, so an id of "ABC" gives a parameter size
                    // of 3.
                    parameter.Size = copyDHO.id.Length;
                    break;
                case AccountantCopyProperty.StJNum:
                    parameter.Value = copyDHO.StJNum;
                    parameter.DbType = DbType.Int32;
                    break;
                case AccountantCopyProperty.StJNumLY:
                    parameter.Value = copyDHO.StJNumLY;
                    parameter.DbType = DbType.Int32;
                    break;
                default:
                    // Any property outside the five mapped ones stops here before a parameter is
                    // named or added to the command.
                    throw new InvalidCastException("Unknown property given.");
            }
            // The name is set after the switch so every case shares it; the parameter is then
            // attached to the command and also returned to the caller.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Gets the column names for the given key.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnNames = null;
            // Only string-typed keys are accepted, which matches the single id column; any other
            // key type is logged and rejected with ArgumentException.
            if (key is KeyInfo<string>)
            {
                columnNames = new string[] { "id" };
            }
            else
            {
                Log.Error(LogCategory.DataAccess, "Bad key type given for AccountantCopy");
                throw new ArgumentException("Unknown key type", "key");
            }
            return columnNames;
        }

        /// <summary>
        /// Fills the data holder from the current record.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base class reads its own columns first and advances currentColumn past them, so
            // the reads below start right after those columns. If the base contributes none,
            // Created is column 0, ItemCreated 1, id 2, StJNum 3 and StJNumLY 4, matching the
            // order in SelectFieldsForGroup.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            AccountantCopyDHO copyDHO = (AccountantCopyDHO)baseDHO;
            switch (groupNumber)
            {
                case 0:
                    copyDHO.Created = GetNullableDateTime(record, currentColumn++);
                    copyDHO.ItemCreated = GetInt32(record, currentColumn++, 0);
                    copyDHO.id = GetString(record, currentColumn++, string.Empty);
                    // Captures the id exactly as read; AddUpdateWhereParametersForDHO binds this
                    // value, not id, to ?Whid.
                    copyDHO.StoredId = copyDHO.id;
                    copyDHO.StJNum = GetInt32(record, currentColumn++, 0);
                    copyDHO.StJNumLY = GetInt32(record, currentColumn++, 0);
                    // Set after all fields are filled, so a freshly read holder is marked
                    // unchanged.
                    copyDHO.IsUnchanged = true;
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Gets the select fields for the given group.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string fields = base.SelectFieldsForGroup(groupNumber);
            // The separator is added only when the base returned fields. A base result of "x"
            // becomes "x, dtCreated, ltmCreated, id, lStJNum, lStJNumLY"; a null or empty base
            // result leaves just this list.
            if (fields != null && fields.Length != 0)
                fields += ", ";

            switch (groupNumber)
            {
                case 0:
                    // This order must match the column-by-column reads in FillDHOFromReader;
                    // reordering one without the other puts values into the wrong properties.
                    fields += "dtCreated, ltmCreated, id, lStJNum, lStJNumLY";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return fields;
        }

        /// <summary>
        /// Gets the columns and parameters for an insert.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            // Both builders get a separator together so the column list and placeholder list stay
            // aligned one to one.
            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("id, dtCreated, ltmCreated, lStJNum, lStJNumLY");
            // Each placeholder here must have a parameter of the same name added in
            // AddInsertCommandParametersForDHO.
            paramStr.Append("?id, ?dtCreated, ?ltmCreated, ?lStJNum, ?lStJNumLY");
        }

        /// <summary>
        /// Adds the insert parameters for the data holder.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            AccountantCopyDHO copyDHO = (AccountantCopyDHO)baseDHO;
            // Parameter names repeat the placeholders from GetInsertColumns; isReusingCmd is
            // passed through unchanged to AddParameter.
            AddParameter(command, isReusingCmd, "?id", DbType.String, copyDHO.id);
            AddParameter(command, isReusingCmd, "?dtCreated", DbType.DateTime, copyDHO.Created);
            AddParameter(command, isReusingCmd, "?ltmCreated", DbType.Int32, copyDHO.ItemCreated);
            AddParameter(command, isReusingCmd, "?lStJNum", DbType.Int32, copyDHO.StJNum);
            AddParameter(command, isReusingCmd, "?lStJNumLY", DbType.Int32, copyDHO.StJNumLY);
        }

        /// <summary>
        /// Adds the update parameters for the data holder.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            AccountantCopyDHO copyDHO = (AccountantCopyDHO)baseDHO;
            switch (groupNumber)
            {
                case 0:
                    // ?id carries the holder's current id, so an update can change the row's key;
                    // the row itself is found through ?Whid in the WHERE clause.
                    AddParameter(command, isReusingCmd, "?id", DbType.String, copyDHO.id);
                    AddParameter(command, isReusingCmd, "?dtCreated", DbType.DateTime, copyDHO.Created);
                    AddParameter(command, isReusingCmd, "?ltmCreated", DbType.Int32, copyDHO.ItemCreated);
                    AddParameter(command, isReusingCmd, "?lStJNum", DbType.Int32, copyDHO.StJNum);
                    AddParameter(command, isReusingCmd, "?lStJNumLY", DbType.Int32, copyDHO.StJNumLY);
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Adds the where parameters of an update.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            AccountantCopyDHO copyDHO = (AccountantCopyDHO)baseDHO;
            // ?Whid holds the id the row is stored under, kept apart from the ?id that SET
            // writes, so an id changed in memory still finds the row.
            AddParameter(command, isReusingCmd, "?Whid", DbType.String, copyDHO.StoredId);
        }

        /// <summary>
        /// Gets the update columns for the given group.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string columns = base.GetUpdateColumnsForGroup(groupNumber);
            // Joined the same way as in SelectFieldsForGroup, with ", " only after a non-empty
            // base result.
            if (columns != null && columns.Length != 0)
                columns += ", ";

            switch (groupNumber)
            {
                case 0:
                    // Each ?name here must match a parameter added in
                    // AddUpdateCommandParametersForDHO for group 0.
                    columns += "id = ?id, dtCreated = ?dtCreated, ltmCreated = ?ltmCreated, lStJNum = ?lStJNum, lStJNumLY = ?lStJNumLY";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return columns;
        }

        /// <summary>
        /// Gets the where clause of an update.
        /// </summary>
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            // Uses ?Whid, not ?id, so the WHERE parameter stays separate from the new id value
            // that SET writes.
            string keyClause = "id = ?Whid";
            // With no base clause the result is just "id = ?Whid"; a base clause "x" gives "(x)
            // AND (id = ?Whid)", with parentheses keeping any OR in the base clause from escaping
            // the key match.
            if (whereClause == null || whereClause.Length == 0)
                whereClause = keyClause;
            else
                whereClause = string.Format("({0}) AND ({1})", whereClause, keyClause);
            return whereClause;
        }

        /// <summary>
        /// Gets the single instance.
        /// </summary>
        public static AccountantCopyDLO Instance
        {
            get
            {
                // The object is created on the first call and reused by every call after that.
                if (s_DLO == null)
                    s_DLO = new AccountantCopyDLO();
                return s_DLO;
            }
        }
    }
}
