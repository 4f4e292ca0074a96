namespace Sage.Simply.DataAccess
{
    using System;
    using System.Data;
    using System.Text;

    using Sage.DALRONO.RALNONO.Framework.Common;

    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.DataTypes.PropertyEnums;

    /// <summary>
    /// UserLog Data Access Layer
    /// </summary>
    /// <remarks>
    /// <para>An instance of this class can be used to load records from the data source and populate instances of
    /// <see cref="UserLogDHO"/>.</para>
    /// <para>It can also be used to insert or update records in the database given an instance of
    /// <see cref="UserLogDHO"/>.</para>
    /// <para>This class has a CreateDHO method to create the corresponding DHO and has the DHO properties mapped to
    /// the data source column names.</para>
    /// </remarks>
    public class UserLogDLO : SimplyDLO
    {
        /// <summary>
        /// Static Instance for Singleton pattern.
        /// </summary>
        private static UserLogDLO s_DLO = null;

        /// <summary>
        /// This class implements the singleton pattern. Accordingly the constructor is protected.
        /// </summary>
        protected UserLogDLO()
        {
        }

        /// <summary>
        /// Indicates whether the specific DataHandlingObject table maintains audit logging columns.
        /// </summary>
        /// <remarks>Override this abstract property to return true if the table being accessed maintains the AR audit
        /// logging columns.</remarks>
        public override bool HasAuditStamp
        {
            get { return true; }
        }

        /// <summary>
        /// The primary or override table name.
        /// </summary>
        public override string TableName
        {
            get { return "tUserLog"; }
        }

        /// <summary>
        /// The primary key column names.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return "lUserId"; }
        }

        /// <summary>
        /// The revision (audit stamp) column names.
        /// </summary>
        public override string RevisionColumnNames
        {
            // These four columns act as the row version: the WHERE clause below matches an update
            // against their previous values.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        /// <summary>
        /// Create a DLO specific instance of a <see cref="UserLogDHO"/>.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new UserLogDHO();
        }

        /// <summary>
        /// Creates a KeyInfo instance from the current record position in the data source.
        /// </summary>
        /// <param name="reader">Data source reader to load from.</param>
        /// <returns>A new KeyInfo instance containing data from the primary key from the current record position of a
        /// data source reader.</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Column 0 must be lUserId. SelectFieldsForGroup lists it first for group 0, and a
            // NULL there yields key 0.
            int userId = GetInt32(reader, 0, 0);  // 0 is the serial number of the 1st primary key field initialized to it's assumed default.

            return new KeyInfo<int>(userId);
        }

        /// <summary>
        /// Given an enum value of a <see cref="UserLogProperty"/> returns the database column name equivalent.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // A property without a case here returns null rather than throwing.
            string result = null;
            UserLogProperty property = (UserLogProperty) value;
            switch(property)
            {
                case UserLogProperty.UserId: result = "lUserId"; break;
                case UserLogProperty.SAVer: result = "nSAVer"; break;
                case UserLogProperty.Serial: result = "sSerial"; break;
                case UserLogProperty.SADesc: result = "sSADesc"; break;
                case UserLogProperty.SessionId: result = "sSessionId"; break;
                case UserLogProperty.Exclusive: result = "bExclusive"; break;
                case UserLogProperty.AuditLogDate: result = "dtASDate"; break;
                case UserLogProperty.AuditLogTime: result = "tmASTime"; break;
                case UserLogProperty.AuditLogUserId: result = "sASUserId"; break;
                case UserLogProperty.AuditLogOrgId: result = "sASOrgId"; break;
                case UserLogProperty.CompName: result = "sCompName"; break;
                case UserLogProperty.ProcID: result = "lProcId"; break;
            }

            return result;
        }

        /// <summary>
        /// Given a DHO linked to a newly created SQL DataReader appends a parameter to the command.
        /// </summary>
        /// <param name="command">Command being constructed.</param>
        /// <param name="parameterName">Name of parameter in command.</param>
        /// <param name="sortOrder">Used to identify property.</param>
        /// <param name="dho">DHO to get value from for parameter.</param>
        /// <returns>Newly created parameter.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName,
            PropertySortOrder sortOrder, EntityDHO dho)
        {
            UserLogDHO ci = (UserLogDHO) dho;

            IDbDataParameter parameter = command.CreateParameter();

            UserLogProperty property = (UserLogProperty) sortOrder.Property;
            switch(property)
            {
                case UserLogProperty.UserId:
                    parameter.Value = ci.UserId;
                    parameter.DbType = DbType.Int32;
                    break;
                case UserLogProperty.SAVer:
                    parameter.Value = ci.SAVer;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserLogProperty.Serial:
                    parameter.Value = ci.Serial;
                    parameter.DbType = DbType.String;
                    // Size is taken from the current value's length, so an empty string gives size
                    // 0 and a null string would throw here.
                    parameter.Size = ci.Serial.Length;
                    break;
                case UserLogProperty.SADesc:
                    parameter.Value = ci.SADesc;
                    parameter.DbType = DbType.String;
                    parameter.Size = ci.SADesc.Length;
                    break;
                case UserLogProperty.SessionId:
                    parameter.Value = ci.SessionId;
                    parameter.DbType = DbType.String;
                    parameter.Size = ci.SessionId.Length;
                    break;
                case UserLogProperty.Exclusive:
                    parameter.Value = ci.Exclusive;
                    // The bool is sent as a byte to match the bExclusive column, which is read
                    // back with GetBooleanByte.
                    parameter.DbType = DbType.Byte;
                    break;
                case UserLogProperty.AuditLogDate:
                    parameter.Value = ci.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case UserLogProperty.AuditLogTime:
                    parameter.Value = ci.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                case UserLogProperty.AuditLogUserId:
                    parameter.Value = ci.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    // AuditStamp.UserId and OrgId must not be null here, because their Length is
                    // read.
                    parameter.Size = ci.AuditStamp.UserId.Length;
                    break;
                case UserLogProperty.AuditLogOrgId:
                    parameter.Value = ci.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = ci.AuditStamp.OrgId.Length;
                    break;
                case UserLogProperty.CompName:
                    parameter.Value = ci.CompName;
                    parameter.DbType = DbType.String;
                    parameter.Size = ci.CompName.Length;
                    break;
                case UserLogProperty.ProcID:
                    parameter.Value = ci.ProcID;
                    parameter.DbType = DbType.Int32;
                    break;

                default:
                    // Any property not mapped above is rejected, so a new UserLogProperty value
                    // needs a case in both switches.
                    throw new InvalidCastException("Unknown property given.");
            }

            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);

            return parameter;
        }

        /// <summary>
        /// Creates a list of column names for WHERE clauses from a key.
        /// </summary>
        /// <param name="key">Key to get column names for.</param>
        /// <returns>Array of names of columns that comprise this key.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] keyNames = null;
            if(key is KeyInfo<int>)
                keyNames = new string[] { "lUserId" };
            else
            {
                // Only single-int keys are accepted, matching the one-column primary key lUserId.
                Log.Error(LogCategory.Unspecified, "Bad key type given for UserLog");
                throw new ArgumentException("Unknown key type", "key");
            }

            return keyNames;
        }

        /// <summary>
        /// Given a reader that has been positioned so that it has a new record to load from it (<breaks>does not
        /// make call to read</breaks>), fill a created <see cref="UserLogDHO"/> with loaded data.
        /// </summary>
        /// <param name="groupNumber">The group being filled in by this request. (Zero-based)</param>
        /// <param name="record">Has a record that has been Read() and can be loaded from.</param>
        /// <param name="currentColumn">The 0 based counter which indicates the position of the current data column in processing.</param>
        /// <param name="baseDHO">UserLogDHO being filled in.</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base reads its own columns first and advances currentColumn past them. The reads
            // below continue from there.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            UserLogDHO ci = (UserLogDHO) baseDHO;

            switch(groupNumber)
            {
                case 0:
                    // The read order must exactly follow the column list in SelectFieldsForGroup
                    // for group 0. Twelve columns are consumed, and currentColumn ends twelve
                    // further on.
                    ci.UserId = GetInt32(record, currentColumn++, 0);
                    ci.SAVer = GetInt16(record, currentColumn++, 0);
                    ci.Serial = GetString(record, currentColumn++, string.Empty);
                    ci.SADesc = GetString(record, currentColumn++, string.Empty);
                    ci.SessionId = GetString(record, currentColumn++, string.Empty);
                    ci.Exclusive = GetBooleanByte(record, currentColumn++, false);
                    ci.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    ci.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    ci.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
                    ci.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
                    ci.CompName = GetString(record, currentColumn++, string.Empty);
                    ci.ProcID = GetInt32(record, currentColumn++, 0);
                    // This is set after all the setters, so a freshly loaded object reports no
                    // pending change.
                    ci.IsUnchanged = true;
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Given a group constant, this function returns a string containing the select clause fields without the FROM
        /// key word for the data columns supported by that group.
        /// </summary>
        /// <param name="groupNumber">The logical group whose column name list should be returned.</param>
        /// <returns>Zero or more column names as a list comma separated columns.</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string columnNames = base.SelectFieldsForGroup(groupNumber);
            // The base list comes first. A comma is added only when it is non-empty, so an empty
            // base gives no leading comma.
            if (columnNames != null && columnNames.Length > 0)
                columnNames += ", ";

            switch(groupNumber)
            {
                case 0:
                    // The embedded line break and spaces are only whitespace inside the SQL column
                    // list. Keep this order in step with FillDHOFromReader.
                    columnNames += "lUserId, nSAVer, sSerial, sSADesc, sSessionId, bExclusive, dtASDate, tmASTime, sASUserId, sASOrgId, sCompName, \r\n                        lProcId";
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }

            return columnNames;
        }

        /// <summary>
        /// Appends the set of data table columns supported by the primary group that should be inserted for new
        /// records.
        /// </summary>
        /// <param name="columnNames">String builder containing columns names to in be INSERTed into 'INSERT INTO/VALUES'
        /// SQL.</param>
        /// <param name="paramStr">String builder containing the comma delimited list of parameter names from the
        /// INSERT INTO/VALUES corresponding to the column names passed into 'INSERT INTO/VALUES'.</param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            // The separator is added only when the base already appended columns. Both builders
            // get one, so the column and parameter lists stay aligned.
            if(columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            columnNames.Append("lUserId, nSAVer, sSerial, sSADesc, sSessionId, bExclusive, dtASDate, tmASTime, sASUserId, sASOrgId, sCompName, lProcId");
            // Each ?name here must match a parameter name added in
            // AddInsertCommandParametersForDHO.
            paramStr.Append("?lUserId, ?nSAVer, ?sSerial, ?sSADesc, ?sSessionId, ?bExclusive, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId, ?sCompName, ?lProcId");
        }


        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            UserLogDHO ci = (UserLogDHO) baseDHO;
            // The stamp is advanced before its values are read, so the inserted row carries the
            // new stamp rather than the one loaded earlier.
            ci.AuditStamp.PreIncrement();

            AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, ci.UserId);
            AddParameter(command, isReusingCmd, "?nSAVer", DbType.Int16, ci.SAVer);
            AddParameter(command, isReusingCmd, "?sSerial", DbType.String, ci.Serial);
            AddParameter(command, isReusingCmd, "?sSADesc", DbType.String, ci.SADesc);
            AddParameter(command, isReusingCmd, "?sSessionId", DbType.String, ci.SessionId);
            AddParameter(command, isReusingCmd, "?bExclusive", DbType.Byte, ci.Exclusive);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, ci.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, ci.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, ci.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, ci.AuditStamp.OrgId);
            AddParameter(command, isReusingCmd, "?sCompName", DbType.String, ci.CompName);
            AddParameter(command, isReusingCmd, "?lProcId", DbType.Int32, ci.ProcID);
        }

        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            UserLogDHO ci = (UserLogDHO) baseDHO;
            // The stamp advances only for group 0. The SET values then carry the new stamp, while
            // PrevAuditStamp keeps the loaded values that the WHERE clause compares against.
            if(groupNumber == 0)
                ci.AuditStamp.PreIncrement();

            switch(groupNumber)
            {
                case 0:
                    AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, ci.UserId);
                    AddParameter(command, isReusingCmd, "?nSAVer", DbType.Int16, ci.SAVer);
                    AddParameter(command, isReusingCmd, "?sSerial", DbType.String, ci.Serial);
                    AddParameter(command, isReusingCmd, "?sSADesc", DbType.String, ci.SADesc);
                    AddParameter(command, isReusingCmd, "?sSessionId", DbType.String, ci.SessionId);
                    AddParameter(command, isReusingCmd, "?bExclusive", DbType.Byte, ci.Exclusive);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, ci.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, ci.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, ci.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, ci.AuditStamp.OrgId);
                    AddParameter(command, isReusingCmd, "?sCompName", DbType.String, ci.CompName);
                    AddParameter(command, isReusingCmd, "?lProcId", DbType.Int32, ci.ProcID);
                    break;

                default:
                    // Groups other than 0 fail here after the base has already added its
                    // parameters.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            UserLogDHO ci = (UserLogDHO) baseDHO;

            // The Wh-prefixed names keep the WHERE values apart from the SET values of the same
            // columns. The stamp values come from PrevAuditStamp, the state as loaded.
            AddParameter(command, isReusingCmd, "?WhlUserId", DbType.Int32, ci.UserId);
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, ci.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, ci.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, ci.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, ci.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Builds a list of column names and set values for a given groups to be used in an
        /// UPDATE x SET [this list] WHERE pattern.
        /// </summary>
        /// <param name="groupNumber">The group whose column name list should be returned.</param>
        /// <returns>The comma separated list of SET values in an UPDATE x SET [this list]
        /// query.</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string columnList = base.GetUpdateColumnsForGroup(groupNumber);
            if (columnList != null && columnList.Length > 0)
                columnList += ", ";

            switch(groupNumber)
            {
                case 0:
                    // lUserId is also set here from the object, so the key column is rewritten
                    // with its current value.
                    columnList += "lUserId = ?lUserId, nSAVer = ?nSAVer, sSerial = ?sSerial, sSADesc = ?sSADesc, sSessionId = ?sSessionId, bExclusive = ?bExclusive, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId, sCompName = ?sCompName, lProcId = ?lProcId";
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }

            return columnList;
        }

		protected override string GetWhereClause()
		{
			string result = base.GetWhereClause();
            // This is an optimistic check: the update hits the row only if its stamp still equals
            // the one loaded, otherwise zero rows change. A NULL stamp column always passes. Date
            // matches to whole days and time to whole seconds, so a stored 10:15:30.4 against
            // 10:15:30.0 differs by 0 seconds and matches.
            string AuditStampClause = "lUserId = ?WhlUserId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

			// When the base has no clause, the stamp clause stands alone. Otherwise both are
			// wrapped in parentheses so an OR inside either cannot bind across the AND.
			if (result == null || result.Length == 0)
				result = AuditStampClause;
			else
				result = string.Format("({0}) AND ({1})", result, AuditStampClause);
			
			return result;
		}

		/// <summary>
		/// Returns the static singleton instance of the UserLogDLO.
		/// </summary>
		public static UserLogDLO Instance
		{
			get
			{
				// The instance is created lazily on first access, and the same one is returned
				// afterwards.
				if(UserLogDLO.s_DLO == null)
					UserLogDLO.s_DLO = new UserLogDLO();

				return UserLogDLO.s_DLO;
			}
		}
	}
}
