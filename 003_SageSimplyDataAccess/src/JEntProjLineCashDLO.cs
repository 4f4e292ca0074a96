/*
 * Maps JEntProjLineCashDHO objects to the tJEntCP table, naming the table and its four-column key
 * and translating property enum values to column names. It turns reader rows into objects and
 * builds the column lists, placeholders and parameters for insert, update and where clauses. Each
 * override calls the base version first and appends its own part, so column order must stay in
 * step across SelectFieldsForGroup, FillDHOFromReader and GetInsertColumns, and parameter names
 * must match between the column lists and the AddParameter calls. Only group 0 is supported; any
 * other group number throws. DeleteForParent removes every project line under one account line,
 * and one shared instance is reached through Instance.
 */
namespace Sage.Simply.DataAccess
{
    using System;
    using System.Data;
    using System.Text;

    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.KeyInfoWrapper;
    using Sage.Simply.DataTypes.PropertyEnums;

    public class JEntProjLineCashDLO : SimplyDLO
    {
        #region Constructors

        /// <summary>
        /// Protected constructor to prevent creation of more than 1 instance of the Data Layer Class.
        /// </summary>
        protected JEntProjLineCashDLO() { }

        // Property overrides

        public override string TableName
        {
            get { return "tJEntCP"; }
        }

        public override string PrimaryKeyColumnNames
        {
            // The order is entry, account line, project line, company; GetKeyFromReader,
            // LookupKeyColumnNames, AddUpdateWhereParametersForDHO and the DHO's Key all use the
            // same order.
            get { return "lJEntId, nLineNumAc, nLineNumPj, lCompId"; }
        }

        public override string RevisionColumnNames
        {
            // Returns empty, so no revision column is named for this table.
            get { return string.Empty; }
        }

        #endregion

        #region Property to Column name mapping

        /// <summary>
        /// Returns null for any enum value not listed below, so an unmapped property yields no
        /// column rather than an exception.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string columnName = null;

            JEntProjLineCashProperty jEntProjLineCashProp = (JEntProjLineCashProperty) value;

            switch (jEntProjLineCashProp)
            {
                case JEntProjLineCashProperty.JEntId:
                    columnName = "lJEntId";
                    break;
                case JEntProjLineCashProperty.LineNumAc:
                    columnName = "nLineNumAc";
                    break;
                case JEntProjLineCashProperty.LineNumPj:
                    columnName = "nLineNumPj";
                    break;
                case JEntProjLineCashProperty.ProjectID:
                    columnName = "lPrjId";
                    break;
                case JEntProjLineCashProperty.PerPaid:
                    columnName = "lPerPaid";
                    break;
                // haAmount maps to dAmount and is filled from HomeAmount on the DHO, while
                // ForeignAmount maps to dAmountFor.
                case JEntProjLineCashProperty.haAmount:
                    columnName = "dAmount";
                    break;
                case JEntProjLineCashProperty.ForeignAmount:
                    columnName = "dAmountFor";
                    break;
                case JEntProjLineCashProperty.CompId:
                    columnName = "lCompId";
                    break;
                case JEntProjLineCashProperty.PrjHrsId:
                    columnName = "lPrjHrsId";
                    break;
            }

            return columnName;
        }

        #endregion

        #region methods

        public override EntityDHO CreateDHO()
        {
            return new JEntProjLineCashDHO();
        }

        /// <summary>
        /// Reads the key from the first four columns in PrimaryKeyColumnNames order, so the query
        /// must place those columns first; a row starting 12, 3, 1, 7 yields the key (12, 3, 1, 7).
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int JEntIdOrdinal = EntityDLO.GetInt32(reader, 0, 0);
            short LineNumAcOrdinal = EntityDLO.GetInt16(reader, 1, 0);
            short LineNumPjOrdinal = EntityDLO.GetInt16(reader, 2, 0);
            int CompIdOrdinal = EntityDLO.GetInt32(reader, 3, 0);
            
