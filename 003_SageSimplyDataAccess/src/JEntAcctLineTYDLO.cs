namespace Sage.Simply.DataAccess {
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using System;
    using System.Data;
    using System.Text;
    using Sage.Simply.DataAccess.KeyInfoWrapper;
    using Sage.Simply.DataTypes.PropertyEnums;

    /// <summary>
    /// This class holds the get, create, update & delete
    /// logic for JEntAcctLineTY.
    /// </summary>
    public class JEntAcctLineTYDLO : SimplyDLO {
        /// <summary>
        /// Singleton object.
        /// </summary>
        private static JEntAcctLineTYDLO s_DLO = null;

        /// <summary>
        /// Class constructor.
        /// </summary>
        protected JEntAcctLineTYDLO() {}
		
        /// <summary>
        /// Returns the name of the table that this DLO interacts with.
        /// </summary>
        public override string TableName { get{return "tJEntAct";} }

        /// <summary>
        /// Returns a comma delineated list of primary key column names that gets appended
        /// to the end of the "SELECT" statement.
        /// </summary>
        public override string PrimaryKeyColumnNames { get { return "lJEntId, nLineNum, lCompId"; } }

        // This is a comma delineated string of all of the columns, if any, that should be used to
        // verify unchanged-ness when performing an update.
        public override string RevisionColumnNames { get { return ""; } }

        /// <summary>
        /// Creates an empty DHO.
        /// </summary>
        /// <returns>Different DHO object specific to derived classes</returns>
        public override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO() { return new JEntAcctLineTYDHO(); }
    
        /// <summary>
        /// Retrieves a KeyInfo object from a database record.
        ///</summary>
        /// <param name="reader">Must have come from a query produced by SelectListSQLFrom().</param>
        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase GetKeyFromReader(IDataRecord reader) {
            // Column positions 0, 1 and 2 must match the primary key order lJEntId, nLineNum,
            // lCompId; a null column yields 0 for that key part.
            int jEntId0 = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt32(reader, 0, 0);
            short lineNum1 = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt16(reader, 1, 0);
            int compId2 = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt32(reader, 2, 0);
            return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<JEntActKey>(new JEntActKey(jEntId0, lineNum1, compId2));
        }

        /// <summary>
        /// Returns SQL for a value that represents the property of a class.
        /// </summary>
        /// <param name="value">The enum value representing the property for which to retrieve the SQL.</param>
        /// <returns>The SQL for the given property.</returns>
        protected override string ColumnNameFromEnum(System.Enum value) {
            // A property with no case below returns null rather than throwing, unlike
            // AppendValueParameter.
            string colName = null;
            JEntAcctLineTYProperty propertyEnumVal = (JEntAcctLineTYProperty) value;

            // AcctId and AcctDptId have no case here, so they cannot be mapped to a column name
            // through this method.
            switch(propertyEnumVal) {
                case JEntAcctLineTYProperty.JEntId:
                    colName = "lJEntId";
                    break;
					
                case JEntAcctLineTYProperty.LineNum:
                    colName = "nLineNum";
                    break;
					
                case JEntAcctLineTYProperty.HomeAmount:
                    colName = "dAmount";
                    break;
					
                case JEntAcctLineTYProperty.ForeignAmount:
                    colName = "dAmountFor";
                    break;
					
                case JEntAcctLineTYProperty.Comment:
                    colName = "szComment";
                    break;
					
                case JEntAcctLineTYProperty.CompId:
                    colName = "lCompId";
                    break;
					
            }
			
            return colName;
        }
        
        /// <summary>
        /// Appends a parameter to an SQL command that is not the key.
        /// </summary>
        /// <param name="command">The SQL command where the parameter will be appended.</param>
        /// <param name="parameterName">The name of the parameter to append.</param>
        /// <param name="sortOrder">Type and key to add.</param>
        /// <param name="dho">Object to lookup indexed value.</param>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, Sage.DALRONO.RALNONO.Framework.Common.PropertySortOrder sortOrder, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho) {
            // Cast the DHO to the proper type.
            JEntAcctLineTYDHO theDHO = (JEntAcctLineTYDHO) dho;
            // Create the parameter.
            IDbDataParameter param = command.CreateParameter();
            // Assign the proper value based on the passed in enum value.
            JEntAcctLineTYProperty propertyEnumVal = (JEntAcctLineTYProperty) sortOrder.Property;

            // Only the six properties listed here can be bound; any other property throws,
            // including AcctId and AcctDptId.
            switch(propertyEnumVal) {
                case JEntAcctLineTYProperty.JEntId:
                    param.Value = theDHO.JEntId;
                    param.DbType = DbType.Int32;
                    break;
				
                case JEntAcctLineTYProperty.LineNum:
                    param.Value = theDHO.LineNum;
                    param.DbType = DbType.Int16;
                    break;
				
                case JEntAcctLineTYProperty.HomeAmount:
                    param.Value = theDHO.HomeAmount;
                    param.DbType = DbType.Double;
                    break;
				
                case JEntAcctLineTYProperty.ForeignAmount:
                    param.Value = theDHO.ForeignAmount;
                    param.DbType = DbType.Double;
                    break;
				
                case JEntAcctLineTYProperty.Comment:
                    param.Value = theDHO.Comment;
                    param.DbType = DbType.String;
                    // Comment is dereferenced for its length, so a null comment throws here; an
                    // empty comment gives a size of 0.
                    param.Size = theDHO.Comment.Length;
                    break;
				
                case JEntAcctLineTYProperty.CompId:
                    param.Value = theDHO.CompId;
                    param.DbType = DbType.Int32;
                    break;
				
                default:
                    throw new InvalidCastException("Unknown property given.");
            }
			
            // Add the parameter to the collection.
            param.ParameterName = parameterName;
            // The parameter is added to the command here, so callers must not add the returned
            // object again.
            command.Parameters.Add(param);
            return param;
        }

        /// <summary>
        /// Given the supplied key object, this method will return a string array containing the column names that should be
        /// able to uniquely identify this object in a <code>SELECT</code> query.
        /// </summary>
        /// <param name="key">The key to query on, does not have to be associated with this DLO.</param>
        /// <exception cref="ArgumentException">Thrown if the type of key given is not supported.</exception>
        protected override string[] LookupKeyColumnNames(Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase key) {
            string[] retVal = null;
			
            // Only a JEntActKey is accepted; any other key type is logged and rejected.
            if (key is KeyInfo<JEntActKey>)
                retVal = new String[] {"lJEntId", "nLineNum", "lCompId"};
            else {
                Log.Error(LogCategory.DataAccessLayer, "Bad key type given for JEntAcctLineTY");
                throw new ArgumentException("Unknown key type", "key");
            }
			
            return retVal;
        }

        /// <summary>
        /// Fills the values of the DHO from the database retrieval results.
        /// </summary>
        /// <param name="groupNumber">Omit this data group's set of columns.</param>
        /// <param name="record">The IDataRecord that contains retrieved information</param>
        /// <param name="baseDHO">The DHO to populate</param>
        /// <param name="currentColumn">Keep track of the current column number so that we can, through many calls to this method, keep our positions straight</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, ref int currentColumn) {
            // The base class reads its columns first and advances currentColumn, so the columns
            // read here start after them.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            JEntAcctLineTYDHO theDHO = (JEntAcctLineTYDHO) baseDHO;
			
            // The reads below must follow the exact column order produced by SelectFieldsForGroup
            // for group 0, eight columns in all.
            switch(groupNumber) {
                case 0: {
                    theDHO.JEntId = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt32(record, currentColumn++, 0);
                    theDHO.LineNum = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt16(record, currentColumn++, 0);
                    theDHO.AcctId = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt32(record, currentColumn++, 0);
                    theDHO.HomeAmount = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetDouble(record, currentColumn++, 0);
                    theDHO.ForeignAmount = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetDouble(record, currentColumn++, 0);
                    // A null comment is stored as an empty string, so a loaded DHO never holds a
                    // null Comment.
                    theDHO.Comment = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.AcctDptId = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt32(record, currentColumn++, 0);
                    // After the eight reads currentColumn has moved on by 8, ready for any later
                    // group.
                    theDHO.CompId = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt32(record, currentColumn++, 0);
                    // Ensure nothing is flagged as being changed.
                    theDHO.IsUnchanged = true;
                    break;
                }
                default: {
                    // Only group 0 exists for this table; any other group number is a caller
                    // error.
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
                }
            }
        }

        /// <summary>
        /// Convenience method that creates select SQL for a given group number
        /// by appending commas when needed.
        /// </summary>
        /// <param name="groupNumber">Data group to account for.</param>
        protected override string SelectFieldsForGroup(int groupNumber) {
            string fields = base.SelectFieldsForGroup(groupNumber);
			
            // The separator is added only when the base produced columns, so the list never begins
            // with a comma.
            if (fields != null && fields.Length > 0) 
                fields += ", ";
				
            switch(groupNumber) {
                case 0: {
                    // This order must stay in step with the reads in FillDHOFromReader.
                    fields = fields + "lJEntId, nLineNum, lAcctId, dAmount, dAmountFor, szComment, lAcctDptId, lCompId";
                    break;
                }
                default: {
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
                }
				
            }
			
            return fields;
        }

        /// <summary>
        /// Generates the column names & column parameter values for the <code>INSERT</code> statement.
        /// </summary>
        /// <param name="columnNames">Column names partial SQL.</param>
        /// <param name="paramStr">Column parameters partial SQL.</param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr) {
            // The base columns come first, so the column list and the value list must receive the
            // same separator to stay aligned one to one.
            base.GetInsertColumns(columnNames, paramStr);
            if (columnNames.Length > 0) {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("lJEntId, nLineNum, lAcctId, dAmount, dAmountFor, szComment, lAcctDptId, lCompId");
            // Each placeholder name must match a parameter added in
            // AddInsertCommandParametersForDHO.
            paramStr.Append("?lJEntId, ?nLineNum, ?lAcctId, ?dAmount, ?dAmountFor, ?szComment, ?lAcctDptId, ?lCompId");
        }

        /// <summary>
        /// Adds parameters that are specific to the insert operation but are not in the <code>VALUES</code> clause.
        /// </summary>
        /// <param name="baseDHO">The DHO containing the values to add.</param>
        /// <param name="command">The command to modify.</param>
        /// <param name="dbOperation">The DbOperationContext instance to use when retrieving and creating operation specific objects.</param>
        /// <param name="isReusingCmd">True if the command is being reused.</param>
        protected override void AddInsertCommandParametersForDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, IDbCommand command, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation, bool isReusingCmd) {
            // The base parameters are added first, matching the base columns that GetInsertColumns
            // put first.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            JEntAcctLineTYDHO theDHO = (JEntAcctLineTYDHO) baseDHO;
			
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, theDHO.JEntId);
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, theDHO.LineNum);
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, theDHO.AcctId);
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, theDHO.HomeAmount);
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?dAmountFor", DbType.Double, theDHO.ForeignAmount);
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?szComment", DbType.String, theDHO.Comment);
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, theDHO.AcctDptId);
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, theDHO.CompId);
        }

        /// <summary>
        /// Adds parameters to the command to be used in an update given a group number.
        /// These parameters should be appended to the command's Parameters collection.
        /// </summary>
        /// <param name="groupNumber">The group (of parameters) to add to the command object.</param> 
        /// <param name="baseDHO">The Entity DHO that holds the non-key data needed when updating</param>
        /// <param name="command">The command that holds the DB connection, etc., and to which the parameters will be added</param>
        /// <param name="dbOperation">The DbOperation instance to use when retrieving and creating operation specific objects.</param>
        /// <param name="isReusingCmd">Indicates if we are reusing a command stored in the statement cache or have created a new one</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, IDbCommand command, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation, bool isReusingCmd) {
            // These names must match the placeholders written by GetUpdateColumnsForGroup for
            // group 0.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            JEntAcctLineTYDHO theDHO = (JEntAcctLineTYDHO) baseDHO;
            switch(groupNumber) {
                case 0: {
                    Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, theDHO.JEntId);
                    Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, theDHO.LineNum);
                    Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, theDHO.AcctId);
                    Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, theDHO.HomeAmount);
                    Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?dAmountFor", DbType.Double, theDHO.ForeignAmount);
                    Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?szComment", DbType.String, theDHO.Comment);
                    Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, theDHO.AcctDptId);
                    Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, theDHO.CompId);
                    break;
                }
                default: {
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
                }
            }
        }
		
        /// <summary>
        /// Adds update <code>WHERE</code> clause parameters for a group.
        /// </summary>
        /// <param name="groupNumber">The group (of parameters) to add to the command object.</param>
        /// <param name="baseDHO">The Entity DHO that holds the non-key data needed when updating</param>
        /// <param name="command">The command that holds the DB connection, etc., and to which the parameters will be added</param>
        /// <param name="dbOperation">The DbOperation instance to use when retrieving and creating operation specific objects.</param>
        /// <param name="isReusingCmd">Indicates if we are reusing a command stored in the statement cache or have created a new one</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, IDbCommand command, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation, bool isReusingCmd) {
            // The Wh prefix keeps these key parameters apart from the SET parameters of the same
            // columns, so a line can be moved to a new key and still be found by its old one.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            JEntAcctLineTYDHO theDHO = (JEntAcctLineTYDHO) baseDHO;
			
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?WhlJEntId", DbType.Int32, theDHO.JEntId);
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, theDHO.LineNum);
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, theDHO.CompId);
        }
		
        /// <summary>
        /// Generates the column names & column parameters for the <code>UPDATE</code> statement.
        /// </summary>
        /// <param name="groupNumber">Data group to account for.</param>
        protected override string GetUpdateColumnsForGroup(int groupNumber) {
            // The key columns are also in the SET list, so an update rewrites the key values from
            // the DHO.
            string cols = base.GetUpdateColumnsForGroup(groupNumber);

            if (cols != null && cols.Length > 0)
                cols= cols + ", ";

			switch(groupNumber) {
                case 0: {
                    cols = cols + "lJEntId = ?lJEntId, nLineNum = ?nLineNum, lAcctId = ?lAcctId, dAmount = ?dAmount, dAmountFor = ?dAmountFor, szComment = ?szComment, lAcctDptId = ?lAcctDptId, lCompId = ?lCompId";
                    break;
                }
                default: {
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
                }
            }
            return cols;
        }

        /// <summary>
        /// RevisionColumnNames is empty here, so any base revision condition comes from the base
        /// class alone.
        /// </summary>
        protected override string GetWhereClause() {
            string whereClauseRevision = base.GetWhereClause();
            string whereClause = "lJEntId = ?WhlJEntId AND nLineNum = ?WhnLineNum AND lCompId = ?WhlCompId";

            // When the base returns nothing only the key match is used; otherwise both are
            // bracketed and joined, for example "(rev) AND (lJEntId = ... )".
            if ((whereClauseRevision == null) || (whereClauseRevision.Length <= 0))
                whereClauseRevision = whereClause;
            else
                whereClauseRevision = string.Format("({0}) AND ({1})", whereClauseRevision, whereClause);
            return whereClauseRevision;
        }

        /// <summary>
        /// Most specalized objects should override this method and call base.ResolveParentRelationships
        /// first to resolve poviding details on the passed in parent relationship.  This method is typically
        /// called whenever a new object is created so that the object can fill in its key information given
        /// its parent.  It is actually the method that CreateChildDHOsFromAuthorityTable calls before
        /// calling the CreateChild method. 
        /// </summary>
        /// <param name="parent">Reference to the parent's DHO.</param>
        /// <param name="child">Reference to the child's DHO.</param>
        public override void ResolveParentRelationships(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO parent, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO child) {
            JEntAcctLineTYDHO childDHO = (JEntAcctLineTYDHO) child;
            // Only a journal entry parent fills in the key; line numbers are left for the caller
            // to set.
            if(parent is JournalEntryTYDHO) {
                JournalEntryTYDHO parentDHO = (JournalEntryTYDHO) parent;
                childDHO.JEntId = parentDHO.ID;
                childDHO.CompId = parentDHO.CompId;
            } else {
                base.ResolveParentRelationships(parent, child);
            }
        }
				
        /// <summary>
        /// Deletes any DHO that are children of the parentDHO within tJEntAct.
        /// </summary>
        /// <param name="parentDHO">The parent DHO that is used as the deleting criteria.</param>
        /// <param name="dbOperation">The DbOperationContext instance to use when retrieving and creating operation specific objects.</param>
        public int DeleteForParent(JournalEntryTYDHO parentDHO, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation) {
            // The check runs first so the key string is built only when debug logging is on.
            if(Log.IsDebugEnabled && Sage.DALRONO.RALNONO.Framework.Common.Logger.IsCategoryEnabled(Sage.DALRONO.RALNONO.Framework.Common.LogCategory.DataAccessLayer))
                Log.DebugFormat(Sage.DALRONO.RALNONO.Framework.Common.LogCategory.DataAccessLayer, "Deleting jEntAcctLineTYs for JournalEntryTY = {0}", parentDHO.Key.ToString());
            int numDeleted = 0;
            IDbCommand command = dbOperation.CreateCommand();
            try {
                // Set the command type
                command.CommandType = CommandType.Text;

                // Build up the sql statement
                int jEntId = parentDHO.ID;
                // Set up parameter for jEntId
                Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, false, "?JEntId", System.Data.DbType.Int32, jEntId);
                int compId = parentDHO.CompId;
                // Set up parameter for compId
                Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, false, "?CompId", System.Data.DbType.Int32, compId);
                // Build the delete statement
                command.CommandText = String.Format("DELETE FROM `{0}` WHERE lJEntId=?JEntId AND lCompId=?CompId", TableName);
                if(Log.IsDebugEnabled && Sage.DALRONO.RALNONO.Framework.Common.Logger.IsCategoryEnabled(default(Sage.DALRONO.RALNONO.Framework.Common.LogCategory)))
                    Log.DebugFormat(default(Sage.DALRONO.RALNONO.Framework.Common.LogCategory), "Deleting jEntAcctLineTYs: {0}", Sage.DALRONO.RALNONO.Framework.Common.Helpers.DumpCommandAndParameters(command));
                // The row count is returned to the caller; zero means the entry had no lines.
                numDeleted = command.ExecuteNonQuery();
            } finally {
                // The command is disposed even if execution throws, and the exception still
                // propagates.
                command.Dispose();
            }
            if(Log.IsDebugEnabled && Sage.DALRONO.RALNONO.Framework.Common.Logger.IsCategoryEnabled(Sage.DALRONO.RALNONO.Framework.Common.LogCategory.DataAccessLayer))
                Log.DebugFormat(Sage.DALRONO.RALNONO.Framework.Common.LogCategory.DataAccessLayer, "Deleted {0} jEntAcctLineTYs.", numDeleted);
            return numDeleted;
        }

        /// <summary>
        /// Exposes the singleton instance.
        /// </summary>
        public static JEntAcctLineTYDLO Instance {
            // The lazy creation is not locked, so two threads may each build an instance on first
            // use.
            get {
                if (s_DLO == null)
                    s_DLO = new JEntAcctLineTYDLO();
                return s_DLO;
            }
        }
    }
}
