namespace Sage.Simply.DataAccess
{
    using System;
    using System.Data;
    using System.Text;

    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.DataTypes.PropertyEnums;

    /// <summary>
    /// Does the database work of fetching, inserting, updating, and removing
    /// <see cref="JEntProjLineTYDHO"/> objects to and from an underlying data
    /// store.
    /// </summary>
    /// <remarks>
    /// This DLO maps to a <b>tJEntPrj</b> table or view in a
    /// database or other data store.
    /// </remarks>
    public class JEntProjLineTYDLO : SimplyDLO
    {
        /// <summary>
        /// Created lazily by Instance, with no locking.
        /// </summary>
        private static JEntProjLineTYDLO s_DLO;

        #region Constructors

        /// <summary>
		/// Initializes a new instance of the <see cref="JEntProjLineTYDLO"/> class.
        /// </summary>
        protected JEntProjLineTYDLO()
        {
        }
        #endregion

        #region Interface <see cref="IDataAccessObject"/> Members
		/// <summary>
		/// Gets the value indicating the logical name
		/// of the underlying data store's table or view.
		/// </summary>
		public override string TableName
		{
			get
			{
				return "tJEntPrj";
			}
		}

		/// <summary>
		/// Gets a comma-separated list of the primary key column names.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get
			{
				// The four key columns, in the same order used by GetKeyFromReader,
				// LookupKeyColumnNames and the update WHERE clause.
				return "lJEntId, nLineNumAc, nLineNumPj, lCompId";
			}
        }

		/// <summary>
		/// Gets a comma-separated list of the optimistic locking revision column names.
		/// </summary>
		public override string RevisionColumnNames
		{
			get
			{
                return "";
			}
		}
        #endregion

		#region Implementation of Abstract <see cref="EntityDLO"/> Members
		/// <summary>
		/// Creates a new instance of the <see cref="JEntProjLineTYDHO"/> class.
		/// </summary>
		/// <returns>A new <see cref="EntityDHO"/> instance.</returns>
		public override EntityDHO CreateDHO()
		{
            return new JEntProjLineTYDHO();
        }

		/// <summary>
		/// Gets a key from the data at the current position of the
		/// given data reader.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> holding the record
		/// to read from.</param>
		/// <returns>A new instance of a <see cref="KeyInfoBase"/> object that has its key resolved.</returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// jenProjLine
			int jEntIdOrdinal = 0;
            // These fixed ordinals assume the reader lists the key columns first, in the order
            // lJEntId, nLineNumAc, nLineNumPj, lCompId. lPrjId is at ordinal 3 in the group 0
            // select list, so the two layouts differ.
            int lineNumAcOrdinal = 1;
            int lineNumPjOrdinal = 2;
			int compIdOrdinal = 3;
            
            // jenProjLine
            int jEntId = EntityDLO.GetInt32(reader, jEntIdOrdinal, 0);
            // A null column reads as the default 0.
            short lineNumAc = EntityDLO.GetInt16(reader, lineNumAcOrdinal, 0);
            short lineNumPj = EntityDLO.GetInt16(reader, lineNumPjOrdinal, 0);
			int compId = EntityDLO.GetInt32(reader, compIdOrdinal, 0);
            
