using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess.KeyInfoWrapper;


namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data access layer for ExchangeRate.
    /// </summary>
    public class ExchangeRateDLO : SimplyDLO
    {
        private static ExchangeRateDLO s_DLO;

        /// <summary>
        /// The constructor is protected so that instances are created through Instance or by
        /// subclasses.
        /// </summary>
        protected ExchangeRateDLO() {  }

        /// <summary>
        /// Gets a value indicating whether the table carries an audit stamp.
        /// </summary>
        public override bool HasAuditStamp
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the table name of the database table supported by the
        /// DLO.
        /// </summary>
        public override string TableName
        {
            get { return "tCurrExR"; }
        }


        /// <summary>
        /// Gets the primary key column names for the database table supported by the DLO.
        /// </summary>
        /// <returns>The primary key column names for the row, separated by
        /// a comma.</returns>
        public override string PrimaryKeyColumnNames
        {
            get { return "lCurrncyId, dtDate"; }
        }


        /// <summary>
        /// Gets the column names used for change revision.
        /// </summary>
        public override string RevisionColumnNames
        {
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        /// <summary>
        /// Create a new concrete DHO for this module's DLO.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new ExchangeRateDHO();
        }



        /// <summary>
        /// Retrieves a key info object form a data reader.
        /// </summary>
        /// <param name="reader">Contains the row of data converted into a key.</param>
        /// <returns>Returns a KeyInfoBase. The database name is not stored in KeyInfoBase.</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Index 0 is the currency id and index 1 the date, following the order in
            // PrimaryKeyColumnNames. The date may be NULL.
            int currencyID = EntityDLO.GetInt32(reader, 0);
            DateTime? date = EntityDLO.GetNullableDateTime(reader, 1);

            return new KeyInfo<CurrExRKey>(new CurrExRKey(currencyID, date));
        }


        /// <summary>
        /// Converts the given enum to a column name.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The corresponding column name.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // This stays null for an enum value that has no mapped column.
            string columnName = null;

            ExchangeRateProperty property = (ExchangeRateProperty)value;
            switch (property)
            {
                case ExchangeRateProperty.CurrencyId:
                    columnName = "lCurrncyId";
                    break;
                case ExchangeRateProperty.Date:
                    columnName = "dtDate";
                    break;
                case ExchangeRateProperty.ExchRate:
                    columnName = "dExchRate";
                    break;
                case ExchangeRateProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;
                case ExchangeRateProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;
                case ExchangeRateProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;
                case ExchangeRateProperty.AuditStamp_OrgId:
                    columnName = "sASOrgId";
                    break;
            }

            return columnName;
        }



        /// <summary>
        /// Appends the current property of the sort order to the given command, along 
        /// with a sort order parameter and a value parameter. This method
        /// is used by methods that use a sort order to generate a SQL string
        /// for processing. For example, this method is used to create the
        /// WHERE and ORDER BY clauses within a SQL string.
        /// </summary>
        /// <param name="command">This method appends the sort order and value to the command.</param>
        /// <param name="parameterName">The name to use for the parameter to the command.</param>
        /// <param name="sortOrder">The sort order objects holds data used to generate the SQL string.</param>
        /// <param name="dho">The data harness object contains data for the value parameter.</param>
        /// <returns>The parameter that was added to the command.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // A DHO of any other type throws InvalidCastException here.
            ExchangeRateDHO transDHO = (ExchangeRateDHO)dho;
            IDbDataParameter parameter = command.CreateParameter();

            ExchangeRateProperty property = (ExchangeRateProperty)sortOrder.Property;
            switch (property)
            {
                case ExchangeRateProperty.CurrencyId:
                    parameter.Value = transDHO.CurrncyId;
                    parameter.DbType = DbType.Int32;
                    break;
                case ExchangeRateProperty.Date:
                    parameter.Value = transDHO.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case ExchangeRateProperty.ExchRate:
                    parameter.Value = transDHO.ExchRate;
                    parameter.DbType = DbType.Double;
                    break;
                case ExchangeRateProperty.AuditStamp_Date:
                    parameter.Value = transDHO.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case ExchangeRateProperty.AuditStamp_Time:
                    parameter.Value = transDHO.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                case ExchangeRateProperty.AuditStamp_UserId:
                    parameter.Value = transDHO.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    // The size is set to the length of the current value.
                    parameter.Size = transDHO.AuditStamp.UserId.Length;
                    break;
                case ExchangeRateProperty.AuditStamp_OrgId:
                    parameter.Value = transDHO.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = transDHO.AuditStamp.OrgId.Length;
                    break;
                default:
                    // A property with no mapping is rejected rather than added as an untyped
                    // parameter.
                    throw new InvalidCastException("Unknown property given.");
            }

            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);

            return parameter;
        }



        /// <summary>
        /// Looks up the key columns in the given table name.
        /// </summary>
        /// <param name="key">The key containing the data.</param>
        /// <returns>An array of strings representing the column names in
        /// the key.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnNames = null;

            if (key is KeyInfo<CurrExRKey>)
            {
                // The order must match PrimaryKeyColumnNames.
                columnNames = new[] { "lCurrncyId", "dtDate" };
            }
            else
            {
                Log.Error(LogCategory.ApplicationEntity, "Bad key type given for ExchangeRate");
                throw new ArgumentException("Unknown key type", "key");
            }

            return columnNames;
        }



        /// <summary>
        /// Fills the data in the given DHO from the data reader, starting at the given
        /// column offset.
        /// </summary>
        /// <param name="groupNumber">The current group number to fill.</param>
        /// <param name="record">Contains database values.</param>
        /// <param name="baseDHO">Base entity class that the application calls save on. This might
        /// be one in the chain of DHOs.</param>
        /// <param name="currentColumn">The index of the next column to read from the result row.</param>
        /// <remarks>
        /// When you override this method, you must call the base class first, then
        /// fill in the DHO's data.
        /// </remarks>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            ExchangeRateDHO transDHO = (ExchangeRateDHO)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    // The read order must follow the column list in SelectFieldsForGroup. The base
                    // call has already advanced currentColumn past its own columns.
                    transDHO.CurrncyId = EntityDLO.GetInt32(record, currentColumn++);

                    transDHO.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    transDHO.ExchRate = EntityDLO.GetDouble(record, currentColumn++);

                    transDHO.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    transDHO.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    transDHO.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++);
                    transDHO.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++);
                    // A freshly loaded row is marked unchanged, so it is not saved again unless it
                    // is edited.
                    transDHO.IsUnchanged = true;

                    break;

                default:
                    // Only group 0 exists for this table, and this must stay in step with
                    // SelectFieldsForGroup.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }



        ///<summary>
        ///Gets the columns to select for the given group.
        ///</summary>
        ///<param name="groupNumber">The group number to select.</param>
        ///<returns>A comma separated string of the column names to select.</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string sqlColumns = base.SelectFieldsForGroup(groupNumber);

            // A separator is added only when the base class returned columns, so the list never
            // starts with a comma.
            if (sqlColumns != null && sqlColumns.Length > 0)
            {
                sqlColumns += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    sqlColumns += "lCurrncyId, dtDate, dExchRate, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;

                default:
                    // The same group set as FillDHOFromReader.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }

            return sqlColumns;
        }


        /// <summary>
        /// Appends columns and parameter place holders to the build SQL statement
        /// that are used in a SQL insert.
        /// </summary>
        /// <param name="columnNames">Append a comma separated string for names of columns in a row.</param>
        /// <param name="paramStr">Append a comma separated string containing one parameter place holder for each value in a row.</param>
        /// <remarks>
        /// Each table in the new data access layer belongs to a DLO class that handles
        /// saving the data. The save method uses the GetInsertColumns to build the SQL statement
        /// and uses the GetInsertParameters to add the parameters
        /// to the command.
        /// </remarks>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            // A comma is added only when the base class has appended columns, and it goes into
            // both builders so columns and placeholders stay paired.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            columnNames.Append("lCurrncyId, dtDate, dExchRate, dtASDate, tmASTime, sASUserId, sASOrgId");
            // The placeholder names and their order must match the parameters added in
            // AddInsertCommandParametersForDHO.
            paramStr.Append("?lCurrncyId, ?dtDate, ?dExchRate, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }


        /// <summary>
        /// Add the insert SQL command parameters. When you override this, you must call the
        /// base class first.
        /// </summary>
        /// <param name="baseDHO">The base DHO, or the root of the chain of DHOs.</param>
        /// <param name="command">The SQL command to add parameters to.</param>
        /// <param name="dbOperation">The DbOperationContext associated with this save.</param>
        /// <param name="isReusingCmd">True if reusing the command because the loop is performing multiple SQL execute commands.
        /// In this case, the call reuses the command and only updates the values of the parameters.</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            ExchangeRateDHO transDHO = (ExchangeRateDHO)baseDHO;

            // Increment the time stamp by one time before writing it to the database.
            transDHO.AuditStamp.PreIncrement();

            EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, transDHO.CurrncyId);

            EntityDLO.AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, transDHO.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, transDHO.ExchRate);

            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, transDHO.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, transDHO.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, transDHO.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, transDHO.AuditStamp.OrgId);
        }


        /// <summary>
        /// Add the update SQL command parameters. When you override this, you must call the
        /// base class first.
        /// </summary>
        /// <param name="groupNumber">The current group number to update.</param>
        /// <param name="baseDHO">The base DHO, or the root of the chain of DHOs.</param>
        /// <param name="command">The SQL command to add parameters to.</param>
        /// <param name="dbOperation">The DbOperationContext associated with this save.</param>
        /// <param name="isReusingCmd">True if reusing the command because the loop is performing multiple SQL execute commands.
        /// In this case, the call reuses the command and only updates the values of the parameters.</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            ExchangeRateDHO transDHO = (ExchangeRateDHO)baseDHO;

            if (groupNumber == 0)
            {
                // Increment the time stamp by one time before writing it to the database.
                transDHO.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case 0:
                    EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, transDHO.CurrncyId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, transDHO.Date);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, transDHO.ExchRate);
      
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, transDHO.AuditStamp.Date);
                    EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, transDHO.AuditStamp.Time);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, transDHO.AuditStamp.UserId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, transDHO.AuditStamp.OrgId);
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }


        /// <summary>
        /// Add WHERE clause parameters. When you override this, you must call the
        /// base class first.
        /// </summary>
        /// <param name="groupNumber">The current group number to update.</param>
        /// <param name="baseDHO">The base DHO, or the root of the chain of DHOs.</param>
        /// <param name="command">The SQL command to add parameters to.</param>
        /// <param name="dbOperation">The DbOperationContext associated with this save.</param>
        /// <param name="isReusingCmd">True if reusing the command because the loop is performing multiple SQL execute commands.
        /// In this case, the call reuses the command and only updates the values of the parameters.</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            ExchangeRateDHO transDHO = (ExchangeRateDHO)baseDHO;

            // The "Wh" prefix keeps these WHERE parameters apart from the SET parameters of the
            // same columns, such as ?lCurrncyId. Both sets live on one command.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlCurrncyId", DbType.Int32, transDHO.CurrncyId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtDate", DbType.DateTime, transDHO.Date);


            // The previous stamp is used here, not the current one. The current stamp has already
            // been pre-incremented for the SET values, so it would never match the stored row.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, transDHO.AuditStamp.PrevAuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, transDHO.AuditStamp.PrevAuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, transDHO.AuditStamp.PrevAuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, transDHO.AuditStamp.PrevAuditStamp.OrgId);
        }


        /// <summary>
        /// Gets the column assignments of the update statement for the given group number.
        /// </summary>
        /// <param name="groupNumber">The group number to update.</param>
        /// <returns>A comma separated string of the column assignments to update.</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string sqlColumns = base.GetUpdateColumnsForGroup(groupNumber);

            // A separator is added only when the base class returned assignments.
            if (sqlColumns != null && sqlColumns.Length > 0)
            {
                sqlColumns += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // Each placeholder must match a name added in
                    // AddUpdateCommandParametersForDHO. The key columns are also reassigned here,
                    // from the same values.
                    sqlColumns += "lCurrncyId = ?lCurrncyId, dtDate = ?dtDate, dExchRate = ?dExchRate, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }

            return sqlColumns;
        }


        /// <summary>
        /// Gets the WHERE clause to fetch by key
        /// </summary>
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            // A row matches only if the key matches and its audit stamp still equals the one read
            // earlier. An update therefore touches zero rows when another user has saved the row
            // since it was loaded. The date is compared null-safely, because in SQL NULL = NULL is
            // not true. TIMESTAMPDIFF in SECOND ignores sub-second differences, so 10:00:00.4 and
            // 10:00:00.9 match. The audit date is compared to the day and the time to the second.
            // A NULL stored stamp column matches any previous value.
            string keyWhereClause = "lCurrncyId = ?WhlCurrncyId AND ( (?WhdtDate IS NULL AND dtDate IS NULL) OR (?WhdtDate IS NOT NULL AND dtDate IS NOT NULL AND 0 = TIMESTAMPDIFF(SECOND, ?WhdtDate, dtDate) ) ) AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            if (whereClause == null || whereClause.Length == 0)
            {
                whereClause = keyWhereClause;
            }
            else
            {
                // The base clause is wrapped in parentheses so the ORs inside the key clause
                // cannot bind across the AND.
                whereClause = String.Format("({0}) AND ({1})", whereClause, keyWhereClause);
            }

            return whereClause;
        }



        /// <summary>
        /// Gets the data access layer instance.
        /// </summary>
        public static ExchangeRateDLO Instance
        {
            get
            {
                // The instance is created lazily on first access. Because the constructor is
                // protected, outside callers obtain the instance here.
                if (s_DLO == null)
                {
                    s_DLO = new ExchangeRateDLO();
                }

                return s_DLO;
            }
        }
    }
}
