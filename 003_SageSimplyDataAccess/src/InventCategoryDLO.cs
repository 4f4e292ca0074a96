using System;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data Access Layer for Inventory Category
    /// </summary>
    public class InventCategoryDLO : SimplyDLO
    {
        #region Data Members
        /// <summary>
        /// An instance of the InventCategory data access layer
        /// </summary>
        private static InventCategoryDLO s_DLO;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the singleton instance of the InventCategoryDLO
        /// </summary>
        public static InventCategoryDLO Instance
        {
            // The instance is created on first access and then shared by every caller for the life
            // of the process.
            get
            {
                // The check and the assignment are not locked, so the null test is the only guard
                // against creating a second instance.
                if (s_DLO == null)
                {
                    s_DLO = new InventCategoryDLO();
                }
                return s_DLO;
            }
        }

        /// <summary>
        /// Returns whether or not this entity has an audit stamp for its database rows
        /// </summary>
        public override bool HasAuditStamp
        {
            get
            {
                // Returning true makes the base class treat the four audit columns as part of
                // every row this DLO reads and writes.
                return true;
            }
        }

        /// <summary>
        /// Returns the name of the primary database table for this data layer object.
        /// </summary>
        public override string TableName
        {
            get
            {
                return "tInvCate";
            }
        }
        /// <summary>
        /// Returns the name of the "primary key" column for the primary database table
        /// used by this DLO
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                return "lId";
            }
        }

        /// <summary>
        /// Returns the name of the "revision" column for the primary database table
        /// used by this DLO
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                // These four columns together form the revision that the update WHERE clause
                // compares before it overwrites a row.
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Constructor
        /// </summary>
        protected InventCategoryDLO()
        {
        }

        /// <summary>
        /// Creates a new instance of InventCategoryDHO
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            // The DHO type created here must match the casts in the fill, insert and update
            // methods, or each of those casts will throw.
            return new InventCategoryDHO();
        }

        /// <summary>
        /// Return the key given an IDataReader with the primary key columns
        /// </summary>
        /// <param name="reader">An IDataReader with unread primary key columns</param>
        /// <returns>The KeyInfoBase</returns>
        /// <remarks>Does not close the IDataReader</remarks>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Check order of retrieval with select from GetSelect method
            int lId = GetInt32(reader, 0);
            // This reads column 0 as the key, which holds only while lId is the first column
            // selected, as set in SelectFieldsForGroup.
            return new KeyInfo<int>(lId);
        }

        /// <summary>
        /// Given an enumeration value, get the SQL column name that corresponds to it.
        /// </summary>
        /// <param name="value">Enumeration value</param>
        /// <returns>SQL Column Name</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // A property with no case below leaves this null, so callers receive null rather than
            // an exception for unmapped properties.
            string columnName = null;
            InventCategoryProperty propName = (InventCategoryProperty) value;

            // Each case must stay in step with the column list in SelectFieldsForGroup and with
            // the revision column names.
            switch (propName)
            {
				case InventCategoryProperty.Id:
					columnName = "lId";
					break;

				case InventCategoryProperty.CategoryName:
					columnName = "sCatName";
					break;

				case InventCategoryProperty.CategoryNameForeign:
					columnName = "sCatNameF";
					break;

                case InventCategoryProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;

                case InventCategoryProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;

                case InventCategoryProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;

                case InventCategoryProperty.AuditOrganizationId:
                    columnName = "sASOrgId";
                    break;
            }

            return columnName;
        }

        /// <summary>
        /// Appends parameter for value, given an enumeration value used in a
        /// sort order of a particular query.
        /// </summary>
        /// <param name="command">IDbCommand used to append parameter to.</param>
        /// <param name="parameterName">Parameter name.</param>
        /// <param name="sortOrder">Sort order object.</param>
        /// <param name="dho">DHO used to retrieve parameter value.</param>
        /// <returns>The new parameter.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The cast throws InvalidCastException if a DHO of another type is passed in.
            InventCategoryDHO inventCategoryDHO = (InventCategoryDHO) dho;

            IDbDataParameter parameter = command.CreateParameter();

            InventCategoryProperty propName = (InventCategoryProperty) sortOrder.Property;

            // Unlike ColumnNameFromEnum, an unknown property here throws instead of returning
            // null.
            switch (propName)
            {
				case InventCategoryProperty.Id:
					parameter.Value = inventCategoryDHO.Id;
					parameter.DbType = DbType.Int32;
					break;

				case InventCategoryProperty.CategoryName:
					parameter.Value = inventCategoryDHO.CategoryName;
					parameter.DbType = DbType.String;
					// Size is taken from the current value, so CategoryName must not be null when
					// it is used as a sort key, since Length is read.
					parameter.Size = inventCategoryDHO.CategoryName.Length;
					break;

				case InventCategoryProperty.CategoryNameForeign:
					parameter.Value = inventCategoryDHO.CategoryNameF;
					parameter.DbType = DbType.String;
					// CategoryNameF must likewise be non-null here, because its Length sets the
					// parameter size.
					parameter.Size = inventCategoryDHO.CategoryNameF.Length;
					break;

                case InventCategoryProperty.AuditStamp_Date:
                    parameter.Value = inventCategoryDHO.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;

                case InventCategoryProperty.AuditStamp_Time:
                    parameter.Value = inventCategoryDHO.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;

                case InventCategoryProperty.AuditStamp_UserId:
                    parameter.Value = inventCategoryDHO.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    // The audit user and organisation ids must be non-null when used as sort
                    // values, because their lengths are read.
                    parameter.Size = inventCategoryDHO.AuditStamp.UserId.Length;
                    break;

                case InventCategoryProperty.AuditOrganizationId:
                    parameter.Value = inventCategoryDHO.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = inventCategoryDHO.AuditStamp.OrgId.Length;
                    break;

                default:
                    throw new InvalidCastException("Unknown property given.");
            }

            // The name is set after the switch, so a parameter is never added to the command when
            // the property is unknown.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Returns an array of strings with the SQL column names that compose the primary key.
        /// </summary>
        /// <param name="key">Key Object</param>
        /// <returns>Array of strings with the SQL column names that compose the primary key.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] keyColumnNames = null;

            // Only single-int keys are accepted, matching the KeyInfo<int> built in
            // GetKeyFromReader.
            if (key is KeyInfo<int>)
            {
                keyColumnNames = new string[] {"lId"};
            }
            else
            {
                // The error is logged before the throw so the bad key type is recorded even if the
                // caller swallows the exception.
                Log.Error(LogCategory.Default, "Bad key type given for InventCategory");
                throw new ArgumentException("Unknown key type", "key");
            }

            return keyColumnNames;
        }

        /// <summary>
        /// Fills a InventCategoryDHO from the currently selected group of columns in the IDataReader
        /// </summary>
        /// <param name="groupNumber">Group number that represents which columns were selected</param>
        /// <param name="record">IDataRecord to retrieve data from</param>
        /// <param name="baseDHO">EntityDHO object to fill data with</param>
        /// <param name="currentColumn">Current column index in the IDataReader</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base class reads its own columns first and advances currentColumn, so this
            // group's columns start wherever the base stopped.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            InventCategoryDHO dho = (InventCategoryDHO) baseDHO;

            switch (groupNumber)
            {
                // The reads must follow the exact order of the column list in
                // SelectFieldsForGroup. Reordering either one shifts every later value into the
                // wrong field.
                case 0:
					dho.Id = GetInt32(record, currentColumn++);
					dho.CategoryName = GetString(record, currentColumn++);
					dho.CategoryNameF = GetString(record, currentColumn++);
                    // Audit date and time are read as nullable, so a row with no stamp loads
                    // without error.
                    dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.UserId = GetString(record, currentColumn++);
                    dho.AuditStamp.OrgId = GetString(record, currentColumn++);
                    // This is set after all the assignments, so filling from the database does not
                    // leave the DHO marked as changed.
                    dho.IsUnchanged = true;
                    break;
                default:
                    // Only group 0 exists, so any other group number is a programming error and
                    // fails at once.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Returns a comma-delimited list of fields to select from for a group of fields.
        /// </summary>
        /// <param name="groupNumber">Group number of fields to use</param>
        /// <returns>
        /// A comma-delimited list of fields to select from for a group of fields.
        /// </returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // The base columns come first. The comma is added only when the base actually returned
            // columns, which avoids a leading comma.
            string columns = base.SelectFieldsForGroup(groupNumber);

            if ((columns != null) && (columns.Length > 0))
            {
                columns += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // This order is relied on by FillDHOFromReader and by GetKeyFromReader, which
                    // reads lId at column 0.
                    columns += @"lId, sCatName, sCatNameF, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }

            return columns;
        }

        /// <summary>
        /// Gets the column names to use when inserting a new DHO across all groups and their values.
        /// </summary>
        /// <param name="columnNames">Column names to append group columns to.</param>
        /// <param name="paramStr">Parameter strings to append group columns to.</param>
        protected override void GetInsertColumns(System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr)
        {
            // The base columns are appended first, and the separator is added only when something
            // precedes this list.
            base.GetInsertColumns(columnNames, paramStr);

            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // Column names and parameter names are matched by position, so both lists must keep
            // the same order and the same count.
            columnNames.Append(@"lId, sCatName, sCatNameF, dtASDate, tmASTime, sASUserId, sASOrgId");

            // These parameter names must match the names passed to AddParameter in
            // AddInsertCommandParametersForDHO.
            paramStr.Append(@"?lId, ?sCatName, ?sCatNameF, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Given a DHO, a command object, and returning a string of columns, adds parameters to the command object
        /// and also adds the column name and parameter name to the string of columns.  Used in Insert and Update.
        /// </summary>
        /// <param name="baseDHO">DHO to retrieve information from.</param>
        /// <param name="command">Command object to add parameters to.</param>
        /// <param name="dbOperation">Container for all data used in the current database operation.  Allows objects to store custom data.</param>
        /// <param name="isReusingCmd">Optimization to check whether or not the command object is being reused.</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            InventCategoryDHO dho = (InventCategoryDHO) baseDHO;

            // The stamp is advanced before the parameters are bound, so the inserted row carries
            // the new audit values rather than the old ones.
            dho.AuditStamp.PreIncrement();
            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.Id);
            AddParameter(command, isReusingCmd, "?sCatName", DbType.String, dho.CategoryName);
            AddParameter(command, isReusingCmd, "?sCatNameF", DbType.String, dho.CategoryNameF);
            // This reads the stamp after PreIncrement, so it binds the updated date.
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        /// <summary>
        /// Given a group number, a DHO, a command object, and returning a string of columns, adds parameters to the command object
        /// and also adds the column name and parameter name to the string of columns.  Used in Update.
        /// </summary>
        /// <param name="groupNumber">Group number of fields to add parameters for.</param>
        /// <param name="baseDHO">DHO to retrieve information from.</param>
        /// <param name="command">Command object to add parameters to.</param>
        /// <param name="dbOperation">Container for all data used in the current database operation.  Allows objects to store custom data.</param>
        /// <param name="isReusingCmd">Optimization to check whether or not the command object is being reused.</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            InventCategoryDHO dho = (InventCategoryDHO) baseDHO;

            // The stamp is advanced only for group 0, the only group that writes the audit
            // columns. It happens before binding so the SET clause writes the new stamp.
            if (groupNumber == 0)
            {
                dho.AuditStamp.PreIncrement();
            }

            switch(groupNumber)
            {
                case 0:
                    // Each parameter name must match a placeholder in GetUpdateColumnsForGroup.
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.Id);
                    AddParameter(command, isReusingCmd, "?sCatName", DbType.String, dho.CategoryName);
                    AddParameter(command, isReusingCmd, "?sCatNameF", DbType.String, dho.CategoryNameF);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Adds update where parameters.
        /// </summary>
        /// <param name="groupNumber">Group number of parameters.</param>
        /// <param name="baseDHO">DHO to source values from.</param>
        /// <param name="command">Command to add parameters to.</param>
        /// <param name="dbOperation">Container for all data used in the current database operation.  Allows objects to store custom data.</param>
        /// <param name="isReusingCmd">Optimization to check whether or not the command object is being reused.</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            InventCategoryDHO dho = (InventCategoryDHO) baseDHO;

            // The key and the previous stamp are bound to the Wh-prefixed names used in
            // GetWhereClause. They are kept separate from the SET parameters, which carry the new
            // stamp.
            AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.Id);
            // PrevAuditStamp holds the values from before PreIncrement, so the WHERE clause
            // matches the row exactly as it was read.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Returns a comma separated list of columns to update for a particular group.
        /// </summary>
        /// <param name="groupNumber">Group number used to determine which columns to update</param>
        /// <returns>Comma separated list of columns to update for a particular group.</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            // The base SET list comes first, with a separator added only when the base returned
            // something.
            string columns = base.GetUpdateColumnsForGroup(groupNumber);

            if ((columns != null) && (columns.Length > 0))
            {
                columns += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // lId is assigned its own value here. It is bound from the same Id used in the
                    // WHERE clause, so the key does not change.
                    columns += @"lId = ?lId, sCatName = ?sCatName, sCatNameF = ?sCatNameF, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }

            return columns;
        }

        /// <summary>
        /// Appends the WHERE clause required to meet the revision requirement of the DHO
        /// using the table's timestamp columns.
        /// </summary>
        /// <returns>
        /// The SQL WHERE clause statement required to meet the revision requirement of the DHO
        /// using the table's timestamp columns
        /// </returns>
        /// <remarks>Do not include the WHERE string - only return the constraints that make up the WHERE clause.</remarks>
        protected override string GetWhereClause()
        {
            // The clause from the base class, if any, is joined with AND, so both sets of
            // conditions must hold.
            string whereClause = base.GetWhereClause();

            // Optimistic concurrency: the update matches only while the stored stamp still equals
            // the one the DHO was loaded with. If another save changed the stamp first, no row
            // matches. A NULL stored column matches any value, so rows without a stamp can still
            // be updated. The date is compared by whole days and the time by whole seconds. For
            // example, a stored time of 10:15:30 and a bound time of 10:15:30 give a difference of
            // 0 and match, while 10:15:31 gives 1 and does not.
            string columnWhereClause = @"lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            if ((whereClause == null) || (whereClause.Length == 0))
            {
                whereClause = columnWhereClause;
            }
            else
            {
                // Both parts are wrapped in parentheses so an OR inside either part cannot bind
                // across the AND.
                whereClause = string.Format("({0}) AND ({1})", whereClause, columnWhereClause);
            }

            return whereClause;
        }

        #endregion
    }
}
