namespace Sage.Simply.DataAccess
{
	using System;
	using System.Text;
	using System.Data;

	using Sage.Simply.Common;
	using Sage.Simply.DataTypes;
	using Sage.Simply.DataTypes.PropertyEnums;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	
	/// <summary>
	/// Data-access object for the tActUDF table, which holds one row of five user-defined text
	/// fields per account, keyed by lActId and carrying an audit stamp.
	/// </summary>
	public class AccountUDFDLO : SimplyDLO
	{
		private static AccountUDFDLO s_DLO;

		protected AccountUDFDLO()
		{
		}

		#region General
		/// <summary>
		/// HasAuditStamp
		/// </summary>
		public override bool HasAuditStamp
		{
			get 
			{ 
				return true;
			}
		}

		/// <summary>
		/// Table Name
		/// </summary>
		public override string TableName
		{
			get { return "tActUDF";}
		}

		/// <summary>
		/// Primary key column name.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get { return "lActId"; }
		}
       
		/// <summary>
		/// Revision/AuditStamp column names.
		/// </summary>
		/// <remarks>
		/// These columns may be shared with another group which is why we don't include them in the group's column names.
		/// </remarks>
		public override string RevisionColumnNames
		{
			get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
		}

		#endregion
		
		#region Create DHO
		/// <summary>
		/// Create a new Data Holder Object of this type.
		/// </summary>
		/// <returns>
		/// Newly created DHO.
		/// </returns>
		public override EntityDHO CreateDHO()
		{
			return new AccountUDFDHO();
		}
		#endregion

