namespace Sage.Simply.DataAccess
{
	using System;
	using System.Text;
	using System.Data;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.Simply.DataTypes.PropertyEnums;

    /// <summary>
    /// DLO class that handles Inventory Location data access.
    /// </summary>
    public class InvLocationDLO : SimplyDLO
	{
        /// <summary>
        /// Use the Singleton pattern to provide only one instance of the object.
        /// </summary>
        private static InvLocationDLO s_DLO = null;

        /// <summary>
        /// Protected default constructor. This class is a singleton. Use Instance to get an instance.
        /// </summary>
        protected InvLocationDLO()
		{
		}

        #region Properties
        /// <summary>
        /// Indicates whether or not the table has an audit stamp or not.
        /// </summary>
        public override bool HasAuditStamp
        {
            // Always true, so the update WHERE clause compares the four revision columns against
            // the stamp that was last read.
            get { return true; }
        }

        /// <summary>
        /// Gets the name of the database table this class uses.
        /// </summary>
        public override string TableName
        {
            get { return "tInvLoc"; }
        }

        /// <summary>
        /// Gets the name of the primary key column(s) as a comma-delimited string.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return "lId"; }
        }

        /// <summary>
        /// Gets the name of the revision column(s) as a comma-delimited string.
        /// </summary>
        public override string RevisionColumnNames
        {
            // Must name the same four columns that GetWhereClause compares and that
            // AddUpdateWhereParametersForDHO binds from PrevAuditStamp.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        } 
        #endregion

        #region Create Methods

        /// <summary>
        /// Creates an empty data holder object the class uses.
        /// </summary>
        /// <returns>The empty DHO.</returns>
        public override EntityDHO CreateDHO()
        {
            return new InvLocationDHO();
        }

        /// <summary>
        /// Retrieves the key data from the reader.
        /// </summary>
        /// <param name="reader">The reader to retrieve the key data from.</param>
        /// <returns>A KeyInfo object with the key data.</returns>
        public override KeyInfoBase GetKeyFromReader( IDataRecord reader )
        {
            // Reads ordinal 0, so the key query must place lId first; a null lId yields key 0.
            int lid = GetInt32( reader, 0, 0 );
            return new KeyInfo<int>( lid );
        } 
        #endregion

        #region Overridden Methods

        /// <summary>
        /// Assigns the passed in ID to the passed in DHO object.
        /// </summary>
        /// <param name="dho">The data holder object to set the new ID to.</param>
        /// <param name="nextID">The new ID being assigned.</param>
        protected override void AssignNextPID(EntityDHO dho, int nextID)
        {
            // The cast throws InvalidCastException if a DHO of another type is passed.
            InvLocationDHO temp = (InvLocationDHO)dho;
            temp.ID = nextID;
        }

        /// <summary>
        /// Gets the name of the database column from the enum value that tells whether or not to include the given object
        /// into the data access operation.
        /// </summary>
        /// <param name="value">An enum value with the name of the object in question.</param>
        /// <returns>A string of the database column name, or null if the object in question is in
        /// a different table.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Stays null for any property without a case here, which by this method's contract
            // marks a property held in a different table.
            string retVal = null;

            // The cast does not check the enum type, so a value of another enum is read by its
            // numeric value against these cases.
            switch( (InvLocationProperty)value )
            {
                case InvLocationProperty.Active:
                    retVal = "bActive";
                    break;
                case InvLocationProperty.AuditStamp_Date:
                    retVal = "dtASDate";
                    break;
                case InvLocationProperty.AuditStamp_Time:
                    retVal = "tmASTime";
                    break;
                case InvLocationProperty.AuditStamp_UserId:
                    retVal = "sASUserId";
                    break;
                case InvLocationProperty.AuditStamp_OrgId:
                    retVal = "sASOrgId";
                    break;
                case InvLocationProperty.GrpCode:
                    retVal = "sGrpCode";
                    break;
                case InvLocationProperty.GrpDesc:
                    retVal = "sGrpDesc";
                    break;
                case InvLocationProperty.GrpDescF:
                    retVal = "sGrpDescF";
                    break;
                case InvLocationProperty.ID:
                    retVal = "lId";
                    break;
                case InvLocationProperty.Type:
                    retVal = "nType";
                    break;
                case InvLocationProperty.Used:
                    retVal = "bUsed";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Adds a parameter to the command string based on the order object.
        /// </summary>
        /// <param name="command">The database command object to add the parameter to.</param>
        /// <param name="parameterName">The name of the parameter.</param>
        /// <param name="sortOrder">The sort order object that has the value.</param>
        /// <param name="dho">The data holder object to extract the value from.</param>
        /// <returns>The new parameter</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The same cast rule applies: only an InvLocationDHO is accepted.
            InvLocationDHO temp = (InvLocationDHO)dho;
            IDbDataParameter param = command.CreateParameter();
            switch( (InvLocationProperty) sortOrder.Property )
            {
                case InvLocationProperty.Active:
                    param.Value = temp.Active;
                    // The boolean flags travel as a Byte, matching how FillDHOFromReader reads
                    // them back with GetBooleanByte.
                    param.DbType = DbType.Byte;
                    break;
                case InvLocationProperty.AuditStamp_Date:
                    param.Value = temp.AuditStamp.Date;
                    param.DbType = DbType.DateTime;
                    break;
                case InvLocationProperty.AuditStamp_Time:
                    param.Value = temp.AuditStamp.Time;
                    param.DbType = DbType.DateTime;
                    break;
                case InvLocationProperty.AuditStamp_UserId:
                    param.Value = temp.AuditStamp.UserId;
                    param.DbType = DbType.String;
                    // Size is the current string length, so a null UserId throws here; strings
                    // read from the database default to String.Empty, which gives size 0.
                    param.Size = temp.AuditStamp.UserId.Length;
                    break;
                case InvLocationProperty.AuditStamp_OrgId:
                    param.Value = temp.AuditStamp.OrgId;
                    param.DbType = DbType.String;
                    param.Size = temp.AuditStamp.OrgId.Length;
                    break;
                case InvLocationProperty.GrpCode:
                    param.Value = temp.GrpCode;
                    param.DbType = DbType.String;
                    // The same length rule applies to GrpCode, GrpDesc and GrpDescF: a null value
                    // throws before the parameter is added.
                    param.Size = temp.GrpCode.Length;
                    break;
                case InvLocationProperty.GrpDesc:
                    param.Value = temp.GrpDesc;
                    param.DbType = DbType.String;
                    param.Size = temp.GrpDesc.Length;
                    break;
                case InvLocationProperty.GrpDescF:
                    param.Value = temp.GrpDescF;
                    param.DbType = DbType.String;
                    param.Size = temp.GrpDescF.Length;
                    break;
                case InvLocationProperty.ID:
                    param.Value = temp.ID;
                    param.DbType = DbType.Int32;
                    break;
                case InvLocationProperty.Type:
                    param.Value = temp.Type;
                    param.DbType = DbType.Int16;
                    break;
                case InvLocationProperty.Used:
                    param.Value = temp.Used;
                    param.DbType = DbType.Byte;
                    break;
                default:
                    // A property with no case here cannot be used as a sort value, even when
                    // ColumnNameFromEnum maps it.
                    throw new InvalidCastException( "Unknown property given." );
            }

            param.ParameterName = parameterName;
            command.Parameters.Add( param );

            return param;
        }

        /// <summary>
        /// Gets the key columns based on the type of key passed in. 
        /// </summary>
        /// <param name="key">The key object that the data access class uses to find the proper column to use for
        /// the key.</param>
        /// <returns>The key columns.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columns = null;

            // Only an integer key is accepted, matching the single lId primary key; any other key
            // type is logged before the throw.
            if( key is KeyInfo<int> )
            {
                columns = new string[]{ "lId" };
            }
            else
            {
                Log.Error( LogCategory.DataAccess, "Bad key type given for InvLocation" );
                throw new ArgumentException( "Unknown key type", "key" );
            }

            return columns;
        }

