using System;
using System.Data;
using System.Text;
using System.Data.Odbc;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// DLO for Project implementations.
    /// </summary>
    public class ProjectDLO : SimplyDLO
    {
        /// <summary>
        /// Shared instance, created on first read of Instance. Constructor is protected so other
        /// code uses Instance.
        /// </summary>
        private static ProjectDLO s_DLO;

        /// <summary>
        /// Constructor
        /// </summary>
        protected ProjectDLO()
        {
        }

        ///<summary>
        /// Returns true.
        /// </summary>
        public override Boolean HasAuditStamp { get { return true;}} 
		
        /// <summary>
        /// The name of the database table that Projects are stored in.
        /// </summary>
        public override string TableName
        {
            get { return "tProject"; }
        }

        /// <summary>
        /// Returns the name of the primary key columns in the table.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return "lId"; }
        }

        /// <summary>
        /// Returns the name of the audit stamp columns in the table.
        /// </summary>
        public override string RevisionColumnNames
        {
            // These four columns make up the audit stamp that GetWhereClause compares against for
            // optimistic locking on update.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId";}
        }


        /// <summary>
        /// Returns a new instance of a Project implementation.
        /// </summary>
        /// <returns></returns>
        public override EntityDHO CreateDHO()
        {
            return new ProjectDHO();
        }

        /// <summary>
        /// Extracts the Project key from an IDataReader.
        /// </summary>
        /// <param name="reader">The IDataReader that contains the Project key.</param>
        /// <returns></returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Column 0 is read as the project id, so lId must be the first column the reader
            // returns. A NULL there yields id 0.
            int id = GetInt32(reader, 0, 0);
            return new KeyInfo<int>(id);
        }

        /// <summary>
        /// Sets the ID of the Project without sending back to the database.
        /// </summary>
        /// <param name="dho">The Project to clear</param>
        /// <param name="nextID">The next ID of the Project to keep it consistent
        /// with the database.</param>
        protected override void AssignNextPID(EntityDHO dho, int nextID)
        {
            // Only the in-memory id changes here. No database command is issued.
            ProjectDHO primaryDHO = (ProjectDHO)dho;
            primaryDHO.ID = nextID;
        }

        /// <summary>
        /// Returns a string of the name of where the Project is located without
        /// having to connect to the database.
        /// </summary>
        /// <param name="value">an Enum of the property of the Project being requested</param>
        /// <returns></returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Properties not listed below return null, so callers get no column name rather than
            // an exception.
            string result = null;

            ProjectProperty property = (ProjectProperty)value;
            switch (property)
            {
                case ProjectProperty.ID:	result = "lId"; 			break;
                case ProjectProperty.Name:	result = "sName";			break;
                case ProjectProperty.Start:			result = "dtStart";			break;
                case ProjectProperty.StartRevBal:			result = "dStrRevBal"; 			break;
                case ProjectProperty.StartExpBal:			result = "dStrExpBal"; 			break;
                case ProjectProperty.RevenueBudget:			result = "dRevBudget"; 			break;
                case ProjectProperty.ExpenseBudget:			result = "dExpBudget"; 			break;
                case ProjectProperty.StartRevenueBalanceLY:			result = "dSRevBalLY"; 			break;
                case ProjectProperty.StartExpenseBalanceLY:			result = "dSExpBalLY"; 			break;
                case ProjectProperty.Budget:			result = "bBudget"; 			break;
                case ProjectProperty.Inactive:			result = "bInactive"; 			break;
                case ProjectProperty.CompId:			result = "lCompId"; 			break;
                case ProjectProperty.End:			result = "dtEnd"; 			break;
                case ProjectProperty.Status:			result = "nStatus"; 			break;
                case ProjectProperty.NameF:			result = "sNameF"; 			break;
                // Date, Time, UserId and OrgId map to the audit stamp columns, not to fields of
                // the project itself.
                case ProjectProperty.Date:			result = "dtASDate"; 			break;
                case ProjectProperty.Time:			result = "tmASTime"; 			break;
                case ProjectProperty.UserId:			result = "sASUserId"; 			break;
                case ProjectProperty.OrgId:			result = "sASOrgId"; 			break;
                case ProjectProperty.CustomerId:			result = "lCustId"; 			break;
            }

            return result;
        }

        /// <summary>
        /// Creates a parameter holding the value of the requested property of the Project
        /// and adds it to the command.
        /// </summary>
        /// <param name="command">The command to add the parameter to.</param>
        /// <param name="parameterName">The name of the new parameter.</param>
        /// <param name="sortOrder">The property whose value is used.</param>
        /// <param name="dho">The Project to take the value from.</param>
        /// <returns></returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, 
			PropertySortOrder sortOrder, EntityDHO dho)
        {
			// The cast throws InvalidCastException if dho is not a ProjectDHO.
			ProjectDHO actualDHO = (ProjectDHO)dho;
		// Cast the dho to its real type, create a parameter, and set it based on what was requested
            IDbDataParameter newParam = command.CreateParameter();
            // sortOrder.Property must be a ProjectProperty value. Anything else reaches the
            // default case and throws.
            ProjectProperty property = (ProjectProperty)sortOrder.Property;

            switch (property)
            {
                case ProjectProperty.ID:
                    newParam.Value = actualDHO.ID;
                    newParam.DbType = DbType.Int32;
                    break;
                case ProjectProperty.Name:
                    newParam.Value = actualDHO.Name;
                    newParam.DbType = DbType.String;
                    // Size is taken from the current length, so Name must not be null here, or
                    // Length throws.
                    newParam.Size = actualDHO.Name.Length;
                    break;
                case ProjectProperty.Start:
                    newParam.Value = actualDHO.Start;
                    newParam.DbType = DbType.DateTime;
                    break;
                case ProjectProperty.StartRevBal:
                    newParam.Value = actualDHO.StartRevBal;
                    newParam.DbType = DbType.Double;
                    break;
                case ProjectProperty.StartExpBal:
                    newParam.Value = actualDHO.StartExpBal;
                    newParam.DbType = DbType.Double;
                    break;
                case ProjectProperty.RevenueBudget:
                    newParam.Value = actualDHO.RevenueBudget;
                    newParam.DbType = DbType.Double;
                    break;
                case ProjectProperty.ExpenseBudget:
                    newParam.Value = actualDHO.ExpenseBudget;
                    newParam.DbType = DbType.Double;
                    break;
                case ProjectProperty.StartRevenueBalanceLY:
                    newParam.Value = actualDHO.StartRevenueBalanceLY;
                    newParam.DbType = DbType.Double;
                    break;
                case ProjectProperty.StartExpenseBalanceLY:
                    newParam.Value = actualDHO.StartExpenseBalanceLY;
                    newParam.DbType = DbType.Double;
                    break;
                case ProjectProperty.Budget:
                    newParam.Value = actualDHO.Budget;
                    // Booleans are stored as single bytes, which matches the reads through
                    // GetBooleanByte.
                    newParam.DbType = DbType.Byte;
                    break;
                case ProjectProperty.Inactive:
                    newParam.Value = actualDHO.Inactive;
                    newParam.DbType = DbType.Byte;
                    break;
                case ProjectProperty.CompId:
                    newParam.Value = actualDHO.CompId;
                    newParam.DbType = DbType.Int32;
                    break;
                case ProjectProperty.End:
                    newParam.Value = actualDHO.End;
                    newParam.DbType = DbType.DateTime;
                    break;
                case ProjectProperty.Status:
                    newParam.Value = actualDHO.Status;
                    newParam.DbType = DbType.Int16;
                    break;
                case ProjectProperty.NameF:
                    newParam.Value = actualDHO.NameF;
                    newParam.DbType = DbType.String;
                    // NameF must be non-null for the same reason as Name.
                    newParam.Size = actualDHO.NameF.Length;
                    break;
                case ProjectProperty.Date:
                    newParam.Value = actualDHO.AuditStamp.Date;
                    newParam.DbType = DbType.DateTime;
                    break;
                case ProjectProperty.Time:
                    newParam.Value = actualDHO.AuditStamp.Time;
                    newParam.DbType = DbType.DateTime;
                    break;
                case ProjectProperty.UserId:
                    newParam.Value = actualDHO.AuditStamp.UserId;
                    newParam.DbType = DbType.String;
                    // Audit stamp strings must be non-null before a parameter is built from them.
                    newParam.Size = actualDHO.AuditStamp.UserId.Length;
                    break;
                case ProjectProperty.OrgId:
                    newParam.Value = actualDHO.AuditStamp.OrgId;
                    newParam.DbType = DbType.String;
                    newParam.Size = actualDHO.AuditStamp.OrgId.Length;
                    break;
                case ProjectProperty.CustomerId:
                    newParam.Value = actualDHO.CustomerId;
                    newParam.DbType = DbType.Int32;
                    break;
                default:
					throw new InvalidCastException("Unknown property given.");
            }

            newParam.ParameterName = parameterName;
            command.Parameters.Add(newParam);

            return newParam;
        }

        /// <summary>
        /// Returns an array of the name of the columns in the table that we wish
        /// to check against when we want to perform an operation (such as save)
        /// with a key and we're not sure if that key points to an existing Project
        /// or not.  
        /// </summary>
        /// <param name="key">The key we want to lookup in the table.</param>
        /// <returns></returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] result = null; 
            // An int key looks the project up by lId. A string key looks it up by sName. Any other
            // key type is logged and rejected.
            if(key is KeyInfo<int>)
            {
                    result = new string[] { "lId" };
            }
            else if(key is KeyInfo<string>)
            {
                    result = new string[] {"sName"};
            }
            else
            {
                Log.Error(LogCategory.Application, "Bad key type given for Project");
                throw new ArgumentException("Unknown key type", "key");
            }
            return result;
        }

        /// <summary>
        /// Fills the dho from a IDataReader for the given column group.
        /// </summary>
        /// <param name="groupNumber">The number representing the column group that we're going
        /// to retrieve from the IDataReader and put into the dho. </param>
        /// <param name="reader">The IDataReader we're retrieving data from.</param>
        /// <param name="baseDHO">The DHO to set from IDataReader</param>
        /// <param name = "currentColumn">the current column in the IDataReader that
        /// we're pulling data from (shared amongst all DLO levels for the DHO.</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord reader, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base class reads its columns first and advances currentColumn. Project columns
            // follow from that position.
            base.FillDHOFromReader(groupNumber, reader, baseDHO, ref currentColumn);
            ProjectDHO dho = (ProjectDHO)baseDHO;
            switch(groupNumber)
            {
                // The read order here must match the column order in SelectFieldsForGroup group 0
                // exactly, since values are taken by position, not by name.
                case 0: dho.ID  = GetInt32( reader, currentColumn++, 0);
                        dho.Name  = GetString( reader, currentColumn++, string.Empty);
                        // Start, End and the audit date and time stay null when the column is
                        // NULL. Numeric columns fall back to 0 and strings to empty.
                        dho.Start  = GetNullableDateTime( reader, currentColumn++);
                        dho.StartRevBal  = GetDouble( reader, currentColumn++, 0);
                        dho.StartExpBal  = GetDouble( reader, currentColumn++, 0);
                        dho.RevenueBudget  = GetDouble( reader, currentColumn++, 0);
                        dho.ExpenseBudget  = GetDouble( reader, currentColumn++, 0);
                        dho.StartRevenueBalanceLY  = GetDouble( reader, currentColumn++, 0);
                        dho.StartExpenseBalanceLY  = GetDouble( reader, currentColumn++, 0);
                        dho.Budget  = GetBooleanByte( reader, currentColumn++, false);
                        dho.Inactive  = GetBooleanByte( reader, currentColumn++, false);
                        dho.CompId  = GetInt32( reader, currentColumn++, 0);
                        dho.End  = GetNullableDateTime( reader, currentColumn++);
                        dho.Status  = GetInt16( reader, currentColumn++, 0);
                        dho.NameF  = GetString( reader, currentColumn++, string.Empty);
                        dho.AuditStamp.Date  = GetNullableDateTime( reader, currentColumn++);
                        dho.AuditStamp.Time  = GetNullableDateTime( reader, currentColumn++);
                        dho.AuditStamp.UserId  = GetString( reader, currentColumn++, string.Empty);
                        dho.AuditStamp.OrgId  = GetString( reader, currentColumn++, string.Empty);
                        dho.CustomerId  = GetInt32( reader, currentColumn++, 0);

                // A freshly loaded project is marked unchanged, so it is not seen as modified
                // until a property is set.
                dho.IsUnchanged = true;
                break;
            default:
                throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(),GetType().Name));
            }    
        }
        
        /// <summary>
        /// Generates the SQL select string for the given column group in the query. 
        /// </summary>
        /// <param name="groupNumber">The number representing the column group that we're going
        /// to retrieve from the IDataReader and put into the dho. </param>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base columns come first, and a separator is added only when the base returned any.
            // This keeps the positional reads in FillDHOFromReader aligned.
            string selectColumns = base.SelectFieldsForGroup(groupNumber);
            if(selectColumns != null && selectColumns.Length != 0)
                selectColumns += ", ";

            switch(groupNumber)
            {
                // Keep this list in the same order as the reads in FillDHOFromReader. Adding or
                // moving a column here without the matching read shifts every later value.
                case 0: selectColumns += "lId, sName, dtStart, dStrRevBal, dStrExpBal, dRevBudget, dExpBudget, dSRevBalLY, dSExpBalLY, bBudget, bInactive, \r\n" +
						"                        lCompId, dtEnd, nStatus, sNameF, dtASDate, tmASTime, sASUserId, sASOrgId, lCustId";                        break;
            default:
                throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(),GetType().Name));
            }   

            return selectColumns;
        }
        /// <summary>
		/// Generates the InsertColumns and ParamString for the dho.
		/// </summary>
		/// <param name="columnNames">The column names StringBuilder (append to this) - Columns list
		/// for the INSERT INTO operation.</param>
		/// <param name="paramStr">The column parameter names for the PreparedStatement query
		/// (append to this) - Values list for the INSERT INTO operation.</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{  
			// The base may already have written columns. The comma is added only when it did, so
			// an empty base does not leave a leading separator.
			base.GetInsertColumns(columnNames, paramStr);

			// If there are pre-existing columns, add a comma and space between the columns in the column/param list.
			if(columnNames.Length != 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			// The column list and the ?name list below must keep the same count and order. Every
			// ?name must also match a parameter added in AddInsertCommandParametersForDHO.
			columnNames.Append("lId, sName, dtStart, dStrRevBal, dStrExpBal, dRevBudget, dExpBudget, dSRevBalLY, dSExpBalLY, bBudget, bInactive, lCompId, dtEnd, nStatus, sNameF, dtASDate, tmASTime, sASUserId, sASOrgId, lCustId");	
			paramStr.Append("?lId, ?sName, ?dtStart, ?dStrRevBal, ?dStrExpBal, ?dRevBudget, ?dExpBudget, ?dSRevBalLY, ?dSExpBalLY, ?bBudget, ?bInactive, ?lCompId, ?dtEnd, ?nStatus, ?sNameF, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId, ?lCustId");	
		}

		/// <summary>
		/// Fills baseCommand members from the dho
		/// </summary>
		/// <param name="baseDHO">The dho object to fill from</param>
		/// <param name="command">A partial IDbCommand that only has its Text member set.  The
		/// connection is not set, because we need this or a child implementation to do additional
		/// manipulation to the command before executing batch command connections. </param>
		/// <param name="dbOperation"></param>
		/// <param name="isReusingCmd">determine whether ?ParamName or (?) should be used for adding parameter</param>		
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// The base parameters are added first, in the same order as the base columns from
			// GetInsertColumns.
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);		

			ProjectDHO dho = (ProjectDHO)baseDHO;
			// The audit stamp is advanced before its values are bound, so the inserted row carries
			// the new stamp.
			dho.AuditStamp.PreIncrement();

			EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
			EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String, dho.Name);
			EntityDLO.AddParameter(command, isReusingCmd, "?dtStart", DbType.DateTime, dho.Start);
			EntityDLO.AddParameter(command, isReusingCmd, "?dStrRevBal", DbType.Double, dho.StartRevBal);
			EntityDLO.AddParameter(command, isReusingCmd, "?dStrExpBal", DbType.Double, dho.StartExpBal);
			EntityDLO.AddParameter(command, isReusingCmd, "?dRevBudget", DbType.Double, dho.RevenueBudget);
			EntityDLO.AddParameter(command, isReusingCmd, "?dExpBudget", DbType.Double, dho.ExpenseBudget);
			EntityDLO.AddParameter(command, isReusingCmd, "?dSRevBalLY", DbType.Double, dho.StartRevenueBalanceLY);
			EntityDLO.AddParameter(command, isReusingCmd, "?dSExpBalLY", DbType.Double, dho.StartExpenseBalanceLY);
			EntityDLO.AddParameter(command, isReusingCmd, "?bBudget", DbType.Byte, dho.Budget);
			EntityDLO.AddParameter(command, isReusingCmd, "?bInactive", DbType.Byte, dho.Inactive);
			EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
			EntityDLO.AddParameter(command, isReusingCmd, "?dtEnd", DbType.DateTime, dho.End);
			EntityDLO.AddParameter(command, isReusingCmd, "?nStatus", DbType.Int16, dho.Status);
			EntityDLO.AddParameter(command, isReusingCmd, "?sNameF", DbType.String, dho.NameF);
			EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
			EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lCustId", DbType.Int32, dho.CustomerId);
		}	
		
		
		/// <summary>
		/// Generates the updated portion of the prepared statement string for the query with the
		/// given column group.
		/// </summary>
		/// <param name="groupNumber">The number representing the ColumnGroup that 
		/// we want to update.</param>
		/// <param name="baseDHO">The dho that we're updating from.</param>
		/// <param name="command">A partial IDbCommand that only has its Text member set.  The
		/// connection is not set, because we need this or a child implementation to do additional
		/// manipulation to the command before executing batch command connections. </param>
		/// <param name="dbOperation"></param>
		/// <param name="isReusingCmd">determine whether ?ParamName or (?) should be used for adding parameter</param>
		/// <returns></returns>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation,  bool isReusingCmd)
		{
			// Base parameters come first, then the project parameters.
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);	
			
			ProjectDHO dho = (ProjectDHO)baseDHO;

			// The stamp is advanced only for group 0, before its values are bound. The SET list
			// then writes the new stamp, while AddUpdateWhereParametersForDHO compares against
			// PrevAuditStamp.
			if(groupNumber == 0) 
				dho.AuditStamp.PreIncrement();
			switch(groupNumber)
			{
				case 0: 
					// Parameter names must match the placeholders in GetUpdateColumnsForGroup
					// group 0.
					EntityDLO.AddParameter(command,isReusingCmd, "?lId", DbType.Int32, dho.ID);
					EntityDLO.AddParameter(command,isReusingCmd, "?sName", DbType.String, dho.Name);
					EntityDLO.AddParameter(command,isReusingCmd, "?dtStart", DbType.DateTime, dho.Start);
					EntityDLO.AddParameter(command,isReusingCmd, "?dStrRevBal", DbType.Double, dho.StartRevBal);
					EntityDLO.AddParameter(command,isReusingCmd, "?dStrExpBal", DbType.Double, dho.StartExpBal);
					EntityDLO.AddParameter(command,isReusingCmd, "?dRevBudget", DbType.Double, dho.RevenueBudget);
					EntityDLO.AddParameter(command,isReusingCmd, "?dExpBudget", DbType.Double, dho.ExpenseBudget);
					EntityDLO.AddParameter(command,isReusingCmd, "?dSRevBalLY", DbType.Double, dho.StartRevenueBalanceLY);
					EntityDLO.AddParameter(command,isReusingCmd, "?dSExpBalLY", DbType.Double, dho.StartExpenseBalanceLY);
					EntityDLO.AddParameter(command,isReusingCmd, "?bBudget", DbType.Byte, dho.Budget);
					EntityDLO.AddParameter(command,isReusingCmd, "?bInactive", DbType.Byte, dho.Inactive);
					EntityDLO.AddParameter(command,isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
					EntityDLO.AddParameter(command,isReusingCmd, "?dtEnd", DbType.DateTime, dho.End);
					EntityDLO.AddParameter(command,isReusingCmd, "?nStatus", DbType.Int16, dho.Status);
					EntityDLO.AddParameter(command,isReusingCmd, "?sNameF", DbType.String, dho.NameF);
					EntityDLO.AddParameter(command,isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
					EntityDLO.AddParameter(command,isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
					EntityDLO.AddParameter(command,isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
					EntityDLO.AddParameter(command,isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
					EntityDLO.AddParameter(command,isReusingCmd, "?lCustId", DbType.Int32, dho.CustomerId);
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}	
		
        /// <summary>
		/// Adds the Where clause to the end of String.Format("Update {0} Set ", TableName)
		/// to the update group number with the given entity to be a unique set.  This involves
		/// operations such as setting a value equals to your key or using greater-than
		/// or less-than signs to isolate a subset of your objects primary or foreign keys.
		/// </summary>
		/// <param name="groupNumber">The group number that we're going to perform the update for.</param>
		/// <param name="baseDHO">The DHO to use as the base when setting the object.</param>
		/// <param name="command">the command to add parameters to</param>
		/// <param name="dbOperation"></param>
		/// <param name="isReusingCmd">determine whether ?ParamName or (?) should be used for adding parameter</param>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);					
			
			ProjectDHO dho = (ProjectDHO)baseDHO;

			// The WHERE values come from PrevAuditStamp, the stamp the row is expected to still
			// hold. If another save changed the row in the meantime, nothing matches and the
			// update affects no rows. The ?Wh prefix keeps these names apart from the SET
			// parameters with the same columns.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
		}	

		/// <summary>
		/// Returns the update columns for the given group number.
		/// </summary>
		/// <param name="groupNumber"></param>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string updateColumns = base.GetUpdateColumnsForGroup(groupNumber);
			// If there are pre-existing columns, add a comma and space between the columns in the column/param list.
			if(updateColumns != null && updateColumns.Length != 0)
				updateColumns += ", ";

			switch(groupNumber)
			{
				// Every placeholder here needs a parameter of the same name from
				// AddUpdateCommandParametersForDHO.
				case 0: updateColumns += "lId = ?lId, sName = ?sName, dtStart = ?dtStart, dStrRevBal = ?dStrRevBal, dStrExpBal = ?dStrExpBal, dRevBudget = ?dRevBudget, dExpBudget = ?dExpBudget, dSRevBalLY = ?dSRevBalLY, dSExpBalLY = ?dSExpBalLY, bBudget = ?bBudget, bInactive = ?bInactive, lCompId = ?lCompId, dtEnd = ?dtEnd, nStatus = ?nStatus, sNameF = ?sNameF, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId, lCustId = ?lCustId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(),GetType().Name));
			}

			return updateColumns;
		}	

		/// <summary>
		/// Get the WHERE clause for the update query.
		/// </summary>
		/// <returns></returns>
		protected override string GetWhereClause()
		{
			string whereClause = base.GetWhereClause();
			
			// This is the optimistic lock check. The date is compared to the day and the time to
			// the second, so finer differences still match. Any audit column that is NULL in the
			// row matches any value, so rows without a stamp can always be updated.
			string primaryWhere = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

			// With no base clause the project check stands alone. Otherwise both are wrapped in
			// parentheses and joined with AND, so OR terms in either side cannot leak across.
			if(whereClause == null || whereClause.Length == 0)
				whereClause = primaryWhere; 
			else
				whereClause = string.Format("({0}) AND ({1})", whereClause, primaryWhere);

			return whereClause;
		}

        /// <summary>
        /// Returns the shared instance of the DLO.
        /// </summary>
        public static ProjectDLO Instance
        {
            get
            {
                // Lazy creation on first use. Later calls return the same instance.
                if (s_DLO == null)
                    s_DLO = new ProjectDLO();
                return s_DLO;
            }
        }
    }
}
