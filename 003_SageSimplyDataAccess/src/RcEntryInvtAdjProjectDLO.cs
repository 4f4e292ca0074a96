/*
 * Maps RcEntryInvtAdjProjectDHO objects to and from the tRCAdjLP table through SimplyDLO overrides
 * that build SQL text and bind parameters. Selecting and reading use the same seven-column order,
 * and the insert and update text carry placeholder names that AddParameter fills under the same
 * names. The update WHERE clause uses separate Wh-prefixed names for the three key columns. Each
 * override calls its base first and appends its own part after what the base produced. Only
 * property group 0 exists, and any other group throws ApplicationException. DeleteForParent issues
 * its own DELETE for every row under one adjustment line.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using PE = Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Data Layer Object (DLO) that handles db inserts, updates, and deletes for RcEntryInvtAdjProjectDHO's.
	/// Interesting constants for this DLO/table can be accessed through public properties.
	/// Typical usage is to get and use the singleton instance of this DLO.
	/// </summary>
	public class RcEntryInvtAdjProjectDLO : SimplyDLO
	{
		/// <summary>
		/// Singleton instance of this class.
		/// </summary>
		private static RcEntryInvtAdjProjectDLO s_DLO = null;

		/// <summary>
		/// Default (and only) constructor.  Protected for singleton pattern.  Use the Instance property
		/// to get the singleton instance of this class.
		/// </summary>
		protected RcEntryInvtAdjProjectDLO()
		{
		}

		/// <summary>
		/// The name of the table from the database that this DLO is servicing.
		/// </summary>
		public override string TableName
		{
			get
			{
				// Also placed inside backticks in the DELETE text built by DeleteForParent.
				return "tRCAdjLP";
			}
		}

		/// <summary>
		/// The key/primary key column name(s) of the table from the database that
		/// this DLO is servicing.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get
			{
				// The order matches the ordinals 0, 1 and 2 read by GetKeyFromReader and the
				// column list in LookupKeyColumnNames.
				return "lRCAdjId, nLineNumAc, nLineNumPj";
			}
		}

		/// <summary>
		/// The revision column name(s) of the table from the database that
		/// this DLO is servicing.  Returns an empty string as the table has no revision column.
		/// </summary>
		public override string RevisionColumnNames
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Creates an RcEntryInvtAdjProjectDHO exclusively for this DLO.
		/// </summary>
		/// <returns>Returns an RcEntryInvtAdjProjectDHO.</returns>
		public override EntityDHO CreateDHO()
		{
			// Each call returns a new, empty holder with every field at zero.
			return new RcEntryInvtAdjProjectDHO();
		}

		/// <summary>
		/// Creates a key object that represents only this item's key
		/// </summary>
		/// <param name="reader">The data record that the key should build itself from</param>
		/// <returns>A KeyInfo object that represents just this item's key</returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Reads the key by the fixed ordinals 0 to 2, so the record must start with lRCAdjId,
			// nLineNumAc and nLineNumPj in that order; a record laid out as in
			// SelectFieldsForGroup fits when the base adds no columns before them.
			Int32 rCAdjId = EntityDLO.GetInt32(reader, 0, 0);
			Int16 lineNumAc = EntityDLO.GetInt16(reader, 1, 0);
			Int16 lineNumPj = EntityDLO.GetInt16(reader, 2, 0);
			// Wrapped in KeyInfo of RCAdjLPKey, the one key type that LookupKeyColumnNames
			// accepts.
			return new KeyInfo<KeyInfoWrapper.RCAdjLPKey >(new KeyInfoWrapper.RCAdjLPKey(rCAdjId, lineNumAc, lineNumPj));
		}

		/// <summary>
		/// Gets the column name for the given property.
		/// </summary>
		/// <param name="value">The enumeration that uniquely identifies the property
		/// being requested.</param>
		/// <returns>The column name for the given property
		/// </returns>
		/// <remarks>
		/// If the enumeration given is not found (ie: doesn't belong to this DLO's data),
		/// null is given.
		/// </remarks>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// Stays null when no case matches, which is what callers receive for a property this
			// table has no column for.
			string foundColumnName = null;
			PE.RcEntryInvtAdjProjectProperty enumValue = (PE.RcEntryInvtAdjProjectProperty)value;
			
			switch (enumValue)
			{
				// Each column name carries a one-letter prefix that lines up with the DbType used
				// for it elsewhere in this class: l with Int32, n with Int16 and d with Double.
				case PE.RcEntryInvtAdjProjectProperty.RCAdjId:
					foundColumnName = "lRCAdjId";
					break;
				case PE.RcEntryInvtAdjProjectProperty.LineNumAc:
					foundColumnName = "nLineNumAc";
					break;
				case PE.RcEntryInvtAdjProjectProperty.LineNumPj:
					foundColumnName = "nLineNumPj";
					break;
				case PE.RcEntryInvtAdjProjectProperty.PrjId:
					foundColumnName = "lPrjId";
					break;
				case PE.RcEntryInvtAdjProjectProperty.Amt1:
					foundColumnName = "dAmt1";
					break;
				case PE.RcEntryInvtAdjProjectProperty.Amt2:
					foundColumnName = "dAmt2";
					break;
				case PE.RcEntryInvtAdjProjectProperty.Amt3:
					foundColumnName = "dAmt3";
					break;
			}
			return foundColumnName;
		}

		/// <summary>
		/// Creates a db parameter that is strongly typed to the data type of the
		/// property this key refers to, an necessary for comparing parameter-
		/// less fields like a GUID or date.
		/// </summary>
		/// <param name="command">Db command that will be modified to include the new parameter.</param>
		/// <param name="parameterName">String that identifies what the parameter's name should be in the query.</param>
		/// <param name="sortOrder">Propery and direction this parameter should sort on.</param>
		/// <param name="dho">Data holder object that contains the 'value' for the given SortProperty.  Will be
		/// cast to this DLO's DHO type.</param>
		/// <returns>A parameter that has been appended to the given query
		/// command's parameter list</returns>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			RcEntryInvtAdjProjectDHO rCEntryInvtAdjProjectDHO = (RcEntryInvtAdjProjectDHO)dho;
			// Created through the command, so the parameter is of the provider's own type for that
			// command.
			IDbDataParameter parameter = command.CreateParameter();
			// The sort property decides both the value taken from the holder and its DbType; for
			// example, Amt2 yields the holder's Amt2 as DbType.Double.
			PE.RcEntryInvtAdjProjectProperty enumValue = (PE.RcEntryInvtAdjProjectProperty)sortOrder.Property;
			switch (enumValue)
			{
				case PE.RcEntryInvtAdjProjectProperty.RCAdjId:
					parameter.Value = rCEntryInvtAdjProjectDHO.RCAdjId;
					parameter.DbType = DbType.Int32;
					break;
				case PE.RcEntryInvtAdjProjectProperty.LineNumAc:
					parameter.Value = rCEntryInvtAdjProjectDHO.LineNumAc;
					parameter.DbType = DbType.Int16;
					break;
				case PE.RcEntryInvtAdjProjectProperty.LineNumPj:
					parameter.Value = rCEntryInvtAdjProjectDHO.LineNumPj;
					parameter.DbType = DbType.Int16;
					break;
				case PE.RcEntryInvtAdjProjectProperty.PrjId:
					// The PrjId property enum maps to the holder's ProjectID property.
					parameter.Value = rCEntryInvtAdjProjectDHO.ProjectID;
					parameter.DbType = DbType.Int32;
					break;
				case PE.RcEntryInvtAdjProjectProperty.Amt1:
					parameter.Value = rCEntryInvtAdjProjectDHO.Amt1;
					parameter.DbType = DbType.Double;
					break;
				case PE.RcEntryInvtAdjProjectProperty.Amt2:
					parameter.Value = rCEntryInvtAdjProjectDHO.Amt2;
					parameter.DbType = DbType.Double;
					break;
				case PE.RcEntryInvtAdjProjectProperty.Amt3:
					parameter.Value = rCEntryInvtAdjProjectDHO.Amt3;
					parameter.DbType = DbType.Double;
					break;
				default:
					// Any value not matched by a case ends here, so no parameter is added to the
					// command.
					throw new InvalidCastException("Unknown property given.");
			}
			// The name is set after the switch so every branch shares it, and the parameter is
			// already added to the command when returned, so callers need not add it again.
			parameter.ParameterName = parameterName;
			command.Parameters.Add(parameter);
			return parameter;
		}

		/// <summary>
		/// Gets the names of the database columns that match the key properties.
		/// </summary>
		/// <param name="key">The key whose column names are wanted.</param>
		/// <returns>The key column names.</returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] keyColumnNames = null;

		    // Only keys based on RCAdjLPKey are known, and the returned names follow that key's
		    // part order.
		    if (key is KeyInfo<KeyInfoWrapper.RCAdjLPKey>)
			{
				keyColumnNames = new string[] { 
						"lRCAdjId",
						"nLineNumAc",
						"nLineNumPj",
						};
			}
			else
			{
			   // Unknown key types are logged and then rejected with ArgumentException, so no
			   // caller ever gets null back.
			   Log.Error(LogCategory.Trace, "Bad key type given for RcEntryInvtAdjProject");
				throw new ArgumentException("Unknown key type", "key");	
			}
			return keyColumnNames;
		}

		/// <summary>
		/// Built upon the base DLO, complete column information for this table is added. Handles retrieval from database.
		/// </summary>
		/// <param name="groupNumber">Integer value representing property group to be filled.</param>
		/// <param name="record">IDataRecord object which houses the data to be filled into the dho.</param>
		/// <param name="baseDHO">EntityDHO object (derived from BaseDHO), the actual data holder object
		/// that is filled with the data from the given IDataRecord.</param>
		/// <param name="currentColumn">Integer value typically representing the starting column 
		/// number in the given record to fill from; advanced past the columns read.</param>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base runs first with the same ref column counter, so this group's columns are
			// read starting wherever the base left off.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			RcEntryInvtAdjProjectDHO rCEntryInvtAdjProjectDHO = (RcEntryInvtAdjProjectDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					// Columns are read in the order SelectFieldsForGroup lists them, and each
					// post-increment moves to the next one; starting at 0, RCAdjId comes from
					// column 0, Amt3 comes from column 6, and currentColumn ends at 7.
					rCEntryInvtAdjProjectDHO.RCAdjId = EntityDLO.GetInt32(record, currentColumn++, 0);
					rCEntryInvtAdjProjectDHO.LineNumAc = EntityDLO.GetInt16(record, currentColumn++, 0);
					rCEntryInvtAdjProjectDHO.LineNumPj = EntityDLO.GetInt16(record, currentColumn++, 0);
					rCEntryInvtAdjProjectDHO.ProjectID = EntityDLO.GetInt32(record, currentColumn++, 0);
					rCEntryInvtAdjProjectDHO.Amt1 = EntityDLO.GetDouble(record, currentColumn++, 0);
					rCEntryInvtAdjProjectDHO.Amt2 = EntityDLO.GetDouble(record, currentColumn++, 0);
					rCEntryInvtAdjProjectDHO.Amt3 = EntityDLO.GetDouble(record, currentColumn++, 0);
					// Set after every property is assigned, which marks the freshly read holder as
					// unchanged.
					rCEntryInvtAdjProjectDHO.IsUnchanged = true;
					break;
				default:
					// The base has already run for this group before this throws.
					throw new ApplicationException(
						String.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// Built upon the base DLO, complete column information for this table is added. Handles data selection.
		/// </summary>
		/// <param name="groupNumber">Integer value representing property group to be used with the select.</param>
		/// <returns>String representing the fields to retrieve in the select statement.</returns>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// The base result may be null or empty, and both count as having no earlier columns.
			string nextColumns = base.SelectFieldsForGroup(groupNumber);
			// A separator is added only when the base returned columns; an empty base result
			// yields just this table's list, while a base result of x yields x, lRCAdjId and the
			// rest.
			if (nextColumns != null && nextColumns.Length > 0)
				nextColumns += ", ";
			switch (groupNumber)
			{
				case 0:
					// This column order must stay identical to the reads in FillDHOFromReader,
					// which takes values by position.
					nextColumns += "lRCAdjId, nLineNumAc, nLineNumPj, lPrjId, dAmt1, dAmt2, dAmt3";
					break;
				default:
				throw new ApplicationException(
					String.Format("Group {0} is not supported by {1}.",
					groupNumber.ToString(), this.GetType().Name));
			}
			return nextColumns;
		}

		/// <summary>
		/// Used during Db Inserts to build the column names and new record parameter values.
		/// </summary>
		/// <param name="columnNames">The column names to insert, appended to</param>
		/// <param name="paramStr">The parameter string to insert, appended to</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);

			// Both builders get a separator together, decided by columnNames alone, so the column
			// list and the placeholder list stay aligned.
			if (columnNames.Length != 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			columnNames.Append("lRCAdjId, nLineNumAc, nLineNumPj, lPrjId, dAmt1, dAmt2, dAmt3");
			// These placeholder names must match the names used in
			// AddInsertCommandParametersForDHO.
			paramStr.Append("?lRCAdjId, ?nLineNumAc, ?nLineNumPj, ?lPrjId, ?dAmt1, ?dAmt2, ?dAmt3");
		}

		/// <summary>
		/// Used during Db Inserts to update the diferrent parameters.
		/// </summary>
		/// <param name="baseDHO">The DHO being inserted</param>
		/// <param name="command">Db Command Object</param>
		/// <param name="dbOperation">Db Operation Object</param>
		/// <param name="isReusingCmd">Boolean flag indicating whether or not the command is being reused</param>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// The base goes first here, as it does in GetInsertColumns, so the base and table
			// parameters follow the same order as the column list.
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			RcEntryInvtAdjProjectDHO rCEntryInvtAdjProjectDHO = (RcEntryInvtAdjProjectDHO)baseDHO;
			// All seven fields, key parts included, are taken straight from the holder, and
			// isReusingCmd is passed through on every call.
			AddParameter(command, isReusingCmd, "?lRCAdjId", DbType.Int32, rCEntryInvtAdjProjectDHO.RCAdjId);
			AddParameter(command, isReusingCmd, "?nLineNumAc", DbType.Int16, rCEntryInvtAdjProjectDHO.LineNumAc);
			AddParameter(command, isReusingCmd, "?nLineNumPj", DbType.Int16, rCEntryInvtAdjProjectDHO.LineNumPj);
			AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, rCEntryInvtAdjProjectDHO.ProjectID);
			AddParameter(command, isReusingCmd, "?dAmt1", DbType.Double, rCEntryInvtAdjProjectDHO.Amt1);
			AddParameter(command, isReusingCmd, "?dAmt2", DbType.Double, rCEntryInvtAdjProjectDHO.Amt2);
			AddParameter(command, isReusingCmd, "?dAmt3", DbType.Double, rCEntryInvtAdjProjectDHO.Amt3);
		}

		/// <summary>
		/// Used during Db Updates to update the diferrent parameters.
		/// </summary>
		/// <param name="groupNumber">The group to add Parameters too</param>
		/// <param name="baseDHO">The DHO being Updated</param>
		/// <param name="command">Db Command Object</param>
		/// <param name="dbOperation">Db Operation Object</param>
		/// <param name="isReusingCmd">Boolean flag indicating whether or not the command is being reused</param>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			RcEntryInvtAdjProjectDHO rCEntryInvtAdjProjectDHO = (RcEntryInvtAdjProjectDHO)baseDHO;
			// Binds the same seven values as an insert, key columns included, to the placeholders
			// written by GetUpdateColumnsForGroup.
			switch (groupNumber)
			{
				case 0:
					AddParameter(command, isReusingCmd, "?lRCAdjId", DbType.Int32, rCEntryInvtAdjProjectDHO.RCAdjId);
					AddParameter(command, isReusingCmd, "?nLineNumAc", DbType.Int16, rCEntryInvtAdjProjectDHO.LineNumAc);
					AddParameter(command, isReusingCmd, "?nLineNumPj", DbType.Int16, rCEntryInvtAdjProjectDHO.LineNumPj);
					AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, rCEntryInvtAdjProjectDHO.ProjectID);
					AddParameter(command, isReusingCmd, "?dAmt1", DbType.Double, rCEntryInvtAdjProjectDHO.Amt1);
					AddParameter(command, isReusingCmd, "?dAmt2", DbType.Double, rCEntryInvtAdjProjectDHO.Amt2);
					AddParameter(command, isReusingCmd, "?dAmt3", DbType.Double, rCEntryInvtAdjProjectDHO.Amt3);
					break;
				default:
				// As in the other group switches, any group other than 0 throws after the base has
				// already added its parameters.
				throw new ApplicationException(
					String.Format("Group {0} is not supported by {1}.",
					groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// Used during Db Updates to update the diferrent parameters of the WHERE clause.
		/// </summary>
		/// <param name="groupNumber">This is the Property Group from which to update</param>
		/// <param name="baseDHO">The DHO being updated</param>
		/// <param name="command">Db Command Object</param>
		/// <param name="dbOperation">Db Operation Object</param>
		/// <param name="isReusingCmd">Boolean flag indicating whether or not the command is being reused</param>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			RcEntryInvtAdjProjectDHO rCEntryInvtAdjProjectDHO = (RcEntryInvtAdjProjectDHO)baseDHO;
			// The Wh-prefixed names keep these WHERE values apart from the same-named SET
			// placeholders in one command, and they match the names in GetWhereClause.
			AddParameter(command, isReusingCmd, "?WhlRCAdjId", DbType.Int32, rCEntryInvtAdjProjectDHO.RCAdjId);
			AddParameter(command, isReusingCmd, "?WhnLineNumAc", DbType.Int16, rCEntryInvtAdjProjectDHO.LineNumAc);
			AddParameter(command, isReusingCmd, "?WhnLineNumPj", DbType.Int16, rCEntryInvtAdjProjectDHO.LineNumPj);
		}

		/// <summary>
		/// protected helper method of the UpdateWithWhere, gets the update columns from the group
		/// </summary>
		/// <param name="groupNumber">Integer value representing property group to be updated.</param>
		/// <returns>String value representing the group's columns and values that will be used in the update.</returns>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			// Built the same way as in SelectFieldsForGroup: the base text comes first, then a
			// separator only if the base returned something.
			string nextColumns = base.GetUpdateColumnsForGroup(groupNumber);
			if (nextColumns != null && nextColumns.Length > 0)
				nextColumns += ", ";
			switch (groupNumber)
			{
				case 0:
					// Every column is assigned from its placeholder, key columns too; the names
					// match those bound in AddUpdateCommandParametersForDHO.
					nextColumns += "lRCAdjId = ?lRCAdjId, nLineNumAc = ?nLineNumAc, nLineNumPj = ?nLineNumPj, lPrjId = ?lPrjId, dAmt1 = ?dAmt1, dAmt2 = ?dAmt2, dAmt3 = ?dAmt3";
					break;
				default:
				throw new ApplicationException(
					String.Format("Group {0} is not supported by {1}.",
					groupNumber.ToString(), this.GetType().Name));
			}
			return nextColumns;
		}

		/// <summary>
		/// Gets the Update's complete WHERE clause for this table.
		/// </summary>
		/// <returns>Full WHERE clause for the table.</returns>
		protected override string GetWhereClause()
		{
			// Pairs with AddUpdateWhereParametersForDHO, which binds the three Wh placeholders
			// used here.
			string nextColumns = base.GetWhereClause();
			string thisObjWhere = "lRCAdjId = ?WhlRCAdjId AND nLineNumAc = ?WhnLineNumAc AND nLineNumPj = ?WhnLineNumPj";
			// With no base clause, this table's key test stands alone; otherwise both parts are
			// parenthesised and joined, so a base clause a = 1 gives (a = 1) AND (lRCAdjId = ...).
			if (nextColumns == null || nextColumns.Length == 0)
			{
				nextColumns = thisObjWhere;
			}
			else
			{
				nextColumns = String.Format("({0}) AND ({1})", nextColumns, thisObjWhere);
			}
			return nextColumns;
		}

		/// <summary>
		/// Copies the parent's key values into the child's key.
		/// </summary>
		/// <param name="parent">The parent DHO.</param>
		/// <param name="child">The child RcEntryInvtAdjProjectDHO to update.</param>
		public override void ResolveParentRelationships(EntityDHO parent, EntityDHO child)
		{
			RcEntryInvtAdjProjectDHO childCast = (RcEntryInvtAdjProjectDHO)child;
			// Only an RcEntryInvtAdjLineDHO parent is handled here, and any other parent goes to
			// the base.
			if (parent is RcEntryInvtAdjLineDHO)
			{
				RcEntryInvtAdjLineDHO parentCast = (RcEntryInvtAdjLineDHO)parent;
				// The parent's RCAdjId and LineNum become the first two key parts, while LineNumPj
				// is left as it was, so each child keeps its own third key part.
				childCast.RCAdjId = parentCast.RCAdjId;
				childCast.LineNumAc = parentCast.LineNum;
			}
			else
				base.ResolveParentRelationships(parent, child);
		}

		/// <summary>
		/// Removes all RcEntryInvtAdjProject for the given parent.
		/// 
		/// Deletes all RcEntryInvtAdjProject rows from the db whose parent is the
		/// given DHO.  It is the calling code's responsibility to make sure
		/// there are no unsaved changes floating in the parent to be maintained across this DHO.
		/// </summary>
		/// <param name="parentDHO">The RcEntryInvtAdjLineDHO parent to use to find the child rows to erase</param>
		/// <param name="dbOperation">The db connection/transaction to use to erase the
		/// associated rows</param>
		/// <returns>The number of rows that were deleted</returns>
				public int DeleteForParent(RcEntryInvtAdjLineDHO parentDHO, DbOperationContext dbOperation)
		{
		// The debug text is built only when both checks pass, so parentDHO.Key is read only when
		// trace logging is on.
		if(Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Trace)){				Log.DebugFormat(LogCategory.Trace, "Deleting rcEntryInvtAdjProjects for RcEntryInvtAdjLine = {0}"										,parentDHO.Key.ToString());		}
			int rowsAffected = 0;
			// Created from dbOperation and disposed in the finally block, whether or not the
			// delete succeeds.
			IDbCommand command = dbOperation.CreateCommand();
			try
			{
				command.CommandType = CommandType.Text;

			// Only the adjustment id and the parent's line number filter the delete, so every row
			// under that line is removed whatever its nLineNumPj.
			int rCAdjId = parentDHO.RCAdjId;
			AddParameter(command, false, "?RCAdjId", DbType.Int32, rCAdjId);
			short lineNumAc = parentDHO.LineNum;
			AddParameter(command, false, "?LineNumAc", DbType.Int16, lineNumAc);

		// The table name comes from TableName rather than from the caller, and the values go in as
		// parameters.
		command.CommandText = String.Format("DELETE FROM `{0}` WHERE lRCAdjId=?RCAdjId AND nLineNumAc=?LineNumAc",
			TableName);
		// Dumps the command text and its parameters only when query logging is enabled.
		if(Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccessQueries)){				Log.DebugFormat(LogCategory.DataAccessQueries, "Deleting rcEntryInvtAdjProjects: {0}"								,Helpers.DumpCommandAndParameters(command));		}
				// ExecuteNonQuery reports the number of rows removed, which is 0 when the parent
				// line had none.
				rowsAffected = command.ExecuteNonQuery();
			}
			finally
			{
				if (command != null)
				{
					command.Dispose();
				}
			}
		// Logged after the finally block, so nothing is logged here when the delete throws.
		if(Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Trace))		{			Log.DebugFormat(LogCategory.Trace, "Deleted {0} rcEntryInvtAdjProjects."						,rowsAffected.ToString());		}
			return rowsAffected;
		}
		
		/// <summary>
		/// The singleton instance of the DLO that clients should use.
		/// </summary>
		public static RcEntryInvtAdjProjectDLO Instance
		{
			get
			{
				// Created on first access and returned as the same object afterwards.
				if (s_DLO == null)
					s_DLO = new RcEntryInvtAdjProjectDLO();
				return s_DLO;
			}
		}
	}
}
