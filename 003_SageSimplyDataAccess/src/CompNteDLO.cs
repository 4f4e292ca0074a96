using System;using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// A DLO that inserts the <see cref="CompNteDHO"/> class into its
    /// database table. Also allows updates and retrievals of the database
    /// table.
    /// </summary>
    public class CompNteDLO : SimplyDLO
    {
        #region Constructors
        
        private static CompNteDLO s_DLO;
        
        /// <summary>
        /// Initializes a new instance of the CompNteDLO class.
        /// </summary>
        protected CompNteDLO()
        {
        }
        #endregion
        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether this DLO tracks audit stamps.
        /// </summary>
        /// <value>Always true.</value>
        public override bool HasAuditStamp
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the name of the table of this DLO.
        /// </summary>
        /// <value>The name of the table.</value>
        public override string TableName
        {
            get { return "tCompNte"; }
        }

        /// <summary>
        /// Gets the primary key field(s) of this DLO as a string.
        /// This value is used in a Group By clause when a unique
        /// set of DHOs is needed.
        /// </summary>
        /// <value>The column names.</value>
        public override string PrimaryKeyColumnNames
        {
            get { return "dtDate"; }
        }
        
        /// <summary>
        /// Gets the revision control columns.
        /// </summary>
        /// <value>The revision columns.</value>
        public override string RevisionColumnNames
        {
            // These four names have to match the stamp columns in the select, insert, update and
            // where SQL below.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Creates a DHO of the type of this DLO.
        /// </summary>
        /// <returns>The created DHO.</returns>
        public override EntityDHO CreateDHO()
        {
            return new CompNteDHO();
        }

        /// <summary>
        /// Gets the key object of a DHO that will be this DLO
        /// type based on the data read from the reader.
        /// </summary>
        /// <param name="reader">The reader holding the data to
        /// use to create the key.</param>
        /// <returns>The key info object.</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Create a key object to return
            Nullable<DateTime> date = EntityDLO.GetNullableDateTime(reader, 0);
            return new KeyInfo<Nullable<DateTime>>(date);
        }
        
        #endregion
        #region Protected Methods

        /// <summary>
        /// Returns a column name from this DLO's database table
        /// for the given enum value.
        /// </summary>
        /// <param name="value">The enum value to convert to the 
        /// column name to use for the SQL statement.</param>
        /// <returns>The string version of the enum value.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // A property outside this switch yields null rather than an exception.
            string columnName = null;
            CompNteProperty prop = (CompNteProperty) value;
            switch (prop)
            {
                case CompNteProperty.Date:
                    columnName = "dtDate";
                    break;
                case CompNteProperty.Memo:
                    columnName = "sMemo";
                    break;
                case CompNteProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;
                case CompNteProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;
                case CompNteProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;
                case CompNteProperty.AuditStamp_OrgId:
                    columnName = "sASOrgId";
                    break;
            }
            return columnName;
        }

        /// <summary>
        /// Appends a value parameter to the provided command and associates it with the
        /// parameter name.
        /// </summary>
        /// <param name="command">Command to which the parameter should be appended.</param>
        /// <param name="parameterName">Full name of the parameter.</param>
        /// <param name="sortOrder">The entity property and sort order for which the parameter will be used.</param>
        /// <param name="dho">The data holder object containing the property value to use as the parameter's value.</param>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, 
                                      string parameterName, PropertySortOrder sortOrder,
                                      EntityDHO dho)
        {
            // Get the value needed for the property given in sortOrder
            CompNteDHO theDHO = (CompNteDHO) dho;
            IDbDataParameter parameter = command.CreateParameter();
            
            CompNteProperty prop = (CompNteProperty) sortOrder.Property;
            switch (prop)
            {
                case CompNteProperty.Date:
                    parameter.Value = theDHO.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case CompNteProperty.Memo:
                    parameter.Value = theDHO.Memo;
                    parameter.DbType = DbType.String;
                    // The size follows the current text, so an empty memo gives a size of zero,
                    // and a null memo throws here.
                    parameter.Size = theDHO.Memo.Length;
                    break;
                case CompNteProperty.AuditStamp_Date:
                    parameter.Value = theDHO.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case CompNteProperty.AuditStamp_Time:
                    parameter.Value = theDHO.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                case CompNteProperty.AuditStamp_UserId:
                    parameter.Value = theDHO.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    // UserId and OrgId must not be null, because their lengths are read to set the
                    // size.
                    parameter.Size = theDHO.AuditStamp.UserId.Length;
                    break;
                case CompNteProperty.AuditStamp_OrgId:
                    parameter.Value = theDHO.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = theDHO.AuditStamp.OrgId.Length;
                    break;
                default:
                    // Unlike the column name lookup, an unmapped property here is an error.
                    throw new InvalidCastException("Unknown property given.");
            }
            
            // Add the value of the parameter             
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Gets the key column names needed to query the database
        /// on a unique column (or set of columns).
        /// </summary>
        /// <param name="key">Key information about the object with which
        /// to find this object in the database.</param>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            // Check to see which key we are using
            string[] columnNames = null;
            // Date is the only key type accepted, matching the one key column dtDate.
            if (key is KeyInfo<Nullable<DateTime>>)
            {
                columnNames = new string[] {
					"dtDate"
				};
            }
            else
            {
                Log.Error(LogCategory.InvalidArgument, "Bad key type given for CompNte");
                throw new ArgumentException("Unknown key type", "key");
            }
            return columnNames;
        }

        /// <summary>
        /// Fills the given DHO object with data from the given database record.
        /// </summary>
        /// <param name="groupNumber">The selection group of the record.</param>
        /// <param name="record">The record from which the DHO's data is to
        /// be copied.</param>
        /// <param name="baseDHO">The DHO to fill with the data of the record
        /// at the current position.</param>
        /// <param name="currentColumn">The zero-based column ordinal used to read
        /// from the data reader. Don't access the column specified by this parameter
        /// unless the method is successful in reading it.</param>
        protected override void FillDHOFromReader(
			int groupNumber, IDataRecord record, EntityDHO baseDHO,
			ref int currentColumn)
        {
            // Call base class' method first
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            CompNteDHO dho = (CompNteDHO) baseDHO;

            // Copy the results from the reader to the given DHO
            switch (groupNumber)
            {
                case 0: // Fields of table CompNte
                    // Reads in the same order as the group 0 select list: date, memo, then the
                    // four stamp columns. The column index moves on after each read.
                    dho.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    dho.StoredDate = dho.Date;
                    dho.Memo = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    dho.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    dho.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    // Set last, so that the property writes above do not leave the object marked
                    // as changed.
                    dho.IsUnchanged = true; // Mark it at the end
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// Selects the fields of the SQL statement for the given group.
        /// </summary>
        /// <param name="groupNumber">The group for which to select the fields for.</param>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Append till the base class' SelectFieldsForGroup() method
			string sql = base.SelectFieldsForGroup(groupNumber);
			// Adds a separator only when the base class has already written columns, so an empty
			// base gives no leading comma.
			if (!string.IsNullOrEmpty(sql)) sql += ", ";

            // Add ours on again
            switch (groupNumber)
            {
                case 0:
                    // The order here fixes the reader positions used in FillDHOFromReader for
                    // group 0.
                    sql += "dtDate, sMemo, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }

            return sql;
        }
        /// <summary>
        /// Column names and placeholders are appended in step, so both lists keep the same order
        /// and count.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // Append till the base class' GetInsertColumns() method
            base.GetInsertColumns(columnNames, paramStr);
            
            // Get ours on again
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("dtDate, sMemo, dtASDate, tmASTime, sASUserId, sASOrgId");
            // These placeholder names must match the names passed to AddParameter in the insert
            // parameter code.
            paramStr.Append("?dtDate, ?sMemo, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Adds the parameters to the given insert command given the DHO & various flags.
        /// </summary>
        /// <param name="baseDHO">DHO containing the data that needs to be set
        /// on the parameters.</param>
        /// <param name="command">Command object for which the parameters should
        /// be added.</param>
        /// <param name="dbOperation">Database operation context.</param>
        /// <param name="isReusingCmd">True if the command object already exists with all
        /// the parameters set and we can only update the parameter values.</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Call base class' method first
            base.AddInsertCommandParametersForDHO(
                 baseDHO, command, dbOperation, isReusingCmd);
            // The stamp is advanced before its values are bound, so the insert writes the new
            // stamp values.
            CompNteDHO dho = (CompNteDHO) baseDHO;
            
            // Update Revision control variables if it is an Update or Insert            
            dho.AuditStamp.PreIncrement();
            
            // Add our parameters to the command
            AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, dho.Date);
            // When isReusingCmd is true, these calls refresh the values of parameters already on
            // the command.
            AddParameter(command, isReusingCmd, "?sMemo", DbType.String, dho.Memo);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        /// <summary>
        /// Adds the parameters to the given update command given the DHO & various flags.
        /// </summary>
        /// <param name="groupNumber">The group that the update statement will update the
        /// columns for (the DHO will save values from reads of only these columns).</param>
        /// <param name="baseDHO">DHO containing the data that needs to be set
        /// on the parameters.</param>
        /// <param name="command">Command object for which the parameters should
        /// be added.</param>
        /// <param name="dbOperation">Database operation context.</param>
        /// <param name="isReusingCmd">True if the command object already exists with all
        /// the parameters set and we can only update the parameter values.</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Call base class' method first
            base.AddUpdateCommandParametersForDHO(groupNumber,
                 baseDHO, command, dbOperation, isReusingCmd);
            CompNteDHO dho = (CompNteDHO) baseDHO;

            // Update Revision control variables if it is an Update or Insert
            if (groupNumber == 0)
            {
                // The stamp is advanced only for group 0, the one group this class supports; any
                // other group throws below.
                dho.AuditStamp.PreIncrement();
            }
            
            // Add our parameters to the command
            switch (groupNumber)
            {
                case 0:
                    // The parameters for all six columns are bound, the key included, so an update
                    // can change dtDate itself.
                    AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, dho.Date);
                    AddParameter(command, isReusingCmd, "?sMemo", DbType.String, dho.Memo);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
        }
        /// <summary>
        /// The WHERE values hold the date before any edit and the previous stamp, so the update
        /// hits only a row nobody else has saved since it was read.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO,
             IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Call base class
            base.AddUpdateWhereParametersForDHO(groupNumber, 
			     baseDHO, command, dbOperation, isReusingCmd);

            // Add our fields
            CompNteDHO dho = (CompNteDHO) baseDHO;
            // Uses the date the row is stored under, so a date changed in memory still finds it.
            AddParameter(command, isReusingCmd, "?WhdtDate", DbType.DateTime, dho.StoredDate);
            // PrevAuditStamp holds the values from before the advance, which are still the ones
            // stored in the row.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }
        
        /// <summary>
        /// Gets the part of the SQL UPDATE statement (the part that sets all the values)
        /// for the given group.
        /// </summary>
        /// <param name="groupNumber">The group for which to get a portion of the UPDATE statement.</param>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            // Append till the base class' GetUpdateColumnsForGroup() method
			string sql = base.GetUpdateColumnsForGroup(groupNumber);
			if (!string.IsNullOrEmpty(sql)) sql += ", ";
            
            // Get ours on again
            switch (groupNumber)
            {
                case 0:
                    // Each placeholder here must be bound under the same name in
                    // AddUpdateCommandParametersForDHO.
                    sql += "dtDate = ?dtDate, sMemo = ?sMemo, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }

            return sql;
        }

        /// <summary>
        /// Gets an SQL where clause combining the base class' clause with the
        /// key and audit stamp conditions of this table.
        /// </summary>
        /// <returns>Custom where clause.</returns>
        protected override string GetWhereClause()
        {
            string clause = base.GetWhereClause();
			// Dates match to the second and stamp dates to the day. A NULL stamp column matches
			// any value, so rows never stamped are still updated.
			string myClause =
				@"( (?WhdtDate IS NULL AND dtDate IS NULL) OR (?WhdtDate IS NOT NULL AND dtDate IS NOT NULL AND 0 = TIMESTAMPDIFF(SECOND, ?WhdtDate, dtDate) ) ) AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			// If the base gives no clause, ours stands alone. Otherwise both are bracketed and
			// joined with AND so that the ORs cannot mix.
			if (string.IsNullOrEmpty(clause)) clause = myClause;
			else clause = string.Format("({0}) AND ({1})", clause, myClause);
            return clause;
        }
        #endregion
        #region Instance
        /// <summary>
        /// Gets an instance of this DLO object (it is a singleton).
        /// </summary>
        public static CompNteDLO Instance
        {
            // Lazily created with no lock, so two threads could each create an instance on first
            // use.
            get
            {
                // Confirm that a DLO exists and return it
                if (s_DLO == null)
                {
                    s_DLO = new CompNteDLO();
                }
                return s_DLO;
            }
        }
        #endregion
    }
}
