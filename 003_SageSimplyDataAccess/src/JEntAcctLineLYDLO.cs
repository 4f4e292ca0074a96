namespace Sage.Simply.DataAccess
{
	using System;
	using System.Text;
	using System.Data;
	using Sage.Simply.DataTypes.PropertyEnums;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

	/// <summary>
	/// Record Data Object (DLO) for JEntAcctLineLYs.
	/// </summary>
	public class JEntAcctLineLYDLO : SimplyDLO
	{
		#region Fields
		/// <summary>
		/// Lazily created by Instance; holds the one shared DLO for this table.
		/// </summary>
		private static JEntAcctLineLYDLO s_DLO = null;
		#endregion
		
		#region .ctors
		/// <summary>
		/// Protected constructor, so that there is only one DLO of each type.  This 
		/// is why this class is a singleton and can only be acquired using the public 
		/// <see cref="Instance"/> property.
		/// </summary>
		protected JEntAcctLineLYDLO()
		{
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets the name of the table.
		/// </summary>
		/// <value>The name of the table.</value>
		public override string TableName
		{
			get
			{
				return "tJEntLYA";
			}
		}

		/// <summary>
		/// Gets the primary key column names.
		/// </summary>
		/// <value>The primary key column names.</value>
		public override string PrimaryKeyColumnNames
		{
			get
			{
				// Same three columns, in the same order, that GetKeyFromReader reads by position
				// and LookupKeyColumnNames returns.
				return "lJEntId, nLineNum, lCompId";
			}
		}

		/// <summary>
		/// Gets the column names used for revision.
		/// </summary>
		/// <value>The column names used for revision.</value>
		public override string RevisionColumnNames
		{
			get
			{
				// An empty string here means no column of this table is used for revision checks.
				return "";
			}
		}
		#endregion
		
		#region per-Entity methods
		/// <summary>
		/// Creates a DHO 
		/// </summary>
		/// <returns>The created DHO</returns>
		public override EntityDHO CreateDHO()
		{
			return new JEntAcctLineLYDHO();
		}

		/// <summary>
		/// Load the keys from a row to create a KeyInfoBase instance.
		/// </summary>
		/// <param name="reader">The reader with the data loaded</param>
		/// <returns>A KeyInfoBase instance</returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Columns 0, 1 and 2 are read by position, so the key columns must come first in the
			// select and in this order: entry id, line number, company id. A null in any of them
			// reads as 0.
			int id = EntityDLO.GetInt32(reader, 0, 0);
			short lineNum = EntityDLO.GetInt16(reader, 1, 0);
			int compId = EntityDLO.GetInt32(reader, 2, 0);

			return new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYAKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYAKey(id, lineNum, compId));
		}

		/// <summary>
		/// Given a PropertyEnum, get the approriate column name
		/// </summary>
		/// <param name="value">the enum to convert into a column name</param>
		/// <returns>The column name requested</returns>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string ret = null;
			// Properties not listed here, including the account and department ids, map to null
			// rather than throwing.
			switch ((JEntAcctLineLYProperty)value)
			{
				case JEntAcctLineLYProperty.Id:
					ret = "lJEntId";
					break;

				case JEntAcctLineLYProperty.LineNum:
					ret = "nLineNum";
					break;

				case JEntAcctLineLYProperty.HomeAmount:
					ret = "dAmount";
					break;

				case JEntAcctLineLYProperty.ForeignAmount:
					ret = "dAmountFor";
					break;

				case JEntAcctLineLYProperty.Comment:
					ret = "szComment";
					break;

				case JEntAcctLineLYProperty.CompId:
					ret = "lCompId";
					break;

			}

			return ret;
		}

		/// <summary>
		/// Append the value of the given enum in the given DHO as a parameter
		/// </summary>
		/// <param name="command">The command object</param>
		/// <param name="parameterName">The parameter name used for the value in SQL</param>
		/// <param name="sortOrder">The enum that identifies the value</param>
		/// <param name="dho">The DHO containing the data</param>
		/// <returns>The IDbDataParameter that was added</returns>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			JEntAcctLineLYDHO jEntAcctLineLY = (JEntAcctLineLYDHO)dho;
			IDbDataParameter param = command.CreateParameter();
			// Only the properties below can be bound as values; any other property throws rather
			// than adding an untyped parameter.
			switch ((JEntAcctLineLYProperty)sortOrder.Property)
			{

				case JEntAcctLineLYProperty.Id:
					param.Value = jEntAcctLineLY.JEntId;
					param.DbType = DbType.Int32;
					break;

				case JEntAcctLineLYProperty.LineNum:
					param.Value = jEntAcctLineLY.LineNum;
					param.DbType = DbType.Int16;
					break;

				case JEntAcctLineLYProperty.HomeAmount:
					param.Value = jEntAcctLineLY.HomeAmount;
					param.DbType = DbType.Double;
					break;

				case JEntAcctLineLYProperty.ForeignAmount:
					param.Value = jEntAcctLineLY.ForeignAmount;
					param.DbType = DbType.Double;
					break;

				case JEntAcctLineLYProperty.Comment:
					param.Value = jEntAcctLineLY.Comment;
					param.DbType = DbType.String;
					// Size is taken from the current text, so a null Comment throws here; an empty
					// Comment gives a size of 0.
					param.Size = jEntAcctLineLY.Comment.Length;
					break;

				case JEntAcctLineLYProperty.CompId:
					param.Value = jEntAcctLineLY.CompId;
					param.DbType = DbType.Int32;
					break;

				default:
					// InvalidCastException is what callers see for an unsupported property, not
					// ArgumentException.
					throw new InvalidCastException("Unknown property given.");
			}

			param.ParameterName = parameterName;
			command.Parameters.Add(param);

			return param;
		}

		/// <summary>
		/// Get the key columns from the given ID
		/// </summary>
		/// <param name="key">The ID whose columns we want</param>
		/// <returns>The table column names for the given ID</returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] columns = null;
			if (key is KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYAKey>)
			{
				// The key columns must match PrimaryKeyColumnNames, or lookups by key would filter
				// on different columns than rows are stored under.
				columns = new string[] {"lJEntId", "nLineNum", "lCompId"};
			}
			else
			{
				Log.Error(LogCategory.SimplyDataAccess, "Bad key type given for JEntAcctLineLY");
				throw new ArgumentException("Unknown key type", "key");
			}

			return columns;
		}

		/// <summary>
		/// Fill in a dho from an IDataRecord
		/// </summary>
		/// <param name="groupNumber">The group number</param>
		/// <param name="record">The record to read the data from</param>
		/// <param name="baseDHO">The DHO to fill in</param>
		/// <param name="currentColumn">The column the record is currently at</param>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class reads its own columns first and advances currentColumn, so this
			// group's columns start wherever it stopped.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			JEntAcctLineLYDHO jEntAcctLineLYDHO = (JEntAcctLineLYDHO)baseDHO;

			switch (groupNumber)
			{
				case 0:
					// This read order must match the column list in SelectFieldsForGroup exactly;
					// a null column falls back to 0, 0.0 or an empty string.
					jEntAcctLineLYDHO.JEntId = EntityDLO.GetInt32(record, currentColumn++, 0);
					jEntAcctLineLYDHO.LineNum = EntityDLO.GetInt16(record, currentColumn++, 0);
					jEntAcctLineLYDHO.AcctId = EntityDLO.GetInt32(record, currentColumn++, 0);
					jEntAcctLineLYDHO.HomeAmount = EntityDLO.GetDouble(record, currentColumn++, 0.0);
					jEntAcctLineLYDHO.ForeignAmount = EntityDLO.GetDouble(record, currentColumn++, 0.0);
					jEntAcctLineLYDHO.Comment = EntityDLO.GetString(record, currentColumn++, String.Empty);
					jEntAcctLineLYDHO.AcctDptId = EntityDLO.GetInt32(record, currentColumn++, 0);
					jEntAcctLineLYDHO.CompId = EntityDLO.GetInt32(record, currentColumn++, 0);

					// Marked unchanged last, after every setter above, so the row just loaded is
					// not taken as an edit to save.
					jEntAcctLineLYDHO.IsUnchanged = true;

					break;

				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}

		/// <summary>
		/// Fill the fields for the given group number in the SQL select statement
		/// </summary>
		/// <param name="groupNumber">The group number</param>
		/// <returns>The select string</returns>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			string strRet = base.SelectFieldsForGroup(groupNumber);

			// A separator is only added when the base class already produced columns, so the list
			// never starts with a comma.
			if (strRet != null && strRet.Length > 0)
			{
				strRet += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					// Same order that FillDHOFromReader reads these fields back in.
					strRet += "lJEntId, nLineNum, lAcctId, dAmount, dAmountFor, szComment, lAcctDptId, lCompId";
					break;

				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}

			return strRet;
		}

		/// <summary>
		/// Get the list of column names and parameter names for a simple insert statement
		/// </summary>
		/// <param name="columnNames">The insert column names</param>
		/// <param name="paramStr">The insert parameter names</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);

			// Both builders get a separator together, so the column list and the parameter list
			// stay in step.
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			columnNames.Append("lJEntId, nLineNum, lAcctId, dAmount, dAmountFor, szComment, lAcctDptId, lCompId");
			// Each ?name here must match a parameter name added in
			// AddInsertCommandParametersForDHO.
			paramStr.Append("?lJEntId, ?nLineNum, ?lAcctId, ?dAmount, ?dAmountFor, ?szComment, ?lAcctDptId, ?lCompId");
		}

		/// <summary>
		/// Add insert parameters association with the given DHO
		/// </summary>
		/// <param name="baseDHO">Add the parameter values from this DHO</param>
		/// <param name="command">Add the parameters to this command</param>
		/// <param name="dbOperation">the comamnd will be opened in this DbOperation</param>
		/// <param name="isReusingCmd">true of we are recyling the command, false if this is a new command</param>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			JEntAcctLineLYDHO jEntAcctLineLYDHO = (JEntAcctLineLYDHO)baseDHO;

			// The parameter names must match those written by GetInsertColumns.
			EntityDLO.AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, jEntAcctLineLYDHO.JEntId);
			EntityDLO.AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, jEntAcctLineLYDHO.LineNum);
			EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, jEntAcctLineLYDHO.AcctId);
			EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, jEntAcctLineLYDHO.HomeAmount);
			EntityDLO.AddParameter(command, isReusingCmd, "?dAmountFor", DbType.Double, jEntAcctLineLYDHO.ForeignAmount);
			EntityDLO.AddParameter(command, isReusingCmd, "?szComment", DbType.String, jEntAcctLineLYDHO.Comment);
			EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, jEntAcctLineLYDHO.AcctDptId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, jEntAcctLineLYDHO.CompId);
		}

		/// <summary>
		/// Add update parameters association with the given DHO
		/// </summary>
		/// <param name="groupNumber">The group number we are currently processing</param>
		/// <param name="baseDHO">Add the parameter values from this DHO</param>
		/// <param name="command">Add the parameters to this command</param>
		/// <param name="dbOperation">the comamnd will be opened in this DbOperation</param>
		/// <param name="isReusingCmd">true of we are recyling the command, false if this is a new command</param>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			JEntAcctLineLYDHO jEntAcctLineLYDHO = (JEntAcctLineLYDHO)baseDHO;

			switch (groupNumber)
			{
				case 0:
					// The key columns are also set from the DHO, so an update can move a row to a
					// new key; the where clause still finds it by the Wh parameters.
					EntityDLO.AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, jEntAcctLineLYDHO.JEntId);
					EntityDLO.AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, jEntAcctLineLYDHO.LineNum);
					EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, jEntAcctLineLYDHO.AcctId);
					EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, jEntAcctLineLYDHO.HomeAmount);
					EntityDLO.AddParameter(command, isReusingCmd, "?dAmountFor", DbType.Double, jEntAcctLineLYDHO.ForeignAmount);
					EntityDLO.AddParameter(command, isReusingCmd, "?szComment", DbType.String, jEntAcctLineLYDHO.Comment);
					EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, jEntAcctLineLYDHO.AcctDptId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, jEntAcctLineLYDHO.CompId);
					break;

				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}

		/// <summary>
		/// Add update parameters to the where statement for the given DHO
		/// </summary>
		/// <param name="groupNumber">The group number we are currently processing</param>
		/// <param name="baseDHO">Add the parameter values from this DHO</param>
		/// <param name="command">Add the parameters to this command</param>
		/// <param name="dbOperation">the comamnd will be opened in this DbOperation</param>
		/// <param name="isReusingCmd">true of we are recyling the command, false if this is a new command</param>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			JEntAcctLineLYDHO jEntAcctLineLYDHO = (JEntAcctLineLYDHO)baseDHO;

			//There is both a where parameter and an insert parameter for each of these (for a key column)
			//The where parameter has "Wh" pre-pended to the name to indicate it is for the where clause
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlJEntId", DbType.Int32, jEntAcctLineLYDHO.JEntId);
			// The key is read from the DHO's current fields, so these must still hold the stored
			// key when the update runs.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, jEntAcctLineLYDHO.LineNum);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, jEntAcctLineLYDHO.CompId);
		}

		
		/// <summary>
		/// Get the update column assignment statements for the given group without the beginning "UPDATE ..." keyword
		/// </summary>
		/// <param name="groupNumber">The group number we are currently processing</param>
		/// <returns>The update statements</returns>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string strRet = base.GetUpdateColumnsForGroup(groupNumber);

			if (strRet != null && strRet.Length > 0)
			{
				strRet += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					// Every ?name here must match a parameter added in
					// AddUpdateCommandParametersForDHO for group 0.
					strRet += "lJEntId = ?lJEntId, nLineNum = ?nLineNum, lAcctId = ?lAcctId, dAmount = ?dAmount, dAmountFor = ?dAmountFor, szComment = ?szComment, lAcctDptId = ?lAcctDptId, lCompId = ?lCompId";
					break;

				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}

			return strRet;
		}

		/// <summary>
		/// Gets the where clause.
		/// </summary>
		/// <returns>a SQL where clause</returns>
		protected override string GetWhereClause()
		{
			string strRet = base.GetWhereClause();
			// Uses only the Wh-prefixed names, so they cannot clash with the same-named SET
			// parameters.
			string strAdd = "lJEntId = ?WhlJEntId AND nLineNum = ?WhnLineNum AND lCompId = ?WhlCompId";
			if (strRet == null || strRet.Length == 0)
			{
				strRet = strAdd;
			}
			else
			{
				// Both parts are wrapped in brackets so an OR in the base clause cannot escape the
				// key filter.
				strRet = String.Format("({0}) AND ({1})", strRet, strAdd);
			}
			return strRet;
		}

		/// <summary>
		/// Tell the given child DHO who his parent is in code
		/// </summary>
		/// <param name="parent">the parent</param>
		/// <param name="child">the child</param>
		public override void ResolveParentRelationships(EntityDHO parent, EntityDHO child)
		{
			JEntAcctLineLYDHO jEntAcctLineLYDHO = (JEntAcctLineLYDHO)child;

			if (parent is JournalEntryLYDHO)
			{
				JournalEntryLYDHO jEntDHO = (JournalEntryLYDHO)parent;
				// The child takes both parts of the parent's key, so the line stays filed under
				// that entry and company.
				jEntAcctLineLYDHO.JEntId = jEntDHO.ID;
				jEntAcctLineLYDHO.CompId = jEntDHO.CompId;
			}
			else
			{
				// Any other parent type is left to the base class.
				base.ResolveParentRelationships(parent, child);
			}
		}

		/// <summary>
		/// Deletes the account lines of the specified JournalEntryLY.
		/// </summary>
		/// <param name="parentDHO">The parent</param>
		/// <param name="dbOperation">An open operation to use to delete the records</param>
		/// <returns>the number of rows deleted</returns>
		public int DeleteForParent(JournalEntryLYDHO parentDHO, DbOperationContext dbOperation)
		{
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.SimplyDataAccess))
			{
				Log.DebugFormat(LogCategory.SimplyDataAccess, "Deleting jEntAcctLineLYs for JournalEntryLY = {0}", parentDHO.Key.ToString());
			}

			int intRet = 0;

			using (IDbCommand cmd = dbOperation.CreateCommand())
			{
				cmd.CommandType = CommandType.Text;

				int id = parentDHO.ID;
				EntityDLO.AddParameter(cmd, false, "?JEntId", DbType.Int32, id);
				int compId = parentDHO.CompId;
				EntityDLO.AddParameter(cmd, false, "?CompId", DbType.Int32, compId);

				// Removes every line of the entry for that company in one statement, whatever its
				// line number. The table name is written into the SQL text; the key values are
				// passed as parameters.
				cmd.CommandText = String.Format("DELETE FROM `{0}` WHERE lJEntId=?JEntId AND lCompId=?CompId", TableName);
				if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Database))
				{
					Log.DebugFormat(LogCategory.Database, "Deleting jEntAcctLineLYs: {0}", Helpers.DumpCommandAndParameters(cmd));
				}
				// Returns 0, not an error, when the entry has no lines.
				intRet = cmd.ExecuteNonQuery();
			}
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.SimplyDataAccess))
			{
				Log.DebugFormat(LogCategory.SimplyDataAccess, "Deleted {0} jEntAcctLineLYs.", intRet.ToString());
			}
			return intRet;
		}
		#endregion Methods

		#region Static Properties
		/// <summary>
		/// Grab a singleton reference to the DLO.
		/// </summary>
		/// <value>A singleton reference to the DLO.</value>
		public static JEntAcctLineLYDLO Instance
		{
			get
			{
				// Instantiate the DLO if it has not already been
				if (null == s_DLO)
				{
					s_DLO = new JEntAcctLineLYDLO();
				}

				return s_DLO;
			}
		}
		#endregion

	}
}
