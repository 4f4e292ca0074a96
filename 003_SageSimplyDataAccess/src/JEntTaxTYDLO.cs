using System;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;

//CSOFF
namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// DHO for JEntTaxTY.
    /// </summary>
    [Serializable]
    public class JEntTaxTYDHO : JEntTaxDHO
    {
        /// <summary>
        /// Creates a new JEntTaxTYDHO object.
        /// </summary>
        public JEntTaxTYDHO() : base()
        {
        }

        /// <summary>
        /// Creates a new JEntTaxTYDHO object.
        /// </summary>
        /// <param name="jEntId">Initial value for the journal entry ID.</param>
        /// <param name="lineNum">Initial value for the line number.</param>
        /// <param name="compId">Initial value for the company ID.</param>
        public JEntTaxTYDHO(int jEntId, Int16 lineNum, int compId) : base()
        {
            JEntId = jEntId;
            LineNum = lineNum;
            CompId = compId;
        }

        /// <summary>
        /// Gets the key for this object.
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                // The key is built fresh on each read from JEntId, LineNum and CompId, so changing
                // those properties changes the key.
                return new KeyInfo<KeyInfoWrapper.JEntTaxKey>(new KeyInfoWrapper.JEntTaxKey(JEntId, LineNum, CompId));
            }
        }

        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        /// <returns>Returns this instance's value as an object.</returns>
        public override object Clone()
        {
            JEntTaxTYDHO clone = (JEntTaxTYDHO)base.Clone();
            return clone;
        }
    }

    /// <summary>
    /// DLO class for JEntTaxTY.
    /// </summary>
    public class JEntTaxTYDLO : SimplyDLO
    {
        /// <summary>
        /// Protected constructor.
        /// </summary>
        protected JEntTaxTYDLO()
        {
        }

        /// <summary>
        /// Returns the table name.
        /// </summary>
        public override string TableName
        {
            get { return "tJEntTax"; }
        }

        /// <summary>
        /// Returns the column names being used as the primary key.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            // The order here matches GetKeyFromReader and LookupKeyColumnNames: entry ID, line
            // number, company ID.
            get { return "lJEntId, nLineNum, lCompId"; }
        }

        /// <summary>
        /// Returns the column names being used for tracking revisions.
        /// </summary>
        public override string RevisionColumnNames
        {
            // An empty string means this table has no revision column.
            get { return ""; }
        }

        /// <summary>
        /// This method creates a new DHO of a type handled by this DLO.
        /// </summary>
        /// <returns>Returns an empty DHO to be filled by LoadSet.</returns>
        public override EntityDHO CreateDHO()
        {
            return new JEntTaxTYDHO();
        }

        /// <summary>
        /// Gets the key for the DHO currently loaded into the reader.
        /// </summary>
        /// <param name="reader">The reader to get the key from.</param>
        /// <returns>Returns the key for the reader.</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Columns 0, 1 and 2 must be lJEntId, nLineNum and lCompId in that order, as in
            // PrimaryKeyColumnNames.
            int jEntId = GetInt32(reader, 0);
            Int16 lineNum = GetInt16(reader, 1);
            int compId = GetInt32(reader, 2);
            return new KeyInfo<KeyInfoWrapper.JEntTaxKey>(new KeyInfoWrapper.JEntTaxKey(jEntId, lineNum, compId));
        }

        /// <summary>
        /// Gets a column name given an enum value.
        /// </summary>
        /// <param name="value">The value whose column name to retrieve.</param>
        /// <returns>The name of the column corresponding to 'value'.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // A property with no case here returns null rather than throwing.
            string result = null;

            JEntTaxTYProperty castProperty = (JEntTaxTYProperty)value;
            switch (castProperty)
            {
                case JEntTaxTYProperty.JournalEntryID:
                    result = "lJEntId";
                    break;
                case JEntTaxTYProperty.LineNumber:
                    result = "nLineNum";
                    break;
                case JEntTaxTYProperty.AccountID:
                    result = "lAcctId";
                    break;
                case JEntTaxTYProperty.TaxAuthorityID:
                    result = "lTaxAuth";
                    break;
                case JEntTaxTYProperty.TaxCodeID:
                    result = "lTaxCode";
                    break;
                case JEntTaxTYProperty.TaxRevisionID:
                    result = "lTaxRev";
                    break;
                case JEntTaxTYProperty.TaxType:
                    result = "nType";
                    break;
                case JEntTaxTYProperty.Tax:
                    result = "dTax";
                    break;
                case JEntTaxTYProperty.OtherTax:
                    result = "dOthTax";
                    break;
                case JEntTaxTYProperty.Taxable:
                    result = "dTaxable";
                    break;
                case JEntTaxTYProperty.AccountDepartmentID:
                    result = "lAcctDptId";
                    break;
                case JEntTaxTYProperty.CompanyID:
                    result = "lCompId";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Appends to the command the enum value given and returns
        /// the parameter object that was created and appended.
        /// </summary>
        /// <param name="command">The command to append the value to.</param>
        /// <param name="parameterName">The new name of the appended enum.</param>
        /// <param name="sortOrder">The sort order for the establishing column and value.</param>
        /// <param name="dho">The DHO to get the value from.</param>
        /// <returns>An IDbDataParameter that represents the value for the given column.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command,
            string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // Each case sets both the value and a DbType that matches the column width used by
            // insert and update, such as Int16 for nLineNum and nType.
            JEntTaxTYDHO jEntTaxTYDHO = (JEntTaxTYDHO)dho;
            IDbDataParameter parm = command.CreateParameter();

            JEntTaxTYProperty castProperty = (JEntTaxTYProperty)sortOrder.Property;
            switch (castProperty)
            {
                case JEntTaxTYProperty.JournalEntryID:
                    parm.Value = jEntTaxTYDHO.JEntId;
                    parm.DbType = DbType.Int32;
                    break;
                case JEntTaxTYProperty.LineNumber:
                    parm.Value = jEntTaxTYDHO.LineNum;
                    parm.DbType = DbType.Int16;
                    break;
                case JEntTaxTYProperty.AccountID:
                    parm.Value = jEntTaxTYDHO.AcctId;
                    parm.DbType = DbType.Int32;
                    break;
                case JEntTaxTYProperty.TaxAuthorityID:
                    parm.Value = jEntTaxTYDHO.TaxAuth;
                    parm.DbType = DbType.Int32;
                    break;
                case JEntTaxTYProperty.TaxCodeID:
                    parm.Value = jEntTaxTYDHO.TaxCode;
                    parm.DbType = DbType.Int32;
                    break;
                case JEntTaxTYProperty.TaxRevisionID:
                    parm.Value = jEntTaxTYDHO.TaxRevision;
                    parm.DbType = DbType.Int32;
                    break;
                case JEntTaxTYProperty.TaxType:
                    parm.Value = jEntTaxTYDHO.Type;
                    parm.DbType = DbType.Int16;
                    break;
                case JEntTaxTYProperty.Tax:
                    parm.Value = jEntTaxTYDHO.Tax;
                    parm.DbType = DbType.Double;
                    break;
                case JEntTaxTYProperty.OtherTax:
                    parm.Value = jEntTaxTYDHO.OthTax;
                    parm.DbType = DbType.Double;
                    break;
                case JEntTaxTYProperty.Taxable:
                    parm.Value = jEntTaxTYDHO.Taxable;
                    parm.DbType = DbType.Double;
                    break;
                case JEntTaxTYProperty.AccountDepartmentID:
                    parm.Value = jEntTaxTYDHO.AcctDptId;
                    parm.DbType = DbType.Int32;
                    break;
                case JEntTaxTYProperty.CompanyID:
                    parm.Value = jEntTaxTYDHO.CompId;
                    parm.DbType = DbType.Int32;
                    break;
                default:
                    // An unmapped property throws here, unlike ColumnNameFromEnum, which returns
                    // null.
                    throw new InvalidCastException("Unknown property given.");
            }
            parm.ParameterName = parameterName;
            command.Parameters.Add(parm);
            return parm;
        }

        /// <summary>
        /// Check to if the obect is the right type of key and
        /// get a list of it's members as column names.
        /// </summary>
        /// <param name="key">The key to look up column names for.</param>
        /// <returns>An array of strings representing the key's columns.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columns = null;
            // Only a JEntTaxKey is accepted; any other key type is logged and rejected with
            // ArgumentException.
            if (key is KeyInfo<KeyInfoWrapper.JEntTaxKey>)
            {
                columns = new string[] {"lJEntId", "nLineNum", "lCompId"};
            }
            else
            {
                Log.Error(LogCategory.InternalProcessing, "Bad key type given for JEntTaxTY");
                throw new ArgumentException("Unknown key type", "key");
            }

            return columns;
        }

        /// <summary>
        /// Fills an DHO from a datareader dependeng on the group given.
        /// </summary>
        /// <param name="groupNumber">The group to receive.</param>
        /// <param name="record">The record to get values from.</param>
        /// <param name="baseDHO">The DHO to fill the values into.</param>
        /// <param name="currentColumn">The ref value of the column to start filling at.</param>
        protected override void FillDHOFromReader(int groupNumber,
            IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // Have the base class do its business first.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            JEntTaxTYDHO jEntTaxTYDHO = (JEntTaxTYDHO)baseDHO;
            // The reads advance currentColumn in the exact order of the group 0 select list;
            // adding or moving a column in one place requires the same change in the other.
            switch (groupNumber)
            {
                case 0:
                    jEntTaxTYDHO.JEntId = GetInt32(record, currentColumn++);
                    jEntTaxTYDHO.LineNum = GetInt16(record, currentColumn++);
                    jEntTaxTYDHO.AcctId = GetInt32(record, currentColumn++);
                    jEntTaxTYDHO.TaxAuth = GetInt32(record, currentColumn++);
                    jEntTaxTYDHO.TaxCode = GetInt32(record, currentColumn++);
                    jEntTaxTYDHO.TaxRevision = GetInt32(record, currentColumn++);
                    jEntTaxTYDHO.Type = GetInt16(record, currentColumn++);
                    jEntTaxTYDHO.Tax = GetDouble(record, currentColumn++);
                    jEntTaxTYDHO.OthTax = GetDouble(record, currentColumn++);
                    jEntTaxTYDHO.Taxable = GetDouble(record, currentColumn++);
                    jEntTaxTYDHO.AcctDptId = GetInt32(record, currentColumn++);
                    jEntTaxTYDHO.CompId = GetInt32(record, currentColumn++);
                    // The row was just read from the database, so it is marked unchanged to avoid
                    // being written back as a pending change.
                    jEntTaxTYDHO.IsUnchanged = true;
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Selects the fields to select for the specified query group number.
        /// This DLO only has one group (group 0).
        /// </summary>
        /// <param name="groupNumber">The query group number the select statement
        /// needs to be created for.</param>
        /// <returns>The select statement fields for the query group.</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string sql = base.SelectFieldsForGroup(groupNumber);

            // The comma is added only when the base class supplied fields, so the list never
            // starts with a separator.
            if (sql != null && sql.Length != 0)
                sql += ", ";

            switch (groupNumber)
            {
                case 0:
                    // The field order here drives FillDHOFromReader; the line break inside the
                    // literal is whitespace and is harmless in SQL.
                    sql += @"lJEntId, nLineNum, lAcctId, lTaxAuth, lTaxCode, lTaxRev, nType, dTax, dOthTax, dTaxable, lAcctDptId, 
                        lCompId";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }

            return sql;
        }

        /// <summary>
        /// This method adds the SQL insert columns for this DLO.
        /// </summary>
        /// <param name="columnNames">The column name string for the SQL insert command.</param>
        /// <param name="paramStr">The param string for the value parameters in the 
        /// SQL insert command.</param>
        protected override void GetInsertColumns(StringBuilder columnNames,
            StringBuilder paramStr)
        {
            // Have the base class do its business first.
            base.GetInsertColumns(columnNames, paramStr);

            // The separator is added only when the base class already wrote columns, for both
            // lists at once, keeping names and placeholders aligned.
            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            columnNames.Append("lJEntId, nLineNum, lAcctId, lTaxAuth, lTaxCode, lTaxRev, nType, dTax, dOthTax, dTaxable, lAcctDptId, lCompId");
            // Each placeholder must have a parameter of the same name added in
            // AddInsertCommandParametersForDHO.
            paramStr.Append("?lJEntId, ?nLineNum, ?lAcctId, ?lTaxAuth, ?lTaxCode, ?lTaxRev, ?nType, ?dTax, ?dOthTax, ?dTaxable, ?lAcctDptId, ?lCompId");
        }

        /// <summary>
        /// A abstract method to add the insert parameters for the DHO.
        /// </summary>
        /// <param name="baseDHO">The DHO to insert.</param>
        /// <param name="command">The command to append the parameters to.</param>
        /// <param name="dbOperation">The database operation this work is associated with.</param>
        /// <param name="isReusingCmd">True if this command is being reused multiple times.</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO
            baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Have base class add base class DHO parameters
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            JEntTaxTYDHO dho = (JEntTaxTYDHO)baseDHO;

            // NOTE: The order must match the order given for GetInsertColumns.
            AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, dho.JEntId);
            // With isReusingCmd true the same command serves several rows, so every name must stay
            // unique and stable between calls.
            AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, dho.LineNum);
            AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctId);
            AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, dho.TaxAuth);
            AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, dho.TaxCode);
            AddParameter(command, isReusingCmd, "?lTaxRev", DbType.Int32, dho.TaxRevision);
            AddParameter(command, isReusingCmd, "?nType", DbType.Int16, dho.Type);
            AddParameter(command, isReusingCmd, "?dTax", DbType.Double, dho.Tax);
            AddParameter(command, isReusingCmd, "?dOthTax", DbType.Double, dho.OthTax);
            AddParameter(command, isReusingCmd, "?dTaxable", DbType.Double, dho.Taxable);
            AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, dho.AcctDptId);
            AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
        }

        /// <summary>
        /// Adds the update columns for the DHO.
        /// </summary>
        /// <param name="groupNumber">The query group to get the update parameters for.</param>
        /// <param name="baseDHO">The DHO to update.</param>
        /// <param name="command">The command to add the update columns to.</param>
        /// <param name="dbOperation">The database operation this work is associated with.</param>
        /// <param name="isReusingCmd">True if this command is being reused multiple times.</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber,
            EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Have the base class add theirs first.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO,
                command, dbOperation, isReusingCmd);

            JEntTaxTYDHO dho = (JEntTaxTYDHO)baseDHO;

            // As an extra safe guard, make sure the group is one we know about.
            switch (groupNumber)
            {
                // Group 0 sets every column, the key columns included, so an update can move a row
                // to a new key while the where clause still finds it by the old key.
                case 0:
                    // NOTE: The order must match the order given in GetUpdateColumnsForGroup(0).
                    AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, dho.JEntId);
                    AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, dho.LineNum);
                    AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctId);
                    AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, dho.TaxAuth);
                    AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, dho.TaxCode);
                    AddParameter(command, isReusingCmd, "?lTaxRev", DbType.Int32, dho.TaxRevision);
                    AddParameter(command, isReusingCmd, "?nType", DbType.Int16, dho.Type);
                    AddParameter(command, isReusingCmd, "?dTax", DbType.Double, dho.Tax);
                    AddParameter(command, isReusingCmd, "?dOthTax", DbType.Double, dho.OthTax);
                    AddParameter(command, isReusingCmd, "?dTaxable", DbType.Double, dho.Taxable);
                    AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, dho.AcctDptId);
                    AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Adds the update 'where' parameters for the DHO.
        /// </summary>
        /// <param name="groupNumber">The query group to get the update parameters for.</param>
        /// <param name="baseDHO">The DHO to update.</param>
        /// <param name="command">The command to add the parameters to.</param>
        /// <param name="dbOperation">The database operation this work is associated with.</param>
        /// <param name="isReusingCmd">True if this command is being reused multiple times.</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber,
            EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Have the base class add theirs first.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command,
                dbOperation, isReusingCmd);

            JEntTaxTYDHO dho = (JEntTaxTYDHO)baseDHO;

            // NOTE: The order must match the order given in GetWhereClause.
            AddParameter(command, isReusingCmd, "?WhlJEntId", DbType.Int32, dho.JEntId);
            AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, dho.LineNum);
            AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, dho.CompId);
        }

        /// <summary>
        /// Gets the SQL update statement with '?' for substitution
        /// in the specified query group.
        /// </summary>
        /// <param name="groupNumber">The query group number the update
        /// statement needs to be created for.</param>
        /// <returns>The SQL update statement for the query group.</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string update = base.GetUpdateColumnsForGroup(groupNumber);

            if (update != null && update.Length != 0)
                update += ", ";

            switch (groupNumber)
            {
                case 0:
                    // Each placeholder here needs a matching parameter from
                    // AddUpdateCommandParametersForDHO.
                    update += "lJEntId = ?lJEntId, nLineNum = ?nLineNum, lAcctId = ?lAcctId, lTaxAuth = ?lTaxAuth, lTaxCode = ?lTaxCode, lTaxRev = ?lTaxRev, nType = ?nType, dTax = ?dTax, dOthTax = ?dOthTax, dTaxable = ?dTaxable, lAcctDptId = ?lAcctDptId, lCompId = ?lCompId";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }

            return update;
        }

        /// <summary>
        /// Gets the SQL parameterized 'where' clause to find the record
        /// for the DHO.
        /// </summary>
        /// <returns>Returns the parameterized SQL where clause as a string.</returns>
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            // This where clause matches the three primary key columns; a base clause, when
            // present, is ANDed with it, with both sides in parentheses.
            string defaultWhere = @"lJEntId = ?WhlJEntId AND nLineNum = ?WhnLineNum AND lCompId = ?WhlCompId";
            if (whereClause == null || whereClause.Length == 0)
                whereClause = defaultWhere;
            else
                whereClause = string.Format("({0}) AND ({1})", whereClause, defaultWhere);

            return whereClause;
        }
		/// <summary>
		/// Copies the parent's ID and CompId into the child so new tax lines inherit the parent
		/// key; other parent types go to the base class.
		/// </summary>
		public override void ResolveParentRelationships(EntityDHO parent, EntityDHO child)
		{
			JEntTaxTYDHO dho = (JEntTaxTYDHO)child;
			if (parent is JournalEntryTYDHO)
			{
				JournalEntryTYDHO journalentrytydho = ((JournalEntryTYDHO)parent);
				dho.JEntId = journalentrytydho.ID;
				dho.CompId = journalentrytydho.CompId;
				return;
			}
			base.ResolveParentRelationships(parent, child);
		}

		/// <summary>
		/// Deletes the JEntTaxTY objects for the given JournalEntryTYDHO
		/// </summary>
		/// <param name="parentDHO">The parent object.</param>
		/// <param name="dbOperation">The database operation context for this operaiton.</param>						
		/// <returns>The number of deleted objects.</returns>
		public int DeleteForParent(JournalEntryTYDHO parentDHO, DbOperationContext dbOperation)
		{
			int result = 0;
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.InternalProcessing))
			{
				Log.DebugFormat(LogCategory.InternalProcessing, "Deleting jEntTaxTYs for JournalEntryTY = {0}", parentDHO.Key.ToString());
			}


			// The command comes from the caller's operation context, so it runs inside whatever
			// connection or transaction that context holds.
			IDbCommand dbCommand = dbOperation.CreateCommand();

			try
			{
				dbCommand.CommandType = CommandType.Text;

				// Parameters used for binding
				int parentId = parentDHO.ID;
				AddParameter(dbCommand, false, "?JEntId", DbType.Int32, parentId);
				int compId = parentDHO.CompId;
				AddParameter(dbCommand, false, "?CompId", DbType.Int32, compId);
				// Deletes every line of the parent, matching both ID and company; the table name
				// is quoted with backticks as MySQL expects.
				dbCommand.CommandText = string.Format("DELETE FROM `{0}` WHERE lJEntId=?JEntId AND lCompId=?CompId", TableName);
				if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Database))
				{
					Log.DebugFormat(LogCategory.Database, "Deleting jEntTaxTYs: {0}", Helpers.DumpCommandAndParameters(dbCommand));
				}

				// Returns the number of rows removed; zero means the parent had no tax lines.
				result = dbCommand.ExecuteNonQuery();
			}
			finally
			{
				if (dbCommand != null)
				{
					dbCommand.Dispose();
				}
			}

			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.InternalProcessing))
			{
				Log.DebugFormat(LogCategory.InternalProcessing, "Deleted {0} jEntTaxTYs.", result.ToString());
			}

			return result;
		}
        /// <summary>
        /// Returns the singleton instance of this class.
        /// </summary>
        public static JEntTaxTYDLO Instance
        {
            get
            {
                // Lazy creation without a lock: two threads calling at once may each build an
                // instance, and the last one assigned is kept.
                if (s_DLO == null)
                    s_DLO = new JEntTaxTYDLO();
                return s_DLO;
            }
        }

        private static JEntTaxTYDLO s_DLO;

    }
}
//CSON
