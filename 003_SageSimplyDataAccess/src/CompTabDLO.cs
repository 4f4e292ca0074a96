namespace Sage.Simply.DataAccess
{
    using System;
    using System.Data;
    using System.Text;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.Simply.DataAccess.KeyInfoWrapper;
    using Sage.Simply.DataTypes.PropertyEnums;

  /// <summary>
  /// Maps CompTabDHO to the tCompTab table. The column list and its order must match across
  /// SelectFieldsForGroup, FillDHOFromReader, GetInsertColumns and the update methods.
  /// </summary>
  public class CompTabDLO : SimplyDLO
    {
        #region Private Members

        static private CompTabDLO s_DLO;  

        #endregion

        #region Constructors

        protected CompTabDLO() : base()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// HasAuditStamp
        /// </summary>
        /// <see cref="EntityDLO.HasAuditStamp"/>
        public override bool HasAuditStamp
        {
            // Returning true makes the table carry the four audit stamp columns that take part in
            // the concurrency check on update.
            get { return true; }
        }

        /// <summary>
        /// TableName
        /// </summary>
        /// <see cref="EntityDLO.TableName"/>
        public override string TableName
        {
            get { return "tCompTab"; }
        }

        /// <summary>
        /// PrimaryKeyColumnNames
        /// </summary>
        /// <see cref="EntityDLO.PrimaryKeyColumnNames"/>
        public override string PrimaryKeyColumnNames
        {
            // These must be the same three columns, in the same order, that GetKeyFromReader reads
            // by position and LookupKeyColumnNames returns.
            get { return "lCompId, lJourID, lGroupId"; }
        }

        /// <summary>
        /// RevisionColumnNames
        /// </summary>
        /// <see cref="EntityDLO.RevisionColumnNames"/>
        public override string RevisionColumnNames
        {
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        /// <summary>
        /// This method is used for creating the DHOs.
        /// </summary>
        /// <returns>A new instance of the DHO that this DLO works with</returns>
        public override EntityDHO CreateDHO()
        {
            return new CompTabDHO();
        }

        /// <summary>
        /// This method is used for selecting the records.
        /// </summary>
        /// <param name="reader">The IDataReader that has the next item to read</param>
        /// <returns>The new instance of the KeyInfoBase constructed from the reader</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Positions 0 to 2 assume the reader starts with lCompId, lJourID and lGroupId in key
            // order; a NULL in any of them reads as 0.
            int compId = GetInt32(reader, 0, 0);
            int jourID = GetInt32(reader, 1, 0);
            int groupId = GetInt32(reader, 2, 0);
            return new KeyInfo<CompTabKey>(new CompTabKey(compId, jourID, groupId));
        }

        /// <summary>
        /// ColumnNameFromEnum
        /// </summary>
        /// <param name="value">The instance value from CompTabProperty</param>
        /// <returns>String value that maps to the database table column name.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string columnName = null;
            CompTabProperty translateEnum = (CompTabProperty)value;
            // An unmapped value falls through to default and returns null rather than throwing.
            switch (translateEnum)
            {
                case CompTabProperty.CompId:
                    columnName = "lCompId";
                    break;
                case CompTabProperty.JourID:
                    columnName = "lJourID";
                    break;
                case CompTabProperty.GroupId:
                    columnName = "lGroupId";
                    break;
                case CompTabProperty.Order:
                    columnName = "lOrder";
                    break;
                case CompTabProperty.Selected:
                    columnName = "bSelected";
                    break;
                case CompTabProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;
                case CompTabProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;
                case CompTabProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;
                case CompTabProperty.AuditStamp_OrgId:
                    columnName = "sASOrgId";
                    break;
                default:
                    break;
            }
            return columnName;
        }

        /// <summary>
        /// AppendValueParameter
        /// </summary>
        /// <remarks>        
        /// This method uses the PropertySortOrder to determine which property from the
        /// DHO object to use to create the parameter being appended to the IDbCommand object.
        /// with the parameterName string. This method should only be called from 
        /// ExecuteQuery with the parameters created in the method BuildExecuteQuery
        /// This method is used by the dynamic query.
        /// </remarks>
        /// <param name="command">The command instance of the IDbCommand</param>
        /// <param name="parameterName">The parameter name to use when adding the
        /// parameter to the command instance</param>
        /// <param name="sortOrder">This property is used to determine which property
        /// from the DHO instance to use when creating the parameter. The property
        /// selected will be the same property that sorts the columns in the select statement</param>
        /// <param name="dho">The EntityDHO to access the properties for assigning to the 
        /// parameter</param>
        protected override IDbDataParameter AppendValueParameter(
            IDbCommand command,
            string parameterName,
            PropertySortOrder sortOrder,
            EntityDHO dho)
        {
            // Each case must agree with the DbType used for the same column in the insert and
            // update parameters, or dynamic queries compare against a differently typed value.
            CompTabDHO currentDHO = (CompTabDHO)dho;
            IDbDataParameter parameter;

            parameter = command.CreateParameter();

            CompTabProperty property = (CompTabProperty)sortOrder.Property;
            switch( property )
            {
                case CompTabProperty.CompId:
                    parameter.Value = currentDHO.CompId;
                    parameter.DbType = DbType.Int32;
                    break;
                case CompTabProperty.JourID:
                    parameter.Value = currentDHO.JourID;
                    parameter.DbType = DbType.Int32;
                    break;
                case CompTabProperty.GroupId:
                    parameter.Value = currentDHO.GroupId;
                    parameter.DbType = DbType.Int32;
                    break;
                case CompTabProperty.Order:
                    parameter.Value = currentDHO.Order;
                    parameter.DbType = DbType.Int32;
                    break;
                case CompTabProperty.Selected:
                    parameter.Value = currentDHO.Selected;
                    // Selected is sent as a Byte so that it matches the byte column read back by
                    // GetBooleanByte.
                    parameter.DbType = DbType.Byte;
                    break;
                case CompTabProperty.AuditStamp_Date:
                    parameter.Value = currentDHO.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case CompTabProperty.AuditStamp_Time:
                    parameter.Value = currentDHO.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                case CompTabProperty.AuditStamp_UserId:
                    parameter.Value = currentDHO.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    // Size is taken from the current string length, so UserId must not be null at
                    // this point or reading Length throws.
                    parameter.Size = currentDHO.AuditStamp.UserId.Length;
                    break;
                case CompTabProperty.AuditStamp_OrgId:
                    parameter.Value = currentDHO.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = currentDHO.AuditStamp.OrgId.Length;
                    break;
                default:
                    // Any property without a case here, such as a new column added to the enum,
                    // stops the query with this exception.
                    throw new InvalidCastException("Unknown property given.");
            }

            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// LookupKeyColumnNames
        /// </summary>
        /// <param name="key">The instance of KeyInfoBase to select which key columns
        /// are associated with the database table</param>
        /// <returns>Array of strings with the lookup key columns.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        { 
            string[] keyColumns = null;
           
            // Only the three-part CompTabKey is accepted; any other key type is logged and
            // rejected.
            if(key is KeyInfo<CompTabKey>)
            {
                keyColumns = new string[] {"lCompId", "lJourID", "lGroupId"};
            }
            else
            {
                Log.Error(LogCategory.Database, "Bad key type given for CompTab");
                throw new ArgumentException("Unknown key type", "key");
            }
            
            return keyColumns;           
        }    
  
        /// <summary>
        /// FillDHOFromReader
        /// </summary>
        /// <param name="groupNumber">The group to select columns from</param>
        /// <param name="record">The IDataRecord instance to access the columns</param>
        /// <param name="baseDHO">The EntityDHO instance to fill from the record.</param>
        /// <param name="currentColumn">The current column for accessing the record</param>
        protected override void FillDHOFromReader(
            int groupNumber,
            IDataRecord record,
            EntityDHO baseDHO,
            ref int currentColumn)
        {
            // The base fills its own columns first and moves currentColumn past them, so the reads
            // below start where the base left off.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            CompTabDHO dho = (CompTabDHO)baseDHO;
            switch (groupNumber)
            {
                case 0:
                    //Select List: lCompId, lJourID, lGroupId, lOrder, bSelected, dtASDate, tmASTime, sASUserId, sASOrgId
                    dho.CompId = GetInt32(record, currentColumn++, 0);
                    dho.JourID = GetInt32(record, currentColumn++, 0);
                    dho.GroupId = GetInt32(record, currentColumn++, 0);
                    dho.Order = GetInt32(record, currentColumn++, 0);
                    dho.Selected = GetBooleanByte(record, currentColumn++, false );
                    dho.AuditStamp.Date = GetAuditStampDate(record, currentColumn++);
                    dho.AuditStamp.Time = GetAuditStampTime(record, currentColumn++);
                    dho.AuditStamp.UserId = GetAuditStampUserId(record, currentColumn++);
                    dho.AuditStamp.OrgId = GetAuditStampOrgId(record, currentColumn++);

                    // The record is marked unchanged only after every field is loaded, so loading
                    // it is not taken as an edit that needs saving.
                    dho.IsUnchanged = true;
                    break;
                default:
                    throw new ApplicationException(
                        String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(),
                        this.GetType().Name));
            }
        }
 
        /// <summary>
        /// SelectFieldsForGroup
        /// </summary>
        /// <param name="groupNumber">The group number to select columns for</param>
        /// <returns>The string for the select statement</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base fields come first in the select list, which matches the order in which
            // FillDHOFromReader consumes them.
            string fieldNames = base.SelectFieldsForGroup(groupNumber);
            // The separator is added only when the base returned columns, so no leading comma
            // appears when the base adds none.
            if (fieldNames != null && fieldNames.Length != 0)
            {
                fieldNames += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    //Select List: lCompId, lJourID, lGroupId, lOrder, bSelected, dtASDate, tmASTime, sASUserId, sASOrgId
                    fieldNames += "lCompId, lJourID, lGroupId, lOrder, bSelected, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException(
                        String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(),
                        this.GetType().Name));
            }

            return fieldNames;
        }

        /// <summary>
        /// GetInsertColumns
        /// </summary>
        /// <param name="columnNames">Column names to select</param>
        /// <param name="paramStr">Parameter string to select</param>
        protected override void GetInsertColumns(
            StringBuilder columnNames,
            StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            // Column names and parameter names are extended together, so the two lists stay the
            // same length and line up one to one.
            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            columnNames.Append("lCompId, lJourID, lGroupId, lOrder, bSelected, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append("?lCompId, ?lJourID, ?lGroupId, ?lOrder, ?bSelected, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// AddInsertCommandParametersForDHO
        /// </summary>
        /// <param name="baseDHO">EntityDHO to use when creating the parameters</param>
        /// <param name="command">The instance of IDbCommand to add the parameters to</param>
        /// <param name="dbOperation">DbOperationContext to use while adding the parameters.</param>
        /// <param name="isReusingCmd">True if reusing the command between other DLO.</param>
        protected override void AddInsertCommandParametersForDHO(
            EntityDHO baseDHO,
            IDbCommand command,
            DbOperationContext dbOperation,
            bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            CompTabDHO dho = (CompTabDHO)baseDHO;

            // The stamp is advanced before its values are bound, so the inserted row carries the
            // new stamp rather than the old one.
            dho.AuditStamp.PreIncrement();
            AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
            AddParameter(command, isReusingCmd, "?lJourID", DbType.Int32, dho.JourID);
            AddParameter(command, isReusingCmd, "?lGroupId", DbType.Int32, dho.GroupId);
            AddParameter(command, isReusingCmd, "?lOrder", DbType.Int32, dho.Order);
            // Sent as a Byte to match bSelected as read back by GetBooleanByte.
            AddParameter(command, isReusingCmd, "?bSelected", DbType.Byte, dho.Selected);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        /// <summary>
        /// AddUpdateCommandParametersForDHO
        /// </summary>
        /// <param name="groupNumber">The group number to update the parameters.</param>
        /// <param name="baseDHO">The instance of EntityDHO to map to the parameters.</param>
        /// <param name="command">The instance of IDbCommand to use when created the parameters</param>
        /// <param name="dbOperation">The instance of DbOperationText to use when creating the parameters</param>
        /// <param name="isReusingCmd">True if reusing the command between other DLO.</param>
        protected override void AddUpdateCommandParametersForDHO(
            int groupNumber,
            EntityDHO baseDHO,
            IDbCommand command,
            DbOperationContext dbOperation,
            bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            CompTabDHO dho = (CompTabDHO)baseDHO;
            // Only group 0 advances the stamp; any other group fails in the switch below, before
            // parameters are added.
            if (groupNumber == 0)
            {
                dho.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case 0:
                    // The key columns are also listed in SET, so an edited CompId, JourID or
                    // GroupId rewrites the key, while the WHERE parameters carry the same
                    // properties.
                    AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
                    AddParameter(command, isReusingCmd, "?lJourID", DbType.Int32, dho.JourID);
                    AddParameter(command, isReusingCmd, "?lGroupId", DbType.Int32, dho.GroupId);
                    AddParameter(command, isReusingCmd, "?lOrder", DbType.Int32, dho.Order);
                    AddParameter(command, isReusingCmd, "?bSelected", DbType.Byte, dho.Selected);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                    break;
                default:
                    throw new ApplicationException(
                        String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(),
                        this.GetType().Name));
            }
        }
  
        /// <summary>
        /// AddUpdateWhereParametersForDHO
        /// </summary>
        /// <param name="groupNumber">The group number to update the parameters.</param>
        /// <param name="baseDHO">The instance of EntityDHO to map to the parameters.</param>
        /// <param name="command">The instance of IDbCommand to use when created the parameters</param>
        /// <param name="dbOperation">The instance of DbOperationText to use when creating the parameters</param>
        /// <param name="isReusingCmd">True if reusing the command between other DLO.</param>
        protected override void AddUpdateWhereParametersForDHO(
            int groupNumber,
            EntityDHO baseDHO,
            IDbCommand command,
            DbOperationContext dbOperation,
            bool isReusingCmd)
        {
            // The WHERE values carry the key plus the previous audit stamp, which is the one that
            // was loaded, so the row is only updated if nobody has stamped it since.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            CompTabDHO dho = (CompTabDHO)baseDHO;
            AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, dho.CompId);
            AddParameter(command, isReusingCmd, "?WhlJourID", DbType.Int32, dho.JourID);
            AddParameter(command, isReusingCmd, "?WhlGroupId", DbType.Int32, dho.GroupId);
            // PrevAuditStamp holds the stamp as it was before PreIncrement in the update
            // parameters, so these must come from it and not from the new stamp.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }
        
        /// <summary>
        /// GetUpdateColumnsForGroup
        /// </summary>
        /// <param name="groupNumber">The group to select update columns for</param>
        /// <returns>String with the update columns</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string fieldNames = base.GetUpdateColumnsForGroup(groupNumber);
            // As in SelectFieldsForGroup, a comma is added only after a non-empty base list.
            if (fieldNames != null && fieldNames.Length != 0)
            {
                fieldNames += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    fieldNames += "lCompId = ?lCompId, lJourID = ?lJourID, lGroupId = ?lGroupId, lOrder = ?lOrder, bSelected = ?bSelected, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }

            return fieldNames;
        }

        /// <summary>
        /// GetWhereClause
        /// </summary>
        /// <returns>String with the where clause.</returns>
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            // The date is compared by day difference and the time by seconds, so finer parts of
            // either value are ignored. A NULL stamp column in the row matches any value, so rows
            // that were never stamped can still be updated.
            string primaryKeyColumns = "lCompId = ?WhlCompId AND lJourID = ?WhlJourID AND lGroupId = ?WhlGroupId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            if (whereClause == null || whereClause.Length == 0)
            {
                whereClause = primaryKeyColumns;
            }
            else
            {
                // Both parts are wrapped in parentheses so that an OR inside either one cannot
                // spread across the AND joining them.
                whereClause = String.Format("({0}) AND ({1})", whereClause, primaryKeyColumns);
            }

            return whereClause;
        }

        
        #endregion

        #region Accessors

        /// <summary>
        /// Static class accessor for members.
        /// </summary>
        static public CompTabDLO Instance
        {
            get
            {
                // The instance is created lazily with no lock, so two threads arriving first
                // together can each build one; the instance has no state of its own besides what
                // the base holds.
                if (CompTabDLO.s_DLO == null)
                {
                    CompTabDLO.s_DLO = new CompTabDLO();
                }
                return CompTabDLO.s_DLO;
            }
        }

        #endregion

    }
}
