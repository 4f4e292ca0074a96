using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;


namespace Sage.Simply.DataAccess
{
	#region NextPIDDLO class
	
	/// <summary>
	/// Maps NextPIDDHO to tNxtPIds: lId is the key, lNextId the value, plus four audit stamp
	/// columns that are also checked when a row is updated.
	/// </summary>
	public class NextPIDDLO : SimplyDLO
    {
        protected NextPIDDLO()
            : base()
        {

        }

        #region Properties

        /// <summary>
        /// Returns true if the entities from this DLO will have an audit stamp
        /// </summary>
        public override bool HasAuditStamp
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The name of the table this DLO saves and loads
        /// </summary>
        public override string TableName
        {
            get
            {
                return "tNxtPIds";
            }
        }

        /// <summary>
        /// Returns a COMMA-SEPARATED list of column names that make up the primary key
        /// for this table
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                return "lId";
            }
        }

        /// <summary>
        /// Returns a COMMA-SEPARATED list of column names that should be updated for
        /// a SQL UPDATE command, for example something like: "field1 = ?x, field2 = ?y".
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                // The same four columns are compared against the previous stamp in GetWhereClause.
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }
        #endregion

        #region CreateDHO

        public override EntityDHO CreateDHO()
        {
            return new NextPIDDHO();
        }

        #endregion

        #region KeyColumn Utilities

        /// <summary>
        /// returns a key derived from the data in thee given data record.
        /// </summary>
        /// <param name="reader">a valid data record</param>
        /// <returns>a non-null key</returns>
        public override KeyInfoBase GetKeyFromReader( IDataRecord reader )
        {
            // The key is read from column 0, so lId must stay first in the select list. A null
            // value reads as 0.
            int oid = GetInt32( reader, 0, 0 );
            return new KeyInfo<int>( oid );

        }

        /// <summary>
        /// returns an array of COLUMN NAMES that are to be considered part of a Key
        /// </summary>
        /// <param name="key">the key for which to look up the column names</param>
        /// <returns>an array of string containing names of columns</returns>
        protected override string[] LookupKeyColumnNames( KeyInfoBase key )
        {
            string[] keyNames = null;

            // Only int keys are accepted; any other key type is logged and rejected with
            // ArgumentException.
            if ( key is KeyInfo<int> )
            {
                keyNames = new string[]
                {
                    "lId"                 
                };
            }
            else
            {
                Log.Error( LogCategory.CS_SIMPLY,
                    "Bad key type given for NextPID" );
                throw new ArgumentException( "Unknown key type", "key" );
            }

            return keyNames;
        }
        #endregion

        /// <summary>
        /// Fills a partial EntityDHO from a data record.  Only specific to a given column group
        /// </summary>
        /// <param name="groupNumber">the column group specifier to retrieve</param>
        /// <param name="record">the datarecord from which to get the data</param>
        /// <param name="baseDHO">the partially filled DHO</param>
        /// <param name="currentColumn">index into the columns</param>
        protected override void FillDHOFromReader( int groupNumber, IDataRecord record, EntityDHO baseDHO,
            ref int currentColumn )
        {
            // Always call the base DLO
            base.FillDHOFromReader( groupNumber, record, baseDHO, ref currentColumn );

            // Clear the dirty flags
            NextPIDDHO dho = (NextPIDDHO)baseDHO;
            switch ( groupNumber )
            {
                case 0:
                    // Columns are read in the same order as SelectFieldsForGroup group 0, after
                    // the base columns, so both lists must change together. Null ints read as 0
                    // and null strings as empty.
                    dho.Id = EntityDLO.GetInt32( record, currentColumn++, 0 );
                    dho.NextId = EntityDLO.GetInt32( record, currentColumn++, 0 );
                    dho.AuditStamp.Date =
                        EntityDLO.GetNullableDateTime( record, currentColumn++ );
                    dho.AuditStamp.Time =
                        EntityDLO.GetNullableDateTime( record, currentColumn++ );
                    dho.AuditStamp.UserId =
                        EntityDLO.GetString( record, currentColumn++, string.Empty );
                    dho.AuditStamp.OrgId =
                        EntityDLO.GetString( record, currentColumn++, string.Empty );
                    // Freshly loaded data is marked unchanged so that it is not treated as dirty.
                    dho.IsUnchanged = true;
                    break;
                default:
                    // Only group 0 exists for this table.
                    throw new ApplicationException( string.Format(
                        "Group {0} is not supported by {1}.",
                        groupNumber.ToString(), base.GetType().Name ) );
            }
        }

        #region Data Access Methods

        /// <summary>
        /// Retrieves a column list for a given select group specifier as a comma
        /// separated string.
        /// </summary>
        /// <param name="groupNumber">the group to select</param>
        /// <returns>the column list for the given group as expected by SQLBuilder.Select()</returns>
        protected override string SelectFieldsForGroup( int groupNumber )
        {
            // The base class should always be included
            string retVal = base.SelectFieldsForGroup( groupNumber );
            // The separator is added only when the base returned columns. For example, base "a"
            // gives "a, lId, ..."; an empty base gives just this class's columns.
            if ( retVal != null && retVal.Length != 0 )
            {
                retVal += ", ";
            }

            switch ( groupNumber )
            {
                case 0:
                    // The order must match FillDHOFromReader, which reads these columns by
                    // position.
                    retVal += "lId, lNextId, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException( string.Format(
                        "Group {0} is not supported by {1}.",
                        groupNumber.ToString(), base.GetType().Name ) );
            }
            return retVal;
        }

        /// <summary>
        /// Gets the COMMA-SEPARATED string names portion of the SQL INSERT statement that
        /// needs to be appended.
        /// </summary>
        /// <param name="columnNames">out - string containing the column string names</param>
        /// <param name="paramStr">out - string containing the parameter names only</param>
        protected override void GetInsertColumns( StringBuilder columnNames, StringBuilder paramStr )
        {
            base.GetInsertColumns( columnNames, paramStr );

            if ( columnNames.Length != 0 )
            {
                columnNames.Append( ", " );
                paramStr.Append( ", " );
            }

            // The column list and the parameter list must stay in the same order and use the names
            // bound in AddInsertCommandParametersForDHO.
            columnNames.Append( "lId, lNextId, dtASDate, tmASTime, sASUserId, sASOrgId" );
            paramStr.Append( "?lId, ?lNextId, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId" );
        }

        /// <summary>
        /// Adds any parameters required for the SQL INSERT statement.
        /// </summary>
        /// <param name="baseDHO">the DHO from which to build the insert</param>
        /// <param name="command">the command object to add parameters to</param>
        /// <param name="dbOperation">our enclosing operation context instance</param>
        /// <param name="isReusingCmd">flag to reuse command object</param>
        protected override void AddInsertCommandParametersForDHO( EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
        {
            base.AddInsertCommandParametersForDHO( baseDHO, command, dbOperation, isReusingCmd );
            NextPIDDHO dho = (NextPIDDHO) baseDHO;

            // PreIncrement runs before the stamp values are read, so the parameters carry its
            // result.
            dho.AuditStamp.PreIncrement();

            AddParameter( command, isReusingCmd, "?lId", DbType.Int32, dho.Id );
            AddParameter( command, isReusingCmd, "?lNextId", DbType.Int32, dho.NextId );
            AddParameter( command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date );
            AddParameter( command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time );
            AddParameter( command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId );
            AddParameter( command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId );
        }

        /// <summary>
        /// adds parameters to the enclosed abstract command required for the UPDATE statement.
        /// </summary>
        /// <param name="groupNumber">the current group to add</param>
        /// <param name="baseDHO">the data object from which to add parameters</param>
        /// <param name="command">holder of the parameters</param>
        /// <param name="dbOperation">enclosing operation context</param>
        /// <param name="isReusingCmd">used to specify whether or not this command is destined for reuse</param>
        protected override void AddUpdateCommandParametersForDHO( int groupNumber, EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
        {
            base.AddUpdateCommandParametersForDHO( groupNumber, baseDHO, command, dbOperation, isReusingCmd );
            NextPIDDHO dho = (NextPIDDHO) baseDHO;

            // apply all the changes from the DHO type only
            if ( groupNumber == 0 )
            {
                // The stamp is advanced only for group 0 and before binding. The WHERE parameters
                // use PrevAuditStamp instead.
                dho.AuditStamp.PreIncrement();
            }

            switch ( groupNumber )
            {
                case 0:

                    AddParameter( command, isReusingCmd, "?lId", DbType.Int32, dho.Id );
                    AddParameter( command, isReusingCmd, "?lNextId", DbType.Int32, dho.NextId );
                    AddParameter( command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date );
                    AddParameter( command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time );
                    AddParameter( command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId );
                    AddParameter( command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId );
                    break;

                default:
                    throw new ApplicationException( string.Format(
                        "Group {0} is not supported by {1}.",
                        groupNumber.ToString(), base.GetType().Name ) );
            }
        }

        /// <summary>
        /// Implemented by subclasses to populate WHERE clause for an update command.
        /// </summary>
        /// <param name="groupNumber">the current group</param>
        /// <param name="baseDHO">the current dho from which to gather parameters</param>
        /// <param name="command">the command object load up with parameters</param>
        /// <param name="dbOperation">our enclosing operation context</param>
        /// <param name="isReusingCmd">flag to reuse command object</param>
        protected override void AddUpdateWhereParametersForDHO( int groupNumber, EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
        {
            base.AddUpdateWhereParametersForDHO( groupNumber, baseDHO, command,
                dbOperation, isReusingCmd );
            NextPIDDHO dho = (NextPIDDHO) baseDHO;
            // These fill the ?Wh placeholders in GetWhereClause, so the names must match exactly.
            AddParameter( command, isReusingCmd, "?WhlId", DbType.Int32, dho.Id );
            AddParameter( command, isReusingCmd, "?WhdtASDate", DbType.DateTime,
                dho.AuditStamp.PrevAuditStamp.Date );
            AddParameter( command, isReusingCmd, "?WhtmASTime", DbType.DateTime,
                dho.AuditStamp.PrevAuditStamp.Time );
            AddParameter( command, isReusingCmd, "?WhsASUserId", DbType.String,
                dho.AuditStamp.PrevAuditStamp.UserId );
            AddParameter( command, isReusingCmd, "?WhsASOrgId", DbType.String,
                dho.AuditStamp.PrevAuditStamp.OrgId );
        }

        /// <summary>
        /// Retrieves the COLUMN EXPRESSIONS for an UPDATE WHERE statement in the format:
        /// e.g. "first_name = ?fname, x = ?y".
        /// </summary>
        /// <param name="groupNumber">the group to for which to build the expression</param>
        /// <returns>the expression for the given group</returns>
        protected override string GetUpdateColumnsForGroup( int groupNumber )
        {
            string retVal = base.GetUpdateColumnsForGroup( groupNumber );
            if ( retVal != null && retVal.Length != 0 )
            {
                retVal += ", ";
            }

            switch ( groupNumber )
            {
                case 0:
                    retVal +=
                        "lId = ?lId, lNextId = ?lNextId, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException( string.Format(
                        "Group {0} is not supported by {1}.",
                        groupNumber.ToString(), base.GetType().Name ) );
            }
            return retVal;
        }

        /// <summary>
        /// Constructs the SELECT WHERE clause from info supplied by the filter and
        /// any relevant info from the DLO.  Use filter de-normalized items as required.
        /// </summary>
        protected override string GetWhereClause()
        {
            string filterStr = base.GetWhereClause();
            // Dates are compared by day and times by second using TIMESTAMPDIFF, which truncates.
            // For example, a stored 10:15:30.4 and a ?WhtmASTime of 10:15:30.9 differ by 0 seconds
            // and match. A NULL stored stamp column matches any value.
            string classFilterStr = "lId = ?WhlId "
                + "AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) "
                + "AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) "
                + "AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) "
                + "AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // Each part is wrapped in parentheses so that an OR inside either part cannot bind
            // across the AND.
            if ( filterStr == null || filterStr.Length == 0 )
            {
                filterStr = classFilterStr;
            }
            else
            {
                filterStr = string.Format( "({0}) AND ({1})", filterStr, classFilterStr );
            }
            return filterStr;
        }
        #endregion


        #region Class Accessors

        private static NextPIDDLO s_DLO;

        public static NextPIDDLO Instance
        {
            get
            {
                // Created on first use and never cleared.
                if ( s_DLO == null )
                {
                    s_DLO = new  NextPIDDLO();
                }

                return s_DLO;
            }
        }

        #endregion
    }
    #endregion

}
