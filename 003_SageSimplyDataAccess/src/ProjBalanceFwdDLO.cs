using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;

using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;


namespace Sage.Simply.DataAccess
{


	/* This DLO reads, creates and updates individual instances of the ProjBalanceFwd class
	 * stored in the tPjBFwd table.  Get an instance of it through ProjBalanceFwdDLO.Instance.
	 */

	public class ProjBalanceFwdDLO : SimplyDLO 
	{

		protected ProjBalanceFwdDLO()
		{
		}
		
		#region Properties
			
		
		/// <summary>
		/// Returns true for DataObjectDLOs that automatically provide audit stamp information
		/// for the selected records.
		/// </summary>
		public override bool HasAuditStamp
		{
			get 
			{
				return true;
			}
		}
		

		public override string TableName
		{
			get
			{
				return "tPjBFwd";
			}
		}


		public override string PrimaryKeyColumnNames
		{
			get
			{
				return "lAcctId, lDeptId, lPrjId";
			}
		}

		public override string RevisionColumnNames
		{
			get
			{
				return "dtASDate, tmASTime, sASUserId, sASOrgId";
			}
		}


		#endregion
	

		#region Shadow Methods
		
		
		public override EntityDHO CreateDHO()
		{
			return new ProjBalanceFwdDHO();
		}


		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
		int lAcctId, lDeptId, lPrjId;
		// Columns 0 to 2 hold the key in the order lAcctId, lDeptId, lPrjId, so the reader must
		// select them first and in that order; a null key column reads as 0.
		lAcctId = GetInt32(reader, 0, 0);
		lDeptId = GetInt32(reader, 1, 0);
		lPrjId = GetInt32(reader, 2, 0);
		return new KeyInfo<PjBFwdKey>(new PjBFwdKey(lAcctId, 
		lDeptId, 
		lPrjId));
	}


		///<summary>
		/// Translates an enum value into a column name.
		///</summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string colName = null;
			// Any value that is not a ProjBalanceFwdProperty makes this cast throw, and a member
			// with no case below returns null instead of a column name.
			ProjBalanceFwdProperty enumVal = (ProjBalanceFwdProperty)value;
			switch (enumVal)
			{
				case ProjBalanceFwdProperty.AcctId: 
					colName = "lAcctId";
					break;
				case ProjBalanceFwdProperty.DeptId: 
					colName = "lDeptId";
					break;
				case ProjBalanceFwdProperty.PrjId: 
					colName = "lPrjId";
					break;
				case ProjBalanceFwdProperty.Balance: 
					colName = "dBalAmt";
					break;
				case ProjBalanceFwdProperty.AuditStamp_Date: 
					colName = "dtASDate";
					break;
				case ProjBalanceFwdProperty.AuditStamp_Time: 
					colName = "tmASTime";
					break;
				case ProjBalanceFwdProperty.User: 
					colName = "sASUserId";
					break;
				case ProjBalanceFwdProperty.Org: 
					colName = "sASOrgId";
					break;
			}

