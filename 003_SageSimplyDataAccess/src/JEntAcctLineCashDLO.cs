using System;
using System.Data;
using System.Text;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess.KeyInfoWrapper;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Provides a data access object (DAO) that allows the destructing of a <see cref="JournalEntryDHO"/>
	/// into the data store as <see cref="JEntAcctLineCashDHO"/>s.
	/// </summary>
	public class JEntAcctLineCashDLO : SimplyDLO
	{
		// A singleton instance of this class.
		static JEntAcctLineCashDLO s_DLO;

		// Constructor
		/// <summary>
		/// Protected constructor that hides the default constructor.
		/// </summary> 
		/// <remarks>
		/// As this is an singleton class, the default constructor is not accessible.  To get a reference to the only
		/// instance of myself, use the static <i>Instance</i> property.
		/// </remarks>
		/// <example>
		/// The following code shows how to get a reference to the object:
		/// <code>JEntAcctLineCashDLO dlo = JEntAcctLineCashDLO.Instance;</code>
		/// </example>
		/// <seealso cref="Sage.DALRONO.ACS.Framework.DataAccess.EntityDLO"/>
		protected JEntAcctLineCashDLO() {}

		// Override the TableName property to return the value required by this DAO.
		/// <summary>
		/// This property overrides <i>TableName</i> in <see cref="EntityDLO"/>.
		/// </summary>
		public override String TableName
		{
			// Journal entry cash account lines live in this table; every SQL string built below
			// names its columns directly.
			get { return "tJEntCA"; }
		}

		/// <summary>
		/// Returns the keys for the journal entry table.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			// The three key columns must match the WHERE clause, LookupKeyColumnNames and the
			// reader order in GetKeyFromReader.
			get { return "lJEntId, nLineNum, lCompId"; }
		}

		/// <summary>
		/// Returns the revision columns for the journal entry table.
		/// </summary>
		public override string RevisionColumnNames
		{
			// An empty revision list means no audit stamp columns are read or written, so updates
			// are matched only by the key columns.
			get { return "" ;} //Audit stamp columns are not stored in db
		}

		/// <summary>
		/// This method creates a new <see cref="JEntAcctLineCashDHO"/> to be populated, either with defaults
		/// or from a data source.  This method implements the virtual method 
		/// <see cref="EntityDLO.CreateDHO()"/> in class <see cref="EntityDLO"/>.
		/// </summary>
		/// <returns>An empty <see cref="JEntAcctLineCashDHO"/>.</returns>
		/// <seealso cref="EntityDLO.CreateDHO()"/>
		public override EntityDHO CreateDHO()
		{
			return new JEntAcctLineCashDHO();
		}

		// In order to return the key to the client, it needs to be wrapped as a KeyInfoBase.
		/// <summary>
		/// This method creates a wrapped key for use in requests.
		/// </summary>
		/// <param name="reader">The data record that contains the key info.</param>
		/// <returns>Returns a row revision key wrapped as a <see cref="Sage.DALRONO.ACS.Framework.DataAccess.KeyInfoBase"/>.</returns>
		public override KeyInfoBase GetKeyFromReader( IDataRecord reader )
		{
			// This assumes the reader's first three columns are lJEntId, nLineNum and lCompId in
			// that order. The select list puts them at 0, 1 and 8, so it only works when the
			// reader is a key-only projection.
			int alEntId  = EntityDLO.GetInt32( reader, 0, 0 );
			// Line numbers are Int16, so a journal entry can hold at most 32767 lines per entry
			// and company before the value overflows.
			short aNumber = EntityDLO.GetInt16( reader, 1, 0);
			int aCompId= EntityDLO.GetInt32(reader, 2, 0);
			JEntCAKey key = new JEntCAKey(alEntId, aNumber, aCompId);
			return new KeyInfo<JEntCAKey>(key);
		} // GetKeyFromReader(IDataRecord)

		// Derived classes must override this method to handle their enum values.
		/// <summary>
		/// This method returns a mapping from a property enum to the actual column name in the database.
		/// </summary>
		/// <param name="value">The enum that needs to be mapped.</param>
		/// <returns>The column name associated with a specific enum.</returns>
		/// <seealso cref="DLO.PropertyMapper"/>
		protected override string ColumnNameFromEnum( Enum value )
		{
			// Properties not listed here, such as the account and department, map to null, so they
			// cannot be used for sorting or filtering by enum.
			string returnValue = null;
			JEntAcctLineCashProperty prop = (JEntAcctLineCashProperty)value;
			switch( prop )
			{
				case JEntAcctLineCashProperty.JEntId:
					returnValue = "lJEntId";
					break;
				case JEntAcctLineCashProperty.Number:
					returnValue = "nLineNum";
					break;
				case JEntAcctLineCashProperty.PerPaid:
					returnValue = "lPerPaid";
					break;
				case JEntAcctLineCashProperty.Amount:
					returnValue = "dAmount";
					break;
				case JEntAcctLineCashProperty.AmountFor:
					returnValue = "dAmountFor";
					break;
				case JEntAcctLineCashProperty.Comment:
					returnValue = "szComment";
					break;
				case JEntAcctLineCashProperty.CompId:
					returnValue = "lCompId";
					break;
			}//switch prop
			return returnValue;
		} // ColumnNameFromEnum(Enum)

		//5/3/2005 fix for issue#10877129: Not able to do sales transactions in A/R after editing 
		//two or more transactions in journal entries.
		//6/21/2005 Make use of generics less error prone
		/// <summary>
		/// This method creates an <see cref="System.Data.IDbDataParameter"/> that represents the value in
		/// the data object at the given sort order property.
		/// </summary>
		/// <param name="command">The command to which the parameter is being added.</param>
		/// <param name="parameterName">The name of the parameter.</param>
		/// <param name="sortOrder">A property from the enum returned by the <see cref="EnumType"/> property.</param>
		/// <param name="dho">A data object to get a value from.</param>
		/// <returns>A new parameter.</returns>
		protected override IDbDataParameter AppendValueParameter( IDbCommand command, 
			string parameterName, 
			PropertySortOrder sortOrder, 
			EntityDHO dho )
		{
			// The cast throws InvalidCastException when a DHO of another type is passed; callers
			// must only hand in cash account lines.
			JEntAcctLineCashDHO cashDHO = (JEntAcctLineCashDHO)dho;

			IDbDataParameter workParameter = command.CreateParameter();

			JEntAcctLineCashProperty prop = (JEntAcctLineCashProperty)sortOrder.Property;
			switch( prop )
			{
				case JEntAcctLineCashProperty.JEntId:
					workParameter.Value = cashDHO.JEntId;
					workParameter.DbType = DbType.Int32;
					break;
				case JEntAcctLineCashProperty.Number:
					workParameter.Value = cashDHO.LineNum;
					workParameter.DbType = DbType.Int16;
					break;
				case JEntAcctLineCashProperty.PerPaid:
					workParameter.Value = cashDHO.PerPaid;
					workParameter.DbType = DbType.Int32;
					break;
				case JEntAcctLineCashProperty.Amount:
					workParameter.Value = cashDHO.HomeAmount;
					workParameter.DbType = DbType.Double;
					break;
				case JEntAcctLineCashProperty.AmountFor:
					workParameter.Value = cashDHO.ForeignAmount;
					workParameter.DbType = DbType.Double;
					break;
				case JEntAcctLineCashProperty.Comment:
					workParameter.Value = cashDHO.Comment;
					workParameter.DbType = DbType.String;
					// Size is taken from the comment's current length, so a null comment throws
					// NullReferenceException here rather than being sent as a database null.
					workParameter.Size = cashDHO.Comment.Length;
					break;
				case JEntAcctLineCashProperty.CompId:
					workParameter.Value = cashDHO.CompId;
					workParameter.DbType = DbType.Int32;
					break;

				default:
					// Only the properties listed above can be turned into parameters; the account
					// and department IDs have no enum case and always end up here.
					throw new InvalidCastException( "Unknown property given." );
			}//switch

			// The name is set after the switch so that an unknown property throws before anything
			// is added to the command.
			workParameter.ParameterName = parameterName;
			command.Parameters.Add( workParameter );

			return workParameter;
		} // AppendValueParameter(IDbCommand, string, PropertySortOrder, EntityDHO)

		/// <summary>
		/// This method returns an array of column names that are contained in the <see cref="KeyInfoBase"/>.
		/// </summary>
		/// <param name="key">The row revision key, wrapped as a <see cref="KeyInfoBase"/>.</param>
		/// <returns>An array of column names that are part of the guiven key.</returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] colNames = null;

			// Only the composite KeyInfo<JEntCAKey> is accepted; a header key such as JEntCshKey
			// is rejected even though it shares lJEntId and lCompId.
			if( key is KeyInfo<JEntCAKey> )
			{
				colNames = new string []{ "lJEntId", "nLineNum", "lCompId"};
			}
			else
			{
				Log.Error(LogCategory.SystemGenerated, "Bad key type given for JEntAcctLineCash" );
				throw new ArgumentException( "Unknown key type", "key" );
			}

			return colNames;
		} // LookupKeyColumnNames(KeyInfoBase)

		//Method FillDHOFromReader(Int32, Integer, EntityDHO,ref Int32) "++" 
		//5/3/2005 fix for issue#10877129: Not able to do sales transactions in A/R after editing 
		//two or more transactions in journal entries.
		//6/21/2005 Make use of generics less error prone
		/// <summary>
		/// This method fills a DHO with data from a data store.
		/// </summary>
		/// <remarks>
		/// This method is the opposite of the <see cref="AppendValueParameter(IDbCommand, String, PropertySortOrder, EntityDHO)"/>
		/// method.  Where <i>AppendValueParameter</i> saves, <i>FillDHOFromReader</i> restores.
		/// <para>
		/// This method is additionally complicated by the use of the group number.  Multiple groups exist in order to
		/// deal with extended DHOs, where properties are accessed from various tables.  The group number is the
		/// column number of the key in the data reader.
		/// </para>
		/// </remarks>
		/// <param name="groupNumber">
		/// <para>
		/// The group number to load the data for.  Currently the only supported group is 0, and it loads all data for
		/// the row.
		/// </para>
		/// <para>
		/// It is important to note that not all columns are loaded.  Those that are defined by <i>SelectFieldsForGroup()</i>
		/// are loaded.  You may not assume that a data value is available just because you have a projection that somehow
		/// includes the column.
		/// </para>
		/// </param>
		/// <param name="record">A data reader that has been positioned at a given row.</param>
		/// <param name="baseDHO">The data object to fill with data.</param>
		/// <param name="currentColumn">The starting column in the reader.</param>
		/// <seealso cref="DLO.SelectFieldsForGroup()"/>
		protected override void FillDHOFromReader(Int32 groupNumber, 
			IDataRecord record, 
			EntityDHO baseDHO, 
			ref Int32 currentColumn)
		{
			// Call the base
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			// The base fill runs first and may advance currentColumn, so these reads start
			// wherever the base columns end.
			JEntAcctLineCashDHO cashDHO = (JEntAcctLineCashDHO)baseDHO;

			switch (groupNumber)
			{
				case 0:
					// The read order must match the column list in SelectFieldsForGroup exactly,
					// because each call takes the next ordinal. For example, lAcctId is ordinal 2
					// and lCompId is ordinal 8 when the base adds no columns.
					cashDHO.JEntId = EntityDLO.GetInt32(record, currentColumn++, 0);
					cashDHO.LineNum = EntityDLO.GetInt16(record, currentColumn++, 0);
					cashDHO.AcctId = EntityDLO.GetInt32(record, currentColumn++, 0);
					cashDHO.PerPaid = EntityDLO.GetInt32(record, currentColumn++, 0);
					cashDHO.HomeAmount = EntityDLO.GetDouble(record, currentColumn++, 0);
					cashDHO.ForeignAmount = EntityDLO.GetDouble(record, currentColumn++, 0);
					cashDHO.Comment = EntityDLO.GetString(record, currentColumn++, String.Empty);
					cashDHO.AcctDptId = EntityDLO.GetInt32(record, currentColumn++, 0);
					cashDHO.CompId = EntityDLO.GetInt32(record, currentColumn++, 0);
					// The object is marked unchanged after loading so that the values just read
					// are not seen as edits to be saved again.
					cashDHO.IsUnchanged = true;
					break;

				default:
					throw new ApplicationException( String.Format( "Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name ) );
			}//switch group
		} // FillDHOFromReader(Int32, Integer, ref EntityDHO,ref Int32)

		/// <summary>
		/// This method returns the list of columns to select for the given group.
		/// </summary>
		/// <param name="groupNumber">
		/// The group number to select the data for.  Currently the only supported group is 0, and it selects all data.
		/// </param>
		/// <returns>The complete select column list.</returns>
		protected override string SelectFieldsForGroup( Int32 groupNumber )
		{
			// Base columns come first. The separator is added only when the base returned any, so
			// the list never starts with a comma.
			String returnValue = base.SelectFieldsForGroup(groupNumber);

			if (returnValue != null && returnValue.Length != 0)
			{
				returnValue += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					// Any change here must be mirrored in FillDHOFromReader, GetInsertColumns and
					// GetUpdateColumnsForGroup.
					returnValue += "lJEntId, nLineNum, lAcctId, lPerPaid, dAmount, dAmountFor, szComment, lAcctDptId, lCompId";
					break;

				default:
					throw new ApplicationException( String.Format( "Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name ) );
			}//switch group

			return returnValue;
		} // SelectFieldsForGroup(Int32)

		/// <summary>
		/// This method determines the columns used in inserting data to the database.
		/// </summary>
		/// <param name="columnNames">A stringbuilder that contains the list of column names to insert.</param>
		/// <param name="paramStr">
		/// A stringbuilder that contains the list of placeholders to insert for the column names.  Generally this 
		/// looks like (?,?,?).
		/// </param>
		protected override void GetInsertColumns( StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
			// The comma is added only when the base wrote columns, so the column list and the
			// placeholder list stay the same length.
			if (columnNames.Length != 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			columnNames.Append("lJEntId, nLineNum, lAcctId, lPerPaid, dAmount, dAmountFor, szComment, lAcctDptId, lCompId");
			// Each placeholder name must match a parameter name added in
			// AddInsertCommandParametersForDHO; a name that does not match leaves that value
			// unbound.
			paramStr.Append(
				"?lJEntId, ?nLineNum, ?lAcctId, ?lPerPaid, ?dAmount, ?dAmountFor, ?szComment, ?lAcctDptId, ?lCompId");
		} // GetInsertColumns(StringBuilder,StringBuilder)

		//Method AddInsertCommandParametersForDHO(EntityDHO, IDbCommand, DbOperationContext, Boolean) "++"
		/// <summary>
		/// This method adds the appropriate parameter values to insert commands.
		/// </summary>
		/// <param name="baseDHO">The inout data.</param>
		/// <param name="command">The command to fill.</param>
		/// <param name="dbOperation">The encompassing database operation.</param>
		/// <param name="isReusingCmd">
		/// <b>True</b> if the command has been populated before and need not be re-created.
		/// </param>
		protected override void AddInsertCommandParametersForDHO( EntityDHO baseDHO, 
			IDbCommand command, 
			DbOperationContext dbOperation, 
			Boolean isReusingCmd )
		{
			// Call base
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			JEntAcctLineCashDHO cashDHO = (JEntAcctLineCashDHO)baseDHO;
			
			// When isReusingCmd is true the command was filled before, so the same parameter names
			// are reused for this row's values.
			EntityDLO.AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, cashDHO.JEntId);
			EntityDLO.AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, cashDHO.LineNum);
			EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, cashDHO.AcctId);

			EntityDLO.AddParameter(command, isReusingCmd, "?lPerPaid", DbType.Int32, cashDHO.PerPaid);
			EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, cashDHO.HomeAmount);
			EntityDLO.AddParameter(command, isReusingCmd, "?dAmountFor", DbType.Double, cashDHO.ForeignAmount);
			// Unlike AppendValueParameter, no size is set here, so a null comment is passed
			// straight to AddParameter.
			EntityDLO.AddParameter(command, isReusingCmd, "?szComment", DbType.String, cashDHO.Comment);
			EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, cashDHO.AcctDptId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, cashDHO.CompId);
		} //  AddInsertCommandParametersForDHO(EntityDHO ,IDbCommand,DbOperationContext,Boolean)

		//Method AddUpdateCommandParametersForDHO(Int32, EntityDHO, IDbCommand, DbOperationContext, Boolean) "++"
		/// <summary>
		/// This method adds the appropriate parameter values to update commands.
		/// </summary>
		/// <param name="groupNumber">
		/// The group number to update the data for.  Currently the only supported group is 0, and it updates all data.
		/// </param>
		/// <param name="baseDHO">The input data.</param>
		/// <param name="command">The command to fill.</param>
		/// <param name="dbOperation">The encompassing database operation.</param>
		/// <param name="isReusingCmd">
		/// <b>True</b> if the command has been populated before and need not be re-created. 
		/// </param>
		protected override void AddUpdateCommandParametersForDHO(Int32 groupNumber, 
			EntityDHO baseDHO,
			IDbCommand command, 
			DbOperationContext dbOperation, 
			Boolean isReusingCmd)
		{
			// Call base
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			// Parameters for the key values are added even for group 0 updates, because the SET
			// list assigns lJEntId, nLineNum and lCompId too.
			JEntAcctLineCashDHO cashDHO = (JEntAcctLineCashDHO)baseDHO;

			switch (groupNumber)
			{
				case 0:
					// We use Id & LineNum rather than ID to be more explicit 
					// since we may have ID in dervied DHOs 
					EntityDLO.AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, cashDHO.JEntId);
					EntityDLO.AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, cashDHO.LineNum);
					EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, cashDHO.AcctId);

					EntityDLO.AddParameter(command, isReusingCmd, "?lPerPaid", DbType.Int32, cashDHO.PerPaid);
					EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, cashDHO.HomeAmount);
					EntityDLO.AddParameter(command, isReusingCmd, "?dAmountFor", DbType.Double, cashDHO.ForeignAmount);
					EntityDLO.AddParameter(command, isReusingCmd, "?szComment", DbType.String, cashDHO.Comment);
					EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, cashDHO.AcctDptId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, cashDHO.CompId);
					break;

				default:
					throw new ApplicationException( String.Format( "Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name ) );
			}//switch group
		} // AddUpdateCommandParametersForDHO(Int32, EntityDHO, IDbCommand, DbOperationContext, Boolean)

		/// <summary>
		/// This method adds the appropriate parameter values to update commands.
		/// </summary>
		/// <param name="groupNumber">
		/// The group number to update the key for.  Currently the only supported group is 0, and it updates the key.
		/// </param>
		/// <param name="baseDHO">The input data.</param>
		/// <param name="command">The command to fill.</param>
		/// <param name="dbOperation">The encompassing database operation.</param>
		/// <param name="isReusingCmd">
		/// <b>True</b> if the command has been populated before and need not be re-created. 
		/// </param>
		protected override void AddUpdateWhereParametersForDHO(Int32 groupNumber, 
			EntityDHO baseDHO,
			IDbCommand command, 
			DbOperationContext dbOperation, 
			Boolean isReusingCmd)
		{
			// Call base
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			JEntAcctLineCashDHO cashDHO = (JEntAcctLineCashDHO)baseDHO;

			// The Wh prefix keeps these WHERE values apart from the SET values of the same
			// columns. This lets an update move a row to a new key, as long as these still hold
			// the old key.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlJEntId", DbType.Int32, cashDHO.JEntId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, cashDHO.LineNum);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, cashDHO.CompId);
		} // AddUpdateWhereParametersForDHO(Int32,EntityDHO,IDbCommand, DbOperationContext, Boolean)

		// This method is used to generate the update syntax for each table.
		/// <summary>
		/// This method generates the list of columns in the update column list.
		/// </summary>
		/// <param name="groupNumber">The group to update the information for.</param>
		/// <returns>The complete update column list.</returns>
		protected override string GetUpdateColumnsForGroup( Int32 groupNumber )
		{
			String returnValue = base.GetUpdateColumnsForGroup(groupNumber);

			if (returnValue != null && returnValue.Length != 0)
			{
				returnValue += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					// Key columns are included in the SET list, so an update can renumber a line;
					// the WHERE clause still finds the row by the ?Wh values.
					returnValue += "lJEntId = ?lJEntId, nLineNum = ?nLineNum, lAcctId = ?lAcctId, lPerPaid = ?lPerPaid, "
						 + "dAmount = ?dAmount, dAmountFor = ?dAmountFor, szComment = ?szComment, lAcctDptId = ?lAcctDptId, "
						 + "lCompId = ?lCompId";
					break;

				default:
					throw new ApplicationException( String.Format( "Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name ) );
			}//switch group

			return returnValue;
		} // GetUpdateColumnsForGroup(Int32)

		// This method is used to generate the update syntax for each table.
		/// <summary>
		/// This method generates the where clause for the given DLO.
		/// </summary>
		/// <returns>The entire where clause for the guiven DLO.</returns>
		protected override string GetWhereClause()
		{
			String returnValue = base.GetWhereClause();
			// The three columns in this clause must stay the same as PrimaryKeyColumnNames; if one
			// were dropped, a single update could reach several lines.
			String localClause = "lJEntId = ?WhlJEntId AND nLineNum = ?WhnLineNum AND lCompId = ?WhlCompId";

			if( returnValue == null || returnValue.Length == 0)
			{
				returnValue = localClause;
			}
			else
			{
				// Both clauses are put in parentheses so that an OR in the base clause cannot
				// change how this AND is grouped.
				returnValue = String.Format( "({0}) AND ({1})", returnValue, localClause );
			}

			return returnValue;
		} // GetWhereClause()

		/// <summary>
		/// Updates a data object's properties to associate it with its parent.
		/// </summary>
		/// <remarks>
		/// If your extended DHO class has any relationships with other classes, you'll need to override this method.
		/// The code to add that support will be generated for you.
		/// </remarks>
		/// <param name="parent">The parent that this object should be associated with.</param>
		/// <param name="child">The child being updated to point at its parent.</param>
		public override void ResolveParentRelationships(EntityDHO parent, EntityDHO child)
		{
			JEntAcctLineCashDHO cashDHO = (JEntAcctLineCashDHO)child;

			//6/21/2005 Make use of generics less error prone
			if (parent is JournalEntryCashDHO)
			{
				JournalEntryCashDHO journalDHO = (JournalEntryCashDHO)parent;
				cashDHO.JEntId = journalDHO.ID;
				// The company must be copied as well as the ID, because every key and delete on
				// this table also filters on lCompId.
				cashDHO.CompId = journalDHO.CompId;
			}
			else
			{
				base.ResolveParentRelationships(parent, child);
			}
		} // ResolveParentRelationships(EntityDHO, EntityDHO)

		/// <summary>
		/// Delete all child rows associated with this parent object.
		/// </summary>
		/// <param name="parentDHO">The parent that owns the rows to delete.</param>
		/// <param name="dbOperation">The encompassing database operation.</param>
		/// <returns>The number of rows deleted.</returns>
		public int DeleteForParent(JournalEntryCashDHO parentDHO, DbOperationContext dbOperation)
		{
			if( Log.IsDebugEnabled && Logger.IsCategoryEnabled( LogCategory.SystemGenerated ) )
			{
				Log.DebugFormat( LogCategory.SystemGenerated,
					"Deleting jEntAcctLineCashes for JournalEntryCash = {0}", parentDHO.Key.ToString() );
			}

			int returnValue = 0;
			// The command is released in the finally block, so it is disposed even when
			// ExecuteNonQuery throws.
			IDbCommand command = dbOperation.CreateCommand();
			try
			{
				command.CommandType = CommandType.Text;
				int id = parentDHO.ID;
				AddParameter(command, false, "?JEntId", DbType.Int32, id);
				int compId = parentDHO.CompId;// Added CompId 01-30-06
				AddParameter(command, false, "?CompId", DbType.Int32, compId);
				// The filter includes lCompId, so entries with the same ID in other companies are
				// never deleted. A parent with ID 0 deletes only rows stored with lJEntId 0.
				command.CommandText = String.Format( "DELETE FROM `{0}` WHERE lJEntId=?JEntId AND lCompId=?CompId", 
					this.TableName );// Added CompId-01-30-06
				if( Log.IsDebugEnabled && Logger.IsCategoryEnabled( LogCategory.Sql ) )
				{
					Log.DebugFormat( LogCategory.Sql, 
						"Deleting jEntAcctLineCashes: {0}", 
						Helpers.DumpCommandAndParameters( command ) );
				}
				// The return value is the number of deleted line rows; it is 0 when the parent has
				// no lines.
				returnValue = command.ExecuteNonQuery();
			}
			finally
			{
				if (command != null)
				{
					command.Dispose();
				}
			}
			if( Log.IsDebugEnabled && Logger.IsCategoryEnabled( LogCategory.SystemGenerated ) )
			{
				Log.DebugFormat( LogCategory.SystemGenerated,
					"Deleted {0} jEntAcctLineCashes.",
					returnValue.ToString() );
			}
			return returnValue;
		} // DeleteForParent(JournalEntryCashDHO,DbOperationContext)

		/// <summary>
		/// Singleton accessor. You cannot instantiate this class.
		/// </summary>
		public static JEntAcctLineCashDLO Instance
		{
			get
			{
				// The lazy creation has no lock, so two threads reaching this at the same time
				// could each build an instance; only the last one stored is kept.
				if (s_DLO == null)
				{
					s_DLO = new JEntAcctLineCashDLO();
				}
				return s_DLO;
			} // get
		} // Instance

	} // JEntAcctLineCashDLO
} // Sage.Simply.DataAccess
