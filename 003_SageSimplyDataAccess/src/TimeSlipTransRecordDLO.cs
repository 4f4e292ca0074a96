/*
 * Maps TimeSlipTransRecordDHO objects to and from the tTSRec table through overrides of the
 * SimplyDLO hooks, and exposes one shared instance through Instance, which
 * TimeSlipTransRecordDHODataSource uses as its DLO. Reading pairs SelectFieldsForGroup with
 * FillDHOFromReader. Inserting pairs GetInsertColumns with AddInsertCommandParametersForDHO.
 * Updating combines GetUpdateColumnsForGroup, AddUpdateCommandParametersForDHO, GetWhereClause and
 * AddUpdateWhereParametersForDHO. Each pair relies on identical column order and parameter names,
 * and only group 0 is supported. The record's AuditStamp is the shared state: it is
 * pre-incremented before writes, and its PrevAuditStamp values are matched in the update WHERE
 * clause.
 */
using System ;
using System.Data ;
using System.Text ;

using Sage.DALRONO.RALNONO.Framework.Common ;
using Sage.DALRONO.RALNONO.Framework.DataAccess ;
using Sage.Simply.DataTypes.PropertyEnums ;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Data layer class that provides database access for TimeSlipTransRecord.
	/// </summary>
	public class TimeSlipTransRecordDLO : SimplyDLO
	{
		#region MEMBER VARIABLES

		/// <summary>
		/// This class is a singleton, and DLO is the single instance
		/// </summary>
		private static TimeSlipTransRecordDLO s_DLO = null ;

		#endregion
		#region CONSTRUCTORS

		// Constructor protected to enforce singleton approach
		protected TimeSlipTransRecordDLO ()
		{
		}

		#endregion
		#region PROPERTIES

		//------------------------------------------------------------------------------
		public override bool HasAuditStamp
		{
			// Returning true marks rows of this table as carrying the four audit stamp columns
			// listed in RevisionColumnNames, which every select, insert, update and where list
			// below also includes.
			get { return true ; }
		}

		//------------------------------------------------------------------------------
		public override string TableName
		{
			// Physical table name; every column name used in this class belongs to it.
			get { return "tTSRec" ; }
		}

		//------------------------------------------------------------------------------
		public override string PrimaryKeyColumnNames
		{
			// Single key column, matching the KeyInfo<int> that the DHO's Key builds from
			// TSTransRecordId and the only key type LookupKeyColumnNames accepts.
			get { return "lId" ; }
		}

		//------------------------------------------------------------------------------
		public override string RevisionColumnNames
		{
			// Listed in the same order as the audit stamp parts (date, time, user id, org id) are
			// read in FillDHOFromReader and compared in GetWhereClause.
			get { return "dtASDate, tmASTime, sASUserId, sASOrgId" ; }
		}

		#endregion
		#region METHODS

		//------------------------------------------------------------------------------
		public override EntityDHO CreateDHO ()
		{
			// Returns an empty record (id 0, empty strings) for FillDHOFromReader or AssignNextPID
			// to fill.
			return new TimeSlipTransRecordDHO () ;
		}

		//------------------------------------------------------------------------------
		public override KeyInfoBase GetKeyFromReader (IDataRecord reader)
		{
			// Reads the key from ordinal 0, so the reader must return lId first;
			// SelectFieldsForGroup does so as long as base.SelectFieldsForGroup adds no columns
			// ahead of it.
			int id = GetInt32 (reader, 0) ;
			return new KeyInfo<int> (id) ;
		}

		//-----------------------------------------------------------
		// Override method in EntityDLO to support autoincrement fields
		protected override void AssignNextPID (EntityDHO dho, int nextID)
		{
			// The cast throws InvalidCastException if another entity type is passed in.
			TimeSlipTransRecordDHO timeSlipTransRecord = (TimeSlipTransRecordDHO) dho ;
			// Sets the record's key, which is the value later bound to ?lId on insert and to
			// ?WhlId in the update WHERE clause.
			timeSlipTransRecord.TSTransRecordId = nextID ;
		}
			


		#region DataSource Support Code

		//-----------------------------------------------------------
		// Method used by DataSource classes to determine the SQL column name
		// corresponding to a given property.
		protected override string ColumnNameFromEnum (Enum value)
		{
			// Stays null for any property not matched below, so an unmapped property yields null
			// here instead of an exception.
			string colName = null ;
			TimeSlipTransRecordProperty property = (TimeSlipTransRecordProperty) value ;
			switch (property)
			{
				// Each case maps one property to its tTSRec column, and the AuditStamp_* cases map
				// to the RevisionColumnNames columns.
				case TimeSlipTransRecordProperty.Id :
					colName = "lId" ;
					break ;
				case TimeSlipTransRecordProperty.EmployeeId :
					colName = "lEmpId" ;
					break ;
				case TimeSlipTransRecordProperty.EmployeeName :
					colName = "sEmpName" ;
					break ;
				case TimeSlipTransRecordProperty.Date :
					colName = "dtDate" ;
					break ;
				case TimeSlipTransRecordProperty.Source :
					colName = "sSource" ;
					break ;
				case TimeSlipTransRecordProperty.NextLineId :
					colName = "lNxtLineId" ;
					break ;
				case TimeSlipTransRecordProperty.Printed :
					colName = "bPrinted" ;
					break ;
				case TimeSlipTransRecordProperty.User :
					colName = "sUser" ;
					break ;
				case TimeSlipTransRecordProperty.FromImport :
					colName = "bFromImp" ;
					break ;
				case TimeSlipTransRecordProperty.AllocateToAll :
					colName = "bAlocToAll" ;
					break ;
				case TimeSlipTransRecordProperty.AuditStamp_Date :
					colName = "dtASDate" ;
					break ;
				case TimeSlipTransRecordProperty.AuditStamp_Time :
					colName = "tmASTime" ;
					break ;
				case TimeSlipTransRecordProperty.AuditStamp_UserId :
					colName = "sASUserId" ;
					break ;
				case TimeSlipTransRecordProperty.AuditStamp_OrgId :
					colName = "sASOrgId" ;
					break ;
			}
			return colName ;
		}

		//------------------------------------------------------------------------------
		protected override IDbDataParameter AppendValueParameter (IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			// The cast throws if dho is not a TimeSlipTransRecordDHO.
			TimeSlipTransRecordDHO timeSlipTransRecord = (TimeSlipTransRecordDHO) dho ;
			IDbDataParameter param = command.CreateParameter () ;
			TimeSlipTransRecordProperty property = (TimeSlipTransRecordProperty) sortOrder.Property ;
			switch (property)
			{
				case TimeSlipTransRecordProperty.Id :
					param.Value = timeSlipTransRecord.TSTransRecordId ;
					param.DbType = DbType.Int32 ;
					break ;
				case TimeSlipTransRecordProperty.EmployeeId :
					param.Value = timeSlipTransRecord.EmployeeId ;
					param.DbType = DbType.Int32 ;
					break ;
				case TimeSlipTransRecordProperty.EmployeeName :
					param.Value = timeSlipTransRecord.EmployeeName ;
					param.DbType = DbType.String ;
					// Size is the current string length, for example a name of "Ann Lee" gives
					// Size 7. EmployeeName must be non-null here because its Length is read.
					param.Size = timeSlipTransRecord.EmployeeName.Length ;
					break ;
				case TimeSlipTransRecordProperty.Date :
					// Boxing the nullable Date gives a null reference when no date is set.
					param.Value = timeSlipTransRecord.Date ;
					param.DbType = DbType.DateTime ;
					break ;
				case TimeSlipTransRecordProperty.Source :
					param.Value = timeSlipTransRecord.Source ;
					param.DbType = DbType.String ;
					param.Size = timeSlipTransRecord.Source.Length ;
					break ;
				case TimeSlipTransRecordProperty.NextLineId :
					param.Value = timeSlipTransRecord.NextLineId ;
					param.DbType = DbType.Int32 ;
					break ;
				case TimeSlipTransRecordProperty.Printed :
					param.Value = timeSlipTransRecord.Printed ;
					// Booleans go out as DbType.Byte, matching the byte columns that
					// FillDHOFromReader reads back through GetBooleanByte.
					param.DbType = DbType.Byte ;
					break ;
				case TimeSlipTransRecordProperty.User :
					param.Value = timeSlipTransRecord.User ;
					param.DbType = DbType.String ;
					param.Size = timeSlipTransRecord.User.Length ;
					break ;
				case TimeSlipTransRecordProperty.FromImport :
					param.Value = timeSlipTransRecord.FromImport ;
					param.DbType = DbType.Byte ;
					break ;
				case TimeSlipTransRecordProperty.AllocateToAll :
					param.Value = timeSlipTransRecord.AllocateToAll ;
					param.DbType = DbType.Byte ;
					break ;
				case TimeSlipTransRecordProperty.AuditStamp_Date :
					// Audit values come from the record's AuditStamp, the same object filled in
					// FillDHOFromReader.
					param.Value = timeSlipTransRecord.AuditStamp.Date ;
					param.DbType = DbType.DateTime ;
					break ;
				case TimeSlipTransRecordProperty.AuditStamp_Time :
					param.Value = timeSlipTransRecord.AuditStamp.Time ;
					param.DbType = DbType.DateTime ;
					break ;
				case TimeSlipTransRecordProperty.AuditStamp_UserId :
					param.Value = timeSlipTransRecord.AuditStamp.UserId ;
					param.DbType = DbType.String ;
					// UserId and OrgId must be non-null, since their Length sets the parameter
					// size.
					param.Size = timeSlipTransRecord.AuditStamp.UserId.Length ;
					break ;
				case TimeSlipTransRecordProperty.AuditStamp_OrgId :
					param.Value = timeSlipTransRecord.AuditStamp.OrgId ;
					param.DbType = DbType.String ;
					param.Size = timeSlipTransRecord.AuditStamp.OrgId.Length ;
					break ;
				// Here an unmapped property throws, unlike ColumnNameFromEnum, which returns null.
				default :
					throw new InvalidCastException ("Unknown property given.") ;
			}
			// The name is applied after the switch for every mapped case, and the parameter is
			// attached to the command before it is returned.
			param.ParameterName = parameterName ;
			command.Parameters.Add (param) ;
			return param ;
		}

		//------------------------------------------------------------------------------
		protected override string[] LookupKeyColumnNames (KeyInfoBase key)
		{
			string [] keyFields ;
			// Only an int key is accepted, the same KeyInfo<int> that Key and GetKeyFromReader
			// produce; any other key type is logged and rejected with ArgumentException.
			if (key is KeyInfo<int>)
			{
				keyFields = new string [1] ;
				keyFields [0] = "lId" ;
			}
			else
			{
				Log.Error (LogCategory.DataAccess, @"Bad key type given for TimeSlipTransRecord") ;
				throw new ArgumentException ("Unknown key type", "key") ;
			}
			return keyFields ;
		}
		#endregion	//DataSource Support Code

		#region Support for Select Statement (Read from DB)

		//-----------------------------------------------------------
		protected override void FillDHOFromReader (int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			//IMPORTANT NOTE: we are reading columns sequentially using the 'currentColumn' reference
			//instead of indexing ("record (baseColumn + i)" format). This means we MUST have exactly
			//the same columns defined in SelectFieldsForGroup() method.
			base.FillDHOFromReader (groupNumber, record, baseDHO, ref currentColumn) ;
			TimeSlipTransRecordDHO timeSlipTransRecord = (TimeSlipTransRecordDHO) baseDHO ;
			// Group 0 is the only group; any other number throws ApplicationException before any
			// column is read.
			if (groupNumber == 0)
			{
				// Columns are consumed in exactly the order of the group-0 list in
				// SelectFieldsForGroup, starting where the base left currentColumn. For example,
				// if the base read nothing, lId is ordinal 0, sASOrgId is ordinal 13, and
				// currentColumn ends at 14.
				timeSlipTransRecord.TSTransRecordId = GetInt32 (record, currentColumn ++) ;
				timeSlipTransRecord.EmployeeId = GetInt32 (record, currentColumn ++) ;
				timeSlipTransRecord.EmployeeName = GetString (record, currentColumn ++) ;
				timeSlipTransRecord.Date = GetNullableDateTime (record, currentColumn ++) ;
				timeSlipTransRecord.Source = GetString (record, currentColumn ++) ;
				timeSlipTransRecord.NextLineId = GetInt32 (record, currentColumn ++) ;
				timeSlipTransRecord.Printed = GetBooleanByte (record, currentColumn ++) ;
				timeSlipTransRecord.User = GetString (record, currentColumn ++) ;
				timeSlipTransRecord.FromImport = GetBooleanByte (record, currentColumn ++) ;
				timeSlipTransRecord.AllocateToAll = GetBooleanByte (record, currentColumn ++) ;
				// The four audit columns fill the record's AuditStamp, the same stamp that the
				// insert and update paths pre-increment before writing.
				timeSlipTransRecord.AuditStamp.Date = GetNullableDateTime (record, currentColumn ++) ;
				timeSlipTransRecord.AuditStamp.Time = GetNullableDateTime (record, currentColumn ++) ;
				timeSlipTransRecord.AuditStamp.UserId = GetString (record, currentColumn ++) ;
				timeSlipTransRecord.AuditStamp.OrgId = GetString (record, currentColumn ++) ;
				//Note:  Mark object unchanged so cache will be useful during this session.
				timeSlipTransRecord.IsUnchanged = true ;
			}
			else
				throw new ApplicationException ("Group " + groupNumber.ToString () + " is not supported by " + GetType ().Name + '.') ;
		}

		//-----------------------------------------------------------
		//Select column names.  See CreateSelect in base class which builds the string
		//used to select all rows from the database.  This must stay in sync with
		//FillDHOFromReader above.
		protected override string SelectFieldsForGroup (int groupNumber)
		{
			// The base columns come first, which is why FillDHOFromReader calls the base reader
			// before reading its own columns.
			string selectFields = base.SelectFieldsForGroup (groupNumber);
			// A comma is added only when the base returned text, so a null or empty base result
			// gives this list with no leading separator.
			if (selectFields != null && selectFields.Length > 0)
				selectFields += ", " ;
			if (groupNumber == 0)
			{
				// The verbatim string spans a line break, so the whitespace before tmASTime is
				// part of the SQL. The order here is the order FillDHOFromReader reads.
				selectFields += @"lId, lEmpId, sEmpName, dtDate, sSource, lNxtLineId, bPrinted, sUser, bFromImp, bAlocToAll, dtASDate, 
                        tmASTime, sASUserId, sASOrgId" ;
			}
			else
				throw new ApplicationException ("Group " + groupNumber.ToString () + " is not supported by " + GetType ().Name + '.') ;

			// An unsupported group never gets here, because it throws above.
			return selectFields ;
		}

		#endregion	//Select Support

		#region Support for Insert Statement

		//-----------------------------------------------------------
		//Lists all non-autoincrement table fields for update except child object fields.
		protected override void GetInsertColumns (StringBuilder columnNames, StringBuilder paramStr)
		{
			//Add columns from base DLOs
			base.GetInsertColumns (columnNames, paramStr) ;

			// Need to add a separator comma if base columns were added
			if (columnNames.Length > 0)
			{
				// The separator is added to both builders together, so column names and parameter
				// names stay aligned one for one.
				columnNames.Append (", ") ;
				paramStr.Append (", ") ;
			}

			// Fourteen columns, including lId, so the id already held on the record, for example
			// one set by AssignNextPID, is inserted explicitly.
			columnNames.Append ("lId, lEmpId, sEmpName, dtDate, sSource, lNxtLineId, bPrinted, sUser, bFromImp, bAlocToAll, dtASDate, " +
						"tmASTime, sASUserId, sASOrgId") ;
			// These names must equal the names passed to AddParameter in
			// AddInsertCommandParametersForDHO, in the same order.
			paramStr.Append ("?lId, ?lEmpId, ?sEmpName, ?dtDate, ?sSource, ?lNxtLineId, ?bPrinted, ?sUser, ?bFromImp, ?bAlocToAll, ?dtASDate, " +
						"?tmASTime, ?sASUserId, ?sASOrgId") ;
		}

		//-----------------------------------------------------------
		//Sets all non-autoincrement table parameters except child objects
		protected override void AddInsertCommandParametersForDHO (EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// Base parameters are added first, matching the base columns that GetInsertColumns
			// places first.
			base.AddInsertCommandParametersForDHO (baseDHO, command, dbOperation, isReusingCmd) ;
			
			TimeSlipTransRecordDHO timeSlipTransRecord = (TimeSlipTransRecordDHO) baseDHO ;

			//If we are going to persist this object, increment the audit stamp workspace
			//(if it wasn't already incremented as part of a multitable save operation).
			timeSlipTransRecord.AuditStamp.PreIncrement () ;

			//Add parameter SET values for INSERT					
			AddParameter (command, isReusingCmd, "?lId", DbType.Int32, timeSlipTransRecord.TSTransRecordId) ;
			// Parameters follow the column order of GetInsertColumns. Booleans use DbType.Byte as
			// elsewhere in this class.
			AddParameter (command, isReusingCmd, "?lEmpId", DbType.Int32, timeSlipTransRecord.EmployeeId) ;
			AddParameter (command, isReusingCmd, "?sEmpName", DbType.String, timeSlipTransRecord.EmployeeName) ;
			AddParameter (command, isReusingCmd, "?dtDate", DbType.DateTime, timeSlipTransRecord.Date) ;
			AddParameter (command, isReusingCmd, "?sSource", DbType.String, timeSlipTransRecord.Source) ;
			AddParameter (command, isReusingCmd, "?lNxtLineId", DbType.Int32, timeSlipTransRecord.NextLineId) ;
			AddParameter (command, isReusingCmd, "?bPrinted", DbType.Byte, timeSlipTransRecord.Printed) ;
			AddParameter (command, isReusingCmd, "?sUser", DbType.String, timeSlipTransRecord.User) ;
			AddParameter (command, isReusingCmd, "?bFromImp", DbType.Byte, timeSlipTransRecord.FromImport) ;
			AddParameter (command, isReusingCmd, "?bAlocToAll", DbType.Byte, timeSlipTransRecord.AllocateToAll) ;
			// Audit values are read after the PreIncrement call above, so the inserted row stores
			// the incremented stamp.
			AddParameter (command, isReusingCmd, "?dtASDate", DbType.DateTime, timeSlipTransRecord.AuditStamp.Date) ;
			AddParameter (command, isReusingCmd, "?tmASTime", DbType.DateTime, timeSlipTransRecord.AuditStamp.Time) ;
			AddParameter (command, isReusingCmd, "?sASUserId", DbType.String, timeSlipTransRecord.AuditStamp.UserId) ;
			AddParameter (command, isReusingCmd, "?sASOrgId", DbType.String, timeSlipTransRecord.AuditStamp.OrgId) ;
		}

		#endregion	//Insert Support

		#region Support for Update Statement

		//-----------------------------------------------------------
		protected override void AddUpdateCommandParametersForDHO (int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// Base SET parameters come first, matching the base text that GetUpdateColumnsForGroup
			// places ahead of this table's columns.
			base.AddUpdateCommandParametersForDHO (groupNumber, baseDHO, command, dbOperation, isReusingCmd) ;

			TimeSlipTransRecordDHO timeSlipTransRecord = (TimeSlipTransRecordDHO) baseDHO ;

			//Check if we are processing the first group in a (potential) chain of updates.
			//If so, increment the audit stamp. Otherwise, AuditStamp is shared with previous group(s).
			if (groupNumber == 0)
				timeSlipTransRecord.AuditStamp.PreIncrement () ;
			
			// Both this block and the PreIncrement above test group 0, so for that group the stamp
			// is advanced before its values are bound; any other group throws.
			if (groupNumber == 0)
			{
				//Add parameter SET values for UPDATE					
				AddParameter (command, isReusingCmd, "?lId", DbType.Int32, timeSlipTransRecord.TSTransRecordId) ;
				// Each value binds to a name in GetUpdateColumnsForGroup; lId is included, so the
				// key column is rewritten with the record's current id.
				AddParameter (command, isReusingCmd, "?lEmpId", DbType.Int32, timeSlipTransRecord.EmployeeId) ;
				AddParameter (command, isReusingCmd, "?sEmpName", DbType.String, timeSlipTransRecord.EmployeeName) ;
				AddParameter (command, isReusingCmd, "?dtDate", DbType.DateTime, timeSlipTransRecord.Date) ;
				AddParameter (command, isReusingCmd, "?sSource", DbType.String, timeSlipTransRecord.Source) ;
				AddParameter (command, isReusingCmd, "?lNxtLineId", DbType.Int32, timeSlipTransRecord.NextLineId) ;
				AddParameter (command, isReusingCmd, "?bPrinted", DbType.Byte, timeSlipTransRecord.Printed) ;
				AddParameter (command, isReusingCmd, "?sUser", DbType.String, timeSlipTransRecord.User) ;
				AddParameter (command, isReusingCmd, "?bFromImp", DbType.Byte, timeSlipTransRecord.FromImport) ;
				AddParameter (command, isReusingCmd, "?bAlocToAll", DbType.Byte, timeSlipTransRecord.AllocateToAll) ;
				// These SET values carry the incremented stamp, while
				// AddUpdateWhereParametersForDHO matches on AuditStamp.PrevAuditStamp.
				AddParameter (command, isReusingCmd, "?dtASDate", DbType.DateTime, timeSlipTransRecord.AuditStamp.Date) ;
				AddParameter (command, isReusingCmd, "?tmASTime", DbType.DateTime, timeSlipTransRecord.AuditStamp.Time) ;
				AddParameter (command, isReusingCmd, "?sASUserId", DbType.String, timeSlipTransRecord.AuditStamp.UserId) ;
				AddParameter (command, isReusingCmd, "?sASOrgId", DbType.String, timeSlipTransRecord.AuditStamp.OrgId) ;
			}
			else
				throw new ApplicationException ("Group " + groupNumber.ToString () + " is not supported by " + GetType ().Name + '.') ;

		}

		//-----------------------------------------------------------
		//Update where parameters.
		protected override void AddUpdateWhereParametersForDHO (int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// Base WHERE parameters are added first, matching the base clause that GetWhereClause
			// puts in the first parenthesised part.
			base.AddUpdateWhereParametersForDHO (groupNumber, baseDHO, command, dbOperation, isReusingCmd) ;

			TimeSlipTransRecordDHO timeSlipTransRecord = (TimeSlipTransRecordDHO) baseDHO ;

			// The key and the stamp held in AuditStamp.PrevAuditStamp are bound, so the UPDATE
			// only matches a row whose stored stamp still equals those values.
			AddParameter (command, isReusingCmd, "?WhlId", DbType.Int32, timeSlipTransRecord.TSTransRecordId) ;
			// The ?Wh prefix keeps these names apart from the SET parameters for the same columns.
			AddParameter (command, isReusingCmd, "?WhdtASDate", DbType.DateTime, timeSlipTransRecord.AuditStamp.PrevAuditStamp.Date) ;
			AddParameter (command, isReusingCmd, "?WhtmASTime", DbType.DateTime, timeSlipTransRecord.AuditStamp.PrevAuditStamp.Time) ;
			AddParameter (command, isReusingCmd, "?WhsASUserId", DbType.String, timeSlipTransRecord.AuditStamp.PrevAuditStamp.UserId) ;
			AddParameter (command, isReusingCmd, "?WhsASOrgId", DbType.String, timeSlipTransRecord.AuditStamp.PrevAuditStamp.OrgId) ;
		}

		//-----------------------------------------------------------
		//Lists updatable columns for update except any child object foreign keys.
		protected override string GetUpdateColumnsForGroup (int groupNumber)
		{
			// Base assignments come first, with a comma added only if the base returned any.
			string updateColumns = base.GetUpdateColumnsForGroup (groupNumber) ;
			if (updateColumns != null && updateColumns.Length > 0)
				updateColumns += ", " ;
			if (groupNumber == 0)
			{
				// Each assignment's parameter name must match one AddParameter call in
				// AddUpdateCommandParametersForDHO, so changing a column here needs the same
				// change there.
				updateColumns += "lId = ?lId, lEmpId = ?lEmpId, sEmpName = ?sEmpName, dtDate = ?dtDate, sSource = ?sSource, lNxtLineId = ?lNxtLineId, bPrinted = ?bPrinted, sUser = ?sUser, bFromImp = ?bFromImp, bAlocToAll = ?bAlocToAll, dtASDate = ?dtASDate, " +
						"tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId" ;
			}
			else
				throw new ApplicationException ("Group " + groupNumber.ToString () + " is not supported by " + GetType ().Name + '.') ;

			return updateColumns ;
		}

		#endregion	// Update Support

		#region Support for Where Clause

		//-----------------------------------------------------------
		//Return the where clause for the Update Command.
		protected override string GetWhereClause ()
		{
			//Get where clause from base class
			string updateWhereClause = base.GetWhereClause () ;

			// Each audit condition also passes when the stored column is NULL. The date is
			// compared in whole days with TIMESTAMPDIFF(DAY) and the time in whole seconds with
			// TIMESTAMPDIFF(SECOND), so differences smaller than one unit still count as equal.
			string selfWhereClause = "lId = ?WhlId" +
				" AND " + "(dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) )" +
				" AND " + "(tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) )" +
				" AND " + "(sASUserId = ?WhsASUserId OR sASUserId IS NULL)" +
				" AND " + "(sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)" ;
			// A null or empty base clause leaves this table's clause alone. Otherwise both parts
			// are parenthesised and joined with AND, so a base of "x = ?a" becomes "(x = ?a) AND
			// (lId = ?WhlId AND ...)".
			if (updateWhereClause == null || updateWhereClause.Length == 0)
				updateWhereClause = selfWhereClause ;
			else
				updateWhereClause = "(" + updateWhereClause + ") AND (" + selfWhereClause +')' ;
			return updateWhereClause ;
		}

		#endregion	//Where Clause Support

		#region Singleton Access

		//--------------------------------------------------------------
		public static TimeSlipTransRecordDLO Instance
		{
			// Creates the instance on first access and returns that same object afterwards; the
			// protected constructor keeps code outside this class and its subclasses from creating
			// more.
			get
			{
				if (s_DLO == null)
					s_DLO = new TimeSlipTransRecordDLO () ;
				return s_DLO ;
			}
		}

		#endregion	//Singleton Access

		#endregion	//METHODS

	}
}
