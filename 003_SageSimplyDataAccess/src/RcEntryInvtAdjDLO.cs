using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
	public class RcEntryInvtAdjDLO : SimplyDLO
    {
        #region Definitions

        static RcEntryInvtAdjDLO s_DLO;

        #endregion 

        #region Construction

        protected RcEntryInvtAdjDLO( )
        {
            // Nothing just yet
        }

        #endregion

        // Properties

        #region Properties

        /// <summary>
        /// Indicates if the Simply entity has an audit stamp or not.
        /// </summary>
        public override bool HasAuditStamp
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The name of the table that the Data Transfer Object represents.
        /// </summary>
        public override string TableName
        {
            get
            {
                return "tRCAdj";
            }
        }

        /// <summary>
        /// The name of the column(s) that serve as the primary key of the table.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                return "lId";
            }
        }

        /// <summary>
        /// The name of the column(s) that have revision changes in an audit stamp.
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }

        #endregion

        // Methods

        #region Methods

        #region Simply required methods

        /// <summary>
        /// Creates a Data Transfer Object instance.
        /// </summary>
        /// <returns></returns>
        public override EntityDHO CreateDHO( )
        {
            return new RcEntryInvtAdjDHO( );
        }

        /// <summary>
        /// Builds a key based upon the values read from the given <paramref name="reader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="IDataReader"/> containing the data.</param>
        /// <returns>A <see cref="KeyInfoBase"/> constructed from the data.</returns>
        public override KeyInfoBase GetKeyFromReader( IDataRecord reader )
        {
            // By default, assume the key is an integer
            int value = EntityDLO.GetInt32( reader, 0, 0 );
            // The key is read from column 0 and a NULL there becomes key 0.
            return new KeyInfo<int>( value );
        }

        /// <summary>
        /// Assigns the PID for the inventory to the given <see cref="EntityDHO"/>.
        /// </summary>
        /// <param name="dho">The inventory object.</param>
        /// <param name="nextID">The next PID to use.</param>
        protected override void AssignNextPID( EntityDHO dho, int nextID )
        {
            // The cast assumes the framework only hands this DLO its own DHO type.
            RcEntryInvtAdjDHO invObj = (RcEntryInvtAdjDHO) dho;
            invObj.ID = nextID;
        }
        #endregion

        #region Query representation of property

        /// <summary>
        /// Translates an enumeration value into a column name.
        /// </summary>
        /// <remarks>
        /// This is considered a temporary solution until a robust enumeration
        /// type is designed.
        /// </remarks>
        /// <param name="value">The enumeration value corresponding to a column.</param>
        /// <returns>The database column name for the enumeration value.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // value is guaranteed an RcEntryInvtAdjProperty at run-time, so okay to cast in an unsafe manner
            string propertyName = null;
            RcEntryInvtAdjProperty enumValue = (RcEntryInvtAdjProperty) value;

            switch( enumValue )
            {
                case RcEntryInvtAdjProperty.ID:
                    propertyName = "lId";
                    break;

                case RcEntryInvtAdjProperty.NextDue:
                    propertyName = "dtNextDue";
                    break;

                case RcEntryInvtAdjProperty.RcEntryName:
                    propertyName = "sRCName";
                    break;

                case RcEntryInvtAdjProperty.LastPosted:
                    propertyName = "dtLastPost";
                    break;

                case RcEntryInvtAdjProperty.EndOfMonth:
                    propertyName = "bEndMonth";
                    break;

                case RcEntryInvtAdjProperty.Frequency:
                    propertyName = "nFrequency";
                    break;

                case RcEntryInvtAdjProperty.Comment:
                    propertyName = "sComment";
                    break;

                case RcEntryInvtAdjProperty.Source:
                    propertyName = "sSource";
                    break;

                case RcEntryInvtAdjProperty.AlocToAll:
                    propertyName = "bAlocToAll";
                    break;

                case RcEntryInvtAdjProperty.InvAdj:
                    propertyName = "bInvAdj";
                    break;

                case RcEntryInvtAdjProperty.InvLocId:
                    propertyName = "lInvLocId";
                    break;

                case RcEntryInvtAdjProperty.LocIdTO:
                    propertyName = "lLocIdTO";
                    break;

                case RcEntryInvtAdjProperty.AuditStamp_Date:
                    propertyName = "dtASDate";
                    break;

                case RcEntryInvtAdjProperty.AuditStamp_Time:
                    propertyName = "tmASTime";
                    break;

                case RcEntryInvtAdjProperty.AuditStamp_UserId:
                    propertyName = "sASUserId";
                    break;

                case RcEntryInvtAdjProperty.AuditStamp_OrgId:
                    propertyName = "sASOrgId";
                    break;

                // An unmapped property yields null rather than throwing, unlike
                // AppendValueParameter.
                default:
                    break;
            }
            return propertyName;
        }

        #endregion

        #region Changing data for properies

        /// <summary>
        /// Adds a parameter to the given database command using the property mapped
        /// within the sort order and the value found in the DHO.
        /// </summary>
        /// <param name="command">The database command.</param>
        /// <param name="parameterName">The name of the parameter being created.</param>
        /// <param name="sortOrder">The sort order used to determine what property is being appended.</param>
        /// <param name="dho">The DHO holding the data.</param>
        /// <returns>The created <see cref="IDbDataParameter"/>.</returns>
        protected override IDbDataParameter AppendValueParameter(
            IDbCommand command,
            string parameterName,
            PropertySortOrder sortOrder,
            EntityDHO dho )
        {
            RcEntryInvtAdjDHO actual = (RcEntryInvtAdjDHO) dho;
            IDbDataParameter valueParameter = command.CreateParameter( );

            RcEntryInvtAdjProperty prop = (RcEntryInvtAdjProperty) sortOrder.Property;
            switch( prop )
            {
                case RcEntryInvtAdjProperty.ID:
                    valueParameter.Value = actual.ID;
                    valueParameter.DbType = DbType.Int32;
                    break;

                case RcEntryInvtAdjProperty.NextDue:
                    valueParameter.Value = actual.NextDue;
                    valueParameter.DbType = DbType.DateTime;
                    break;

                case RcEntryInvtAdjProperty.RcEntryName:
                    valueParameter.Value = actual.RcEntryName;
                    valueParameter.DbType = DbType.String;
                    // Size is taken from the current value's length, so a null name throws here
                    // rather than binding a NULL; the same holds for the other string fields
                    // below.
                    valueParameter.Size = actual.RcEntryName.Length;
                    break;

                case RcEntryInvtAdjProperty.LastPosted:
                    valueParameter.Value = actual.LastPosted;
                    valueParameter.DbType = DbType.DateTime;
                    break;

                case RcEntryInvtAdjProperty.EndOfMonth:
                    valueParameter.Value = actual.EndOfMonth;
                    valueParameter.DbType = DbType.Byte;
                    break;

                case RcEntryInvtAdjProperty.Frequency:
                    valueParameter.Value = actual.Frequency;
                    valueParameter.DbType = DbType.Int16;
                    break;

                case RcEntryInvtAdjProperty.Comment:
                    valueParameter.Value = actual.Comment;
                    valueParameter.DbType = DbType.String;
                    valueParameter.Size = actual.Comment.Length;
                    break;

                case RcEntryInvtAdjProperty.Source:
                    valueParameter.Value = actual.Source;
                    valueParameter.DbType = DbType.String;
                    valueParameter.Size = actual.Source.Length;
                    break;

                case RcEntryInvtAdjProperty.AlocToAll:
                    valueParameter.Value = actual.AlocToAll;
                    valueParameter.DbType = DbType.Byte;
                    break;

                case RcEntryInvtAdjProperty.InvAdj:
                    valueParameter.Value = actual.InvAdj;
                    valueParameter.DbType = DbType.Byte;
                    break;

                case RcEntryInvtAdjProperty.InvLocId:
                    valueParameter.Value = actual.InvLocId;
                    valueParameter.DbType = DbType.Int32;
                    break;

                case RcEntryInvtAdjProperty.LocIdTO:
                    valueParameter.Value = actual.LocIdTO;
                    valueParameter.DbType = DbType.Int32;
                    break;

                case RcEntryInvtAdjProperty.AuditStamp_Date:
                    // Audit stamp fields come from the DHO's current stamp, not the previous one
                    // used for concurrency.
                    valueParameter.Value = actual.AuditStamp.Date;
                    valueParameter.DbType = DbType.DateTime;
                    break;

                case RcEntryInvtAdjProperty.AuditStamp_Time:
                    valueParameter.Value = actual.AuditStamp.Time;
                    valueParameter.DbType = DbType.DateTime;
                    break;

                case RcEntryInvtAdjProperty.AuditStamp_UserId:
                    valueParameter.Value = actual.AuditStamp.UserId;
                    valueParameter.DbType = DbType.String;
                    valueParameter.Size = actual.AuditStamp.UserId.Length;
                    break;

                case RcEntryInvtAdjProperty.AuditStamp_OrgId:
                    valueParameter.Value = actual.AuditStamp.OrgId;
                    valueParameter.DbType = DbType.String;
                    valueParameter.Size = actual.AuditStamp.OrgId.Length;
                    break;

                default:
                    // Only properties listed above can be bound; any other value of the enum ends
                    // here.
                    throw new InvalidCastException( "Unknown property given." );
            }
            valueParameter.ParameterName = parameterName;
            command.Parameters.Add( valueParameter );
            return valueParameter;
        }

        #endregion  // Changing data

        #region Key column name lookup

        /// <summary>
        /// Gives the column names used to query for an object using the given key.
        /// </summary>
        /// <param name="key">The key used to create a query string.</param>
        /// <returns>An array of column names used in the query.</returns>
        protected override string[ ] LookupKeyColumnNames( KeyInfoBase key )
        {
            string[ ] returnValue = null;
            // Only integer keys on lId are supported; any other key type is logged and rejected.
            if( key is KeyInfo<int> )
            {
                returnValue = new string[ ] { "lId" };
            }
            else
            {
                // Error!
                Log.Error( LogCategory.Database, "Bad key type given for RcEntryInvtAdj" );
                throw new ArgumentException( "Unknown key type", "key" );
            }
            return returnValue;
        }

        #endregion // Key column lookup
        
        #region SELECT methods

        /// <summary>
        /// Reads the data at the current point of the record set into the Data Transfer
        /// Object for the given group.
        /// </summary>
        /// <param name="groupNumber">The group to read.</param>
        /// <param name="record">The reader giving the data.</param>
        /// <param name="baseDHO">The DHO object to fill with the data.</param>
        /// <param name="currentColumn">The current column index.</param>
        protected override void FillDHOFromReader(
            int groupNumber,
            IDataRecord record,
            EntityDHO baseDHO,
            ref int currentColumn )
        {
            // This will be called more than once, so be sure to update when new groups are added
            base.FillDHOFromReader( groupNumber, record, baseDHO, ref currentColumn );

            RcEntryInvtAdjDHO actualDHO = (RcEntryInvtAdjDHO) baseDHO;
            switch( groupNumber )
            {
                case 0:
                    // Read order must follow the column list in SelectFieldsForGroup exactly;
                    // currentColumn is shared by ref with the base class, which has already
                    // consumed its own columns.
                    actualDHO.ID = EntityDLO.GetInt32( record, currentColumn++, 0 );
                    actualDHO.NextDue = EntityDLO.GetNullableDateTime( record, currentColumn++ );
                    actualDHO.RcEntryName = EntityDLO.GetString( record, currentColumn++, string.Empty );
                    actualDHO.LastPosted = EntityDLO.GetNullableDateTime( record, currentColumn++ );
                    actualDHO.EndOfMonth = EntityDLO.GetBooleanByte( record, currentColumn++, false );
                    // The stored short is cast straight to the enum, so a value outside
                    // RC_FREQUENCY_TYPES loads without error.
                    actualDHO.Frequency = (RC_FREQUENCY_TYPES) EntityDLO.GetInt16( record, currentColumn++ );
                    actualDHO.Comment = EntityDLO.GetString( record, currentColumn++, string.Empty );
                    actualDHO.Source = EntityDLO.GetString( record, currentColumn++, string.Empty );
                    actualDHO.AlocToAll = EntityDLO.GetBooleanByte( record, currentColumn++, false );
                    actualDHO.InvAdj = EntityDLO.GetBooleanByte( record, currentColumn++, false );
                    actualDHO.InvLocId = EntityDLO.GetInt32( record, currentColumn++, 0 );
                    actualDHO.LocIdTO = EntityDLO.GetInt32( record, currentColumn++, 0 );
                    
                    // Need to set the audits stamp, but with default constructor it's the login user and org.
                    actualDHO.AuditStamp.Date = EntityDLO.GetNullableDateTime( record, currentColumn++ );
                    actualDHO.AuditStamp.Time = EntityDLO.GetNullableDateTime( record, currentColumn++ );
                    actualDHO.AuditStamp.UserId = EntityDLO.GetString( record, currentColumn++, string.Empty );
                    actualDHO.AuditStamp.OrgId = EntityDLO.GetString( record, currentColumn++, string.Empty );
                    // Marked unchanged last, because the setters above would otherwise leave a
                    // freshly loaded entry flagged as dirty.
                    actualDHO.IsUnchanged = true;
                    break;

                default:
                    throw new ApplicationException( string.Format( "Group {0} is not supported by {1}.",
                        groupNumber.ToString( ),
                        GetType( ).Name ) );
            }
        }

        /// <summary>
        /// Retrieves the SELECT switch statement for the given group, indicating what
        /// fields will be used to create the DHO.
        /// </summary>
        /// <param name="groupNumber">The group number being retrieved.</param>
        /// <returns>The statement giving the fields making the DHO.</returns>
        protected override string SelectFieldsForGroup( int groupNumber )
        {
            // This will be called more than once, so be sure to update when new groups are added
            string selectFields = base.SelectFieldsForGroup( groupNumber );
            // A separator is added only when the base supplied columns, so an empty base list does
            // not produce a leading comma.
            if( ( selectFields != null ) && ( selectFields.Length > 0 ) )
            {
                selectFields += ", ";
            }

            // Check group given
            switch( groupNumber )
            {
                case 0:
                    // Keep this list in the same order as the reads in FillDHOFromReader.
                    selectFields += @"lId, dtNextDue, sRCName, dtLastPost, bEndMonth, nFrequency, sComment, sSource, bAlocToAll, bInvAdj, lInvLocId, 
                        lLocIdTO, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;

                default:
                    throw new ApplicationException( string.Format( "Group {0} is not supported by {1}.",
                        groupNumber.ToString( ),
                        GetType( ).Name ) );
            }

            return selectFields;
        }

        #endregion // SELECT methods

        #region INSERT and UPDATE methods

        /// <summary>
        /// Gets the columns and parameters to use for the insert command.
        /// </summary>
        /// <param name="columnNames">The string builder capturing the column names.</param>
        /// <param name="paramStr">The string builder capturing the parameter names.</param>
        protected override void GetInsertColumns( StringBuilder columnNames, StringBuilder paramStr )
        {
            // This will be called more than once, so be sure to update when new groups are added
            base.GetInsertColumns( columnNames, paramStr );

            if( columnNames.Length > 0 )
            {
                columnNames.Append( ", " );
                paramStr.Append( ", " );
            }

            // Column order here, the placeholder order below, and the parameters bound in
            // AddInsertCommandParametersForDHO must all agree.
            columnNames.Append( "lId, dtNextDue, sRCName, dtLastPost, bEndMonth, nFrequency, sComment, sSource, bAlocToAll, bInvAdj, lInvLocId, lLocIdTO, dtASDate, tmASTime, sASUserId, sASOrgId" );
            paramStr.Append( "?lId, ?dtNextDue, ?sRCName, ?dtLastPost, ?bEndMonth, ?nFrequency, ?sComment, ?sSource, " );
            paramStr.Append( "?bAlocToAll, ?bInvAdj, ?lInvLocId, ?lLocIdTO, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId" );
        }

        /// <summary>
        /// Prepopulates the parameters for the insert command.
        /// </summary>
        /// <param name="baseDHO">The DHO containing the data.</param>
        /// <param name="command">The DB command (containing the command text of the insert).</param>
        /// <param name="dbOperation">The database operation being performed.</param>
        /// <param name="isReusingCmd">Indicates if we're reusing a command.</param>
        protected override void AddInsertCommandParametersForDHO(
            EntityDHO baseDHO,
            IDbCommand command,
            DbOperationContext dbOperation,
            bool isReusingCmd )
        {
            // This will be called more than once, so be sure to update when new groups are added
            base.AddInsertCommandParametersForDHO( baseDHO, command, dbOperation, isReusingCmd );

            // Insert the parameters in the same order as the column names were inserted
            RcEntryInvtAdjDHO dho = (RcEntryInvtAdjDHO) baseDHO;
            
            // Update the audit stamp first.
            dho.AuditStamp.PreIncrement( );

            // Each name must match a placeholder in GetInsertColumns; the frequency enum is bound
            // as a short to fit the Int16 column.
            EntityDLO.AddParameter( command, isReusingCmd, "?lId", DbType.Int32, dho.ID );
            EntityDLO.AddParameter( command, isReusingCmd, "?dtNextDue", DbType.DateTime, dho.NextDue );
            EntityDLO.AddParameter( command, isReusingCmd, "?sRCName", DbType.String, dho.RcEntryName );
            EntityDLO.AddParameter( command, isReusingCmd, "?dtLastPost", DbType.DateTime, dho.LastPosted );
            EntityDLO.AddParameter( command, isReusingCmd, "?bEndMonth", DbType.Byte, dho.EndOfMonth );
            EntityDLO.AddParameter( command, isReusingCmd, "?nFrequency", DbType.Int16, (short) dho.Frequency );
            EntityDLO.AddParameter( command, isReusingCmd, "?sComment", DbType.String, dho.Comment );
            EntityDLO.AddParameter( command, isReusingCmd, "?sSource", DbType.String, dho.Source );
            EntityDLO.AddParameter( command, isReusingCmd, "?bAlocToAll", DbType.Byte, dho.AlocToAll );
            EntityDLO.AddParameter( command, isReusingCmd, "?bInvAdj", DbType.Byte, dho.InvAdj );
            EntityDLO.AddParameter( command, isReusingCmd, "?lInvLocId", DbType.Int32, dho.InvLocId );
            EntityDLO.AddParameter( command, isReusingCmd, "?lLocIdTO", DbType.Int32, dho.LocIdTO );
            EntityDLO.AddParameter( command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date );
            EntityDLO.AddParameter( command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time );
            EntityDLO.AddParameter( command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId );
            EntityDLO.AddParameter( command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId );
        }

        /// <summary>
        /// Prepopulates the parameters for the update command for the given group number.
        /// </summary>
        /// <param name="groupNumber">The group to add parameters for.</param>
        /// <param name="baseDHO">The DHO containing the data.</param>
        /// <param name="command">The DB command (containing the command text of the update).</param>
        /// <param name="dbOperation">The database operation being performed.</param>
        /// <param name="isReusingCmd">Indicates if we're reusing a command.</param>
        protected override void AddUpdateCommandParametersForDHO(
            int groupNumber,
            EntityDHO baseDHO,
            IDbCommand command,
            DbOperationContext dbOperation,
            bool isReusingCmd )
        {
            // This will be called more than once, so be sure to update when new groups are added
            base.AddUpdateCommandParametersForDHO( groupNumber, baseDHO, command, dbOperation, isReusingCmd );

            // Add the parameters in the same order as the update columns were inserted
            RcEntryInvtAdjDHO dho = (RcEntryInvtAdjDHO) baseDHO;
            // The stamp advances only once per save, on group 0, so the new values bound in the
            // SET list and the previous values kept for the WHERE clause stay in step; advancing
            // again for a later group would lose the stamp that is compared.
            if( groupNumber == 0 )
            {
                // If this is the first group, we need to update the audit stamp.
                dho.AuditStamp.PreIncrement( );
            }

            // Check group given
            switch( groupNumber )
            {
                case 0:
                    // Parameter names here must match the placeholders in GetUpdateColumnsForGroup
                    // one for one; lId is rewritten with its own value.
                    EntityDLO.AddParameter( command, isReusingCmd, "?lId", DbType.Int32, dho.ID );
                    EntityDLO.AddParameter( command, isReusingCmd, "?dtNextDue", DbType.DateTime, dho.NextDue );
                    EntityDLO.AddParameter( command, isReusingCmd, "?sRCName", DbType.String, dho.RcEntryName );
                    EntityDLO.AddParameter( command, isReusingCmd, "?dtLastPost", DbType.DateTime, dho.LastPosted );
                    EntityDLO.AddParameter( command, isReusingCmd, "?bEndMonth", DbType.Byte, dho.EndOfMonth );
                    EntityDLO.AddParameter( command, isReusingCmd, "?nFrequency", DbType.Int16, (short) dho.Frequency );
                    EntityDLO.AddParameter( command, isReusingCmd, "?sComment", DbType.String, dho.Comment );
                    EntityDLO.AddParameter( command, isReusingCmd, "?sSource", DbType.String, dho.Source );
                    EntityDLO.AddParameter( command, isReusingCmd, "?bAlocToAll", DbType.Byte, dho.AlocToAll );
                    EntityDLO.AddParameter( command, isReusingCmd, "?bInvAdj", DbType.Byte, dho.InvAdj );
                    EntityDLO.AddParameter( command, isReusingCmd, "?lInvLocId", DbType.Int32, dho.InvLocId );
                    EntityDLO.AddParameter( command, isReusingCmd, "?lLocIdTO", DbType.Int32, dho.LocIdTO );
                    EntityDLO.AddParameter( command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date );
                    EntityDLO.AddParameter( command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time );
                    EntityDLO.AddParameter( command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId );
                    EntityDLO.AddParameter( command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId );
                    break;

                default:
                    throw new ApplicationException( string.Format( "Group {0} is not supported by {1}.",
                        groupNumber.ToString( ),
                        GetType( ).Name ) );
            }
        }

        /// <summary>
        /// Prepopulates the where parameters for the update command for the given group number.
        /// </summary>
        /// <param name="groupNumber">The group to add parameters for.</param>
        /// <param name="baseDHO">The DHO containing the data.</param>
        /// <param name="command">The DB command (containing the command text of the update).</param>
        /// <param name="dbOperation">The database operation being performed.</param>
        /// <param name="isReusingCmd">Indicates if we're reusing a command.</param>
        protected override void AddUpdateWhereParametersForDHO(
            int groupNumber,
            EntityDHO baseDHO,
            IDbCommand command,
            DbOperationContext dbOperation,
            bool isReusingCmd )
        {
            // This will be called more than once, so be sure to update when new groups are added
            base.AddUpdateWhereParametersForDHO( groupNumber, baseDHO, command, dbOperation, isReusingCmd );

            // Add the parameters in the same order as the column names were inserted
            RcEntryInvtAdjDHO dho = (RcEntryInvtAdjDHO) baseDHO;
            // These values must be the stamp as last read (PrevAuditStamp), not the new one
            // written by the SET list; binding the new stamp would make the revision check fail on
            // every update.
            EntityDLO.AddParameter( command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID );
            EntityDLO.AddParameter( command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date );
            EntityDLO.AddParameter( command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time );
            EntityDLO.AddParameter( command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId );
            EntityDLO.AddParameter( command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId );
        }

        /// <summary>
        /// Retrieves the UPDATE switch statement for the given group, indicating what
        /// fields need updared for the DHO.
        /// </summary>
        /// <param name="groupNumber">The group number being retrieved.</param>
        /// <returns>The statement with the columns to update.</returns>
        protected override string GetUpdateColumnsForGroup( int groupNumber )
        {
            // This will be called more than once, so be sure to update when new groups are added
            string updateColumns = base.GetUpdateColumnsForGroup( groupNumber );
            // Same rule as the select list: add a comma only after a non-empty base list.
            if( ( updateColumns != null ) && ( updateColumns.Length > 0 ) )
            {
                updateColumns += ", ";
            }

            // Check group given
            switch( groupNumber )
            {
                case 0:
                    updateColumns += "lId = ?lId, dtNextDue = ?dtNextDue, sRCName = ?sRCName, dtLastPost = ?dtLastPost, " +
                        "bEndMonth = ?bEndMonth, nFrequency = ?nFrequency, sComment = ?sComment, sSource = ?sSource, bAlocToAll = ?bAlocToAll, " +
                        "bInvAdj = ?bInvAdj, lInvLocId = ?lInvLocId, lLocIdTO = ?lLocIdTO, dtASDate = ?dtASDate, tmASTime = ?tmASTime, " +
                        "sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;

                default:
                    throw new ApplicationException( string.Format( "Group {0} is not supported by {1}.",
                        groupNumber.ToString( ),
                        GetType( ).Name ) );
            }
            return updateColumns;
        }

        #endregion   // INSERT and UPDATE methods

        #region WHERE clause generation

        /// <summary>
        /// Retrieves the where clause for the select, update, and delete SQL statements.
        /// </summary>
        /// <returns>The WHERE clause to use in the statement text.</returns>
        protected override string GetWhereClause( )
        {
            // This will be called more than once, so be sure to update when new groups are added
            string whereClause = base.GetWhereClause( );

            // Optimistic concurrency check: the row matches only if its audit stamp still equals
            // the stamp read before this save, so an update after someone else's save affects no
            // rows. Dates compare to the day and times to the second, which tolerates sub-second
            // drift in stored values. A NULL stamp column matches anything, so rows never stamped
            // can still be updated.
            string revisionClause = "lId = ?WhlId AND " +
                "(dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND " +
                "(tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND " +
                "(sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // The base clause, when present, is parenthesised and ANDed so its own ORs cannot
            // loosen the revision check.
            if( ( whereClause == null ) || ( whereClause.Length == 0 ) )
            {
                whereClause = revisionClause;
            }
            else
            {
                whereClause = string.Format( "({0}) AND ({1})", whereClause, revisionClause );
            }
            return whereClause;
        }
        #endregion

        #endregion

        // Class attributes

        #region Attributes

        /// <summary>
        /// Give a singleton instance to use.
        /// </summary>
        public static RcEntryInvtAdjDLO Instance
        {
            get
            {
                // Lazily created without locking, so two threads calling at once can each build an
                // instance.
                if( s_DLO == null )
                {
                    s_DLO = new RcEntryInvtAdjDLO( );
                }
                return s_DLO;
            }
        }

        #endregion
    }
}