            return new KeyInfo<JEntCPKey>(new JEntCPKey(JEntIdOrdinal, LineNumAcOrdinal, LineNumPjOrdinal, CompIdOrdinal));
        }

        /// <summary>
        /// Unlike ColumnNameFromEnum, an unknown property here throws; the parameter takes the
        /// DHO's current value and a DbType matching the column width, Int16 for the two line
        /// numbers.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            JEntProjLineCashDHO jEntProjLineCash = (JEntProjLineCashDHO) dho;

            IDbDataParameter param = command.CreateParameter();

            JEntProjLineCashProperty prop = (JEntProjLineCashProperty) sortOrder.Property;

            switch (prop)
            {
                case JEntProjLineCashProperty.JEntId:
                    param.Value = jEntProjLineCash.JEntId;
                    param.DbType = DbType.Int32;
                    break;
                case JEntProjLineCashProperty.LineNumAc:
                    param.Value = jEntProjLineCash.LineNumAc;
                    param.DbType = DbType.Int16;
                    break;
                case JEntProjLineCashProperty.LineNumPj:
                    param.Value = jEntProjLineCash.LineNumPj;
                    param.DbType = DbType.Int16;
                    break;
                case JEntProjLineCashProperty.ProjectID:
                    param.Value = jEntProjLineCash.ProjectID;
                    param.DbType = DbType.Int32;
                    break;
                case JEntProjLineCashProperty.PerPaid:
                    param.Value = jEntProjLineCash.PerPaid;
                    param.DbType = DbType.Int32;
                    break;
                case JEntProjLineCashProperty.haAmount:
                    param.Value = jEntProjLineCash.HomeAmount;
                    param.DbType = DbType.Double;
                    break;
                case JEntProjLineCashProperty.ForeignAmount:
                    param.Value = jEntProjLineCash.ForeignAmount;
                    param.DbType = DbType.Double;
                    break;
                case JEntProjLineCashProperty.CompId:
                    param.Value = jEntProjLineCash.CompId;
                    param.DbType = DbType.Int32;
                    break;
                case JEntProjLineCashProperty.PrjHrsId:
                    param.Value = jEntProjLineCash.PrjHrsId;
                    param.DbType = DbType.Int32;
                    break;
                default:
                    throw new InvalidCastException("Unknown property given.");
            }
            // The name is set after the switch so every case shares it; the parameter is both
            // added to the command and returned.
            param.ParameterName = parameterName;
            command.Parameters.Add(param);
            return param;
        }

        /// <summary>
        /// Only a KeyInfo&lt;JEntCPKey&gt; is accepted; any other key, including null, is logged
        /// and rejected with ArgumentException.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] keyColumns = null;
            if (key is KeyInfo<JEntCPKey>)
                keyColumns = new string[] { "lJEntId", "nLineNumAc", "nLineNumPj", "lCompId" };
            else
            {
                Log.Error(LogCategory.Exception, "Bad key type given for JEntProjLineCash");
                throw new ArgumentException("Unknown key type", "key");
            }
            return keyColumns;
        }

        /// <summary>
        /// The base reads its own columns first and advances currentColumn; this method then reads
        /// nine columns from that point in exactly the order SelectFieldsForGroup lists them.
        /// Changing one list without the other shifts every later value.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            JEntProjLineCashDHO jEntProjLineCash = (JEntProjLineCashDHO) baseDHO;

            switch (groupNumber)
            {
                case 0:
                    jEntProjLineCash.JEntId = EntityDLO.GetInt32(record, currentColumn++);
                    jEntProjLineCash.LineNumAc = EntityDLO.GetInt16(record, currentColumn++);
                    jEntProjLineCash.LineNumPj = EntityDLO.GetInt16(record, currentColumn++);
                    jEntProjLineCash.ProjectID = EntityDLO.GetInt32(record, currentColumn++);
                    jEntProjLineCash.PerPaid = EntityDLO.GetInt32(record, currentColumn++);
                    jEntProjLineCash.HomeAmount = EntityDLO.GetDouble(record, currentColumn++);
                    jEntProjLineCash.ForeignAmount = EntityDLO.GetDouble(record, currentColumn++);
                    jEntProjLineCash.CompId = EntityDLO.GetInt32(record, currentColumn++);
                    jEntProjLineCash.PrjHrsId = EntityDLO.GetInt32(record, currentColumn++);
                    // Set after all assignments so the freshly loaded object is flagged as
                    // unchanged.
                    jEntProjLineCash.IsUnchanged = true;
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// Prepends the base fields with a separator when there are any. For example, base "" gives
        /// "lJEntId, nLineNumAc, ...", while base "a" gives "a, lJEntId, ...". A null base also
        /// works, because concatenating onto null yields just the appended text.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string fields = base.SelectFieldsForGroup(groupNumber);

            if (fields != null && fields.Length != 0)
                fields += ", ";

            switch (groupNumber)
            {
                case 0:
                    fields += "lJEntId, nLineNumAc, nLineNumPj" +
                              ", lPrjId, lPerPaid, dAmount, dAmountFor, lCompId, lPrjHrsId";

                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }

            return fields;
        }

        /// <summary>
        /// Column names and "?" placeholders are built in parallel and must stay in the same order,
        /// and the placeholder names must match those passed to AddParameter in
        /// AddInsertCommandParametersForDHO. All nine columns, key columns included, are inserted.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("lJEntId, nLineNumAc, nLineNumPj, lPrjId, lPerPaid, dAmount, dAmountFor, lCompId, lPrjHrsId");
            paramStr.Append("?lJEntId, ?nLineNumAc, ?nLineNumPj, ?lPrjId, ?lPerPaid, ?dAmount, ?dAmountFor, ?lCompId, ?lPrjHrsId");
        }

        /// <summary>
        /// Supplies one parameter per placeholder from GetInsertColumns, using the same DbTypes as
        /// AppendValueParameter.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            JEntProjLineCashDHO jEntProjLineCash = (JEntProjLineCashDHO) baseDHO;

            EntityDLO.AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, jEntProjLineCash.JEntId);
            EntityDLO.AddParameter(command, isReusingCmd, "?nLineNumAc", DbType.Int16, jEntProjLineCash.LineNumAc);
            EntityDLO.AddParameter(command, isReusingCmd, "?nLineNumPj", DbType.Int16, jEntProjLineCash.LineNumPj);
            EntityDLO.AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, jEntProjLineCash.ProjectID);
            EntityDLO.AddParameter(command, isReusingCmd, "?lPerPaid", DbType.Int32, jEntProjLineCash.PerPaid);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, jEntProjLineCash.HomeAmount);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAmountFor", DbType.Double, jEntProjLineCash.ForeignAmount);
            EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, jEntProjLineCash.CompId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lPrjHrsId", DbType.Int32, jEntProjLineCash.PrjHrsId);
        }

        /// <summary>
        /// Sets all nine columns, key columns included, matching the SET list in
        /// GetUpdateColumnsForGroup; the row itself is located through the separate ?Wh parameters.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            JEntProjLineCashDHO jEntProjLineCash = (JEntProjLineCashDHO) baseDHO;

            switch (groupNumber)
            {
                case 0:
                    EntityDLO.AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, jEntProjLineCash.JEntId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nLineNumAc", DbType.Int16, jEntProjLineCash.LineNumAc);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nLineNumPj", DbType.Int16, jEntProjLineCash.LineNumPj);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, jEntProjLineCash.ProjectID);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lPerPaid", DbType.Int32, jEntProjLineCash.PerPaid);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, jEntProjLineCash.HomeAmount);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dAmountFor", DbType.Double, jEntProjLineCash.ForeignAmount);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, jEntProjLineCash.CompId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lPrjHrsId", DbType.Int32, jEntProjLineCash.PrjHrsId);
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// The Wh prefix keeps these names apart from the SET parameters of the same columns, so a
        /// key column can appear in both the SET list and the WHERE clause of one command. The
        /// names must match GetWhereClause, and there is no group check here.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            JEntProjLineCashDHO jEntProjLineCash = (JEntProjLineCashDHO) baseDHO;
            
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlJEntId", DbType.Int32, jEntProjLineCash.JEntId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhnLineNumAc", DbType.Int16, jEntProjLineCash.LineNumAc);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhnLineNumPj", DbType.Int16, jEntProjLineCash.LineNumPj);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, jEntProjLineCash.CompId);
        }

        /// <summary>
        /// Follows the same separator rule as SelectFieldsForGroup; each "column = ?column" pair
        /// needs a parameter from AddUpdateCommandParametersForDHO.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string cols = base.GetUpdateColumnsForGroup(groupNumber);

            if (cols != null && cols.Length != 0)
                cols += ", ";

            switch (groupNumber)
            {
                case 0:
                    cols += "lJEntId = ?lJEntId, nLineNumAc = ?nLineNumAc, nLineNumPj = ?nLineNumPj" +
                            ", lPrjId = ?lPrjId, lPerPaid = ?lPerPaid, dAmount = ?dAmount, dAmountFor = ?dAmountFor, lCompId = ?lCompId, lPrjHrsId = ?lPrjHrsId";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }

            return cols;
        }

        /// <summary>
        /// Combines with any base condition as "(base) AND (own)"; with no base condition, only the
        /// four key comparisons remain.
        /// </summary>
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause(),
                   myWhere = "lJEntId = ?WhlJEntId AND nLineNumAc = ?WhnLineNumAc AND nLineNumPj = ?WhnLineNumPj AND lCompId = ?WhlCompId";

            if (whereClause == null || whereClause.Length == 0)
                whereClause = myWhere;
            else
                whereClause = string.Format("({0}) AND ({1})", whereClause, myWhere);

            return whereClause;
        }

        /// <summary>
        /// For an account-line parent, copies the entry id and company id and puts the parent's
        /// LineNum into LineNumAc, so the child points at that line; LineNumPj is left as it is.
        /// Any other parent type goes to the base.
        /// </summary>
        public override void ResolveParentRelationships(EntityDHO parent, EntityDHO child)
        {
            JEntProjLineCashDHO jEntProjLineCash = (JEntProjLineCashDHO)child;

            if (parent is JEntAcctLineCashDHO)
            {
                JEntAcctLineCashDHO jEntAcctLineCash = (JEntAcctLineCashDHO) parent;
                jEntProjLineCash.JEntId = jEntAcctLineCash.JEntId;
                jEntProjLineCash.LineNumAc = jEntAcctLineCash.LineNum;
                jEntProjLineCash.CompId = jEntAcctLineCash.CompId;
            }
            else
                base.ResolveParentRelationships(parent, child);
        }

        /// <summary>
        /// Deletes every project line of one account line by matching three key columns and leaving
        /// out nLineNumPj, so all project line numbers under that line go. Returns the row count
        /// from ExecuteNonQuery, which is 0 when none match.
        /// </summary>
        public int DeleteForParent(JEntAcctLineCashDHO parentDHO, DbOperationContext dbOperation)
        {
            // The log checks come first so the key string is only formatted when debug logging for
            // that category is on.
            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Exception))
                Log.DebugFormat(LogCategory.Exception, "Deleting jEntProjLineCashes for JEntAcctLineCash = {0}", parentDHO.Key.ToString());

            int rowsAffected = 0;

            // The using block disposes the command even when execution throws.
            using (IDbCommand delCommand = dbOperation.CreateCommand())
            {
                delCommand.CommandType = CommandType.Text;

                int JEntId = parentDHO.JEntId;
                EntityDLO.AddParameter(delCommand, false, "?JEntId", DbType.Int32, JEntId);
                short LineNum = parentDHO.LineNum;
                EntityDLO.AddParameter(delCommand, false, "?LineNumAc", DbType.Int16, LineNum);
                int CompId = parentDHO.CompId;
                EntityDLO.AddParameter(delCommand, false, "?CompId", DbType.Int32, CompId);
                // The table name comes from TableName, quoted with backticks, while the values go
                // through the ?-named parameters added above.
                delCommand.CommandText = string.Format("DELETE FROM `{0}` WHERE lJEntId=?JEntId AND nLineNumAc=?LineNumAc AND lCompId=?CompId", this.TableName);
				
                if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Database))
                    Log.DebugFormat(LogCategory.Database, "Deleting jEntProjLineCashes: {0}", Helpers.DumpCommandAndParameters(delCommand));
 
                rowsAffected = delCommand.ExecuteNonQuery();
            }

            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Exception))
                Log.DebugFormat(LogCategory.Exception, "Deleted {0} jEntProjLineCashes.", rowsAffected.ToString());

            return rowsAffected;
        }

        #endregion

        #region Singleton Pattern Implementation

        /// <summary>
        /// Reference to singleton instance of the Data Layer Class.
        /// </summary>
        private static JEntProjLineCashDLO s_DLO;

        /// <summary>
        /// Gets a reference to the singleton instance of the Data Layer Class.
        /// </summary>
        public static JEntProjLineCashDLO Instance
        {
            // Created on first access and reused afterwards.
            get
            {
                if (null == s_DLO)
                    s_DLO = new JEntProjLineCashDLO();

                return s_DLO;
            }
        }

        #endregion
    }
}