        /// <summary>
        /// Fills the DHO with the data the reader has on the current position of the reader object and the current group number given.
        /// The reader is positioned to the current record already. This function acts on a per
        /// group number basis.
        /// </summary>
        /// <param name="groupNumber">The group number to act on.</param>
        /// <param name="record">The reader object holding the data.</param>
        /// <param name="baseDHO">The base class version of the DHO to fill with the reader data.</param>
        /// <param name="currentColumn">The ordinal position of the reader to start extracting the data from. 
        /// This reference value is incremented for each column extracted from the reader.</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base class reads its columns first and advances currentColumn, so the reads
            // below start where the base stopped.
            base.FillDHOFromReader( groupNumber, record, baseDHO, ref currentColumn );
            InvLocationDHO dho = (InvLocationDHO) baseDHO;

            switch( groupNumber )
            {
                // The read order must match the select list in SelectFieldsForGroup exactly,
                // because columns are read by position. For example, bActive is the first column
                // after the base fields and bUsed is the last.
                case 0:
                    dho.Active = GetBooleanByte( record, currentColumn++, false );
                    dho.AuditStamp.Date = GetNullableDateTime( record, currentColumn++ );
                    dho.AuditStamp.Time = GetNullableDateTime( record, currentColumn++ );
                    dho.AuditStamp.UserId = GetString( record, currentColumn++, String.Empty );
                    dho.AuditStamp.OrgId = GetString( record, currentColumn++, String.Empty );
                    dho.GrpCode = GetString( record, currentColumn++, String.Empty );
                    dho.GrpDesc = GetString( record, currentColumn++, String.Empty );
                    dho.GrpDescF = GetString( record, currentColumn++, String.Empty );
                    dho.ID = GetInt32( record, currentColumn++, 0 );
                    dho.Type = GetInt16( record, currentColumn++, 0 );
                    dho.Used = GetBooleanByte( record, currentColumn++, false );
                    // Marked unchanged after loading, so a freshly read record is not treated as
                    // edited.
                    dho.IsUnchanged = true;
                    break;
                default:
                    throw new ApplicationException( String.Format( "Group {0} is not supported by {1}.", groupNumber, GetType().Name ) );
            }
        }

        /// <summary>
        /// Builds the appropriate select fields string to be used in the select query.
        /// </summary>
        /// <param name="groupNumber">The current group number to retrieve a select field string for.</param>
        /// <returns>The select field string</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // The base fields come first, and the ", " separator is added only when the base
            // returned any, so the list never starts with a comma.
            string selects = base.SelectFieldsForGroup( groupNumber );

            if( (selects != null) && (selects.Length > 0) )
            {
                selects += ", ";
            }

            switch( groupNumber )
            {
                case 0:
                    // Reordering this list requires the same reorder in FillDHOFromReader.
                    selects += "bActive, dtASDate, tmASTime, sASUserId, sASOrgId, sGrpCode, sGrpDesc, " + 
                        "sGrpDescF, lId, nType, bUsed";
                    break;
                default:
                    throw new ApplicationException( String.Format( "Group {0} is not supported by {1}.", groupNumber, GetType().Name ) );
            }

            return selects;
        }

        /// <summary>
        /// Gets the insert columns and their parameter names needed to perform an insert.
        /// </summary>
        /// <param name="columnNames">The list of column names to insert into.</param>
        /// <param name="paramStr">The list of parameter names holding the inserted values.</param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            // The comma is added to both builders together, so the column names and parameter
            // names stay paired.
            if( columnNames.Length > 0 )
            {
                columnNames.Append( ", " );
                paramStr.Append( ", " );
            }

            // This column order and the parameter order below must correspond one for one; the
            // parameter names must match those bound in AddInsertCommandParametersForDHO.
            columnNames.Append( "lId, " + "sGrpCode, " + "sGrpDesc, " + "bActive, " + "bUsed, " + 
                "nType, " + "sGrpDescF, " + "dtASDate, " + "tmASTime, " + "sASUserId, " + 
                "sASOrgId" );
            paramStr.Append( "?lId, " + "?sGrpCode, " + "?sGrpDesc, " + "?bActive, " + "?bUsed, " + 
                "?nType, " + "?sGrpDescF, " + "?dtASDate, " + "?tmASTime, " + "?sASUserId, " + 
                "?sASOrgId" );
        }

        /// <summary>
        /// Adds the parameters for an insert operation to the passed in command based on the passed in DHO.
        /// </summary>
        /// <param name="baseDHO">The DHO to extract the data from.</param>
        /// <param name="command">The command object to add the parameters to.</param>
        /// <param name="dbOperation">The context object for the database access performed by the DLO.</param>
        /// <param name="isReusingCmd">A flag that indicates whether or not this command has already been used so that the 
        /// parameter values need only to be updated so that the same command with different values can be reused</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO( baseDHO, command, dbOperation, isReusingCmd );
            InvLocationDHO dho = (InvLocationDHO) baseDHO;
            // The stamp is advanced before its values are bound, so the inserted row carries the
            // new stamp rather than the old one.
            dho.AuditStamp.PreIncrement();

            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
            AddParameter(command, isReusingCmd, "?sGrpCode", DbType.String, dho.GrpCode);
            AddParameter(command, isReusingCmd, "?sGrpDesc", DbType.String, dho.GrpDesc);
            AddParameter(command, isReusingCmd, "?bActive", DbType.Byte, dho.Active);
            AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, dho.Used);
            AddParameter(command, isReusingCmd, "?nType", DbType.Int16, dho.Type);
            AddParameter(command, isReusingCmd, "?sGrpDescF", DbType.String, dho.GrpDescF);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        /// <summary>
        /// Adds the parameters for an update operation to the passed in command based on the passed in DHO.
        /// </summary>
        /// <param name="groupNumber">The group number to add the parameters for.</param>
        /// <param name="baseDHO">The DHO to extract the data from.</param>
        /// <param name="command">The command object to add the parameters to.</param>
        /// <param name="dbOperation">The context object for the database access performed by the DLO.</param>
        /// <param name="isReusingCmd">A flag that indicates whether or not this command has already been used so that the 
        /// parameter values need only to be updated so that the same command with different values can be reused</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            InvLocationDHO dho = (InvLocationDHO) baseDHO;
            // The stamp is advanced only for group 0, before the values are bound; any other group
            // throws below.
            if( groupNumber == 0 )
            {
                dho.AuditStamp.PreIncrement();
            }
            switch( groupNumber )
            {
                case 0:
                    // Parameter names must match the ?name placeholders in
                    // GetUpdateColumnsForGroup.
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
                    AddParameter(command, isReusingCmd, "?sGrpCode", DbType.String, dho.GrpCode);
                    AddParameter(command, isReusingCmd, "?sGrpDesc", DbType.String, dho.GrpDesc);
                    AddParameter(command, isReusingCmd, "?bActive", DbType.Byte, dho.Active);
                    AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, dho.Used);
                    AddParameter(command, isReusingCmd, "?nType", DbType.Int16, dho.Type);
                    AddParameter(command, isReusingCmd, "?sGrpDescF", DbType.String, dho.GrpDescF);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                    break;
                default:
                    throw new ApplicationException( String.Format( "Group {0} is not supported by {1}.", groupNumber, GetType().Name ) );
            }
        }

        /// <summary>
        /// Adds the parameters for an update/delete operation to the passed in command based on the passed in DHO.
        /// </summary>
        /// <param name="groupNumber">The group number to add the parameters for.</param>
        /// <param name="baseDHO">The DHO to extract the data from.</param>
        /// <param name="command">The command object to add the parameters to.</param>
        /// <param name="dbOperation">The context object for the database access performed by the DLO.</param>
        /// <param name="isReusingCmd">A flag that indicates whether or not this command has already been used so that the 
        /// parameter values need only to be updated so that the same command with different values can be reused</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            InvLocationDHO dho = (InvLocationDHO) baseDHO;

            // These bind the stamp as it was before PreIncrement. If another user has saved the
            // row since it was read, the stamp no longer matches and the update matches no row.
            AddParameter( command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID );
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Builds the appropriate set fields string to be used in the update query.
        /// </summary>
        /// <param name="groupNumber">The current group number to retrieve a set field string for.</param>
        /// <returns>The set field string</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string set = base.GetUpdateColumnsForGroup(groupNumber);
            if( (set != null) && (set.Length > 0) )
            {
                set += ", ";
            }
            switch( groupNumber )
            {
                case 0:
                    set += "lId = ?lId, sGrpCode = ?sGrpCode, sGrpDesc = ?sGrpDesc, bActive = ?bActive, bUsed = ?bUsed, nType = ?nType, sGrpDescF = ?sGrpDescF, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException( String.Format( "Group {0} is not supported by {1}.", groupNumber, GetType().Name ) );
            }

            return set;
        }

        /// <summary>
        /// Builds the where clause of the query.
        /// </summary>
        /// <returns>The where clause string.</returns>
        protected override string GetWhereClause()
        {
            string where = base.GetWhereClause();

            // Date is compared to whole days and time to whole seconds, so sub-second drift in
            // stored values does not cause a false conflict. A NULL column in the row matches any
            // stamp.
            string revisions = "lId = ?WhlId AND " +
                "(dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND " +
                "(tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND " +
                "(sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND " +
                "(sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";


            // Base conditions, when present, are ANDed with the revision check, each in
            // parentheses to keep the OR terms grouped.
            if( (where == null) || (where.Length == 0) )
            {
                where = revisions;
            }
            else
            {
                where = String.Format( "({0}) AND ({1})", where, revisions );
            }

            return where;
        } 
        #endregion

        /// <summary>
        /// The singleton instance of the DLO.
        /// </summary>
        public static InvLocationDLO Instance
        {
            get
            {
                // Lazy creation without a lock, so two threads racing on first use can each
                // construct an instance.
                if( s_DLO == null )
                {
                    s_DLO = new InvLocationDLO();
                }
                return s_DLO;
            }
        }
	}
}