			return colName;
		}


		/// <summary>
		/// Appends a parameter to the end of the IDbCommand and adds the value given by the DHO
		/// as a column value.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, 
			PropertySortOrder sortOrder, EntityDHO dho)
		{

			ProjBalanceFwdDHO typedDHO = (ProjBalanceFwdDHO)dho;
			IDbDataParameter paramToAdd = command.CreateParameter();
			ProjBalanceFwdProperty enumVal = (ProjBalanceFwdProperty)sortOrder.Property;
			switch (enumVal)
			{
				case ProjBalanceFwdProperty.AcctId: 
					paramToAdd.Value = typedDHO.AcctId;
					paramToAdd.DbType = DbType.Int32;
					break;
				case ProjBalanceFwdProperty.DeptId: 
					paramToAdd.Value = typedDHO.DeptId;
					paramToAdd.DbType = DbType.Int32;
					break;
				case ProjBalanceFwdProperty.PrjId: 
					paramToAdd.Value = typedDHO.PrjId;
					paramToAdd.DbType = DbType.Int32;
					break;
				case ProjBalanceFwdProperty.Balance: 
					paramToAdd.Value = typedDHO.Balance;
					paramToAdd.DbType = DbType.Double;
					break;
				case ProjBalanceFwdProperty.AuditStamp_Date: 
					paramToAdd.Value = typedDHO.AuditStamp.Date;
					paramToAdd.DbType = DbType.DateTime;
					break;
				case ProjBalanceFwdProperty.AuditStamp_Time: 
					paramToAdd.Value = typedDHO.AuditStamp.Time;
					paramToAdd.DbType = DbType.DateTime;
					break;
				case ProjBalanceFwdProperty.User: 
					paramToAdd.Value = typedDHO.AuditStamp.UserId;
					paramToAdd.DbType = DbType.String;
					// Size is the current string length, so a null UserId throws here before any
					// parameter is added.
					paramToAdd.Size = typedDHO.AuditStamp.UserId.Length;
					break;
				case ProjBalanceFwdProperty.Org: 
					paramToAdd.Value = typedDHO.AuditStamp.OrgId;
					paramToAdd.DbType = DbType.String;
					paramToAdd.Size = typedDHO.AuditStamp.OrgId.Length;
					break;
				default:
					// Every property mapped in ColumnNameFromEnum has a case here, so a new
					// property needs a case in both switches.
					throw new InvalidCastException("Unknown property given.");
			}

			paramToAdd.ParameterName = parameterName;
			command.Parameters.Add(paramToAdd);
			return paramToAdd;
		}


		/// <summary>
		/// Returns an array of key column names that correspond to the given key.
		/// </summary>
		/// <remarks>
		/// If the number of column names in the returned array is not the same as the number of fields
		/// in the key, then Get will not work correctly, since it uses this method to create the WHERE
		/// clause to look up the row.
		/// </remarks>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
		string[] columnNames = null;
		if (key is KeyInfo<PjBFwdKey>) 
		{
			// The array has three names to match the three fields of PjBFwdKey; Get builds its
			// WHERE clause from this list and relies on the counts matching.
			columnNames = new string[] {"lAcctId", 
			"lDeptId", 
			"lPrjId"};
		}
		else
		{
				Log.Error(LogCategory.DataServices, "Bad key type given for ProjBalanceFwd");
				throw new ArgumentException("Unknown key type", "key");
		}

		return columnNames;
		}


		/// <summary>
		/// Fills a DHO with data from an IDataRecord.
		/// </summary>
		/// <param name="groupNumber">
		/// The group number when grouping is used, typically 0 is for the primary group.
		/// </param>
		/// <param name="baseDHO">
		/// The DHO to fill with data (also marks the DHO as unchanged afterwards).
		/// </param>
		/// <param name="record">
		/// The IDataRecord to read from.
		/// </param>
		/// <param name="currentColumn">
		/// The beginning column index to use for filling the DHO. 
		/// This will have been incremented to 1 column past the last
		/// column used after the call is complete.
		/// </param>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class fills its own columns first and moves currentColumn past them, so
			// this group starts where the base stopped.
			base.FillDHOFromReader (groupNumber, record, baseDHO, ref currentColumn);

			ProjBalanceFwdDHO dho = (ProjBalanceFwdDHO)baseDHO;
	        switch (groupNumber) 
	        {
				case 0:
					// These reads must follow the column order in SelectFieldsForGroup, which is
					// key, balance, then the four audit stamp columns.
					dho.AcctId = GetInt32(record, currentColumn++, 0); 
				    dho.DeptId = GetInt32(record, currentColumn++, 0); 
				    dho.PrjId = GetInt32(record, currentColumn++, 0); 
				    dho.Balance = GetDouble(record, currentColumn++, 0); 
					dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++); 
					dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++); 
					dho.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty); 
					dho.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty); 
					// Marking the DHO unchanged after the fill keeps the loaded values from
					// counting as edits.
					dho.IsUnchanged = true;
	            break;
	          default:
	            throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", 
										groupNumber.ToString(), GetType().Name));
	        }
		}


		/// <summary>
		/// Returns a portion of a SQL query that lists the fields for the specified grouping.  Groups
		/// are used to return multiple mappings from entities to database tables.
		/// </summary>
		///<param name="groupNumber">
		/// The group number to select fields from (used for grouping).
		/// </param>
		/// <returns>
		/// A non-empty string containing a comma-separated list of fields suitable for inserting into
		/// a SQL query.  If the group number is unknown, an ApplicationException is thrown.
		/// </returns>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			string query = base.SelectFieldsForGroup(groupNumber);
			// The separator is added only when the base returned columns, so no leading comma is
			// produced.
			if (query != null && query.Length > 0)
			{
				query += ", ";
			}

		switch (groupNumber) 
	        {
				case 0:
					// This order must stay in step with FillDHOFromReader, which reads by position
					// and not by name.
					query += "lAcctId, lDeptId, lPrjId, dBalAmt, dtASDate, tmASTime, sASUserId, sASOrgId";
					break;
	          default:
	            throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", 
										groupNumber.ToString(), GetType().Name));
	        }
			return query;
		}
		

		/// <summary>
		/// Gets a list of comma-separated column names that are used with the InsertCommand as well as 
		/// a comma-separated list of parameter names (in the same sequence as the column names) that are 
		/// used with the InsertCommand.
		/// </summary>
		/// <param name="columnNames">
		/// The comma-separated list of column names to append to.
		/// </param>
		/// <param name="paramStr">
		/// The comma-separated list of parameter names to append to.
		/// </param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns (columnNames, paramStr);

			// Both builders get a separator together, so column names and parameter names stay
			// paired by position.
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
		
		columnNames.Append("lAcctId, lDeptId, lPrjId, dBalAmt, dtASDate, tmASTime, sASUserId, sASOrgId");
		// Each placeholder here must match a name passed to AddParameter in
		// AddInsertCommandParametersForDHO.
		paramStr.Append("?lAcctId, ?lDeptId, ?lPrjId, ?dBalAmt, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}

		/// <summary>
		/// Appends the needed parameters into the IDbCommand object for a DHO being inserted into the database.
		/// </summary>
		/// <param name="baseDHO">
		/// The DHO to take the data from.
		/// </param>
		/// <param name="command">
		/// The command object to add the parameters to.  The command object contains the InsertCommand.
		/// </param>
		/// <param name="dbOperation">
		/// Contains additional information about the operation that is taking place, such as the database
		/// connection and transaction objects being used.
		/// </param>
		/// <param name="isReusingCmd">
		/// If true during this execution, the command was reused from the last execution, so you can exploit
		/// this information to optimize your command if desired.
		/// </param>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, 
			bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO (baseDHO, command, dbOperation, isReusingCmd);

			ProjBalanceFwdDHO dho = (ProjBalanceFwdDHO)baseDHO;

			// The audit stamp is advanced before its fields are bound, so the inserted row carries
			// the new stamp and not the one the DHO held before.
			dho.AuditStamp.PreIncrement();
			AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctId);
			AddParameter(command, isReusingCmd, "?lDeptId", DbType.Int32, dho.DeptId);
			AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, dho.PrjId);
			AddParameter(command, isReusingCmd, "?dBalAmt", DbType.Double, dho.Balance);
			AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
			AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
			AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
		}


		/// <summary>
		/// Appends the needed parameters into the IDbCommand object for a DHO being updated in the database.
		/// </summary>
		/// <param name="groupNumber">
		/// The group number corresponding to the table whose parameters we want to add.
		/// </param>
		/// <param name="baseDHO">
		/// The DHO to take the data from.
		/// </param>
		/// <param name="command">
		/// The command object to add the parameters to.  The command object contains the UpdateCommand.
		/// </param>
		/// <param name="dbOperation">
		/// Contains additional information about the operation that is taking place, such as the database
		/// connection and transaction objects being used.
		/// </param>
		/// <param name="isReusingCmd">
		/// If true during this execution, the command was reused from the last execution, so you can exploit
		/// this information to optimize your command if desired.
		/// </param>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, 
			IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO (groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			ProjBalanceFwdDHO dho = (ProjBalanceFwdDHO)baseDHO;

			// Only group 0 advances the stamp, so it moves on once per update; any other group
			// number throws in the switch below.
			if (groupNumber == 0) 
			{
				dho.AuditStamp.PreIncrement();
			}

			switch (groupNumber)
	        {
				case 0:
					AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctId);
					AddParameter(command, isReusingCmd, "?lDeptId", DbType.Int32, dho.DeptId);
					AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, dho.PrjId);
					AddParameter(command, isReusingCmd, "?dBalAmt", DbType.Double, dho.Balance);
					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(), GetType().Name));
			}
		}


		/// <summary>
		/// Appends the parameters that are needed in the IDataCommand where clause during the UPDATE
		/// operation for the given DHO.  Besides the primary key, the previous audit stamp is used in the
		/// where clause so that if the row was changed by someone else in the meantime, the ExecuteNonQuery call
		/// returns 0, indicating that the operation failed.
		/// </summary>
		/// <param name="groupNumber">
		/// The group number corresponding to the table whose parameters we want to add.
		/// </param>
		/// <param name="baseDHO">
		/// The DHO to take the data from.
		/// </param>
		/// <param name="command">
		/// The command object to add the parameters to.  The command object contains the UpdateCommand.
		/// </param>
		/// <param name="dbOperation">
		/// Contains additional information about the operation that is taking place, such as the database
		/// connection and transaction objects being used.
		/// </param>
		/// <param name="isReusingCmd">
		/// If true during this execution, the command was reused from the last execution, so you can exploit
		/// this information to optimize your command if desired.
		/// </param>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO,
			IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO (groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			ProjBalanceFwdDHO dho = (ProjBalanceFwdDHO)baseDHO;

			AddParameter(command, isReusingCmd, "?WhlAcctId", DbType.Int32, dho.AcctId);
			AddParameter(command, isReusingCmd, "?WhlDeptId", DbType.Int32, dho.DeptId);
			AddParameter(command, isReusingCmd, "?WhlPrjId", DbType.Int32, dho.PrjId);
			// The WHERE side binds the previous stamp while the SET side binds the new one; with
			// the key, a row stamped by another save in the meantime matches no row, and the
			// update affects 0 rows.
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
		}


		/// <summary>
		/// Gets a list of SQL text containing "columnName = ?columnName" that are used with the UpdateCommand.
		/// </summary>
		/// <param name="groupNumber">
		/// The group number corresponding to the assignments for the columns in this table.
		/// </param>
		/// <returns>
		/// The comma-separated list of column name assignment statements using parameters.
		/// </returns>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string query = base.GetUpdateColumnsForGroup(groupNumber);
			if (query != null && query.Length > 0)
			{
				query += ", ";
			}

			switch (groupNumber)
			{
				case 0:
		
		// The key columns are set to their own values, so the row keeps its key; the names here
		// must match the parameters bound in AddUpdateCommandParametersForDHO.
		query += "lAcctId = ?lAcctId, lDeptId = ?lDeptId, lPrjId = ?lPrjId, dBalAmt = ?dBalAmt, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(), GetType().Name));
			}

			return query;
		}


		/// <summary>
		/// Gets a portion of a WHERE clause with parameter placeholders in it.  This portion of a clause
		/// is expected to be AND'ed with any additional WHERE clause text.
		/// </summary>
		/// <returns>
		/// A WHERE clause suitable for updating the row of data for the DHO.
		/// </returns>
		protected override string GetWhereClause()
		{
			string query = base.GetWhereClause();
			// A NULL audit column in the row matches any previous value, so rows never stamped can
			// still be updated. The date is compared by whole days and the time by whole seconds,
			// so a difference under a second, for example, still matches.
			string updateClause = "lAcctId = ?WhlAcctId AND lDeptId = ?WhlDeptId AND lPrjId = ?WhlPrjId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			if (query == null || query.Length == 0)
			{
				query = updateClause;
			}
			else
			{
				// Both parts are wrapped in parentheses, so an OR in the base clause cannot bind
				// across the AND.
				query = string.Format("({0}) AND ({1})", query, updateClause);
			}

			return query;
		}


		#endregion


		#region Static Methods

		#region Public methods

		/// <summary>
		/// Returns an instance of ProjBalanceFwdDLO.  
		/// </summary>
		public static ProjBalanceFwdDLO Instance
		{
			get
			{
				// The instance is created lazily with no lock, so two threads calling this at once
				// may each create an instance.
				if (s_DLO == null)
				{
					s_DLO = new ProjBalanceFwdDLO();
				}
				return s_DLO;
			}
		}

		#endregion

		#region Private members

		private static ProjBalanceFwdDLO s_DLO;
		
		#endregion

		#endregion
	}

}
