using System;
using System.Data;
using System.Text;
using System.Data.Common;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;



using System.Text.RegularExpressions;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
/// <summary>
/// Data loader for the employee memo table.
/// </summary>
	
	public class EmpMemoDLO : SimplyDLO
	{
		/// <summary>The column groups: only Required (all fields).</summary>
		private enum RequiredProperty
		{
			Required = 0
		}

        /// <summary>
        /// Constructor.
        /// </summary>
        protected EmpMemoDLO()
		{
		}


        /// <summary>
        ///	Specifies whether or not this data loader object handles a table with
        /// an audit stamp.
        /// </summary>
        /// <value>
        /// A value indicating whether or not this data loader object handles a table with
        /// an audit stamp.
        /// </value>
        public override bool HasAuditStamp
        {
			get 
			{
				// Always true, so every update of this table goes through the audit-stamp check
				// built by GetWhereClause and the PrevAuditStamp where parameters.
				return true;
			}
			
		}


		/// <summary>
        /// Gets the name of the table handled by this data loader class.
		/// </summary>
		/// <value>
        /// The name of the table handled by this data loader class.
		/// </value>
		public override string TableName
		{
			get { return "tEmpMemo"; }
		}


        /// <summary>
        /// Gets a comma-separated list of column names that make up the table's primary key.
        /// </summary>
        /// <value>
        /// The column names that make up the table's primary key.
        /// </value>
        public override string PrimaryKeyColumnNames
        {
            get { return "lEmpId"; }
        }


		/// <summary>
		/// Gets a comma-separated list of column names that make up the table's audit stamp.
		/// </summary>
		/// <value>
		/// The column names that make up the table's audit stamp.
		/// </value>
		public override string RevisionColumnNames
		{
			get 
			{
				// Same four columns, in the same order, as the AuditStamp members read in
				// FillDHOFromReader and bound in the insert, update and where parameters.
				return "dtASDate, tmASTime, sASUserId, sASOrgId";
			}
		}





		#region Overrides of EntityDLO


		/// <summary>
        /// Creates a new, empty data handling object for this table.
        /// </summary>
        /// <returns>A new EmpMemoDHO.</returns>
        /// <seealso cref="EmpMemoDHO" />
        public override EntityDHO CreateDHO()
		{
			return new EmpMemoDHO();
        }


        /// <summary>
        /// Creates a Criteria Object (key) out of the current record of the IDataRecord.
        /// </summary>
        /// <param name="reader">The IDataRecord that points to the data to
        /// use to create a Criteria Object.</param>
        /// <returns>A Criteria Object filled with data from the IDataRecord.</returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
            // Column 0 is read as the key because lEmpId is the first column of the Required
            // select list; reordering that list would break key extraction. A null value yields 0.
            int empId = EntityDLO.GetInt32(reader, 0, 0);
            return new KeyInfo<int>(empId);
		}


        /// <summary>
        /// Converts a EmpMemo DataTypes enum value to the corresponding column name for the table this
        /// data loader subclass deals with.
        /// </summary>
        /// <param name="value">An enum value from EmpMemo.Properties to be converted.</param>
        /// <returns>The column name of the correpsonding value passed in.</returns>
        protected override string ColumnNameFromEnum(System.Enum value)
		{
            string returnString = null;

			// Properties with no case return null, so callers must be ready for an unmapped
			// property rather than an exception.
			switch ((EmpMemoProperty) value)
			{
				case EmpMemoProperty.EmpId:
					returnString = "lEmpId";
					break;
				case EmpMemoProperty.Memo:
					returnString = "sMemo";
					break;
				case EmpMemoProperty.DateTodo:
					returnString = "dtDateTodo";
					break;
				case EmpMemoProperty.AuditStamp_Date:
					returnString = "dtASDate";
					break;
				case EmpMemoProperty.AuditStamp_Time:
					returnString = "tmASTime";
					break;
				case EmpMemoProperty.AuditStamp_UserId:
					returnString = "sASUserId";
					break;
				case EmpMemoProperty.AuditStamp_OrgId:
					returnString = "sASOrgId";
					break;

                default:
                    break;
			}
			return returnString;
        }


		/// <summary>
        /// Converts a EmpMemo DataTypes enum value to a comparable parameter which will
        /// be added to the adapter. WARNING: This method throws an invalid cast exception
        /// if an unknown property is given.
        /// <para>Added parameters are in the form: ?paramName for use with prepared
        /// statements.</para>
		/// </summary>
        /// <param name="command">The command to append the parameter to.</param>
        /// <param name="parameterName">The name to call the new parameter.</param>
        /// <param name="sortOrder">The property and sort order of the parameter.</param>
        /// <param name="dho">The DHO to use to determine the parameter's value.</param>
        /// <returns>The IDataParameter that was appended to the command.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command,
			string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			EmpMemoDHO workingEmpMemo = (EmpMemoDHO) dho;

            IDbDataParameter parameter = command.CreateParameter();
			switch ((EmpMemoProperty) sortOrder.Property)
			{
				case EmpMemoProperty.EmpId:
                    parameter.Value = workingEmpMemo.EmpId;
                    parameter.DbType = DbType.Int32;
					break;
				case EmpMemoProperty.Memo:
                    parameter.Value = workingEmpMemo.Memo;
                    parameter.DbType = DbType.String;
                    // Size is taken from the current string, so a null Memo throws
                    // NullReferenceException here before any parameter is added.
                    parameter.Size = workingEmpMemo.Memo.Length;
					break;
				case EmpMemoProperty.DateTodo:
                    parameter.Value = workingEmpMemo.DateTodo;
                    parameter.DbType = DbType.DateTime;
					break;
				case EmpMemoProperty.AuditStamp_Date:
                    parameter.Value = workingEmpMemo.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
					break;
				case EmpMemoProperty.AuditStamp_Time:
                    parameter.Value = workingEmpMemo.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
					break;
				case EmpMemoProperty.AuditStamp_UserId:
                    parameter.Value = workingEmpMemo.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    // As with Memo, a null UserId or OrgId fails here; readers fill these with
                    // String.Empty rather than null.
                    parameter.Size = workingEmpMemo.AuditStamp.UserId.Length;
					break;
				case EmpMemoProperty.AuditStamp_OrgId:
                    parameter.Value = workingEmpMemo.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = workingEmpMemo.AuditStamp.OrgId.Length;
					break;

                default:
                    // Unlike ColumnNameFromEnum, an unknown property throws here, so the two
                    // switches must list the same properties.
                    throw new InvalidCastException("Unknown property given.");
            }
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;

        }

        
        /// <summary>
        /// Gets a comma-separated list of column names that make up the key referenced
        /// by the KeyInfo object. The key can be the table's primary key, an index
        /// to the table, or any other unique list of columns.
        /// </summary>
        /// <param name="key">The key whose columns we seek.</param>
        /// <returns>A comma-separated list of column names that make up the key 
        /// referenced by the KeyInfo object.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] returnArray = null;

            // Only a plain int key is accepted; it matches the single-column primary key lEmpId.
            if (key is KeyInfo<int>)
            {
                returnArray = new string[]{"lEmpId"};
            }
            else
            {
                Log.Error(LogCategory.ObjectData, "Bad key type given for EmpMemo");
                throw new ArgumentException("Unknown key type", "key");
            }

            return returnArray;
        }




        /// <summary>
        /// Creates an EmpMemoDHO and populates it with the data returned in the record.
        /// </summary>
        /// <param name="groupNumber">The SELECT group representing the columns requested in the query.</param>
        /// <param name="record">An IDataReader that contains the data to be used
        /// to create a Simply.AccessLayer object.</param>
        /// <param name="baseDhoToUse">A base DHO with a default dataset value.</param>
        /// <param name="currentColumn">In/out. Specfies the current column number in the record.
        /// This is incremented by this method.</param> 
        protected  override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDhoToUse, ref int currentColumn)
        {
            // The base class consumes its own columns first and advances currentColumn, so the
            // reads below start after them.
            base.FillDHOFromReader(groupNumber, record, baseDhoToUse, ref currentColumn);

			EmpMemoDHO dhoTypeToUse = (EmpMemoDHO)baseDhoToUse;

            switch (groupNumber)
            {
                case (int)RequiredProperty.Required:

				// Read order must match the column order in SelectFieldsForGroup exactly, since
				// columns are read by position. A null EmpId becomes Int32.MinValue.
				dhoTypeToUse.EmpId = EntityDLO.GetInt32(record, currentColumn++, Int32.MinValue);

				
				
				// Null Memo, UserId and OrgId become String.Empty, which keeps the Size
				// calculations in AppendValueParameter from failing on null.
				dhoTypeToUse.Memo = EntityDLO.GetString(record, currentColumn++, String.Empty);

				
				
                   
                    dhoTypeToUse.DateTodo = EntityDLO.GetNullableDateTime(record, currentColumn++
                        );

				
				
                   
                    dhoTypeToUse.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++
                        );

				
				
                   
                    dhoTypeToUse.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++
                        );

				
				
				dhoTypeToUse.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, String.Empty);

				
				
				dhoTypeToUse.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, String.Empty);

				            // Marked unchanged only after every field is set, because the setters
				            // above run on the freshly filled object.
				            dhoTypeToUse.IsUnchanged = true;

                    break;

                default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}




        /// <summary>
		/// Gets the fields to SELECT from the underlying data source to create an object of
        /// this type.
        /// </summary>
        /// <param name="groupNumber">The SELECT group number for the list.</param>
        /// <returns>The fields that would follow a SELECT statement.</returns>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			StringBuilder selectString = new StringBuilder(base.SelectFieldsForGroup(groupNumber));
			// A separator is added only when the base class returned columns of its own, so an
			// empty base list produces no leading comma.
			if (selectString.Length > 0)
			{
				selectString.Append(", ");
			}

            switch(groupNumber)
            {
                case (int)RequiredProperty.Required:
					// Order here fixes the positional reads in FillDHOFromReader.
					selectString.Append("lEmpId, sMemo, dtDateTodo, dtASDate, tmASTime, sASUserId, sASOrgId");
					break;

                default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}


			return selectString.ToString();
		}


        /// <summary>
        /// Gets the fields to INSERT for this object.
        /// </summary>
        /// <param name="columnNames">On output, a StringBuilder containing the list of columns.</param>
        /// <param name="paramStr">On output, a StringBuilder containing the list of parameters.</param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
			base.GetInsertColumns(columnNames, paramStr);
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

            columnNames.Append("lEmpId, sMemo, dtDateTodo, dtASDate, tmASTime, sASUserId, sASOrgId");
			// Parameter names must match those bound in AddInsertCommandParametersForDHO.
			paramStr.Append("?lEmpId, ?sMemo, ?dtDateTodo, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}


        /// <summary>
        /// Appends command parameters for adding the object.
        /// </summary>
        /// <param name="baseDHO">The DHO whose values are added.</param>
        /// <param name="command">The command in which the parameters will
        /// be appended.</param>
        /// <param name="dbOperation">The database operation in progress.</param>
        /// <param name="isReusingCmd">Specifies whether the command is being reused to add another record
        /// or this is the first record the command is being used to add.</param>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            EmpMemoDHO workingEmpMemo = (EmpMemoDHO) baseDHO;
			
			// The stamp is advanced before its values are bound, so the inserted row carries the
			// new date, time, user and organisation.
			workingEmpMemo.AuditStamp.PreIncrement();
			EntityDLO.AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, workingEmpMemo.EmpId);
			
			EntityDLO.AddParameter(command, isReusingCmd, "?sMemo", DbType.String, workingEmpMemo.Memo);
			
			EntityDLO.AddParameter(command, isReusingCmd, "?dtDateTodo", DbType.DateTime, workingEmpMemo.DateTodo);
		
			EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, workingEmpMemo.AuditStamp.Date);
			
			EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, workingEmpMemo.AuditStamp.Time);
			
			EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, workingEmpMemo.AuditStamp.UserId);
			
			EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, workingEmpMemo.AuditStamp.OrgId);
			
		}


		/// <summary>
        /// Appends command parameters for updating the object.
        /// </summary>
        /// <param name="groupNumber">Specifies which columns are being updated.</param>
        /// <param name="baseDHO">The DHO whose values are updated.</param>
        /// <param name="command">The command in which the parameters will
        /// be appended.</param>
        /// <param name="dbOperation">The database operation in progress.</param>
        /// <param name="isReusingCmd">Specifies whether the command is being reused to add another record
        /// or this is the first record the command is being used to add.</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            EmpMemoDHO workingEmpMemo = (EmpMemoDHO) baseDHO;
			// PreIncrement runs only for the Required group; any other group throws in the switch
			// below without touching the stamp.
			if (groupNumber == (int)RequiredProperty.Required)
			{
				// The stamp advanced here becomes the value written by the SET list, while the
				// where clause matches on PrevAuditStamp, the stamp read before this change.
				workingEmpMemo.AuditStamp.PreIncrement();
			}

			switch(groupNumber)
            {
                case (int)RequiredProperty.Required:
				
					EntityDLO.AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, workingEmpMemo.EmpId);
					
					EntityDLO.AddParameter(command, isReusingCmd, "?sMemo", DbType.String, workingEmpMemo.Memo);
				
					EntityDLO.AddParameter(command, isReusingCmd, "?dtDateTodo", DbType.DateTime, workingEmpMemo.DateTodo);
				
					EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, workingEmpMemo.AuditStamp.Date);
				
					EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, workingEmpMemo.AuditStamp.Time);
				
					EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, workingEmpMemo.AuditStamp.UserId);
				
					EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, workingEmpMemo.AuditStamp.OrgId);
				
					break;

                default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

		}

		/// <summary>
        /// Appends where clause parameters for updating the object.
        /// </summary>
        /// <param name="groupNumber">Specifies which columns are being updated.</param>
        /// <param name="baseDHO">The DHO whose key and previous audit stamp are used.</param>
        /// <param name="command">The command in which the parameters will
        /// be appended.</param>
        /// <param name="dbOperation">The database operation in progress.</param>
        /// <param name="isReusingCmd">Specifies whether the command is being reused to add another record
        /// or this is the first record the command is being used to add.</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            EmpMemoDHO workingEmpMemo = (EmpMemoDHO) baseDHO;
			// These bind the ?Wh parameters in GetWhereClause. Using PrevAuditStamp makes the
			// update match no row if another user has restamped the record since it was read.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlEmpId", DbType.Int32, workingEmpMemo.EmpId);
				
			EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, workingEmpMemo.AuditStamp.PrevAuditStamp.Date);
				
			EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, workingEmpMemo.AuditStamp.PrevAuditStamp.Time);
				
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, workingEmpMemo.AuditStamp.PrevAuditStamp.UserId);
				
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, workingEmpMemo.AuditStamp.PrevAuditStamp.OrgId);

		}

		/// <summary>
		/// Gets the fields to SET when updating for the specified group.
		/// </summary>
		/// <param name="groupNumber">The SELECT group number for the list.</param>
        /// <returns>The fields to SET when updating for the specified group.</returns>
		protected override string GetUpdateColumnsForGroup( int groupNumber)
		{
			StringBuilder updateColumns = new StringBuilder(base.GetUpdateColumnsForGroup(groupNumber));
			if (updateColumns.Length > 0)
			{
				updateColumns.Append(", ");
			}

            switch(groupNumber)
            {
                case (int)RequiredProperty.Required:
					// lEmpId is also set from the DHO, so changing EmpId on a loaded memo moves it
					// to a new key while the where clause still finds the row by that same EmpId.
					updateColumns.Append("lEmpId = ?lEmpId, sMemo = ?sMemo, dtDateTodo = ?dtDateTodo, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId");
					break;

                default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			return updateColumns.ToString();
		}


        /// <summary>
        /// Gets a where clause for selecting records from the database.
        /// </summary>
		/// <returns>The where clause matching the key and the previous audit stamp.</returns>
		protected override string GetWhereClause()
		{
            string regularWhereClause = base.GetWhereClause();
            // Date is compared to the day and time to the second via TIMESTAMPDIFF, so finer
            // differences in stored values do not block the update. A NULL stamp column in the row
            // matches anything, so a row never stamped can always be updated.
            string sql = "lEmpId = ?WhlEmpId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			
			if ((regularWhereClause == null) || regularWhereClause.Length == 0)
			{
				regularWhereClause = sql;
            }
            else
            {
				// The base clause and this clause are each wrapped in parentheses so that an OR in
				// either cannot widen the other.
				regularWhereClause = String.Format("({0}) AND ({1})", regularWhereClause, sql);
			}
			return regularWhereClause;
		}

		#endregion // Overrides of EntityDLO




		#region -- Singleton Pattern Methods --


        private static EmpMemoDLO s_DLO;


        /// <summary>
        /// Returns the Singleton instance of this data adapter.
        /// </summary>
        /// <value>The Singleton instance of this data adapter.</value>
        public static EmpMemoDLO Instance
		{
			get
			{
                // The lazy creation has no lock, so two threads arriving at once can each build an
                // instance. The object keeps no per-call state, so a stray extra instance holds no
                // data of its own.
                if (s_DLO == null)
                {
                    s_DLO = new EmpMemoDLO();
                }
                return s_DLO;
			}
        }

		#endregion // -- Singleton Pattern Methods --


    }
}
