using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// The Data Logic Object to deal with GroupExpenseTaxAccts table.
	/// Generated code; Do NOT modify.
	/// </summary>
	public class GroupExpenseTaxAcctsDLO : SimplyDLO
	{
		/// <summary>
		/// Static member variable to hold singleton.
		/// </summary>
		private static GroupExpenseTaxAcctsDLO s_DLO;

		/// <summary>
		/// Singleton constructor
		/// </summary>
		protected GroupExpenseTaxAcctsDLO()
		{
		}

		/// <summary>
		/// TableName property. Gives the table that this DLO deals with.
		/// </summary>
		public override string TableName
		{
			// Every SQL fragment built in this class names columns of this table, so the table and
			// the column lists must change together.
			get{ return "tGrpTaxE";}
		}

		/// <summary>
		/// PrimaryKeyColumnNames property. For each table, returns the 
		/// comma separated list of primary key columns. This is used on
		/// some database calls with full primary key in the where clause.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			// The only key column; it has to match the column in GetWhereClause,
			// LookupKeyColumnNames and GetKeyFromReader.
			get{ return "lGrpExpId";}
		}

		/// <summary>
		/// RevisionColumnNames property. For each table, returns the 
		/// comma separated list of revision columns. This is used on
		/// updates of the DHO with a concurrency check, and the column(s) in the where
		/// clause will include these columns.
		/// </summary>
		public override string RevisionColumnNames
		{
			// An empty list means updates carry no concurrency check, so the last writer wins for
			// a given lGrpExpId.
			get{ return "";}
		}

		/// <summary>
		/// Instantiate the corresponding DHO for this DLO. This is used in the
		/// saving of the DHO, when no DHO gets supplied.
		/// </summary>
		/// <returns>The DHO.</returns>
		public override EntityDHO CreateDHO() {
			return new GroupExpenseTaxAcctsDHO();
		}

		/// <summary>
		/// Get Key info from a reader.
		/// </summary>
		/// <param name="reader">reader</param>
		/// <returns>The KeyInfo</returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader) 
		{
			// Reads column 0 as the key, so any select used with this must put lGrpExpId first, as
			// SelectFieldsForGroup does when the base adds no fields ahead of it.
			int grpExpId = (int)EntityDLO.GetInt32(reader, 0, 0);
			return new KeyInfo<int>(grpExpId);
		}

		/// <summary>
		/// Converts the enumeration to the database column name identifying that enum.
		/// This is used in the typed parts of the AccountingSystem Framework (rule set and AO code).
		/// </summary>
		/// <param name="value">Enumeration value to convert</param>
		/// <returns>The Simply column name</returns>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// An enum value with no case returns null rather than throwing, unlike
			// AppendValueParameter, so callers must cope with a null column name.
			string name = null;
			GroupExpenseTaxAcctsProperty enumValue = (GroupExpenseTaxAcctsProperty)value;
			switch (enumValue)
			{
				case GroupExpenseTaxAcctsProperty.GrpExpId:
					name = "lGrpExpId";
					break;
				case GroupExpenseTaxAcctsProperty.UicEAcId:
					name = "lUicEAcId";
					break;
				case GroupExpenseTaxAcctsProperty.UicEDpId:
					name = "lUicEDpId";
					break;
				case GroupExpenseTaxAcctsProperty.CppEAcId:
					name = "lCppEAcId";
					break;
				case GroupExpenseTaxAcctsProperty.CppEDpId:
					name = "lCppEDpId";
					break;
				case GroupExpenseTaxAcctsProperty.WcbEAcId:
					name = "lWcbEAcId";
					break;
				case GroupExpenseTaxAcctsProperty.WcbEDpId:
					name = "lWcbEDpId";
					break;
				case GroupExpenseTaxAcctsProperty.EhtEAcId:
					name = "lEhtEAcId";
					break;
				case GroupExpenseTaxAcctsProperty.EhtEDpId:
					name = "lEhtEDpId";
					break;
				case GroupExpenseTaxAcctsProperty.QppEAcId:
					name = "lQppEAcId";
					break;
				case GroupExpenseTaxAcctsProperty.QppEDpId:
					name = "lQppEDpId";
					break;
				case GroupExpenseTaxAcctsProperty.QhipEAcId:
					name = "lQhipEAcId";
					break;
				case GroupExpenseTaxAcctsProperty.QhipEDpId:
					name = "lQhipEDpId";
					break;
				case GroupExpenseTaxAcctsProperty.QpipEAcId:
					name = "lQpipEAcId";
					break;
				case GroupExpenseTaxAcctsProperty.QpipEDpId:
					name = "lQpipEDpId";
					break;
				default:
					break;
			}
			return name;
		}

        /// <summary>
        /// Appends one value parameter to the command; used internally.
        /// </summary>
        /// <param name="command">The DB command</param>
        /// <param name="parameterName">the parameter name</param>
        /// <param name="sortOrder">the sort order</param>
        /// <param name="dho">the given DHO</param>
        /// <returns>The parameter that was added</returns>
		protected override IDbDataParameter AppendValueParameter(
			IDbCommand command,
			string parameterName, 
			PropertySortOrder sortOrder, 
			EntityDHO dho)
		{
			// A DHO of another type or a property enum of another table throws
			// InvalidCastException on these casts.
			GroupExpenseTaxAcctsDHO theDHO = (GroupExpenseTaxAcctsDHO) dho;
			IDbDataParameter param = command.CreateParameter();
			GroupExpenseTaxAcctsProperty enumValue = (GroupExpenseTaxAcctsProperty)sortOrder.Property;
			switch (enumValue)
			{
				case GroupExpenseTaxAcctsProperty.GrpExpId:
					param.Value = theDHO.GrpExpId;
					param.DbType = DbType.Int32;
					break;
				case GroupExpenseTaxAcctsProperty.UicEAcId:
					param.Value = theDHO.UicEAcId;
					param.DbType = DbType.Int32;
					break;
				case GroupExpenseTaxAcctsProperty.UicEDpId:
					param.Value = theDHO.UicEDpId;
					param.DbType = DbType.Int32;
					break;
				case GroupExpenseTaxAcctsProperty.CppEAcId:
					param.Value = theDHO.CppEAcId;
					param.DbType = DbType.Int32;
					break;
				case GroupExpenseTaxAcctsProperty.CppEDpId:
					param.Value = theDHO.CppEDpId;
					param.DbType = DbType.Int32;
					break;
				case GroupExpenseTaxAcctsProperty.WcbEAcId:
					param.Value = theDHO.WcbEAcId;
					param.DbType = DbType.Int32;
					break;
				case GroupExpenseTaxAcctsProperty.WcbEDpId:
					param.Value = theDHO.WcbEDpId;
					param.DbType = DbType.Int32;
					break;
				case GroupExpenseTaxAcctsProperty.EhtEAcId:
					param.Value = theDHO.EhtEAcId;
					param.DbType = DbType.Int32;
					break;
				case GroupExpenseTaxAcctsProperty.EhtEDpId:
					param.Value = theDHO.EhtEDpId;
					param.DbType = DbType.Int32;
					break;
				case GroupExpenseTaxAcctsProperty.QppEAcId:
					param.Value = theDHO.QppEAcId;
					param.DbType = DbType.Int32;
					break;
				case GroupExpenseTaxAcctsProperty.QppEDpId:
					param.Value = theDHO.QppEDpId;
					param.DbType = DbType.Int32;
					break;
				case GroupExpenseTaxAcctsProperty.QhipEAcId:
					param.Value = theDHO.QhipEAcId;
					param.DbType = DbType.Int32;
					break;
				case GroupExpenseTaxAcctsProperty.QhipEDpId:
					param.Value = theDHO.QhipEDpId;
					param.DbType = DbType.Int32;
					break;
				case GroupExpenseTaxAcctsProperty.QpipEAcId:
					param.Value = theDHO.QpipEAcId;
					param.DbType = DbType.Int32;
					break;
				case GroupExpenseTaxAcctsProperty.QpipEDpId:
					param.Value = theDHO.QpipEDpId;
					param.DbType = DbType.Int32;
					break;
				default:
					// Any enum value without a case here fails loudly, so each new column needs a
					// case in this switch as well as in ColumnNameFromEnum.
					throw new InvalidCastException("Unknown property given.");
			}
			// The name is set after the switch so that every case shares it; the parameter is
			// appended to the command on each call, so calling twice with one name adds a
			// duplicate.
			param.ParameterName = parameterName;
			command.Parameters.Add(param);
			return param;
		}

        /// <summary>
        /// Returns the primary key column name; used internally.
        /// </summary>
        /// <param name="key">The key</param>
        /// <returns>Primary key column name</returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
		    String[] keyNames = null;
			// Only int keys are accepted; a key of any other type is logged and rejected.
			if (key is KeyInfo<int>)
			{
			    keyNames =  new String[]{"lGrpExpId"};
			}
			else
			{
				Log.Error(LogCategory.DataAccess, "Bad key type given for GroupExpenseTaxAccts");
				throw new ArgumentException("Unknown key type", "key");
			}
			return keyNames;
		}

        /// <summary>
        /// Populates a DHO starting at the current column.
        /// </summary>
        /// <param name="groupNumber">The group number to supply.</param>
        /// <param name="record">The database reader</param>
        /// <param name="baseDHO">The DHO to fill in.</param>
        /// <param name="currentColumn">The current column to fill the DHO at.</param>
        protected override void FillDHOFromReader(
			int groupNumber, 
			IDataRecord record, 
			EntityDHO baseDHO, 
			ref int currentColumn)
		{
			// Base columns are read first and advance currentColumn, so this table's columns start
			// wherever the base stopped.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			GroupExpenseTaxAcctsDHO theDHO = (GroupExpenseTaxAcctsDHO)baseDHO;
            switch (groupNumber)
            {
                case 0: // group "_main"
					// The read order here must follow SelectFieldsForGroup exactly: fifteen
					// columns, key first, then each account id followed by its department id.
					theDHO.GrpExpId = (int) EntityDLO.GetInt32(record, currentColumn++);
					theDHO.UicEAcId = (int) EntityDLO.GetInt32(record, currentColumn++);
					theDHO.UicEDpId = (int) EntityDLO.GetInt32(record, currentColumn++);
					theDHO.CppEAcId = (int) EntityDLO.GetInt32(record, currentColumn++);
					theDHO.CppEDpId = (int) EntityDLO.GetInt32(record, currentColumn++);
					theDHO.WcbEAcId = (int) EntityDLO.GetInt32(record, currentColumn++);
					theDHO.WcbEDpId = (int) EntityDLO.GetInt32(record, currentColumn++);
					theDHO.EhtEAcId = (int) EntityDLO.GetInt32(record, currentColumn++);
					theDHO.EhtEDpId = (int) EntityDLO.GetInt32(record, currentColumn++);
					theDHO.QppEAcId = (int) EntityDLO.GetInt32(record, currentColumn++);
					theDHO.QppEDpId = (int) EntityDLO.GetInt32(record, currentColumn++);
					theDHO.QhipEAcId = (int) EntityDLO.GetInt32(record, currentColumn++);
					theDHO.QhipEDpId = (int) EntityDLO.GetInt32(record, currentColumn++);
					theDHO.QpipEAcId = (int) EntityDLO.GetInt32(record, currentColumn++);
					theDHO.QpipEDpId = (int) EntityDLO.GetInt32(record, currentColumn++);
					// Marked unchanged last so the assignments above do not make a freshly loaded
					// row look edited.
					theDHO.IsUnchanged = true;
					break;
                // Only group 0 exists for this table; any other group number is a caller error.
                default:
                    throw new ApplicationException(string.Format(
                        "Group {0} is not supported by {1}.", 
                        groupNumber.ToString(), 
                        this.GetType().Name));
			}			
		}

		/// <summary>
		/// Add a comma separated sting of column list to return from the command.
		/// </summary>
		/// <param name="groupNumber">the group number</param>
		/// <returns>the select fields string</returns>
		protected override string SelectFieldsForGroup(int groupNumber) 
		{
			string fields = base.SelectFieldsForGroup(groupNumber);
			// The comma is added only when the base returned fields, so an empty or null base
			// result yields a list with no leading comma.
			if (fields != null && fields.Length > 0) 
			{       
				fields = fields + ", ";
			}
			switch (groupNumber) 
			{
				case 0:
					// The verbatim string keeps a line break and spaces inside the list; SQL
					// treats them as whitespace, and the order must match FillDHOFromReader.
					fields = fields + @"lGrpExpId, lUicEAcId, lUicEDpId, lCppEAcId, lCppEDpId, lWcbEAcId, lWcbEDpId, lEhtEAcId, lEhtEDpId, lQppEAcId, lQppEDpId, 
                        lQhipEAcId, lQhipEDpId, lQpipEAcId, lQpipEDpId";
					break;
				default:
                    throw new ApplicationException(string.Format(
                        "Group {0} is not supported by {1}.", 
                        groupNumber.ToString(), 
                        this.GetType().Name));
			}
			return fields;
       }

       /// <summary>
       /// Appends the column names after the insert command.
       /// </summary>
       /// <param name="columnNames">The column name string</param>
       /// <param name="paramStr">The parameter string</param>
		protected override void GetInsertColumns(
			System.Text.StringBuilder columnNames, 
			System.Text.StringBuilder paramStr) 
		{
			base.GetInsertColumns(columnNames, paramStr);
			// The separator is added only when the base already wrote columns, keeping both
			// builders aligned with no leading comma.
			if (columnNames.Length > 0) 
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
		    }
            // Column names and placeholders must stay in the same order and count, fifteen each,
            // or values land in the wrong columns.
            columnNames.Append("lGrpExpId, lUicEAcId, lUicEDpId, lCppEAcId, lCppEDpId, lWcbEAcId, lWcbEDpId, lEhtEAcId, lEhtEDpId, lQppEAcId, lQppEDpId, lQhipEAcId, lQhipEDpId, lQpipEAcId, lQpipEDpId");
            // The ?name placeholders are the MySQL Connector/NET parameter style and must match
            // the names passed to AddParameter below.
            paramStr.Append("?lGrpExpId, ?lUicEAcId, ?lUicEDpId, ?lCppEAcId, ?lCppEDpId, ?lWcbEAcId, ?lWcbEDpId, ?lEhtEAcId, ?lEhtEDpId, ?lQppEAcId, ?lQppEDpId, ?lQhipEAcId, ?lQhipEDpId, ?lQpipEAcId, ?lQpipEDpId");
		}

		/// <summary>
		/// Add the data parameter values for this DHO for Insert logic.
		/// </summary>
		/// <param name="baseDHO">The DHO object</param>
		/// <param name="command">The command object</param>
		/// <param name="dbOperation">The context</param>
		/// <param name="isReusingCmd">whether the command is being re-used</param>
		protected override void AddInsertCommandParametersForDHO(
			EntityDHO baseDHO, 
			IDbCommand command, 
			DbOperationContext dbOperation, 
			bool isReusingCmd) 
		{
			// Base parameters are added first so the names it adds join those of the column list
			// produced by GetInsertColumns.
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			GroupExpenseTaxAcctsDHO theDHO = (GroupExpenseTaxAcctsDHO) baseDHO;
			// The key is inserted as supplied; nothing here generates it, so the caller must set a
			// unique GrpExpId before an insert.
			EntityDLO.AddParameter(command, isReusingCmd, "?lGrpExpId", DbType.Int32, theDHO.GrpExpId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lUicEAcId", DbType.Int32, theDHO.UicEAcId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lUicEDpId", DbType.Int32, theDHO.UicEDpId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lCppEAcId", DbType.Int32, theDHO.CppEAcId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lCppEDpId", DbType.Int32, theDHO.CppEDpId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lWcbEAcId", DbType.Int32, theDHO.WcbEAcId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lWcbEDpId", DbType.Int32, theDHO.WcbEDpId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lEhtEAcId", DbType.Int32, theDHO.EhtEAcId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lEhtEDpId", DbType.Int32, theDHO.EhtEDpId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lQppEAcId", DbType.Int32, theDHO.QppEAcId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lQppEDpId", DbType.Int32, theDHO.QppEDpId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lQhipEAcId", DbType.Int32, theDHO.QhipEAcId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lQhipEDpId", DbType.Int32, theDHO.QhipEDpId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lQpipEAcId", DbType.Int32, theDHO.QpipEAcId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lQpipEDpId", DbType.Int32, theDHO.QpipEDpId);
		}

		/// <summary>
		/// Add the data parameter values for this DHO for Update logic.
		/// </summary>
		/// <param name="baseDHO">The DHO object</param>
		/// <param name="command">The command object</param>
        /// <param name="groupNumber">The group number</param>
		/// <param name="dbOperation">The context</param>
		/// <param name="isReusingCmd">whether the command is being re-used</param>
		protected override void AddUpdateCommandParametersForDHO(
            int groupNumber,
            EntityDHO baseDHO, 
			IDbCommand command, 
			DbOperationContext dbOperation, 
			bool isReusingCmd) 
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			GroupExpenseTaxAcctsDHO theDHO = (GroupExpenseTaxAcctsDHO) baseDHO;
            switch (groupNumber)
            {
                case 0:  // group "_main"
					// The key column is also written in the SET clause, with the new value here,
					// while the row is found through ?WhlGrpExpId.
					EntityDLO.AddParameter(command, isReusingCmd, "?lGrpExpId", DbType.Int32, theDHO.GrpExpId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lUicEAcId", DbType.Int32, theDHO.UicEAcId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lUicEDpId", DbType.Int32, theDHO.UicEDpId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lCppEAcId", DbType.Int32, theDHO.CppEAcId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lCppEDpId", DbType.Int32, theDHO.CppEDpId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lWcbEAcId", DbType.Int32, theDHO.WcbEAcId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lWcbEDpId", DbType.Int32, theDHO.WcbEDpId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lEhtEAcId", DbType.Int32, theDHO.EhtEAcId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lEhtEDpId", DbType.Int32, theDHO.EhtEDpId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lQppEAcId", DbType.Int32, theDHO.QppEAcId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lQppEDpId", DbType.Int32, theDHO.QppEDpId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lQhipEAcId", DbType.Int32, theDHO.QhipEAcId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lQhipEDpId", DbType.Int32, theDHO.QhipEDpId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lQpipEAcId", DbType.Int32, theDHO.QpipEAcId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lQpipEDpId", DbType.Int32, theDHO.QpipEDpId);
                    break;
                default:
                    throw new ApplicationException(string.Format(
                        "Group {0} is not supported by {1}.", 
                        groupNumber.ToString(), 
                        this.GetType().Name));
            }			
		}

		/// <summary>
		/// Add the data parameter values for this DHO for the Where clause of
		/// Update logic.
		/// </summary>
		/// <param name="baseDHO">The DHO object</param>
		/// <param name="command">The command object</param>
        /// <param name="groupNumber">The group number</param>
		/// <param name="dbOperation">The context</param>
		/// <param name="isReusingCmd">whether the command is being re-used</param>
		protected override void AddUpdateWhereParametersForDHO(
            int groupNumber,
            EntityDHO baseDHO, 
			IDbCommand command, 
			DbOperationContext dbOperation, 
			bool isReusingCmd) 
		{
			// Only the key goes into the where parameters, matching GetWhereClause, since no
			// revision columns exist.
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			GroupExpenseTaxAcctsDHO theDHO = (GroupExpenseTaxAcctsDHO) baseDHO;
			// The Wh prefix keeps this name apart from ?lGrpExpId used in the SET clause; both
			// carry the same GrpExpId value from one DHO.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlGrpExpId", DbType.Int32, theDHO.GrpExpId);
		}

		/// <summary>
		/// Build the set clause of update logic
		/// </summary>
		/// <param name="groupNumber">the group number</param>
		/// <returns>the set clause</returns>
		protected override string GetUpdateColumnsForGroup(int groupNumber) 
		{
			string fields = base.GetUpdateColumnsForGroup(groupNumber);
			if (fields != null && fields.Length > 0) 
			{       
				fields = fields + ", ";
			}
			switch (groupNumber) 
			{
				case 0:
					// Each assignment name must match a parameter added in
					// AddUpdateCommandParametersForDHO for group 0, or the command fails for an
					// unbound parameter.
					fields = fields + @"lGrpExpId = ?lGrpExpId, lUicEAcId = ?lUicEAcId, lUicEDpId = ?lUicEDpId, lCppEAcId = ?lCppEAcId, lCppEDpId = ?lCppEDpId, lWcbEAcId = ?lWcbEAcId, lWcbEDpId = ?lWcbEDpId, lEhtEAcId = ?lEhtEAcId, lEhtEDpId = ?lEhtEDpId, lQppEAcId = ?lQppEAcId, lQppEDpId = ?lQppEDpId, lQhipEAcId = ?lQhipEAcId, lQhipEDpId = ?lQhipEDpId, lQpipEAcId = ?lQpipEAcId, lQpipEDpId = ?lQpipEDpId";
					break;
				default:
                    throw new ApplicationException(string.Format(
                        "Group {0} is not supported by {1}.", 
                        groupNumber.ToString(), 
                        this.GetType().Name));
			}
			return fields;
	    }

		/// <summary>
		/// Get the where clause of update logic
		/// </summary>
		/// <returns>the where clause</returns>
		protected override string GetWhereClause() 
		{
			string whereStr = base.GetWhereClause();
			string whereForKey = "lGrpExpId = ?WhlGrpExpId";
			// With no base condition the key test stands alone; otherwise both are wrapped in
			// parentheses so an OR in the base condition cannot loosen the key match.
			if (whereStr == null || whereStr.Length == 0) 
			{       
				whereStr = whereForKey;
			}
			else 
			{
				// For example, a base clause "a = 1 OR b = 2" becomes "(a = 1 OR b = 2) AND
				// (lGrpExpId = ?WhlGrpExpId)".
				whereStr = String.Format("({0}) AND ({1})", whereStr, whereForKey);
			}
			return whereStr;
		}

		/// <summary>
		/// The singleton instance of the DLO.
		/// </summary>
		public static new GroupExpenseTaxAcctsDLO Instance
		{
			get 
			{
				// The instance is created lazily without a lock, so two threads reaching this
				// first at once may each build one; the class holds no state, so either instance
				// serves the same.
				if (s_DLO == null)
				{
					s_DLO = new GroupExpenseTaxAcctsDLO();
				}
				return s_DLO;
			}
		}
	}
}