			return new KeyInfo<KeyInfoWrapper.JEntPrjKey>(new KeyInfoWrapper.JEntPrjKey(jEntId, lineNumAc, lineNumPj, compId));
		}

        /// <summary>
		/// Gets a column name from a <see cref="JEntProjLineTYProperty"/> value.
        /// </summary>
		/// <param name="value">An <see cref="JEntProjLineTYProperty"/> enum value.</param>
        /// <returns>A <see cref="string"/> representing the database column of the
		/// given <see cref="JEntProjLineTYProperty"/>.</returns>
        protected override string ColumnNameFromEnum(Enum value)
		{
			// Unknown enum values give a null column name here, while AppendValueParameter throws
			// for the same case.
			string columnName = null;
            JEntProjLineTYProperty enumValue = (JEntProjLineTYProperty) value;

            switch (enumValue)
			{
				case JEntProjLineTYProperty.JEntId:
					columnName = "lJEntId";
					break;
				case JEntProjLineTYProperty.LineNumAc:
					columnName = "nLineNumAc";
					break;
				case JEntProjLineTYProperty.LineNumPj:
					columnName = "nLineNumPj";
					break;
				case JEntProjLineTYProperty.ProjectID:
					columnName = "lPrjId";
					break;
				case JEntProjLineTYProperty.HomeAmount:
					columnName = "dAmount";
					break;
				case JEntProjLineTYProperty.ForeignAmount:
					columnName = "dAmountFor";
					break;
				case JEntProjLineTYProperty.CompId:
					columnName = "lCompId";
					break;
				case JEntProjLineTYProperty.PrjHrsId:
					columnName = "lPrjHrsId";
					break;
				default:
					break;
			}
			
			return columnName;
		}

		/// <summary>
		/// Appends a single ADO.NET parameter for the value of the
		/// given <see cref="PropertySortOrder"/> to be included in the
		/// command to get data from the database.
		/// </summary>
		/// <param name="command">The <see cref="IDbCommand"/> to append the parameter to.</param>
        /// <param name="parameterName">A <see cref="Type.String"/> with the
        /// correct ordinal parameter name for the inclusion in the SQL command.</param>
		/// <param name="sortOrder">A <see cref="PropertySortOrder"/> object
		/// specifying which value to append as the parameter's value.</param>
		/// <param name="dho"><see cref="EntityDHO"/> instance to determine
		/// parameter value from.</param>
		/// <returns>The <see cref="IDbDataParameter"/> that was created and
        /// added to the command.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			// Both casts throw InvalidCastException if a different DHO or property enum type is
			// passed in.
			JEntProjLineTYDHO castedDHO = (JEntProjLineTYDHO) dho;
			IDbDataParameter param = command.CreateParameter();
			JEntProjLineTYProperty enumValue = (JEntProjLineTYProperty) sortOrder.Property;

            switch (enumValue)
			{
				case JEntProjLineTYProperty.JEntId:
					param.Value = castedDHO.JEntId;
					param.DbType = DbType.Int32;
					break;
				case JEntProjLineTYProperty.LineNumAc:
					param.Value = castedDHO.LineNumAc;
					param.DbType = DbType.Int16;
					break;
				case JEntProjLineTYProperty.LineNumPj:
					param.Value = castedDHO.LineNumPj;
					param.DbType = DbType.Int16;
					break;
				case JEntProjLineTYProperty.ProjectID:
					param.Value = castedDHO.ProjectID ;
					param.DbType = DbType.Int32;
					break;
				case JEntProjLineTYProperty.HomeAmount:
					param.Value = castedDHO.HomeAmount;
					param.DbType = DbType.Double;
					break;
				case JEntProjLineTYProperty.ForeignAmount:
					param.Value = castedDHO.ForeignAmount;
					param.DbType = DbType.Double;
					break;
				case JEntProjLineTYProperty.CompId:
					param.Value = castedDHO.CompId;
					param.DbType = DbType.Int32;
					break;
				case JEntProjLineTYProperty.PrjHrsId:
					param.Value = castedDHO.PrjHrsId;
					param.DbType = DbType.Int32;
					break;
                default:
                    // Any property without a case above is rejected, so each new column needs a
                    // case here as well as in ColumnNameFromEnum.
                    throw new InvalidCastException("Unknown property given.");
			}
			
            param.ParameterName = parameterName;
			command.Parameters.Add(param);
            return param;
		}

		/// <summary>
		/// Determines what key column names map to the given
		/// <see cref="KeyInfoBase"/>.
		/// </summary>
		/// <param name="key">The <see cref="KeyInfoBase"/> instance with the list of key
		/// columns represented.</param>
		/// <returns><b>A <see cref="Array"/> of <see cref="string"/></b>
		/// containing the database columns that the given key
		/// maps too.</returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] columnNames = null;
            // Only the full four-part project line key is accepted; a three-part JEntActKey for
            // the parent ends up in the else branch.
            if (key is KeyInfo<KeyInfoWrapper.JEntPrjKey>)
            {
                columnNames = new string[4];
                columnNames[0] = "lJEntId";
                columnNames[1] = "nLineNumAc";
                columnNames[2] = "nLineNumPj";
                columnNames[3] = "lCompId";
            }
			else
			{
				Log.Error(LogCategory.Persistence, "Bad key type given for JEntProjLineTY");
				throw new ArgumentException("Unknown key type", "key");
			}

			return columnNames;
		}

		/// <summary>
		/// Fills a single DHO with data from the given groups from the current
		/// position of the given data reader.
		/// </summary>
        /// <param name="groupNumber">An <see cref="Type.Integer"/> indicating which group of
		/// DHO properties to fill.</param>
		/// <param name="record">The <see cref="IDataRecord"/> holding the record
		/// to read data from.</param>
		/// <param name="baseDHO">The <see cref="EntityDHO"/> to load.  This DHO
		/// instance will be cast to the correct type for this DLO.</param>
		/// <param name="currentColumn">An <see cref="Type.Integer"/> representing
		/// the current column number in the data reader to start reading from.
        /// After the method is done filling the DHO, this reference parameter is
        /// assigned the data reader column value of where the DHO stopped reading.</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class reads its columns first and moves currentColumn past them, so these
			// reads start right after the base group.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			JEntProjLineTYDHO dho = (JEntProjLineTYDHO) baseDHO;
			switch(groupNumber)
			{
				case 0:
					// The read order must follow the column order in SelectFieldsForGroup group 0
					// exactly; a mismatch puts values into the wrong properties without any error.
					dho.JEntId = EntityDLO.GetInt32(record, currentColumn++, 0);
					dho.LineNumAc = EntityDLO.GetInt16(record, currentColumn++, 0);
					dho.LineNumPj = EntityDLO.GetInt16(record, currentColumn++, 0);
					dho.ProjectID = EntityDLO.GetInt32(record, currentColumn++, 0);
					dho.HomeAmount = EntityDLO.GetDouble(record, currentColumn++, 0);
					dho.ForeignAmount = EntityDLO.GetDouble(record, currentColumn++, 0);
					dho.CompId = EntityDLO.GetInt32(record, currentColumn++, 0);
					dho.PrjHrsId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    // Marks the freshly loaded values as the stored state so that filling the
                    // object does not count as a change.
                    dho.IsUnchanged = true;
                    break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}

		/// <summary>
		/// Returns the list of columns to include in the SELECT expression
		/// to use when fetching the data for a single DHO.
		/// </summary>
		/// <param name="groupNumber">An <see cref="Type.Integer"/> indicating which group of
		/// DHO properties to get field names for.</param>
		/// <returns><b>A <see cref="Type.String"/></b> containing a list of columns
		/// to use in a SELECT expression.</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
		{
			string fields = base.SelectFieldsForGroup(groupNumber);
            // The separator is added only when the base class supplied fields, so no leading comma
            // appears.
            if (fields != null && fields.Length > 0)
            {
                fields += ", ";
            }
			switch(groupNumber)
			{
				case 0:
					// Eight columns, in the order FillDHOFromReader reads them.
					fields += "lJEntId, nLineNumAc, nLineNumPj, lPrjId, dAmount, dAmountFor, lCompId, lPrjHrsId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
			return fields;
		}

		/// <summary>
		/// Gets columns to include in the SQL to insert a DHO into the underlying data store.
		/// </summary>
		/// <param name="columnNames">A <see cref="StringBuilder"/> to append
		/// comma-separated column names to.</param>
		/// <param name="paramStr">A <see cref="StringBuilder"/> to append
		/// ADO.NET query parameter tags for each column in the
		/// <paramref name="columnNames"/> object.</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
            // Like the select list, the base columns come first and a comma is added only when
            // there are any.
            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
			columnNames.Append("lJEntId, nLineNumAc, nLineNumPj, lPrjId, dAmount, dAmountFor, lCompId, lPrjHrsId");
			// Placeholder names must match those added by AddInsertCommandParametersForDHO, column
			// for column.
			paramStr.Append("?lJEntId, ?nLineNumAc, ?nLineNumPj, ?lPrjId, ?dAmount, ?dAmountFor, ?lCompId, ?lPrjHrsId");
		}

		/// <summary>
		/// Sets the query parameter values in the given command to the values
		/// of the given <see cref="EntityDHO">DHO</see> instance.
		/// </summary>
		/// <remarks>
        /// This method will add parameters to the given command object named
        /// with the correct ordinal numbers (i.e. <b>?1, ?2, ...).</b>
		/// </remarks>
		/// <param name="baseDHO">The <see cref="EntityDHO"/> instance to use
		/// when looking up each property's value.</param>
		/// <param name="command">The <see cref="IDbCommand"/> instance that will
        /// use the parameters to perform work on the database.</param>
		/// <param name="dbOperation">The <see cref="DbOperationContext"/> instance bing
		/// used to manage transaction that this operation is a part of.</param>
		/// <param name="isReusingCmd"><b>True</b> if the given command instance can
		/// be assumed to already have parameters defined and available
		/// to chance and reuse.</param>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			JEntProjLineTYDHO dho = (JEntProjLineTYDHO) baseDHO;
			AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, dho.JEntId);
			AddParameter(command, isReusingCmd, "?nLineNumAc", DbType.Int16, dho.LineNumAc);
			AddParameter(command, isReusingCmd, "?nLineNumPj", DbType.Int16, dho.LineNumPj);
			AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, dho.ProjectID);
			AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, dho.HomeAmount);
			AddParameter(command, isReusingCmd, "?dAmountFor", DbType.Double, dho.ForeignAmount);
			AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
			AddParameter(command, isReusingCmd, "?lPrjHrsId", DbType.Int32, dho.PrjHrsId);
		}

		/// <summary>
		/// Sets the query parameter values in the given command to the values
		/// of the given <see cref="EntityDHO">DHO</see> instance.
		/// </summary>
		/// <remarks>
        /// This method will add parameters to the given command object named
        /// with the correct ordinal numbers (i.e. <b>?1, ?2, ...).</b>
		/// </remarks>
		/// <param name="groupNumber">An <see cref="Type.Integer"/> indicating
		/// which DHO property group to add parameters for.</param>
		/// <param name="baseDHO">The <see cref="EntityDHO"/> instance to use
		/// when looking up each property's value.</param>
		/// <param name="command">The <see cref="IDbCommand"/> instance that will
        /// use the parameters to perform work on the database.</param>
		/// <param name="dbOperation">The <see cref="DbOperationContext"/> instance being
		/// used to manage the transaction that this operation is a part of.</param>
		/// <param name="isReusingCmd"><b>True</b> if the given command instance can
		/// be assumed to already have parameters defined and available
		/// to chance and reuse.</param>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			JEntProjLineTYDHO dho = (JEntProjLineTYDHO) baseDHO;
			switch(groupNumber)
			{
				case 0:
					// The key columns are also set in the UPDATE, so a changed key is written to
					// the row, while the row is found through the separate ?Wh parameters.
					AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, dho.JEntId);
					AddParameter(command, isReusingCmd, "?nLineNumAc", DbType.Int16, dho.LineNumAc);
					AddParameter(command, isReusingCmd, "?nLineNumPj", DbType.Int16, dho.LineNumPj);
					AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, dho.ProjectID);
					AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, dho.HomeAmount);
					AddParameter(command, isReusingCmd, "?dAmountFor", DbType.Double, dho.ForeignAmount);
					AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
					AddParameter(command, isReusingCmd, "?lPrjHrsId", DbType.Int32, dho.PrjHrsId);
                    break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}

		/// <summary>
		/// Sets the query parameter values in the given command to the values
		/// of the given <see cref="EntityDHO">DHO</see> instance.
		/// </summary>
		/// <remarks>
        /// This method will add parameters to the given command object named
        /// with the correct ordinal numbers (i.e. <b>?1, ?2, ...).</b>
		/// </remarks>
		/// <param name="groupNumber">An <see cref="Type.Integer"/> indicating
		/// which DHO property group to add parameters for.</param>
		/// <param name="baseDHO">The <see cref="EntityDHO"/> instance to use
		/// when looking up each property's value.</param>
		/// <param name="command">The <see cref="IDbCommand"/> instance that will
        /// use the parameters to perform work on the database.</param>
		/// <param name="dbOperation">The <see cref="DbOperationContext"/> instance being
		/// used to manage the transaction that this operation is a part of.</param>
		/// <param name="isReusingCmd"><b>True</b> if the given command instance can
		/// be assumed to already have parameters defined and available
		/// to chance and reuse.</param>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			JEntProjLineTYDHO dho = (JEntProjLineTYDHO) baseDHO;
			{
				// The ?Wh prefix keeps these WHERE values apart from the SET values of the same
				// columns. Both use the object's current values, so the row is located by its
				// present key.
				AddParameter(command, isReusingCmd, "?WhlJEntId", DbType.Int32, dho.JEntId);
				AddParameter(command, isReusingCmd, "?WhnLineNumAc", DbType.Int16, dho.LineNumAc);
				AddParameter(command, isReusingCmd, "?WhnLineNumPj", DbType.Int16, dho.LineNumPj);
				AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, dho.CompId);
			}
		}
        
		/// <summary>
		/// Returns the list of columns to include in the UPDATE clause
		/// to use when updating the data for a single DHO. This method does not
        /// include columns needed to maintain optimistic concurrency tracking.
		/// </summary>
		/// <param name="groupNumber">An <see cref="Type.Integer"/> indicating which group of
		/// DHO properties to update.</param>
		/// <returns><b>A <see cref="Type.String"/></b> containing a list of columns with
		/// ADO.NET query parameter tags for each column.</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
            string columns = base.GetUpdateColumnsForGroup(groupNumber);
            if (columns != null && columns.Length > 0)
            {
                columns += ", ";
            }
			switch(groupNumber)
			{
				case 0:
					columns += "lJEntId = ?lJEntId, nLineNumAc = ?nLineNumAc, nLineNumPj = ?nLineNumPj, lPrjId = ?lPrjId, dAmount = ?dAmount, dAmountFor = ?dAmountFor, lCompId = ?lCompId, lPrjHrsId = ?lPrjHrsId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
			return columns;
		}

		/// <summary>
		/// Gets the base WHERE clause used when loading or updating a
		/// single <see cref="EntityDHO"/>.
		/// </summary>
		/// <remarks>
		/// <para>This WHERE clause will be used to create the SQL used
		/// to perform actions on a single <see cref="EntityDHO"/>
		/// instance.  This SQL will look something like this:
		/// <pre>
		/// SELECT * FROM MyTable WHERE [baseWhereClause]
		/// </pre>
		/// </para>
		/// <para>Override this method to provide an WHERE clause other than
		/// the standard KEY = @KeyValue clause.</para>
		/// </remarks>
		/// <returns><b>A <see cref="Type.String"/></b> containing a fully-formed
		/// SQL WHERE clause without the "Where" language keyword.</returns>
        protected override string GetWhereClause()
		{
            string whereClause = base.GetWhereClause();

            // The parameter names must match those added in AddUpdateWhereParametersForDHO.
            const string newClause = "lJEntId = ?WhlJEntId AND nLineNumAc = ?WhnLineNumAc AND nLineNumPj = ?WhnLineNumPj AND lCompId = ?WhlCompId";
            if (whereClause == null || whereClause.Length == 0)
            {
                whereClause = newClause;
            }
            else
            {
                // Both parts are wrapped in parentheses so that an OR in the base clause cannot
                // change the grouping, giving for example (base) AND (lJEntId = ?WhlJEntId AND
                // ...).
                whereClause = string.Format("({0}) AND ({1})", whereClause, newClause);
            }
            
			return whereClause;
		}
        #endregion

		#region Parent Relationship Implementation
		/// <summary>
		/// Fills in the appropriate parent relationship members for the
		/// first `child` <see cref="EntityDHO"/> instance from the
		/// known relationship with the given `parent`
		/// <see cref="EntityDHO"/> instance.
		/// </summary>
		/// <param name="parent">An <see cref="EntityDHO"/> whose parent
		/// relationship to the `child` is known.</param>
		/// <param name="child">An <see cref="EntityDHO"/> to fill the
		/// `parent` relationships in.</param>
		public override void ResolveParentRelationships(EntityDHO parent, EntityDHO child)
		{
			JEntProjLineTYDHO castedChild = (JEntProjLineTYDHO) child;
			// Only the parent's three key parts are copied; LineNumPj stays as the child already
			// has it.
			if (parent is JEntAcctLineTYDHO)
			{
				JEntAcctLineTYDHO castedParent = (JEntAcctLineTYDHO ) parent;
				castedChild.JEntId = castedParent.JEntId;
				// The parent's LineNum is the child's account line number.
				castedChild.LineNumAc = castedParent.LineNum;
				castedChild.CompId = castedParent.CompId;
			}
			else
			{
				base.ResolveParentRelationships(parent, child);
			}
		}

		/// <summary>
		/// Deletes all child <see cref="JEntProjLineTYDHO">JEntProjLineTYDHOs</see> of the given
		/// <see cref="JEntAcctLineTYDHO">JEntAcctLineTYDHO</see> parent from
		/// the database.
		/// </summary>
		/// <param name="parentDHO">The <see cref="JEntAcctLineTYDHO">parent DHO</see> of
		/// the objects to delete.</param>
		/// <param name="dbOperation">The <see cref="DbOperationContext"/> instance bing
		/// used to manage transaction that this operation is a part of.</param>
		/// <returns><b>A <see cref="Type.Integer"/></b> indicating how many
		/// <see cref="JEntProjLineTYDHO">JEntProjLineTYDHOs</see> were deleted.</returns>
		public int DeleteForParent(JEntAcctLineTYDHO parentDHO, DbOperationContext dbOperation)
		{
            // Reading parentDHO.Key here means a null parent fails at this point when debug
            // logging is on, and at the next line otherwise.
            if ((Log.IsDebugEnabled) && Logger.IsCategoryEnabled(LogCategory.Persistence))
            {
                Log.DebugFormat(LogCategory.Persistence, "Deleting jEntProjLineTYs for JEntAcctLineTY = {0}", parentDHO.Key.ToString());
            }
			int returnCount = 0;
			// The command comes from the given operation, so the delete runs inside that
			// operation's transaction and connection.
			IDbCommand command = dbOperation.CreateCommand();
			try
			{
				command.CommandType = CommandType.Text;
                int jEntId = parentDHO.JEntId;
                AddParameter(command, false, "?JEntId", DbType.Int32, jEntId);
                short lineNumAc = parentDHO.LineNum;
                AddParameter(command, false, "?LineNumAc", DbType.Int16, lineNumAc);
                int compId = parentDHO.CompId;
                AddParameter(command, false, "?CompId", DbType.Int32, compId);
                // Removes every project line under one account line, whatever its LineNumPj. Only
                // the table name is put into the text; all values go in as parameters.
                command.CommandText = string.Format("DELETE FROM `{0}` WHERE lJEntId=?JEntId AND nLineNumAc=?LineNumAc AND lCompId=?CompId", TableName);
			    if ((Log.IsDebugEnabled) && Logger.IsCategoryEnabled(LogCategory.Diagnostic))
			    {
                    Log.DebugFormat(LogCategory.Diagnostic, "Deleting jEntProjLineTYs: {0}", Helpers.DumpCommandAndParameters(command));
			    }
			    // Returns the count the driver reports for the DELETE; zero when the parent had no
			    // children.
			    returnCount = command.ExecuteNonQuery();
            }
			finally
			{
				if (command != null)
				{
					command.Dispose();
				}
			}
			if ((Log.IsDebugEnabled) && Logger.IsCategoryEnabled(LogCategory.Persistence))
			{
                Log.DebugFormat(LogCategory.Persistence, "Deleted {0} jEntProjLineTYs.", returnCount.ToString());
			}
			return returnCount;
		}
		#endregion

		#region Singleton Pattern Implementation

		/// <summary>
		/// Gets a reference to the singleton instance of the
		/// <see cref="JEntProjLineTYDLO"/> class.
		/// </summary>
		public static JEntProjLineTYDLO Instance
		{
			get
			{
                // Not thread-safe: two threads calling at the same time can each create an
                // instance.
                if (s_DLO == null)
                {
                    s_DLO = new JEntProjLineTYDLO();
                }
                return s_DLO;
			}
        }
        #endregion
    }
}