		#region Lookup Keys and DHO
		/// <summary>
		/// Create a Key (as determined by this class) from the given IDataRecord.
		/// </summary>
		/// <param name="reader">
		/// IDataRecord holding the result set to build the key from.
		/// </param>
		/// <returns>
		/// Key created.
		/// </returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// The key is always read from column 0, so the select must list lActId first.
			int intId = GetInt32(reader, 0, 0);
			return new KeyInfo<int>(intId);				
		}

		/// <summary>
		/// Convert a given property value to its corresponding column name in the DB.
		/// </summary>
		/// <param name="value">
		/// Property enum to be converted.
		/// </param>
		/// <returns>
		/// Corresponding column name.
		/// </returns>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// Returns null for any property with no case below.
			string columnName = null;
			AccountUDFProperty property = (AccountUDFProperty) value;
			switch(property)
			{	
				case AccountUDFProperty.IntId:		
					columnName = "lActId";
					break;		
				case AccountUDFProperty.Field1:		
					columnName = "sUsrDfnd1";
					break;		
				case AccountUDFProperty.Field2:		
					columnName = "sUsrDfnd2";
					break;		
				case AccountUDFProperty.Field3:		
					columnName = "sUsrDfnd3";
					break;		
				case AccountUDFProperty.Field4:		
					columnName = "sUsrDfnd4";
					break;		
				case AccountUDFProperty.Field5:		
					columnName = "sUsrDfnd5";
					break;		
				case AccountUDFProperty.AuditStamp_Date:		
					columnName = "dtASDate";
					break;		
				case AccountUDFProperty.AuditStamp_Time:		
					columnName = "tmASTime";
					break;		
				case AccountUDFProperty.AuditStamp_UserId:		
					columnName = "sASUserId";
					break;		
				case AccountUDFProperty.AuditStamp_OrgId:		
					columnName = "sASOrgId";
					break;		
			}
			
			return columnName;
		}

		/// <summary>
		/// Add a new Command Paramter created from the given PropertySortOrder's Property and DHO to the given IDbCommand.
		/// </summary>
		/// <param name="command">
		/// IDbCommand to append the paramater to.
		/// </param>
		/// <param name="parameterName">
		/// Name of the parameter in the Command string.
		/// </param>
		/// <param name="sortOrder">
		/// PropertySortOrder for which to create a parameter.
		/// </param>
		/// <param name="dho">
		/// DHO containing the value to set in the comman parameter.
		/// </param>
		/// <returns>
		/// IDbCommand with parameter appended.
		/// </returns>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			AccountUDFDHO accountUDFDHO = (AccountUDFDHO) dho;

			IDbDataParameter p = command.CreateParameter();
			
			AccountUDFProperty property = (AccountUDFProperty) sortOrder.Property;
			switch(property)
			{	
				case AccountUDFProperty.IntId:
         			p.Value = accountUDFDHO.ID;
         			p.DbType = DbType.Int32;
					break;
				case AccountUDFProperty.Field1:
         			p.Value = accountUDFDHO.UsrDfnd1;
         			p.DbType = DbType.String;
         			// Size is taken from the current value, so a null field throws here rather
         			// than binding a NULL.
         			p.Size = accountUDFDHO.UsrDfnd1.Length;
					break;
				case AccountUDFProperty.Field2:
         			p.Value = accountUDFDHO.UsrDfnd2;
         			p.DbType = DbType.String;
         			p.Size = accountUDFDHO.UsrDfnd2.Length;
					break;
				case AccountUDFProperty.Field3:
         			p.Value = accountUDFDHO.UsrDfnd3;
         			p.DbType = DbType.String;
         			p.Size = accountUDFDHO.UsrDfnd3.Length;
					break;
				case AccountUDFProperty.Field4:
         			p.Value = accountUDFDHO.UsrDfnd4;
         			p.DbType = DbType.String;
         			p.Size = accountUDFDHO.UsrDfnd4.Length;
					break;
				case AccountUDFProperty.Field5:
         			p.Value = accountUDFDHO.UsrDfnd5;
         			p.DbType = DbType.String;
         			p.Size = accountUDFDHO.UsrDfnd5.Length;
					break;
				case AccountUDFProperty.AuditStamp_Date:
         			p.Value = accountUDFDHO.AuditStamp.Date;
         			p.DbType = DbType.DateTime;
					break;
				case AccountUDFProperty.AuditStamp_Time:
         			p.Value = accountUDFDHO.AuditStamp.Time;
         			p.DbType = DbType.DateTime;
					break;
				case AccountUDFProperty.AuditStamp_UserId:
         			p.Value = accountUDFDHO.AuditStamp.UserId;
         			p.DbType = DbType.String;
         			p.Size = accountUDFDHO.AuditStamp.UserId.Length;
					break;
				case AccountUDFProperty.AuditStamp_OrgId:
         			p.Value = accountUDFDHO.AuditStamp.OrgId;
         			p.DbType = DbType.String;
         			p.Size = accountUDFDHO.AuditStamp.OrgId.Length;
					break;
				default:
					// Raised for any property not handled above, including enum values added later
					// without a matching case.
					throw new InvalidCastException("Unknown property given.");	
			}
	
			p.ParameterName = parameterName;
			command.Parameters.Add(p);

			return p;
		}

		/// <summary>
		/// Return the list of key column names for the table associated with this object.
		/// </summary>
		/// <param name="key">
		/// Key to be used to create parameters for the where clause.
		/// </param>
		/// <returns>
		/// Array of key column names.
		/// </returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] keyColumnNames = null;

			// Only an integer account id is accepted as a key; any other key type is logged and
			// rejected.
			if(key is KeyInfo<int>)
			{
				keyColumnNames = new string[] {
					"lActId" 
				};				
			}
			else
			{
				Log.Error(LogCategory.LogCategory5, "Bad key type given for AccountUDF");
				throw new ArgumentException("Unknown key type", "key");
			}	

			return keyColumnNames;
		}
		#endregion
		
		#region DHO Fill Operations
		/// <summary>
		/// Method called from base class to fill a DHO by Group from a reader
		/// </summary>
		/// <param Name="groupNumber">
		/// Group to be used in select.
		/// </param>
		/// <param Name="record" type="IDataRecord">
		///    <para> 
		///          IDataRecord containing the current record from the reader.
		///    </para>
		/// </param>
		/// <param Name="baseDHO" type="DALRONO.ACS.Framework.DataAccess.EntityDHO">
		///    <para>
		///          EntityDHO to load data into from the reader.
		///    </para>
		/// </param>
		/// <param Name="currentColumn" type="int">
		///    <para>
		///          Index of the column number.
		///    </para>
		/// </param>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class reads its own columns first and moves currentColumn past them; this
			// group's columns follow.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			AccountUDFDHO accountUDFDHO = (AccountUDFDHO) baseDHO;
			switch(groupNumber)
			{
				case 0:		
					// Column order here must match the list in SelectFieldsForGroup exactly;
					// currentColumn advances by one per read, so adding or reordering a column on
					// one side shifts every later value.
					accountUDFDHO.ID                     = GetInt32(record, currentColumn++, 0);
					accountUDFDHO.UsrDfnd1               = GetString(record, currentColumn++, string.Empty);
					accountUDFDHO.UsrDfnd2               = GetString(record, currentColumn++, string.Empty);
					accountUDFDHO.UsrDfnd3               = GetString(record, currentColumn++, string.Empty);
					accountUDFDHO.UsrDfnd4               = GetString(record, currentColumn++, string.Empty);
					accountUDFDHO.UsrDfnd5               = GetString(record, currentColumn++, string.Empty);
					accountUDFDHO.AuditStamp.Date        = GetNullableDateTime(record, currentColumn++);
					accountUDFDHO.AuditStamp.Time        = GetNullableDateTime(record, currentColumn++);
					accountUDFDHO.AuditStamp.UserId      = GetString(record, currentColumn++, string.Empty);
					accountUDFDHO.AuditStamp.OrgId       = GetString(record, currentColumn++, string.Empty);
					// Marks the freshly loaded object as matching the database, so it is not
					// treated as pending a save.
					accountUDFDHO.IsUnchanged            = true;
					break;		
				default:	
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",groupNumber.ToString(),this.GetType().Name));	
			}		
		}
		#endregion

		#region Select Helper Methods

		/// <summary>
		/// Add fields used in Select statement for the specified group.
		/// </summary>
		/// <param name="groupNumber">The group for which to add Select fields.</param>
		/// <returns>Column names used in Select statement for the specified group.</returns>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// Columns from the base class come first, which is why FillDHOFromReader calls the
			// base fill before reading its own.
			string columnNames = base.SelectFieldsForGroup(groupNumber);
			if (columnNames != null && columnNames.Length > 0)
			{
				columnNames += ", ";
			}
			switch(groupNumber)
			{
				case 0:
					// The last four columns are the audit stamp listed in RevisionColumnNames;
					// FillDHOFromReader reads them in this order.
					columnNames += "lActId, sUsrDfnd1, sUsrDfnd2, sUsrDfnd3, sUsrDfnd4, sUsrDfnd5, dtASDate, tmASTime, sASUserId, sASOrgId";
					break;
				default:	
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",groupNumber.ToString(),this.GetType().Name));
			}
			
			return columnNames;
		}
		#endregion
		
		#region Insert Helper Methods
		/// <summary>
		/// Add fields used in an Insert statement.
		/// </summary>
		/// <param name="columnNames">StringBuilder that has the column names being built.</param>
		/// <param name="paramStr">StringBuilder that has the parameters being built.</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
			
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			
			columnNames.Append("lActId, sUsrDfnd1, sUsrDfnd2, sUsrDfnd3, sUsrDfnd4, sUsrDfnd5, dtASDate, tmASTime, sASUserId, sASOrgId");
			// Parameter names must match those added in AddInsertCommandParametersForDHO, position
			// for position with the column list above.
			paramStr.Append("?lActId, ?sUsrDfnd1, ?sUsrDfnd2, ?sUsrDfnd3, ?sUsrDfnd4, ?sUsrDfnd5, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}
		
		/// <summary>
		/// Add an Insert's set of parameters for a DHO.
		/// </summary>
		/// <param name="baseDHO">EntityDHO to use as source of insert.</param>
		/// <param name="command">IDbCommand to append parameters to.</param>
		/// <param name="dbOperation">The type of db operation being performed, (insert, update, delete).</param>
		/// <param name="isReusingCmd">Indicator which is true when the command is being reused.</param>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			
			AccountUDFDHO accountUDFDHO = (AccountUDFDHO) baseDHO;
			
			// The stamp is advanced before its values are bound below, so the inserted row carries
			// the new stamp rather than the one held before the call.
			accountUDFDHO.AuditStamp.PreIncrement();
			
			AddParameter(command, isReusingCmd, "?lActId", DbType.Int32, accountUDFDHO.ID);
			AddParameter(command, isReusingCmd, "?sUsrDfnd1", DbType.String, accountUDFDHO.UsrDfnd1);
			AddParameter(command, isReusingCmd, "?sUsrDfnd2", DbType.String, accountUDFDHO.UsrDfnd2);
			AddParameter(command, isReusingCmd, "?sUsrDfnd3", DbType.String, accountUDFDHO.UsrDfnd3);
			AddParameter(command, isReusingCmd, "?sUsrDfnd4", DbType.String, accountUDFDHO.UsrDfnd4);
			AddParameter(command, isReusingCmd, "?sUsrDfnd5", DbType.String, accountUDFDHO.UsrDfnd5);
			AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, accountUDFDHO.AuditStamp.Date);
			AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, accountUDFDHO.AuditStamp.Time);
			AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, accountUDFDHO.AuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, accountUDFDHO.AuditStamp.OrgId);
		}
		#endregion 

		#region Update Helper Methods
		/// <summary>
		/// Add the command parameters used in an Update for the specified group using the specified DHO.
		/// </summary>
		/// <param name="groupNumber">The group for which to add command parameters.</param>
		/// <param name="baseDHO">EntityDHO to use as source of update.</param>
		/// <param name="command">IDbCommand to append parameters to.</param>
		/// <param name="dbOperation">The type of db operation being performed, (insert, update, delete).</param>
		/// <param name="isReusingCmd">Indicator which is true when the command is being reused.</param>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			
			AccountUDFDHO accountUDFDHO = (AccountUDFDHO) baseDHO;

			if (groupNumber == 0)
			{
				// Only group 0 advances the stamp, and it must happen before the parameters are
				// added so the SET clause writes the new stamp while PrevAuditStamp still holds
				// the old one for the where clause.
				accountUDFDHO.AuditStamp.PreIncrement();
			}
			
			switch(groupNumber)
			{
				case 0:
					AddParameter(command, isReusingCmd, "?lActId", DbType.Int32, accountUDFDHO.ID);
					AddParameter(command, isReusingCmd, "?sUsrDfnd1", DbType.String, accountUDFDHO.UsrDfnd1);
					AddParameter(command, isReusingCmd, "?sUsrDfnd2", DbType.String, accountUDFDHO.UsrDfnd2);
					AddParameter(command, isReusingCmd, "?sUsrDfnd3", DbType.String, accountUDFDHO.UsrDfnd3);
					AddParameter(command, isReusingCmd, "?sUsrDfnd4", DbType.String, accountUDFDHO.UsrDfnd4);
					AddParameter(command, isReusingCmd, "?sUsrDfnd5", DbType.String, accountUDFDHO.UsrDfnd5);
					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, accountUDFDHO.AuditStamp.Date);
					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, accountUDFDHO.AuditStamp.Time);
					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, accountUDFDHO.AuditStamp.UserId);
					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, accountUDFDHO.AuditStamp.OrgId);
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",groupNumber.ToString(),this.GetType().Name));
			}
		}
	
		/// <summary>
		/// Append Where clause parameters for a given group using the specified DHO.
		/// </summary>
		/// <param name="groupNumber">The group for which to add where clause parameters.</param>
		/// <param name="baseDHO">EntityDHO to use as source of where values.</param>
		/// <param name="command">IDbCommand to append parameters to.</param>
		/// <param name="dbOperation">The type of db operation being performed, (insert, update, delete).</param>
		/// <param name="isReusingCmd">Indicator which is true when the command is being reused.</param>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			
			AccountUDFDHO accountUDFDHO = (AccountUDFDHO) baseDHO;
			
			AddParameter(command, isReusingCmd, "?WhlActId", DbType.Int32, accountUDFDHO.ID);
			// These bind the stamp as it was when the row was read, not the incremented one being
			// written; the where clause needs the old values to detect a concurrent change.
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, accountUDFDHO.AuditStamp.PrevAuditStamp.Date);
			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, accountUDFDHO.AuditStamp.PrevAuditStamp.Time);
			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, accountUDFDHO.AuditStamp.PrevAuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, accountUDFDHO.AuditStamp.PrevAuditStamp.OrgId);
		}
		#endregion
		
		#region Update Helper Methods
		/// <summary>
		/// Get the list of columns used in an update string for the given group.
		/// </summary>
		/// <param name="groupNumber">The group for which to create an update command string.</param>
		/// <returns>Column Names used in building update command string.</returns>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string columnNames = base.GetUpdateColumnsForGroup(groupNumber);
			if (columnNames != null && columnNames.Length > 0)
			{
				columnNames += ", ";
			}

			switch(groupNumber)
			{
				case 0:
					// Setting lActId to itself leaves the key unchanged; rows are located by
					// ?WhlActId in the where clause.
					columnNames += "lActId = ?lActId, sUsrDfnd1 = ?sUsrDfnd1, sUsrDfnd2 = ?sUsrDfnd2, sUsrDfnd3 = ?sUsrDfnd3, sUsrDfnd4 = ?sUsrDfnd4, sUsrDfnd5 = ?sUsrDfnd5, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				default:	
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",groupNumber.ToString(),this.GetType().Name));
			}
			
			return columnNames;
		}
		#endregion
		
		#region Where Clause Building		
		/// <summary>
		/// Return the where clause to use on statements specific to the AccountUDFDLO.
		/// </summary>
		/// <returns>Where clause to use.</returns>
		protected override string GetWhereClause()
		{
			string parentWhereClause = base.GetWhereClause();
			// Optimistic concurrency check: the row matches only if its stamp still equals the one
			// read earlier (PrevAuditStamp). Date is compared to the day and time to the second,
			// so sub-second drift does not count as a change. A NULL stamp column always matches,
			// so rows never stamped can still be updated.
			string whereClause = "lActId = ?WhlActId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

			if (parentWhereClause == null || parentWhereClause.Length == 0)
			{
				parentWhereClause = whereClause;
			}
			else
			{
				// Each clause is wrapped in parentheses so OR terms inside one cannot bind to the
				// other.
				parentWhereClause = String.Format("({0}) AND ({1})", parentWhereClause, whereClause);
			}
		
			return parentWhereClause;
		}
		#endregion 
		
		#region Static Property
		/// <summary>
		/// Created lazily on first use with no locking, so concurrent first calls may build more
		/// than one instance.
		/// </summary>
		public static AccountUDFDLO Instance
		{
			get
			{
				if (s_DLO == null)
				{
					s_DLO = new AccountUDFDLO();
				}
				
				return s_DLO;
			}
		}
		#endregion
	}
}
