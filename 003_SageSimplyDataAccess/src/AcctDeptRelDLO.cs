using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Summary description for AcctDeptRelDLO.
	/// </summary>
	public class AcctDeptRelDLO : SimplyDLO
	{
		/// <summary>
		/// This constructor is protected because other classes need to be able to expose the pseudo-singleton 
		/// traits of this class. The Instance property exposes an instance of this class as a shared field.
		/// </summary>
		protected AcctDeptRelDLO()
			:	base()
		{
		}
		
		private static AcctDeptRelDLO s_DLO = null;

		/// <summary>
		/// The shared instance of this DLO.
		/// </summary>
		public static AcctDeptRelDLO Instance
		{
			get
			{
				// Created lazily on first use with no locking, so two threads starting at the same
				// moment may each build an instance; one of them is kept.
				if (s_DLO == null)
					s_DLO = new AcctDeptRelDLO();
				
				return s_DLO;
			}
		}//Instance

		#region ACS DLO Overrides

        /// <summary>
        /// A flag indicating if this SimplyDLO maintains Audit Stamp Revision information.
        /// </summary>
        public override bool HasAuditStamp
        {
            // Because this returns true, inserts and updates advance the audit stamp and updates
            // check it in the WHERE clause.
            get { return true; }
        } // HasAuditStamp

		/// <summary>
		/// An override of the TableName property.
		/// </summary>
        public override string TableName
        {
            get { return "tActDRel"; }
        }//TableName
		
		/// <summary>
		/// An override of the PrimaryKeyColumnNames property.
		/// </summary>
        public override string PrimaryKeyColumnNames
        {
            // The order, account then department, must match GetKeyFromReader and
            // LookupKeyColumnNames.
            get { return "lAcctIntId, lDeptIntId"; }
        }//PrimaryKeyColumnNames

        /// <summary>
        /// An override of the RevisionColumnNames property.
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                // These stamp columns also appear in the select, insert and update lists below,
                // and the WHERE clause compares them against the stamp as loaded.
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }//RevisionColumnNames

        /// <summary>
        /// An override of the CreateDHO method.
        /// </summary>
        /// <returns>The newly created DHO.</returns>
		public override EntityDHO CreateDHO()
		{
            return new AcctDeptRelDHO();
		}//CreateDHO


		#endregion

		#region SimplyDLO Overrides


		/// <summary>
		/// The method is used to create a key that is specific to this DLO type. This will almost always 
		/// be the DLO's primary key.
		/// </summary>
		/// <param name="reader">An IDataRecord that points to a data result set that contains the fields of 
		/// the DLO's primary key. It is this data that will be used to extract the value.</param>
		/// <returns>The method returns a new KeyInfoBase as the base  class for the specific KeyInfo. See the 
		/// KeyInfoWrapper type for an example.</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
			// Columns 0 and 1 must be the account and department ids in that order, as in
			// PrimaryKeyColumnNames; a missing value is read as 0.
			int _AcctIntId = GetInt32(reader, 0, 0);
			int _DeptIntId = GetInt32(reader, 1, 0);
			
			return new KeyInfo<ActDRelKey>(new ActDRelKey(_AcctIntId, _DeptIntId));
        }


        /// <summary>
        /// An override of the ColumnNameFromEnum member.
        /// </summary>
        /// <summary>An override that should return the column name this enumeration maps to in this DLO's 
        /// context. The DLO's DHO class should always expose these by enumerating a PropertyEnum type as is 
        /// demonstrated below. A switch statement will always be used as the translator because switch 
        /// statements are always converted to byte code at compile-time, where the linear/binary search is 
        /// always done in the calling code space instead of on the stack. The net effect is that the switch 
        /// statement always takes less time to build the search tree and can be done significantly faster.
        /// </summary>
        /// <param name="value">Enumeration value used to get the column name.</param>
        /// <returns>The database column name that represents the enumeration in a WHERE clause, SELECT list 
        /// or an ORDER BY clause, depending on the assigned tokens in the calling method's query generation.
        /// </returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string name = null;
			
			AcctDeptRelProperty property = (AcctDeptRelProperty)value;
			
			switch (property)
			{
				case AcctDeptRelProperty.AcctIntId:
					name = "lAcctIntId";
					break;
				case AcctDeptRelProperty.DeptIntId:
					name = "lDeptIntId";
					break;
				case AcctDeptRelProperty.StartBalance:
					name = "dYts";
					break;
				case AcctDeptRelProperty.CurrentBalance:
					name = "dYtc";
					break;
				case AcctDeptRelProperty.ForYts:
					name = "dForYts";
					break;
				case AcctDeptRelProperty.ForYtc:
					name = "dForYtc";
					break;
				case AcctDeptRelProperty.StartBalanceLY:
					name = "dYtsLY";
					break;
				case AcctDeptRelProperty.CurrentBalanceLY:
					name = "dYtcLY";
					break;
				case AcctDeptRelProperty.ForYtsLY:
					name = "dForYtsLY";
					break;
				case AcctDeptRelProperty.ForYtcLY:
					name = "dForYtcLY";
					break;
				case AcctDeptRelProperty.UsedTY:
					name = "bUsedTY";
					break;
				case AcctDeptRelProperty.UsedLY:
					name = "bUsedLY";
					break;
				case AcctDeptRelProperty.AuditStamp_Date:
					name = "dtASDate";
					break;
				case AcctDeptRelProperty.AuditStamp_Time:
					name = "tmASTime";
					break;
				case AcctDeptRelProperty.AuditStamp_UserId:
					name = "sASUserId";
					break;
				case AcctDeptRelProperty.AuditStamp_OrgId:
					name = "sASOrgId";
					break;
			}
			
			// An unlisted property returns null rather than throwing, so the caller gets no column
			// name for it.
			return name;
        }//ColumnNameFromEnum


        /// <summary>
        /// This overridable method puts new parameter values into the Command parameters.
        /// </summary>
        /// <param name="command">The IDbCommand that will get the new parameter added.</param>
        /// <param name="parameterName">The name of the parameter to create (or if reusing, the name of the 
        /// existing parameter.</param>
        /// <param name="sortOrder">A PropertySortOrder object that contains the enum telling us which Property 
        /// we need.</param>
        /// <param name="dho">The EntityDHO that is currently being worked with.</param>
        /// <returns>The method returns a new IDbDataParameter that has been created and added to the Command.
        /// It is not used by the caller, but might be interesting in some circumstances.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, 
                                    PropertySortOrder sortOrder, EntityDHO dho)
        {
            AcctDeptRelDHO realDHO = (AcctDeptRelDHO)dho;
			IDbDataParameter result = command.CreateParameter();
			AcctDeptRelProperty property = (AcctDeptRelProperty)sortOrder.Property;
			
			switch (property)
			{
				case AcctDeptRelProperty.AcctIntId:
					result.Value = realDHO.AcctIntId;
					result.DbType = DbType.Int32;
					break;
				case AcctDeptRelProperty.DeptIntId:
					result.Value = realDHO.DeptIntId;
					result.DbType = DbType.Int32;
					break;
				case AcctDeptRelProperty.StartBalance:
					result.Value = realDHO.StartBalance;
					result.DbType = DbType.Double;
					break;
				case AcctDeptRelProperty.CurrentBalance:
					result.Value = realDHO.CurrentBalance;
					result.DbType = DbType.Double;
					break;
				case AcctDeptRelProperty.ForYts:
					result.Value = realDHO.ForYts;
					result.DbType = DbType.Double;
					break;
				case AcctDeptRelProperty.ForYtc:
					result.Value = realDHO.ForYtc;
					result.DbType = DbType.Double;
					break;
				case AcctDeptRelProperty.StartBalanceLY:
					result.Value = realDHO.StartBalanceLY;
					result.DbType = DbType.Double;
					break;
				case AcctDeptRelProperty.CurrentBalanceLY:
					result.Value = realDHO.CurrentBalanceLY;
					result.DbType = DbType.Double;
					break;
				case AcctDeptRelProperty.ForYtsLY:
					result.Value = realDHO.ForYtsLY;
					result.DbType = DbType.Double;
					break;
				case AcctDeptRelProperty.ForYtcLY:
					result.Value = realDHO.ForYtcLY;
					result.DbType = DbType.Double;
					break;
				case AcctDeptRelProperty.UsedTY:
					result.Value = realDHO.UsedTY;
					// The usage flags travel as bytes, matching GetBooleanByte on read and
					// DbType.Byte on insert and update.
					result.DbType = DbType.Byte;
					break;
				case AcctDeptRelProperty.UsedLY:
					result.Value = realDHO.UsedLY;
					result.DbType = DbType.Byte;
					break;
				case AcctDeptRelProperty.AuditStamp_Date:
					result.Value = realDHO.AuditStamp.Date;
					result.DbType = DbType.DateTime;
					break;
				case AcctDeptRelProperty.AuditStamp_Time:
					result.Value = realDHO.AuditStamp.Time;
					result.DbType = DbType.DateTime;
					break;
				case AcctDeptRelProperty.AuditStamp_UserId:
					result.Value = realDHO.AuditStamp.UserId;
					result.DbType = DbType.String;
					// The size is the length of the current string. A null UserId throws here
					// before any parameter is added.
					result.Size = realDHO.AuditStamp.UserId.Length;
					break;
				case AcctDeptRelProperty.AuditStamp_OrgId:
					result.Value = realDHO.AuditStamp.OrgId;
					result.DbType = DbType.String;
					result.Size = realDHO.AuditStamp.OrgId.Length;
					break;
				default:
					// Every property in ColumnNameFromEnum must also have a case here; an unlisted
					// one ends up in this throw rather than binding a parameter with no value.
					throw new InvalidCastException("Unknown property given.");
			}
			
			result.ParameterName = parameterName;
			command.Parameters.Add(result);
			
			return result;
        }//AppendValueParameters

        /// <summary>
        /// This override returns the column names that correspond to the Key provided as the parameter to the 
        /// method.
        /// </summary>
        /// <param name="key">The KeyInfoBase that will be mapped to a column name array.</param>
        /// <returns>An array that reflects the column names that make up the key.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
			string[] result = null;
			
			// Only the two-part account and department key is accepted; any other key type is
			// logged and rejected.
			if (key is KeyInfo<ActDRelKey>) {
				result = new string[] {"lAcctIntId","lDeptIntId"};
			}
			else 
			{
				Log.Error(LogCategory.Application, "Bad key type given for AcctDeptRel");
				throw new ArgumentException("Unknown key type", "key");
			}
			
			return result;
        }


        /// <summary>
        /// This overridden method is used to fill the DHO with values from the query result, using the given 
        /// group number.
        /// </summary>
        /// <param name="groupNumber">The group number to use when pulling values out of the IDataRecord.
        /// </param>
        /// <param name="record">The IDataRecord object that contains the fetch results.</param>
        /// <param name="baseDHO">The DHO to fill with the values.</param>
        /// <param name="currentColumn">This integer parameter is passed by reference from the caller. The 
        /// caller sets this value to zero at the beginning of the first call, so it always starts with the 
        /// first field the IDataRecord contains. Implementations of this method should pass this value down 
        /// the chain and back to the caller each time.</param>
         
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, 
                                                    ref int currentColumn)
        {
            // The base class reads its columns first and advances currentColumn, so the reads
            // below start right after them. Their order must match the column list in
            // SelectFieldsForGroup exactly, because values are read by position, not by name.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			AcctDeptRelDHO dho = (AcctDeptRelDHO)baseDHO;
			
			switch (groupNumber) 
			{
				case 0:
					dho.AcctIntId = GetInt32(record, currentColumn++);
					dho.DeptIntId = GetInt32(record, currentColumn++);
					dho.StartBalance = GetDouble(record, currentColumn++);
					dho.CurrentBalance = GetDouble(record, currentColumn++);
					dho.ForYts = GetDouble(record, currentColumn++);
					dho.ForYtc = GetDouble(record, currentColumn++);
					dho.StartBalanceLY = GetDouble(record, currentColumn++);
					dho.CurrentBalanceLY = GetDouble(record, currentColumn++);
					dho.ForYtsLY = GetDouble(record, currentColumn++);
					dho.ForYtcLY = GetDouble(record, currentColumn++);
					dho.UsedTY = GetBooleanByte(record, currentColumn++);
					dho.UsedLY = GetBooleanByte(record, currentColumn++);
					dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
					dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
					dho.AuditStamp.UserId = GetString(record, currentColumn++);
					dho.AuditStamp.OrgId = GetString(record, currentColumn++);
					// Marks the freshly loaded entity as matching the database, so filling its
					// properties here does not count as a user change.
					dho.IsUnchanged = true;
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", 
					                                              groupNumber.ToString(), GetType().Name));
			}
        }//FillDHOFromReader

        /// <summary>
        /// An overridable method that returns the Select field list for the specified group.
        /// </summary>
        /// <returns>A string that represents the fields that the group must select.</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
			// The base fields come first and a separator is added only when there are any, so the
			// list never starts with a comma. The order of the names below decides the positions
			// read in FillDHOFromReader.
			string resultCols = base.SelectFieldsForGroup(groupNumber);
			
			if (resultCols != null && resultCols.Length > 0)
				resultCols += ", ";
				
			switch (groupNumber)
			{
				case 0:
					// The embedded line break and spaces are only whitespace inside the SELECT
					// list and do not change the columns selected.
					resultCols += "lAcctIntId, lDeptIntId, dYts, dYtc, dForYts, dForYtc, dYtsLY, " +
                        "dYtcLY, dForYtsLY, dForYtcLY, bUsedTY, \r\n                        bUsedLY, dtASDate, " +
                        "tmASTime, sASUserId, sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
					                                              groupNumber.ToString(), GetType().Name));
			}
			
			return resultCols;
        }//SelectFieldsForGroup

		/// <summary>
		/// An overridable method that returns the insert columns and parameters for its specific data object.
		/// </summary>
		/// <param name="columnNames">An out parameter that returns with either "" or with a list of insert 
		/// columns and ", " a the start of the string.</param>
		/// <param name="paramStr">An out parameter that returns with either "" or with a list of insert 
		/// parameters and ", " at the start of the string.</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			//call the base version first
			base.GetInsertColumns (columnNames, paramStr);
			
			//add our new columns
			if (columnNames.Length > 0)
			{
				// A separator goes on both builders only when the base class already wrote
				// columns, so neither list begins with a comma.
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			
			// Columns and placeholders must stay in the same order and count. Each placeholder
			// must also match the name bound in AddInsertCommandParametersForDHO.
			columnNames.Append(
					"lAcctIntId, lDeptIntId, dYts, dYtc, dForYts, dForYtc, dYtsLY, dYtcLY, dForYtsLY, " +
                         "dForYtcLY, bUsedTY, bUsedLY, dtASDate, tmASTime, sASUserId, sASOrgId");
			paramStr.Append(
					"?lAcctIntId, ?lDeptIntId, ?dYts, ?dYtc, ?dForYts, ?dForYtc, ?dYtsLY, ?dYtcLY, ?dForYtsLY, " +
                         "?dForYtcLY, ?bUsedTY, ?bUsedLY, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}//GetInsertColumns

        /// <summary>
        /// An override of the AddInsertCommandParametersForDHO method.
        /// </summary>
        /// <param name="baseDHO">DHO object that the command should insert into the database.</param>
        /// <param name="command">The IDbCommand object to add the parameters to.</param>
        /// <param name="dbOperation">The DbOperationContext that contains the details of this operation.</param>
        /// <param name="isReusingCmd">A flag indicating if the underlying command was already prepared and we 
        /// should just be filling in new values.</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, 
                                                            DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			AcctDeptRelDHO dho = (AcctDeptRelDHO)baseDHO;
			
			// The stamp is advanced before its fields are bound, so the inserted row carries the
			// new stamp rather than the one held in memory.
			dho.AuditStamp.PreIncrement();
            
            AddParameter(command, isReusingCmd, "?lAcctIntId", DbType.Int32, dho.AcctIntId);
            AddParameter(command, isReusingCmd, "?lDeptIntId", DbType.Int32, dho.DeptIntId);
            AddParameter(command, isReusingCmd, "?dYts", DbType.Double, dho.StartBalance);
            AddParameter(command, isReusingCmd, "?dYtc", DbType.Double, dho.CurrentBalance);
            AddParameter(command, isReusingCmd, "?dForYts", DbType.Double, dho.ForYts);
            AddParameter(command, isReusingCmd, "?dForYtc", DbType.Double, dho.ForYtc);
            AddParameter(command, isReusingCmd, "?dYtsLY", DbType.Double, dho.StartBalanceLY);
            AddParameter(command, isReusingCmd, "?dYtcLY", DbType.Double, dho.CurrentBalanceLY);
            AddParameter(command, isReusingCmd, "?dForYtsLY", DbType.Double, dho.ForYtsLY);
            AddParameter(command, isReusingCmd, "?dForYtcLY", DbType.Double, dho.ForYtcLY);
            AddParameter(command, isReusingCmd, "?bUsedTY", DbType.Byte, dho.UsedTY);
            AddParameter(command, isReusingCmd, "?bUsedLY", DbType.Byte, dho.UsedLY);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }//AddInsertCommandParametersForDHO

        /// <summary>
        /// An overridable method that returns the Update columns and parameters for its specific data object.
        /// </summary>
        /// <param name="groupNumber">The group number the Update columns are being requested for.</param>
        /// <returns>A string of comma delimited names and parameter place holders to use in the Update 
        /// statement.</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
			// Base assignments come first, and a comma is added only when there are some. Each
			// placeholder below must have a parameter of the same name bound in
			// AddUpdateCommandParametersForDHO.
			string results = base.GetUpdateColumnsForGroup(groupNumber);
			
			if (results != null && results.Length > 0)
				results += ", ";
			
			switch (groupNumber)
			{
				case 0:
					// The key columns are set to their current values too, so the SET list matches
					// the insert list. The key cannot move, because the WHERE clause pins the same
					// ids.
					results += "lAcctIntId = ?lAcctIntId, lDeptIntId = ?lDeptIntId, dYts = ?dYts, " +
                        "dYtc = ?dYtc, dForYts = ?dForYts, dForYtc = ?dForYtc, dYtsLY = ?dYtsLY, " +
                        "dYtcLY = ?dYtcLY, dForYtsLY = ?dForYtsLY, dForYtcLY = ?dForYtcLY, bUsedTY = ?bUsedTY, " +
                        "bUsedLY = ?bUsedLY, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, " +
                        "sASOrgId = ?sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
					                                              groupNumber.ToString(), GetType().Name));
			}
			
			return results;
        }//GetUpdateColumnsForGroup

        /// <summary>
        /// An override of the AddUpdateCommandParametersForDHO method.
        /// </summary>
        /// <param name="groupNumber">The group number to use when adding command parameters.</param>
        /// <param name="baseDHO">The DHO object that contains the new data.</param>
        /// <param name="command">The IDbCommand that should have its command parameters filled in.</param>
        /// <param name="dbOperation">The DbOperationContext that describes the command being prepared.</param>
        /// <param name="isReusingCmd">A flag that indicates if the command was already prepared and this call 
        /// is simply getting new values.</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO,
                                    IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			AcctDeptRelDHO dho = (AcctDeptRelDHO)baseDHO;
			
			// PreIncrement must run before the parameters below read AuditStamp, so the row is
			// written with the new stamp while PrevAuditStamp keeps the one used in the WHERE
			// clause. Only group 0 is stamped; any other group throws below.
			if (groupNumber == 0)
				dho.AuditStamp.PreIncrement();
			
			switch (groupNumber)
			{
				case 0:
					AddParameter(command, isReusingCmd, "?lAcctIntId", DbType.Int32, dho.AcctIntId);
					AddParameter(command, isReusingCmd, "?lDeptIntId", DbType.Int32, dho.DeptIntId);
					AddParameter(command, isReusingCmd, "?dYts", DbType.Double, dho.StartBalance);
					AddParameter(command, isReusingCmd, "?dYtc", DbType.Double, dho.CurrentBalance);
					AddParameter(command, isReusingCmd, "?dForYts", DbType.Double, dho.ForYts);
					AddParameter(command, isReusingCmd, "?dForYtc", DbType.Double, dho.ForYtc);
					AddParameter(command, isReusingCmd, "?dYtsLY", DbType.Double, dho.StartBalanceLY);
					AddParameter(command, isReusingCmd, "?dYtcLY", DbType.Double, dho.CurrentBalanceLY);
					AddParameter(command, isReusingCmd, "?dForYtsLY", DbType.Double, dho.ForYtsLY);
					AddParameter(command, isReusingCmd, "?dForYtcLY", DbType.Double, dho.ForYtcLY);
					AddParameter(command, isReusingCmd, "?bUsedTY", DbType.Byte, dho.UsedTY);
					AddParameter(command, isReusingCmd, "?bUsedLY", DbType.Byte, dho.UsedLY);
					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", 
					                                              groupNumber.ToString(), GetType().Name));
			}
		}//AddUpdateCommandParametersForDHO

        /// <summary>
        /// An override of the AddUpdateWhereParametersForDHO method.
        /// </summary>
        /// <param name="groupNumber">The group number to use when adding command parameters.</param>
        /// <param name="baseDHO">The DHO object that contains the new data.</param>
        /// <param name="command">The IDbCommand that should have its command parameters filled in.</param>
        /// <param name="dbOperation">The DbOperationContext that describes the command being prepared.</param>
        /// <param name="isReusingCmd">A flag that indicates if the command was already prepared and this call 
        /// is simply getting new values.</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO,
                                    IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            AcctDeptRelDHO dho = (AcctDeptRelDHO)baseDHO;
            
        	// These parameter names must match the ?Wh placeholders in GetWhereClause; the Wh
        	// prefix keeps them apart from the SET parameters of the same columns.
        	AddParameter(command, isReusingCmd, "?WhlAcctIntId", DbType.Int32, dho.AcctIntId);
        	AddParameter(command, isReusingCmd, "?WhlDeptIntId", DbType.Int32, dho.DeptIntId);
            // The WHERE values come from PrevAuditStamp, the stamp as loaded, while the SET values
            // use the stamp after PreIncrement. Swapping them would make the WHERE look for the
            // new stamp, which the row does not hold yet.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }//AddUpdateWhereParametersForDHO

		/// <summary>
		/// Returns the where clause that defines the specific key field(s) of the table's primary key(s).
		/// </summary>
		protected override string GetWhereClause()
		{
			string resultWhere = base.GetWhereClause();
			
			// Optimistic concurrency check: the row must still hold the key and the audit stamp
			// read earlier, so a row changed by another user since then matches nothing and is not
			// overwritten. A NULL stamp column counts as a match, so rows never stamped can still
			// be updated. Date is compared to the day and time to the second, so sub-second drift
			// from the round trip does not cause a false mismatch.
			string baseWhere = "lAcctIntId = ?WhlAcctIntId AND lDeptIntId = ?WhlDeptIntId AND " +
                               "(dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND " +
                                "(tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND " +
                                "(sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND " +
                                "(sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			
			// If the base class supplies no condition, the key and stamp check stands alone.
			// Otherwise both parts are wrapped in parentheses so an OR in either cannot change the
			// meaning of the AND between them.
			if (resultWhere == null || resultWhere.Length == 0)
				resultWhere = baseWhere;
			else
				resultWhere = string.Format("({0}) AND ({1})", resultWhere, baseWhere);
			
			return resultWhere;
		}//GetWhereClause
		#endregion

	}
}
