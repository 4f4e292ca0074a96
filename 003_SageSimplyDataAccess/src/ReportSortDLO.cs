using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Data Access Layer Object for tRptSort records.
	/// </summary>
	public class ReportSortDLO : SimplyDLO
	{
		#region Member Variables

		/// <summary>
		/// Created lazily by Instance with no locking, so two threads that first touch Instance
		/// together may each build their own DLO.
		/// </summary>
		private static ReportSortDLO s_DLO = null;

		#endregion
		#region Constructors

		/// <summary>
		/// Protected Default Constructor
		/// </summary>
		protected ReportSortDLO()
			: base()
		{

		}

		#endregion
		#region Table-specific Properties

		/// <summary>
		/// Name of the table that this DLO handles
		/// </summary>
		public override string TableName
		{
			get
			{
				return "tRptSort";
			}
		}

		/// <summary>
		/// Returns a list of human-readable column names that comprise
		/// the primary key for this table.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get
			{
				// Must name the same three columns, in the same order, as LookupKeyColumnNames,
				// GetKeyFromReader and GetWhereClause.
				return "lUserId, lReportId, lRptOptId";
			}
		}

		/// <summary>
		///  Column name of the column that is be used as the record revision.
		/// </summary>
		public override string RevisionColumnNames
		{
			get
			{
				// An empty string means this table has no revision column, so updates here are
				// matched on key alone.
				return "";
			}
		}

		#endregion
		#region Abstract Inherited Methods

		/// <summary>
		/// Create a new DHO for this table.
		/// </summary>
		/// <returns>A strong-typed DHO object.</returns>
		public override EntityDHO CreateDHO()
		{
			return new ReportSortDHO();
		}

		/// <summary>
		/// GetKeyFromReader creates a KeyInfoBase object from the reader pass to the method.
		/// This is used when you need to build a key from a DataReader Execute method when
		/// processing results from joined tables.
		/// </summary>
		/// <param name="reader">reader to get field information from</param>
		/// <returns>Key value that is obtained from the reader or null if key could not be obtained.</returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Reads the key by fixed positions 0, 1 and 2, so the reader's first three columns
			// must be lUserId, lReportId and lRptOptId in that order, as the group 0 select list
			// gives them.
			int userId = GetInt32(reader, 0);
			int reportId = GetInt32(reader, 1);
			int rptOptId = GetInt32(reader, 2);
			return new KeyInfo<RptSortKey>(new RptSortKey(userId, reportId, rptOptId));
		}

		/// <summary>
		/// Gets a column name string for the enum passed to the method.
		/// </summary>
		/// <param name="value">ReportSortProperty member</param>
		/// <returns>A string that represents this column in this table, or null if value not found.</returns>
		/// <exception cref="InvalidCastException">Raised when a value that is not a ReportSortProperty is passed</exception>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string columnName = null;
			// The cast throws InvalidCastException for any other enum type; a ReportSortProperty
			// with no case here returns null instead.
			ReportSortProperty property = (ReportSortProperty)value;
			switch (property)
			{
				case ReportSortProperty.UserId: columnName = "lUserId"; break;
				case ReportSortProperty.ReportId: columnName = "lReportId"; break;
				case ReportSortProperty.UserDefined: columnName = "bUseDfind"; break;
				case ReportSortProperty.Sort1: columnName = "nSort1"; break;
				case ReportSortProperty.Sort2: columnName = "nSort2"; break;
				case ReportSortProperty.Sort4: columnName = "nSort4"; break;
				case ReportSortProperty.Sort3: columnName = "nSort3"; break;
				case ReportSortProperty.Descend1: columnName = "bDescend1"; break;
				case ReportSortProperty.Descend2: columnName = "bDescend2"; break;
				case ReportSortProperty.Descend3: columnName = "bDescend3"; break;
				case ReportSortProperty.Descend4: columnName = "bDescend4"; break;
				case ReportSortProperty.ReportOptionsID: columnName = "lRptOptId"; break;
			}
			return columnName;
		}

		/// <summary>
		/// Appends the parameter for the value in the SR for the command passes and then
		/// returns that parameter with the correct parameter name.  You can do math operations here
		/// and account for other special types of concatentation or "special" types that
		/// need to have specific translations.
		/// </summary>
		/// <param name="command">DbCommand to add parameters to</param>
		/// <param name="parameterName">Parameter name to inform the method of</param>
		/// <param name="sortOrder">The sort order that is being processed</param>
		/// <param name="dho">The data object retrieved from the SR</param>
		/// <returns>A DbParameter with the proper type and value stored.</returns>
		/// <exception cref="InvalidCastException">Raised when an unknown ReportSortProperty is passed</exception>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder,
			EntityDHO dho)
		{
			ReportSortDHO theDHO = (ReportSortDHO)dho;
			IDbDataParameter param = command.CreateParameter();
			ReportSortProperty property = (ReportSortProperty)sortOrder.Property;
			switch (property)
			{
				case ReportSortProperty.UserId : param.Value = theDHO.UserId; param.DbType = DbType.Int32; break;
				case ReportSortProperty.ReportId : param.Value = theDHO.ReportId; param.DbType = DbType.Int32; break;
				// Boolean flags are bound as DbType.Byte to match the byte-backed columns read
				// back by GetBooleanByte.
				case ReportSortProperty.UserDefined : param.Value = theDHO.UserDefined; param.DbType = DbType.Byte; break;
				case ReportSortProperty.Sort1 : param.Value = theDHO.Sort1; param.DbType = DbType.Int16; break;
				case ReportSortProperty.Sort2 : param.Value = theDHO.Sort2; param.DbType = DbType.Int16; break;
				case ReportSortProperty.Sort4 : param.Value = theDHO.Sort4; param.DbType = DbType.Int16; break;
				case ReportSortProperty.Sort3 : param.Value = theDHO.Sort3; param.DbType = DbType.Int16; break;
				case ReportSortProperty.Descend1 : param.Value = theDHO.Descend1; param.DbType = DbType.Byte; break;
				case ReportSortProperty.Descend2 : param.Value = theDHO.Descend2; param.DbType = DbType.Byte; break;
				case ReportSortProperty.Descend3 : param.Value = theDHO.Descend3; param.DbType = DbType.Byte; break;
				case ReportSortProperty.Descend4 : param.Value = theDHO.Descend4; param.DbType = DbType.Byte; break;
				case ReportSortProperty.ReportOptionsID : param.Value = theDHO.ReportOptionsID; param.DbType = DbType.Int32; break;
				// Unlike ColumnNameFromEnum, an unknown property throws here rather than returning
				// null.
				default: throw new InvalidCastException("Unknown property given.");
			}
			param.ParameterName = parameterName;
			command.Parameters.Add(param);
			return param;
		}

		/// <summary>
		/// Implementation uses key to determine how to search for database.
		/// </summary>
		/// <param name="key">Identifying key.</param>
		/// <returns>Array of string names of columns to use in where clause, indexed
		/// the same way as GetKeyValues returns values.</returns>
		/// <exception cref="ArgumentException">Raised when an unknown key type is passed.</exception>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] columnNames = null;
			if (key is KeyInfo<RptSortKey>)
			{
				// Column order must match the order in which the key values are given for the
				// WHERE clause: user, report, options.
				columnNames = new string[] {
					"lUserId", "lReportId", "lRptOptId"
				};
			}
			else
			{
				Log.Error(LogCategory.Error, "Bad key type given for ReportSort");
				throw new ArgumentException("Unknown key type", "key");
			}

			return columnNames;
		}

		#endregion
		#region Specialized Override Methods

		/// <summary>
		/// Fill a Data Object from the reader that is passed in based on the group number passed in.
		/// </summary>
		/// <param name="groupNumber">The group number to use to determine what fields to get from
		/// the reader.</param>
		/// <param name="record">Reader to get data out of</param>
		/// <param name="baseDHO">DHO object to store read values into</param>
		/// <param name="currentColumn">Column number within the reader (will increment as passed for each read)</param>
		/// <exception cref="ApplicationException">Raised if a groupNumber is requested that this method does not support</exception>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// Base columns are read first and advance currentColumn, so this group's columns must
			// follow them in the select list in this same order.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			ReportSortDHO rthd = (ReportSortDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					rthd.UserId = GetInt32 (record, currentColumn++);
					rthd.ReportId = GetInt32 (record, currentColumn++);
					rthd.UserDefined = GetBooleanByte (record, currentColumn++);
					rthd.Sort1 = GetInt16 (record, currentColumn++);
					rthd.Sort2 = GetInt16 (record, currentColumn++);
					// Sort4 is read before Sort3 to match the column order in
					// SelectFieldsForGroup; swapping only one side would put each value in the
					// other property.
					rthd.Sort4 = GetInt16 (record, currentColumn++);
					rthd.Sort3 = GetInt16 (record, currentColumn++);
					rthd.Descend1 = GetBooleanByte (record, currentColumn++);
					rthd.Descend2 = GetBooleanByte (record, currentColumn++);
					rthd.Descend3 = GetBooleanByte (record, currentColumn++);
					rthd.Descend4 = GetBooleanByte (record, currentColumn++);
					rthd.ReportOptionsID = GetInt32 (record, currentColumn++);
					break;

				default: 
					throw new ApplicationException (string.Format ("Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name));
			}
			// Marks the freshly loaded object as unchanged so that filling its properties above is
			// not treated as an edit.
			rthd.IsUnchanged = true;
		}

		/// <summary>
		/// Returns the SQL enumeration of fields based on groupnumber passed into it.
		/// </summary>
		/// <param name="groupNumber">The group number to use to determine what fields should be used.</param>
		/// <returns>SQL field list as a string to include after SELECT in a select statement (without the SELECT)</returns>
		/// <exception cref="ApplicationException">if groupNumber is now supported by this DLO</exception>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			string fields = base.SelectFieldsForGroup (groupNumber);
			// The separator is added only when the base class gave fields, so an empty base list
			// yields no leading comma.
			if ((fields != null) && (fields.Length > 0)) fields += ", ";

			switch (groupNumber)
			{
				case 0 :
					// The verbatim string spans two lines; the line break and indent become
					// whitespace inside the field list, which SQL accepts.
					fields += @"lUserId, lReportId, bUseDfind, nSort1, nSort2, nSort4, nSort3, bDescend1, bDescend2, bDescend3, bDescend4, 
                        lRptOptId";
					break;

				default:
					throw new ApplicationException (string.Format ("Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name));
			}

			return fields;
		}

		/// <summary>
		/// Fills a string builder with the list of fields to use for insert operations.
		/// </summary>
		/// <param name="columnNames">Pre-instantiated string builder that should be filled with the comma
		/// separated list of column names</param>
		/// <param name="paramStr">Pre-instantiated string builder that should be filled with the same
		/// number of parameters as columnNames, with the parameter prefix before each one (for example, "?UserName")</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
			// Both builders get a separator together, keeping column names and parameter names
			// aligned one to one.
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			columnNames.Append ("lUserId, lReportId, bUseDfind, nSort1, nSort2, nSort4, nSort3, bDescend1, bDescend2, bDescend3, bDescend4, lRptOptId");
			// Parameter names here must match the names bound in AddInsertCommandParametersForDHO
			// exactly, including the ? prefix.
			paramStr.Append ("?lUserId, ?lReportId, ?bUseDfind, ?nSort1, ?nSort2, ?nSort4, ?nSort3, ?bDescend1, ?bDescend2, ?bDescend3, ?bDescend4, ?lRptOptId");
		}

		/// <summary>
		/// Add the fields of a Data Object to the command passed in.  The fields should
		/// return true from a call to GetInsertColumns() and should have the same parameter
		/// names and sequence.
		/// </summary>
		/// <param name="baseDHO">Data object to pull field values from.</param>
		/// <param name="command">Command to add parameters to</param>
		/// <param name="dbOperation">Type of operation we're preparing parameters for</param>
		/// <param name="isReusingCmd">True if the given command was used in a previous call and is in a prepared
		/// state (meaning that we can't call command.Parameters.Clear() first)</param>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation,
			bool isReusingCmd)
		{
			// Base parameters are added first, mirroring the order used in GetInsertColumns.
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			ReportSortDHO rthd = (ReportSortDHO)baseDHO;
			AddParameter (command, isReusingCmd, "?lUserId", DbType.Int32, rthd.UserId);
			AddParameter (command, isReusingCmd, "?lReportId", DbType.Int32, rthd.ReportId);
			AddParameter (command, isReusingCmd, "?bUseDfind", DbType.Byte, rthd.UserDefined);
			AddParameter (command, isReusingCmd, "?nSort1", DbType.Int16, rthd.Sort1);
			AddParameter (command, isReusingCmd, "?nSort2", DbType.Int16, rthd.Sort2);
			AddParameter (command, isReusingCmd, "?nSort4", DbType.Int16, rthd.Sort4);
			AddParameter (command, isReusingCmd, "?nSort3", DbType.Int16, rthd.Sort3);
			AddParameter (command, isReusingCmd, "?bDescend1", DbType.Byte, rthd.Descend1);
			AddParameter (command, isReusingCmd, "?bDescend2", DbType.Byte, rthd.Descend2);
			AddParameter (command, isReusingCmd, "?bDescend3", DbType.Byte, rthd.Descend3);
			AddParameter (command, isReusingCmd, "?bDescend4", DbType.Byte, rthd.Descend4);
			AddParameter (command, isReusingCmd, "?lRptOptId", DbType.Int32, rthd.ReportOptionsID);
		}

		/// <summary>
		/// Add the given Data Object's fields to the command passed in.  This needs to match
		/// the results returned by the GetUpdateColumnsForGroup() method call with the given
		/// groupNumber and assumes WHERE parameters will be added later.
		/// </summary>
		/// <param name="groupNumber">Set of fields to add (this should be the same groupNumber used
		/// when calling GetUpdateColumnsForGroup())</param>
		/// <param name="baseDHO">Data object to pull field values from</param>
		/// <param name="command">Command to add parameters to</param>
		/// <param name="dbOperation">Type of operation we're preparing parameters for</param>
		/// <param name="isReusingCmd">True if the given command was used in a previous call and is in a prepared
		/// state (meaning that we can't call command.Parameters.Clear() first)</param>
		/// <exception cref="ApplicationException">if groupNumber is now supported by this DLO</exception>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			ReportSortDHO rthd = (ReportSortDHO)baseDHO;
			switch(groupNumber)
			{
				case 0 :
					// The key columns are written too, so an update can move a row to a new key;
					// the old key comes from the Whl parameters.
					AddParameter (command, isReusingCmd, "?lUserId", DbType.Int32, rthd.UserId);
					AddParameter (command, isReusingCmd, "?lReportId", DbType.Int32, rthd.ReportId);
					AddParameter (command, isReusingCmd, "?bUseDfind", DbType.Byte, rthd.UserDefined);
					AddParameter (command, isReusingCmd, "?nSort1", DbType.Int16, rthd.Sort1);
					AddParameter (command, isReusingCmd, "?nSort2", DbType.Int16, rthd.Sort2);
					AddParameter (command, isReusingCmd, "?nSort4", DbType.Int16, rthd.Sort4);
					AddParameter (command, isReusingCmd, "?nSort3", DbType.Int16, rthd.Sort3);
					AddParameter (command, isReusingCmd, "?bDescend1", DbType.Byte, rthd.Descend1);
					AddParameter (command, isReusingCmd, "?bDescend2", DbType.Byte, rthd.Descend2);
					AddParameter (command, isReusingCmd, "?bDescend3", DbType.Byte, rthd.Descend3);
					AddParameter (command, isReusingCmd, "?bDescend4", DbType.Byte, rthd.Descend4);
					AddParameter (command, isReusingCmd, "?lRptOptId", DbType.Int32, rthd.ReportOptionsID);
					break;
				
				default: 
					throw new ApplicationException (string.Format ("Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// This is the same as AddUpdateCommandParametersForDHO, except that it should ONLY add
		/// parameters for WHERE clause values.
		/// </summary>
		/// <param name="groupNumber">Group number which is the same as was passed to  GetUpdateColumnsForGroup and
		/// AddUpdateCommandParametersForDHO</param>
		/// <param name="baseDHO">Data object to pull field values from.</param>
		/// <param name="command">Command to add parameters to</param>
		/// <param name="dbOperation">Type of operation we're preparing parameters for</param>
		/// <param name="isReusingCmd">True if the given command was used in a previous call and is in a prepared
		/// state (meaning that we can't call command.Parameters.Clear() first)</param>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO (groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			ReportSortDHO rthd = (ReportSortDHO)baseDHO;
			// Bound under separate Wh-prefixed names so the WHERE values stay distinct from the
			// SET values of the same columns.
			AddParameter (command, isReusingCmd, "?WhlUserId", DbType.Int32, rthd.UserId);
			AddParameter (command, isReusingCmd, "?WhlReportId", DbType.Int32, rthd.ReportId);
			AddParameter (command, isReusingCmd, "?WhlRptOptId", DbType.Int32, rthd.ReportOptionsID);
		}

		/// <summary>
		/// Get a string that represents the field = param list to use in an an SQL where
		/// clause for performing an SQL UPDATE operation that should only
		/// update the columnss/parameters supplied by the specified groupNumber.
		/// </summary>
		/// <param name="groupNumber">Group number to process fields for</param>
		/// <returns>List of fields and parameters with paremeters to use for update
		/// </returns>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string updateFields = base.GetUpdateColumnsForGroup (groupNumber);
			if ((updateFields != null) && (updateFields.Length > 0)) updateFields += ", ";

			switch(groupNumber)
			{
				case 0 :
					// Each ?name here must have a parameter added under that name in
					// AddUpdateCommandParametersForDHO for group 0.
					updateFields += @"lUserId = ?lUserId, lReportId = ?lReportId, bUseDfind = ?bUseDfind, nSort1 = ?nSort1, nSort2 = ?nSort2, nSort4 = ?nSort4, nSort3 = ?nSort3, bDescend1 = ?bDescend1, bDescend2 = ?bDescend2, bDescend3 = ?bDescend3, bDescend4 = ?bDescend4, lRptOptId = ?lRptOptId";							
					break;
				
				default: 
					throw new ApplicationException (string.Format ("Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name));
			}
			return updateFields;
		}

		/// <summary>
		/// This method returns the group of "WHERE" condition fields to uniquely identify the record,
		/// with the parameters matching the field names prefixed by "Whl".
		/// </summary>
		/// <returns>SQL WHERE fields suitable for a call to AddWhereFieldsAndParamsToCommand() to add
		/// the fields.</returns>
		protected override string GetWhereClause()
		{
			string whereClause = base.GetWhereClause();
			// Parameter names must match those bound in AddUpdateWhereParametersForDHO.
			string thisWhere = @"lUserId = ?WhlUserId AND lReportId = ?WhlReportId AND lRptOptId = ?WhlRptOptId";
			if (whereClause == null || whereClause.Length == 0)
				whereClause = thisWhere;
			else
				whereClause = string.Format("({0}) AND ({1})", whereClause, thisWhere);

			return whereClause;
		}

		#endregion

    	#region Singleton Access



		/// <summary>
		/// Singleton access for the DLO
		/// </summary>
		public static ReportSortDLO Instance
		{
			get
			{
				if (s_DLO == null)
					s_DLO = new ReportSortDLO();
				return s_DLO;
			}
		}

		#endregion
	}
}
