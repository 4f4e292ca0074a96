/*
 * Maps rows of the tInvUDF table to and from InventUDFDHO objects by overriding the SQL-building
 * and parameter-binding hooks of SimplyDLO. Reads go through SelectFieldsForGroup, which lists the
 * columns, and FillDHOFromReader, which must consume them in the same order. Inserts and updates
 * pair a column list (GetInsertColumns, GetUpdateColumnsForGroup) with parameters of matching
 * "?name" placeholders (AddInsertCommandParametersForDHO, AddUpdateCommandParametersForDHO).
 * Updates also bind "?Wh" parameters from the previous audit stamp, which GetWhereClause compares
 * so that a row is updated only if its stamp is unchanged. Only group 0 is handled, and one shared
 * instance is handed out through Instance.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;


namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// The object-layer database access object for tInvUDF (UDFs for Inventory).
	/// </summary>
    public class InventUDFDLO : SimplyDLO
    {
        // single instance of this DLO
        private static InventUDFDLO s_DLO;

        //
        // Constructors
        //

        /// <summary>
        /// Initializes a new instance of the InventUDFDLO class.
        /// </summary>
        protected InventUDFDLO()
        {
        }
        
        //
        // Public operations
        //

        /// <summary>
        /// Indicates whether or not the object contains an audit stamp.
        /// </summary>
        public override bool HasAuditStamp
        {
            get
            {
                // True because the table carries the four audit stamp columns that are read,
                // written and compared in the where clause below.
                return true;
            }
        }
        
        /// <summary>
        /// The name of the table (or view) from which records are read/written.
        /// </summary>
        public override string TableName
        {
            get
            {
                // The column lists and the where clause in this class all name columns of this
                // table, so they must change together with it.
                return "tInvUDF";
            }
        }
        
        /// <summary>
        /// The names of the columns that have unique values within the table (or view).
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                // The single key column, which GetKeyFromReader, LookupKeyColumnNames and the
                // where clause all use as an int.
                return "lInventId";
            }
        }
        
        /// <summary>
        /// The names of the columns (comma-separated) in the same order as the audit revision
        /// created by <see cref="EntityDHO.CreateNewRevision"/> that appears in all
        /// records in the table and can be used for locking.
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                // These are the same four columns the where clause checks through the "?Wh"
                // parameters taken from the previous audit stamp.
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }
        
        /// <summary>
        /// Creates a new instance of the DHO that is associated with this DLO.
        /// </summary>
        /// <returns>A new DHO instance.</returns>
        public override EntityDHO CreateDHO()
        {
            // Created empty; FillDHOFromReader populates its fields from a row afterwards.
            return new InventUDFDHO();
        }

        /// <summary>
        /// Retrives a key for the specified <see cref="IDataRecord"/> (row).
        /// </summary>
        /// <param name="reader">The reader from which to read the record.</param>
        /// <returns>The retrieved key.</returns>
        public override KeyInfoBase GetKeyFromReader( IDataRecord reader )
        {
            // Reads the key from column 0 of the record, with 0 passed as the fallback value, in
            // the same way FillDHOFromReader passes fallbacks.
            Int32 id = GetInt32( reader, 0, 0 );
            return new KeyInfo< int > ( id );
        }
        
        //
        // Useful utilities
        //
        
        /// <summary>
        /// Returns the column name for the given property in the <see cref="InventUDFProperty"/>.
        /// </summary>
        /// <param name="value">The property to convert to the column name.</param>
        /// <returns>The column name.</returns>
        protected override string ColumnNameFromEnum( Enum value )
        {
            // Stays null when the property matches no case below, and that null is what gets
            // returned.
            string columnName = null;
            // Cast through object because the parameter is typed as System.Enum and not as this
            // DLO's property enum.
            InventUDFProperty prop = ( InventUDFProperty )( object )value;
            // Each property maps to one column of the table. For example, UsrDfnd3 gives
            // "sUsrDfnd3" and AuditStamp_OrgId gives "sASOrgId".
            switch ( prop )
            {
             case InventUDFProperty.ID:  
                columnName = "lInventId";
                break;
             case InventUDFProperty.UsrDfnd1:  
                columnName = "sUsrDfnd1";
                break;
             case InventUDFProperty.UsrDfnd2:  
                columnName = "sUsrDfnd2";
                break;
             case InventUDFProperty.UsrDfnd3:  
                columnName = "sUsrDfnd3";
                break;
             case InventUDFProperty.UsrDfnd4:  
                columnName = "sUsrDfnd4";
                break;
             case InventUDFProperty.UsrDfnd5:  
                columnName = "sUsrDfnd5";
                break;
             case InventUDFProperty.PopInfo1:  
                columnName = "bPopInfo1";
                break;
             case InventUDFProperty.PopInfo2:  
                columnName = "bPopInfo2";
                break;
             case InventUDFProperty.PopInfo3:  
                columnName = "bPopInfo3";
                break;
             case InventUDFProperty.PopInfo4:  
                columnName = "bPopInfo4";
                break;
             case InventUDFProperty.PopInfo5:  
                columnName = "bPopInfo5";
                break;
             // The four audit stamp properties map to the revision columns, in the same order as
             // RevisionColumnNames.
             case InventUDFProperty.AuditStamp_Date: 
                columnName = "dtASDate";
                break;
             case InventUDFProperty.AuditStamp_Time: 
                columnName = "tmASTime";
                break;
             case InventUDFProperty.AuditStamp_UserId: 
                columnName = "sASUserId";
                break;
             case InventUDFProperty.AuditStamp_OrgId: 
                columnName = "sASOrgId";
                break;
            }
            // Returns null for an unknown property, whereas AppendValueParameter throws in the
            // same case.
            return columnName;
        }

        /// <summary>
        /// Adds parameters for the specified property/value to the <see cref="IDbCommand"/>.
        /// </summary>
        /// <param name="command">The command for which to append the parameter.</param>
        /// <param name="parameterName">The base name of the parameter.</param>
        /// <param name="sortOrder">The property and sorting order indicator.</param>
        /// <param name="dho">The DHO to obtain the property value from.</param>
        /// <returns>The appended <see cref="IDbDataParameter"/>.</returns>
        protected override IDbDataParameter AppendValueParameter( IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho )
        {
            // The caller must pass an InventUDFDHO, or this cast throws.
            InventUDFDHO myDHO = ( InventUDFDHO )( object )dho;
            IDbDataParameter param = command.CreateParameter();
            // The property to bind comes from the sort order, so the value is read from whichever
            // DHO field that property names.
            InventUDFProperty prop = ( InventUDFProperty )( object )sortOrder.Property;
            // Each case sets both the value and the DbType. String cases also set Size from the
            // current length, so those strings must be non-null here. For example, UsrDfnd1 =
            // "ABC" gives Size 3.
            switch ( prop )
            {
             case InventUDFProperty.ID:  
                    param.Value = myDHO.ID;
                    param.DbType = DbType.Int32;
                break;
             case InventUDFProperty.UsrDfnd1:  
                    param.Value = myDHO.UsrDfnd1;
                    param.DbType = DbType.String;
                    param.Size = myDHO.UsrDfnd1.Length;
                break;
             case InventUDFProperty.UsrDfnd2:  
                    param.Value = myDHO.UsrDfnd2;
                    param.DbType = DbType.String;
                    param.Size = myDHO.UsrDfnd2.Length;
                break;
             case InventUDFProperty.UsrDfnd3:  
                    param.Value = myDHO.UsrDfnd3;
                    param.DbType = DbType.String;
                    param.Size = myDHO.UsrDfnd3.Length;
                break;
             case InventUDFProperty.UsrDfnd4:  
                    param.Value = myDHO.UsrDfnd4;
                    param.DbType = DbType.String;
                    param.Size = myDHO.UsrDfnd4.Length;
                break;
             case InventUDFProperty.UsrDfnd5:  
                    param.Value = myDHO.UsrDfnd5;
                    param.DbType = DbType.String;
                    param.Size = myDHO.UsrDfnd5.Length;
                break;
             // The PopInfo flags are bound as Byte, matching FillDHOFromReader, which reads these
             // columns back with GetBooleanByte.
             case InventUDFProperty.PopInfo1:  
                    param.Value = myDHO.PopInfo1;
                    param.DbType = DbType.Byte;
                break;
             case InventUDFProperty.PopInfo2:  
                    param.Value = myDHO.PopInfo2;
                    param.DbType = DbType.Byte;
                break;
             case InventUDFProperty.PopInfo3:  
                    param.Value = myDHO.PopInfo3;
                    param.DbType = DbType.Byte;
                break;
             case InventUDFProperty.PopInfo4:  
                    param.Value = myDHO.PopInfo4;
                    param.DbType = DbType.Byte;
                break;
             case InventUDFProperty.PopInfo5:  
                    param.Value = myDHO.PopInfo5;
                    param.DbType = DbType.Byte;
                break;
             // The date and the time parts of the audit stamp are separate columns, and both are
             // bound as DbType.DateTime.
             case InventUDFProperty.AuditStamp_Date: 
                    param.Value = myDHO.AuditStamp.Date;
                    param.DbType = DbType.DateTime;
                break;
             case InventUDFProperty.AuditStamp_Time: 
                    param.Value = myDHO.AuditStamp.Time;
                    param.DbType = DbType.DateTime;
                break;
             case InventUDFProperty.AuditStamp_UserId: 
                    param.Value = myDHO.AuditStamp.UserId;
                    param.DbType = DbType.String;
                    // Size comes from the length of the audit stamp user id, so that id must be
                    // non-null when this property is bound.
                    param.Size = myDHO.AuditStamp.UserId.Length;
                break;
             case InventUDFProperty.AuditStamp_OrgId: 
                    param.Value = myDHO.AuditStamp.OrgId;
                    param.DbType = DbType.String;
                    param.Size = myDHO.AuditStamp.OrgId.Length;
                break;
             // Any property not listed fails here with InvalidCastException, before a parameter is
             // named or added to the command.
             default:
                throw new InvalidCastException( "Unknown property given." );
            }
            // The name is assigned once after the switch, and the parameter is both added to the
            // command and returned to the caller.
            param.ParameterName = parameterName;
            command.Parameters.Add( param );
            return param;
        }

        /// <summary>
        /// Only KeyInfo&lt;int&gt; keys are accepted, the same key type that InventUDFDHO.Key and
        /// GetKeyFromReader build. It maps to the single lInventId column.
        /// </summary>
        protected override string[] LookupKeyColumnNames( KeyInfoBase key )
        {
            string[] cols = null;
            if ( key is KeyInfo< int > )
            {
                cols = new string[] { "lInventId" };
            }
            else
            {
                // The bad key is logged under the stack-trace category before the
                // ArgumentException is thrown for the key parameter.
                Log.Error( LogCategory.StackTrace, "Bad key type given for InventUDF" );
                throw new ArgumentException( "Unknown key type", "key" );
            }
            return cols;
        }

        /// <summary>
        /// Fills the DHO with data from the given reader.
        /// </summary>
        /// <param name="groupNumber">The group to fill in.  Zero always refers to the primary table.</param>
        /// <param name="record">The record from which to fill in data.</param>
        /// <param name="dho">The DHO instance to fill in.</param>
        /// <param name="currentColumn">The current column index in the reader (IN/OUT).</param>
        // Some DLO classes may not use some calls
        #pragma warning disable 168
        protected override void FillDHOFromReader( int groupNumber, IDataRecord record, EntityDHO baseDHO, ref Int32 currentColumn )
        {
            // The base class receives the column index by reference, so the reads below start at
            // whatever index it leaves in currentColumn.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            
            InventUDFDHO dHO = (InventUDFDHO)baseDHO;
            switch (groupNumber)
            {
             case 0:
                // The reads must follow the column order of SelectFieldsForGroup, and each one
                // post-increments currentColumn. For example, entering with 0 reads ID from 0,
                // UsrDfnd1 from 1 and OrgId from 14, and leaves 15.
                dHO.ID = GetInt32( record, currentColumn++, 0 );
                dHO.UsrDfnd1 = GetString( record, currentColumn++, String.Empty );
                dHO.UsrDfnd2 = GetString( record, currentColumn++, String.Empty );
                dHO.UsrDfnd3 = GetString( record, currentColumn++, String.Empty );
                dHO.UsrDfnd4 = GetString( record, currentColumn++, String.Empty );
                dHO.UsrDfnd5 = GetString( record, currentColumn++, String.Empty );
                // Byte columns become booleans, with false used as the fallback value.
                dHO.PopInfo1 = GetBooleanByte( record, currentColumn++, false );
                dHO.PopInfo2 = GetBooleanByte( record, currentColumn++, false );
                dHO.PopInfo3 = GetBooleanByte( record, currentColumn++, false );
                dHO.PopInfo4 = GetBooleanByte( record, currentColumn++, false );
                dHO.PopInfo5 = GetBooleanByte( record, currentColumn++, false );
                // Date and time are read as nullable values, with no fallback.
                dHO.AuditStamp.Date = GetNullableDateTime( record, currentColumn++ );
                dHO.AuditStamp.Time = GetNullableDateTime( record, currentColumn++ );
                // The audit stamp user and org ids fall back to String.Empty, as the UsrDfnd
                // strings do.
                dHO.AuditStamp.UserId = GetString( record, currentColumn++, String.Empty );
                dHO.AuditStamp.OrgId = GetString( record, currentColumn++, String.Empty );
                // Marked unchanged after loading, so the values just read do not count as pending
                // edits.
                dHO.IsUnchanged = true;
                break;
            // Any group other than 0 throws, and it does so after the base class has already read
            // its columns.
            default:
                    throw new ApplicationException( String.Format( "Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name ) );
            }
        }
        #pragma warning restore 168
        
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // The base class's fields come first. The comma is added only if the base returned
            // text, so an empty base result yields just this table's list.
            string selectFields = base.SelectFieldsForGroup(groupNumber);
            if (selectFields != null && selectFields.Length > 0)
            {
                selectFields += ", ";
            }
            
            switch (groupNumber)
            {
             case 0:
               // This verbatim string contains a line break, which SQL treats as whitespace. The
               // order must match the reads in FillDHOFromReader, with lInventId first.
               selectFields += @"lInventId, sUsrDfnd1, sUsrDfnd2, sUsrDfnd3, sUsrDfnd4, sUsrDfnd5, bPopInfo1, bPopInfo2, bPopInfo3, bPopInfo4, bPopInfo5, 
                        dtASDate, tmASTime, sASUserId, sASOrgId";
                break;
            default:
                throw new ApplicationException( String.Format( "Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name ) );
            }
            return selectFields;
        }
        
        protected override void GetInsertColumns( StringBuilder columnNames, StringBuilder paramStr )
        {
            // The base class may append its own entries first. A separator is then added to both
            // builders, so the columns and placeholders stay aligned position by position.
            base.GetInsertColumns( columnNames, paramStr );
            
            if( columnNames.Length > 0 )
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            
            // Fifteen columns, paired by position with the fifteen placeholders on the next line.
            // Each placeholder name must equal a parameter name added in
            // AddInsertCommandParametersForDHO.
            columnNames.Append( "lInventId, sUsrDfnd1, sUsrDfnd2, sUsrDfnd3, sUsrDfnd4, sUsrDfnd5, bPopInfo1, bPopInfo2, bPopInfo3, bPopInfo4, bPopInfo5, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append( "?lInventId, ?sUsrDfnd1, ?sUsrDfnd2, ?sUsrDfnd3, ?sUsrDfnd4, ?sUsrDfnd5, ?bPopInfo1, ?bPopInfo2, ?bPopInfo3, ?bPopInfo4, ?bPopInfo5, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId" );
        }
        
        // Some DLO classes may not use some function parameters.
        #pragma warning disable 168
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base parameters are added before this table's own parameters.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            
            InventUDFDHO dho = (InventUDFDHO)baseDHO;
            // Called before the audit stamp fields are bound, so the values inserted are those as
            // they stand after this call.
            dho.AuditStamp.PreIncrement();
            // The names match the placeholders in GetInsertColumns. isReusingCmd is passed through
            // so AddParameter can handle a command that is being reused.
            AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, dho.ID);
            AddParameter(command, isReusingCmd, "?sUsrDfnd1", DbType.String, dho.UsrDfnd1);
            AddParameter(command, isReusingCmd, "?sUsrDfnd2", DbType.String, dho.UsrDfnd2);
            AddParameter(command, isReusingCmd, "?sUsrDfnd3", DbType.String, dho.UsrDfnd3);
            AddParameter(command, isReusingCmd, "?sUsrDfnd4", DbType.String, dho.UsrDfnd4);
            AddParameter(command, isReusingCmd, "?sUsrDfnd5", DbType.String, dho.UsrDfnd5);
            AddParameter(command, isReusingCmd, "?bPopInfo1", DbType.Byte, dho.PopInfo1);
            AddParameter(command, isReusingCmd, "?bPopInfo2", DbType.Byte, dho.PopInfo2);
            AddParameter(command, isReusingCmd, "?bPopInfo3", DbType.Byte, dho.PopInfo3);
            AddParameter(command, isReusingCmd, "?bPopInfo4", DbType.Byte, dho.PopInfo4);
            AddParameter(command, isReusingCmd, "?bPopInfo5", DbType.Byte, dho.PopInfo5);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }
        #pragma warning restore 168
        
        // Some DLO classes may not use some function calls
        #pragma warning disable 168
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base class adds its parameters first, even for a group that this class rejects
            // further down.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            
            InventUDFDHO dho = (InventUDFDHO)baseDHO;
          
            // The audit stamp is advanced only for group 0, before its values are bound for the
            // SET list.
            if (groupNumber == 0)
            {
                dho.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
             case 0:
                // The same fifteen parameters as the insert, named to match the "col = ?col" pairs
                // in GetUpdateColumnsForGroup. The key column is therefore also rewritten with its
                // own value.
                AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, dho.ID);
                AddParameter(command, isReusingCmd, "?sUsrDfnd1", DbType.String, dho.UsrDfnd1);
                AddParameter(command, isReusingCmd, "?sUsrDfnd2", DbType.String, dho.UsrDfnd2);
                AddParameter(command, isReusingCmd, "?sUsrDfnd3", DbType.String, dho.UsrDfnd3);
                AddParameter(command, isReusingCmd, "?sUsrDfnd4", DbType.String, dho.UsrDfnd4);
                AddParameter(command, isReusingCmd, "?sUsrDfnd5", DbType.String, dho.UsrDfnd5);
                AddParameter(command, isReusingCmd, "?bPopInfo1", DbType.Byte, dho.PopInfo1);
                AddParameter(command, isReusingCmd, "?bPopInfo2", DbType.Byte, dho.PopInfo2);
                AddParameter(command, isReusingCmd, "?bPopInfo3", DbType.Byte, dho.PopInfo3);
                AddParameter(command, isReusingCmd, "?bPopInfo4", DbType.Byte, dho.PopInfo4);
                AddParameter(command, isReusingCmd, "?bPopInfo5", DbType.Byte, dho.PopInfo5);
                AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                break;
            default:
                    // Unsupported groups throw here, after the base class has added its
                    // parameters.
                    throw new ApplicationException( String.Format( "Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name ) );
            }
        }
        #pragma warning restore 168

        // Some DLO classes may not use some function calls
        #pragma warning disable 168
        protected override void AddUpdateWhereParametersForDHO( int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
        {
            // The "Wh" prefix keeps these parameter names distinct from the SET parameters of the
            // same columns, so both sets can live on one command.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
                        
            InventUDFDHO dho = (InventUDFDHO)baseDHO;
            // The key is bound from the current ID, to match the lInventId test in GetWhereClause.
            AddParameter(command, isReusingCmd, "?WhlInventId", DbType.Int32, dho.ID);
            // These come from PrevAuditStamp, so the where clause compares against the stamp as it
            // was before PreIncrement, not against the values being written.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }
        #pragma warning restore 168
    
        // Some DLO classes may not use some function calls
        #pragma warning disable 168
        protected override string GetUpdateColumnsForGroup( int groupNumber )
        {
            // The base SET entries come first, followed by a comma only when the base returned any
            // text.
            string updateStr = base.GetUpdateColumnsForGroup(groupNumber);
            if (updateStr != null && updateStr.Length > 0)
            {
                updateStr += ", ";
            }
            
            switch (groupNumber)
            {
             case 0:
                // Each assignment's placeholder must have a parameter of the same name added in
                // AddUpdateCommandParametersForDHO.
                updateStr += @"lInventId = ?lInventId, sUsrDfnd1 = ?sUsrDfnd1, sUsrDfnd2 = ?sUsrDfnd2, sUsrDfnd3 = ?sUsrDfnd3, sUsrDfnd4 = ?sUsrDfnd4, sUsrDfnd5 = ?sUsrDfnd5, bPopInfo1 = ?bPopInfo1, bPopInfo2 = ?bPopInfo2, bPopInfo3 = ?bPopInfo3, bPopInfo4 = ?bPopInfo4, bPopInfo5 = ?bPopInfo5, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                break;
            default:
                // Only group 0 has an update column list; any other group throws.
                throw new ApplicationException( String.Format( "Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name ) );
            }
            return updateStr;
        }
        #pragma warning restore 168
        
        // Some DLO classes may not use some function calls
        #pragma warning disable 168
        protected override string GetWhereClause()
        {
            // Any condition the base class supplies is kept and combined with this table's
            // condition below.
            string whereClause = base.GetWhereClause();
            // A row matches only if its id matches and its stamp matches the previous stamp: the
            // date to the day and the time to the second, using TIMESTAMPDIFF. A NULL in any stamp
            // column passes that check. If the stored stamp has moved on, the statement matches no
            // rows.
            string tableWhere = @"lInventId = ?WhlInventId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            // With no base condition, only the table condition is used. Otherwise both are wrapped
            // in parentheses and joined with AND. For example, "x = 1" becomes "(x = 1) AND
            // (lInventId = ...)".
            if (whereClause == null || whereClause.Length == 0)
            {
                whereClause = tableWhere;
            }
            else
            {
                whereClause = string.Format("({0}) AND ({1})", whereClause, tableWhere);
            }
            
            return whereClause;
        }
        #pragma warning restore 168
        
        //
        // Properties
        //

        /// <summary>
        /// Gets an instance of this DLO.
        /// </summary>
        /// <value>An instance of this DLO.</value>
        public static InventUDFDLO Instance
        {
            get
            {
                // Created on first access and reused after that. The constructor is protected, so
                // code outside the class hierarchy obtains the instance through this property.
                if ( s_DLO == null )
                {
                    s_DLO = new InventUDFDLO();
                }
                return s_DLO;
            }
        }
    }
}
