using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    //declaration
    /// <summary>
    /// Performs all the generic database operations for IncomePrlSettingUS.
    /// </summary>
    public class IncomePrlSettingUSDLO : SimplyDLO
    {
		//declaration
        private static IncomePrlSettingUSDLO s_DLO;

        /// <summary>
        /// Initializes a new instance of the IncomePrlSettingUSDLO class.
        /// </summary>
		protected IncomePrlSettingUSDLO()
		{
		}

		//implementation

        /// <summary>
        /// Determines if this table has AuditStamp.
        /// </summary>
        public override bool HasAuditStamp
        {
            get
            {
                // Returning true makes the framework include the audit stamp columns, which the
                // concurrency check in GetWhereClause depends on.
                return true;
            }
        }

		//table name
		/// <summary>
		/// Get the name of the database table(s) this Data Transfer Object class is associated with.
		/// </summary>
        public override string TableName
        {
            get
            {
                return "tCompPy7";
            }
        }

		/// <summary>
		/// The name of the table column(s) the primary key(s) are associated with.
		/// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                return "lCompId, lId";
            }
        }

		/// <summary>
		/// Get the name of the table column(s) that uniquely identifies each row / version of the DHO.
		/// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                // These four audit columns together identify one version of a row.
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }

		//create DHO
		/// <summary>
		/// Create a new instance of the Data Holder Object.
		/// </summary>
        public override EntityDHO CreateDHO()
        {
            return new IncomePrlSettingUSDHO();
        }

		//key info
		/// <summary>
		/// Reads one row from any data source and converts it into the matching Key object.
		/// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Columns 0 and 1 are read as the two key parts, so the record must have lCompId first
            // and lId second; a NULL in either becomes 0.
            int CompIdPK = EntityDLO.GetInt32(reader, 0, 0);
			int IdPK = EntityDLO.GetInt32(reader, 1, 0);
			
			return new KeyInfo<KeyInfoWrapper.CompPy7Key>(
				new KeyInfoWrapper.CompPy7Key(CompIdPK, IdPK));
        }

        //column names
		/// <summary>
		/// Gets the table column name that corresponds to a specific property.
		/// </summary>
		/// <param name="value">The PropertyEnum value.</param>
		/// <returns>The table column name that contains the given property.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
			string columnName = null;

            IncomePrlSettingUSProperty property = (IncomePrlSettingUSProperty)value;
			switch (property)
			{
				case IncomePrlSettingUSProperty.DateLastAudited:
					columnName = "dtASDate";
					break;
				case IncomePrlSettingUSProperty.TimeLastAudited:
					columnName = "tmASTime";
					break;
				case IncomePrlSettingUSProperty.UserLastAudited:
					columnName = "sASUserId";
					break;
				case IncomePrlSettingUSProperty.OrgLastAudited:
					columnName = "sASOrgId";
					break;
				case IncomePrlSettingUSProperty.CompId:
					columnName = "lCompId";
					break;
				case IncomePrlSettingUSProperty.ID:
					columnName = "lId";
					break;
				case IncomePrlSettingUSProperty.IsSystemGenerated:
					columnName = "bSystem";
					break;
				case IncomePrlSettingUSProperty.Editable:
					columnName = "bEditable";
					break;
				case IncomePrlSettingUSProperty.Name:
					columnName = "sName";
					break;
				case IncomePrlSettingUSProperty.Type:
					columnName = "nType";
					break;
				case IncomePrlSettingUSProperty.Unit:
					columnName = "sUnit";
					break;
				case IncomePrlSettingUSProperty.SSMed:
					columnName = "bSSMed";
					break;
				case IncomePrlSettingUSProperty.FIT:
					columnName = "bFIT";
					break;
				case IncomePrlSettingUSProperty.SIT:
					columnName = "bSIT";
					break;
				case IncomePrlSettingUSProperty.SUTA:
					columnName = "bSUTA";
					break;
				case IncomePrlSettingUSProperty.SDI:
					columnName = "bSDI";
					break;
			}
			// Properties without a matching case return null.
			return columnName;
        }

		//AddParameter
		/// <summary>
		/// Appends the parameter for a single column.
		/// </summary>
		/// <param name="command">IDbCommand to update.</param>
		/// <param name="parameterName">The name of the parameter to add.</param>
		/// <param name="sortOrder">The property and sort direction to add a parameter for.</param>
		/// <param name="dho">The Data Holder Object that contains the property values for the parameter.</param>
		/// <returns>the generated parameter</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            IncomePrlSettingUSDHO currentDHO = (IncomePrlSettingUSDHO)dho;
            IDbDataParameter param = command.CreateParameter();

            IncomePrlSettingUSProperty property =
				(IncomePrlSettingUSProperty)sortOrder.Property;
            switch (property)
            {
				case IncomePrlSettingUSProperty.DateLastAudited:
					param.Value = currentDHO.AuditStamp.Date;
					param.DbType = DbType.DateTime;
					break;
				case IncomePrlSettingUSProperty.TimeLastAudited:
					param.Value = currentDHO.AuditStamp.Time;
					param.DbType = DbType.DateTime;
					break;
				case IncomePrlSettingUSProperty.UserLastAudited:
					param.Value = currentDHO.AuditStamp.UserId;
					param.DbType = DbType.String;
					// Size is taken from the current string's length, so a null UserId throws here
					// rather than binding a null value.
					param.Size = currentDHO.AuditStamp.UserId.Length;
					break;
				case IncomePrlSettingUSProperty.OrgLastAudited:
					param.Value = currentDHO.AuditStamp.OrgId;
					param.DbType = DbType.String;
					param.Size = currentDHO.AuditStamp.OrgId.Length;
					break;
				case IncomePrlSettingUSProperty.CompId:
					param.Value = currentDHO.CompId;
					param.DbType = DbType.Int32;
					break;
				case IncomePrlSettingUSProperty.ID:
					param.Value = currentDHO.ID;
					param.DbType = DbType.Int32;
					break;
				case IncomePrlSettingUSProperty.IsSystemGenerated:
					// Flags are bound as single bytes because the table stores them as byte
					// columns, not as booleans.
					param.Value = currentDHO.IsSystemGenerated;
					param.DbType = DbType.Byte;
					break;
				case IncomePrlSettingUSProperty.Editable:
					param.Value = currentDHO.Editable;
					param.DbType = DbType.Byte;
					break;
				case IncomePrlSettingUSProperty.Name:
					param.Value = currentDHO.Name;
					param.DbType = DbType.String;
					param.Size = currentDHO.Name.Length;
					break;
				case IncomePrlSettingUSProperty.Type:
					param.Value = currentDHO.Type;
					param.DbType = DbType.Int16;
					break;
				case IncomePrlSettingUSProperty.Unit:
					param.Value = currentDHO.Unit;
					param.DbType = DbType.String;
					param.Size = currentDHO.Unit.Length;
					break;
				case IncomePrlSettingUSProperty.SSMed:
					param.Value = currentDHO.SSMed;
					param.DbType = DbType.Byte;
					break;
				case IncomePrlSettingUSProperty.FIT:
					param.Value = currentDHO.FIT;
					param.DbType = DbType.Byte;
					break;
				case IncomePrlSettingUSProperty.SIT:
					param.Value = currentDHO.SIT;
					param.DbType = DbType.Byte;
					break;
				case IncomePrlSettingUSProperty.SUTA:
					param.Value = currentDHO.SUTA;
					param.DbType = DbType.Byte;
					break;
				case IncomePrlSettingUSProperty.SDI:
					param.Value = currentDHO.SDI;
					param.DbType = DbType.Byte;
					break;
                default:
                    // Only the properties listed in the cases above can be bound as values; any
                    // other enum value ends up here.
                    throw new InvalidCastException("Unknown property given.");
            }

            param.ParameterName = parameterName;
            command.Parameters.Add(param);
            return param;
        }

		/// <summary>
		/// Converts the key for this DataSource to a string array for doing DLO lookups
		/// </summary>
		/// <param name="key">The key used to lookup from the DLO</param>
		/// <returns>A list of key names corresponding to the key</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
			string[] keyNames = null;
            // Only the CompPy7Key shape, with company id and item id, is valid for lookups; any
            // other key is logged and rejected.
            if (key is KeyInfo<KeyInfoWrapper.CompPy7Key>)
            {
				keyNames = new string[] { "lCompId", "lId", };
            }
            else
            {
                Log.Error(LogCategory.Application, "Bad key type given for IncomePrlSettingUS");
                throw new ArgumentException("Unknown key type", "key");
            }
            return keyNames;
        }

        //FillDHOFromReader
		/// <summary>
		/// Converts a database record to a data holder object.
		/// </summary>
		/// <param name="groupNumber">The number of the group to be read.</param>
		/// <param name="record">The IDataRecord to be used as the source in the conversion from database column to DHO property.</param>
		/// <param name="baseDHO">The DHO to be populated from the record.</param>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
            // The base class may read its own columns first; currentColumn is passed by reference
            // so this override continues from wherever the base stopped.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			IncomePrlSettingUSDHO dhoTyped = (IncomePrlSettingUSDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
			        // The reads here consume columns in exactly the order listed by
			        // SelectFieldsForGroup for group 0; adding, removing or reordering a column in
			        // one place without the other shifts every later value.
			        dhoTyped.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
			        dhoTyped.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
			        dhoTyped.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
			        dhoTyped.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
					dhoTyped.CompId = GetInt32(record, currentColumn++, 0);
					dhoTyped.ID = GetInt32(record, currentColumn++, 0);
					dhoTyped.IsSystemGenerated = GetBooleanByte(record, currentColumn++, false);
					dhoTyped.Editable = GetBooleanByte(record, currentColumn++, false);
					// lLnkAcAcc and lLnkAcDpt are read and written here but have no property case
					// in ColumnNameFromEnum or AppendValueParameter, so they cannot be used for
					// sorting or filtering.
					dhoTyped.LinkedAcctNumAsID = GetInt32(record, currentColumn++, 0);
					dhoTyped.LinkedAcctDeptID = GetInt32(record, currentColumn++, 0);
					dhoTyped.Name = GetString(record, currentColumn++, string.Empty);
					dhoTyped.Type = GetInt16(record, currentColumn++, 0);
					dhoTyped.Unit = GetString(record, currentColumn++, string.Empty);
					dhoTyped.SSMed = GetBooleanByte(record, currentColumn++, false);
					dhoTyped.FIT = GetBooleanByte(record, currentColumn++, false);
					dhoTyped.SIT = GetBooleanByte(record, currentColumn++, false);
					dhoTyped.SUTA = GetBooleanByte(record, currentColumn++, false);
					dhoTyped.SDI = GetBooleanByte(record, currentColumn++, false);
					// The freshly loaded object is marked as unchanged so that a save without
					// edits sees no pending changes.
					dhoTyped.IsUnchanged = true;
					return;
				default:
					throw new ApplicationException(string.Format(
                        "Group {0} is not supported by {1}.",
                        groupNumber.ToString(),
                        GetType().Name));
			}
		}

		/// <summary>
		/// Returns the list of columns to query for given a group number.
		/// </summary>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
            // A non-empty base list is joined to this one with a comma; an empty one is left as it
            // is, so no leading comma appears.
            string columns = base.SelectFieldsForGroup(groupNumber);

			if (!string.IsNullOrEmpty(columns))
			{
				columns = columns + ", ";
			}
			switch (groupNumber)
			{
                case 0:
					// Column order here sets the reader positions used in FillDHOFromReader.
					columns += @"dtASDate, tmASTime, sASUserId, sASOrgId, lCompId, lId, bSystem, bEditable, lLnkAcAcc, lLnkAcDpt, sName, 
                        nType, sUnit, bSSMed, bFIT, bSIT, bSUTA, bSDI";
					break;
				default:
					throw new ApplicationException(string.Format(
                        "Group {0} is not supported by {1}.",
                        groupNumber.ToString(),
                        GetType().Name));
			}
			return columns;
		}

		/// <summary>
		/// Returns the list of columns and values to insert for a new object.
		/// </summary>
		protected override void GetInsertColumns(System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
			// Both builders get a separator together, since the base is expected to fill them in
			// step.
			if (columnNames.Length != 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			// Column names and placeholders are paired by position, so both lists must keep the
			// same order; the parameter names must also match those added in
			// AddInsertCommandParametersForDHO.
			columnNames.Append("lCompId, lId, bSystem, bEditable, sName, nType, sUnit, bSSMed, lLnkAcAcc, lLnkAcDpt, dtASDate, tmASTime, sASUserId, sASOrgId, bFIT, bSIT, bSUTA, bSDI");
            paramStr.Append("?lCompId, ?lId, ?bSystem, ?bEditable, ?sName, ?nType, ?sUnit, ?bSSMed, ?lLnkAcAcc, ?lLnkAcDpt, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId, ?bFIT, ?bSIT, ?bSUTA, ?bSDI");
		}

		/// <summary>
		/// Adds the command parameters needed for performing an insert.
		/// </summary>
		/// <param name="baseDHO">The DHO to use as the source of the values.</param>
		/// <param name="command">The command to receive the parameters.</param>
		/// <param name="dbOperation">Context information about the operation.</param>
		/// <param name="isReusingCmd">Indicates if the command is already populated with command parameters.</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			IncomePrlSettingUSDHO dhoTyped = (IncomePrlSettingUSDHO)baseDHO;
			// The stamp must be advanced before its Date, Time, UserId and OrgId are bound below,
			// or the row would be written with the old stamp.
			dhoTyped.AuditStamp.PreIncrement();
			EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dhoTyped.CompId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dhoTyped.ID);
			EntityDLO.AddParameter(command, isReusingCmd, "?bSystem", DbType.Byte, dhoTyped.IsSystemGenerated);
			EntityDLO.AddParameter(command, isReusingCmd, "?bEditable", DbType.Byte, dhoTyped.Editable);
			EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String, dhoTyped.Name);
			EntityDLO.AddParameter(command, isReusingCmd, "?nType", DbType.Int16, dhoTyped.Type);
			EntityDLO.AddParameter(command, isReusingCmd, "?sUnit", DbType.String, dhoTyped.Unit);
			EntityDLO.AddParameter(command, isReusingCmd, "?bSSMed", DbType.Byte, dhoTyped.SSMed);
			EntityDLO.AddParameter(command, isReusingCmd, "?lLnkAcAcc", DbType.Int32, dhoTyped.LinkedAcctNumAsID);
			EntityDLO.AddParameter(command, isReusingCmd, "?lLnkAcDpt", DbType.Int32, dhoTyped.LinkedAcctDeptID);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dhoTyped.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dhoTyped.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dhoTyped.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dhoTyped.AuditStamp.OrgId);
			EntityDLO.AddParameter(command, isReusingCmd, "?bFIT", DbType.Byte, dhoTyped.FIT);
			EntityDLO.AddParameter(command, isReusingCmd, "?bSIT", DbType.Byte, dhoTyped.SIT);
			EntityDLO.AddParameter(command, isReusingCmd, "?bSUTA", DbType.Byte, dhoTyped.SUTA);
			EntityDLO.AddParameter(command, isReusingCmd, "?bSDI", DbType.Byte, dhoTyped.SDI);
		}

		/// <summary>
		/// Adds the command parameters needed for performing an update.
		/// </summary>
		/// <param name="groupNumber">The group that is being updated.</param>
		/// <param name="baseDHO">The DHO to use as the source of the values.</param>
		/// <param name="command">The command to receive the parameters.</param>
		/// <param name="dbOperation">Context information about the operation.</param>
		/// <param name="isReusingCmd">Indicates if the command is already populated with command parameters.</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			IncomePrlSettingUSDHO dhoTyped = (IncomePrlSettingUSDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					//update the date/time of the last modified (incremental revisions)
                    dhoTyped.AuditStamp.PreIncrement();
			    
					EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dhoTyped.CompId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dhoTyped.ID);
					EntityDLO.AddParameter(command, isReusingCmd, "?bSystem", DbType.Byte, dhoTyped.IsSystemGenerated);
					EntityDLO.AddParameter(command, isReusingCmd, "?bEditable", DbType.Byte, dhoTyped.Editable);
					EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String, dhoTyped.Name);
					EntityDLO.AddParameter(command, isReusingCmd, "?nType", DbType.Int16, dhoTyped.Type);
					EntityDLO.AddParameter(command, isReusingCmd, "?sUnit", DbType.String, dhoTyped.Unit);
					EntityDLO.AddParameter(command, isReusingCmd, "?bSSMed", DbType.Byte, dhoTyped.SSMed);
					EntityDLO.AddParameter(command, isReusingCmd, "?lLnkAcAcc", DbType.Int32, dhoTyped.LinkedAcctNumAsID);
					EntityDLO.AddParameter(command, isReusingCmd, "?lLnkAcDpt", DbType.Int32, dhoTyped.LinkedAcctDeptID);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dhoTyped.AuditStamp.Date);
                    EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dhoTyped.AuditStamp.Time);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dhoTyped.AuditStamp.UserId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dhoTyped.AuditStamp.OrgId);
					EntityDLO.AddParameter(command, isReusingCmd, "?bFIT", DbType.Byte, dhoTyped.FIT);
					EntityDLO.AddParameter(command, isReusingCmd, "?bSIT", DbType.Byte, dhoTyped.SIT);
					EntityDLO.AddParameter(command, isReusingCmd, "?bSUTA", DbType.Byte, dhoTyped.SUTA);
					EntityDLO.AddParameter(command, isReusingCmd, "?bSDI", DbType.Byte, dhoTyped.SDI);
					break;
				default:
					throw new ApplicationException(string.Format(
                        "Group {0} is not supported by {1}.",
                        groupNumber.ToString(),
                        GetType().Name));
			}
		}

		/// <summary>
		/// Adds the command parameters needed for performing an 'update where..' statement
		/// </summary>
		/// <param name="groupNumber">The group that is being updated.</param>
		/// <param name="baseDHO">The DHO to use as the source of the values.</param>
		/// <param name="command">The command to receive the parameters.</param>
		/// <param name="dbOperation">Context information about the operation.</param>
		/// <param name="isReusingCmd">Indicates if the command is already populated with command parameters.</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			IncomePrlSettingUSDHO dhoTyped = (IncomePrlSettingUSDHO)baseDHO;
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, dhoTyped.CompId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dhoTyped.ID);
			// These values come from PrevAuditStamp, the stamp as it was read, not from the stamp
			// PreIncrement has just advanced; the advanced values go into the SET list instead.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dhoTyped.AuditStamp.PrevAuditStamp.Date);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dhoTyped.AuditStamp.PrevAuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dhoTyped.AuditStamp.PrevAuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dhoTyped.AuditStamp.PrevAuditStamp.OrgId);
		}

		/// <summary>
		/// Returns the list of columns and values to update for a given group number.
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string columns = base.GetUpdateColumnsForGroup(groupNumber);

			if (!string.IsNullOrEmpty(columns))
			{
				columns = columns + ", ";
			}
			switch (groupNumber)
			{
				case 0:
					// Every placeholder named here has to be bound in
					// AddUpdateCommandParametersForDHO for group 0.
					columns = columns + @"lCompId = ?lCompId, lId = ?lId, bSystem = ?bSystem, bEditable = ?bEditable, sName = ?sName, nType = ?nType, sUnit = ?sUnit, bSSMed = ?bSSMed, lLnkAcAcc = ?lLnkAcAcc, lLnkAcDpt = ?lLnkAcDpt, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId, bFIT = ?bFIT, "
        + @"bSIT = ?bSIT, bSUTA = ?bSUTA, bSDI = ?bSDI";
					break;
				default:
					throw new ApplicationException(string.Format(
                        "Group {0} is not supported by {1}.",
                        groupNumber.ToString(),
                        GetType().Name));
			}
			return columns;
		}

		/// <summary>
		/// Returns the WHERE clause for update.
		/// </summary>
		protected override string GetWhereClause()
		{
			string existingWhere = base.GetWhereClause();

			// Optimistic concurrency check: the row is updated only if its key matches and its
			// audit stamp still equals the one read earlier. Date is compared to the day and time
			// to the second, and a NULL stamp column is treated as a match, so rows that were
			// never stamped can always be updated.
			string columns = "lCompId = ?WhlCompId AND lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			if (string.IsNullOrEmpty(existingWhere))
			{
				existingWhere = columns;
			}
			else
			{
				// An existing base condition is kept and combined with AND, each side in
				// parentheses so an OR inside either cannot change the precedence.
				existingWhere = string.Format("({0}) AND ({1})", existingWhere, columns);
			}
			return existingWhere;
		}

		//quick access
		/// <summary>
		/// Gets the single instance of the Data Location Object.
		/// </summary>
		public static IncomePrlSettingUSDLO Instance
		{
			get
			{
				// The instance is created lazily without locking, so two threads reaching this
				// point at the same moment can each build their own instance.
				if (s_DLO == null)
				{
					s_DLO = new IncomePrlSettingUSDLO();
				}
				return s_DLO;
			}
		}
	}
}
