/*
 * Maps EmployeeUDFDHO objects to rows of tEmpUDF. It names columns, builds the select, insert and
 * update SQL fragments, binds parameters and fills objects from readers. Each fragment override
 * calls the base class first and appends its own columns after a ", " when the base produced text.
 * The column order in SelectFieldsForGroup has to match the read order in FillDHOFromReader, and
 * only group 0 is supported. An update writes the current audit stamp in its SET list and compares
 * the previous stamp in its WHERE clause, so a row whose stamp differs from the one read does not
 * match.
 */
using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess;

//
// !! This file is computer-generated. DO NOT MANUALLY edit this file !!
// 
// To customize the DataObject, create a partial class derived
// from this class in the Custom directory.
//

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Summary description for EmployeeUDFDLO.
	/// </summary>
	public class EmployeeUDFDLO : SimplyDLO
	{
		//
		// Private member data
		//
		private static EmployeeUDFDLO s_DLO = null;
		
		//
		// Protected ctor
		//
		protected EmployeeUDFDLO() {}

		//
		// Public methods
		// 
		public override bool HasAuditStamp			{ get { return true; } }

		public override string TableName			{ get { return "tEmpUDF"; } }
		
		/// <summary>
		/// The single key column lEmpId matches the one-int KeyInfo built by EmployeeUDFDHO.Key,
		/// GetKeyFromReader and LookupKeyColumnNames.
		/// </summary>
		public override string PrimaryKeyColumnNames { get { return "lEmpId"; } }

        /// <summary>
        /// These four audit-stamp columns are the ones written by the insert and update parameter
        /// methods and checked in GetWhereClause.
        /// </summary>
        public override string RevisionColumnNames { get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; } }

        public override EntityDHO CreateDHO()
        {
            // Returns a blank EmployeeUDFDHO. This is the type that FillDHOFromReader and the
            // parameter methods cast their EntityDHO argument to.
            return new EmployeeUDFDHO();
        }

        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Reads the key from column 0, with 0 as the fallback value. This works when lEmpId is
            // the reader's first column, as it is in the group-0 select list when the base adds no
            // columns.
            int EmpID = GetInt32(reader, 0, 0);
            return new KeyInfo<int>(EmpID);
        }

        #region SQL fragment implementations

        /// <summary>
        /// Required override method to support generic database operations
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // There is no default case, so a property outside the switch leaves sField null and
            // the method returns null. AppendValueParameter throws in the same situation.
            string sField = null;
            EmployeeUDFProperty Property = (EmployeeUDFProperty) value;
            switch (Property)
            {
                // Each case gives the column name that is also used in the select, insert and
                // update lists below. For example, UsrDfnd3 maps to sUsrDfnd3.
                case EmployeeUDFProperty.ID:
                    sField = "lEmpId";
                    break;
                case EmployeeUDFProperty.UsrDfnd1:
                    sField = "sUsrDfnd1";
                    break;
                case EmployeeUDFProperty.UsrDfnd2:
                    sField = "sUsrDfnd2";
                    break;
                case EmployeeUDFProperty.UsrDfnd3:
                    sField = "sUsrDfnd3";
                    break;
                case EmployeeUDFProperty.UsrDfnd4:
                    sField = "sUsrDfnd4";
                    break;
                case EmployeeUDFProperty.UsrDfnd5:
                    sField = "sUsrDfnd5";
                    break;
                // The PopInfo properties map to the b-prefixed columns, which are bound as
                // DbType.Byte elsewhere in this class.
                case EmployeeUDFProperty.PopInfo1:
                    sField = "bPopInfo1";
                    break;
                case EmployeeUDFProperty.PopInfo2:
                    sField = "bPopInfo2";
                    break;
                case EmployeeUDFProperty.PopInfo3:
                    sField = "bPopInfo3";
                    break;
                case EmployeeUDFProperty.PopInfo4:
                    sField = "bPopInfo4";
                    break;
                case EmployeeUDFProperty.PopInfo5:
                    sField = "bPopInfo5";
                    break;
                // The audit stamp is split over four columns (date, time, user id and org id),
                // each with its own enum value.
                case EmployeeUDFProperty.AuditStamp_Date:
                    sField = "dtASDate";
                    break;
                case EmployeeUDFProperty.AuditStamp_Time:
                    sField = "tmASTime";
                    break;
                case EmployeeUDFProperty.AuditStamp_UserId:
                    sField = "sASUserId";
                    break;
                case EmployeeUDFProperty.AuditStamp_OrgId:
                    sField = "sASOrgId";
                    break;
           }
            return sField;
        }

        /// <summary>
        /// Required override method to support generic database operations
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            EmployeeUDFDHO MyDHO = (EmployeeUDFDHO) dho;
			// The parameter is created by the command itself, so it has the type that command's
			// provider uses. It is only added to the command at the end.
			IDbDataParameter parameter = command.CreateParameter();
			
			// sortOrder.Property picks which DHO value is bound. The parameter name comes from the
			// caller's parameterName argument, not from the property.
			EmployeeUDFProperty Property = (EmployeeUDFProperty) sortOrder.Property;
            switch (Property)
            {
                case EmployeeUDFProperty.ID:
                    parameter.Value = MyDHO.ID;
                    parameter.DbType = DbType.Int32;
                    break;
                case EmployeeUDFProperty.UsrDfnd1:
                    parameter.Value = MyDHO.UsrDfnd1;
                    parameter.DbType = DbType.String;
                    // Size is the current string length, so "abc" gives 3. A null UsrDfnd value
                    // would throw NullReferenceException here, and the same holds for the other
                    // string cases.
                    parameter.Size = MyDHO.UsrDfnd1.Length;
                    break;
                case EmployeeUDFProperty.UsrDfnd2:
                    parameter.Value = MyDHO.UsrDfnd2;
                    parameter.DbType = DbType.String;
                    parameter.Size = MyDHO.UsrDfnd2.Length;
                    break;
                case EmployeeUDFProperty.UsrDfnd3:
                    parameter.Value = MyDHO.UsrDfnd3;
                    parameter.DbType = DbType.String;
                    parameter.Size = MyDHO.UsrDfnd3.Length;
                    break;
                case EmployeeUDFProperty.UsrDfnd4:
                    parameter.Value = MyDHO.UsrDfnd4;
                    parameter.DbType = DbType.String;
                    parameter.Size = MyDHO.UsrDfnd4.Length;
                    break;
                case EmployeeUDFProperty.UsrDfnd5:
                    parameter.Value = MyDHO.UsrDfnd5;
                    parameter.DbType = DbType.String;
                    parameter.Size = MyDHO.UsrDfnd5.Length;
                    break;
                case EmployeeUDFProperty.PopInfo1:
                    // The PopInfo values are bound as DbType.Byte, the same as in the insert and
                    // update parameters. FillDHOFromReader reads them back with GetBooleanByte.
                    parameter.Value = MyDHO.PopInfo1;
                    parameter.DbType = DbType.Byte;
                    break;
                case EmployeeUDFProperty.PopInfo2:
                    parameter.Value = MyDHO.PopInfo2;
                    parameter.DbType = DbType.Byte;
                    break;
                case EmployeeUDFProperty.PopInfo3:
                    parameter.Value = MyDHO.PopInfo3;
                    parameter.DbType = DbType.Byte;
                    break;
                case EmployeeUDFProperty.PopInfo4:
                    parameter.Value = MyDHO.PopInfo4;
                    parameter.DbType = DbType.Byte;
                    break;
                case EmployeeUDFProperty.PopInfo5:
                    parameter.Value = MyDHO.PopInfo5;
                    parameter.DbType = DbType.Byte;
                    break;
                case EmployeeUDFProperty.AuditStamp_Date:
                    // Date and Time are bound as two separate DateTime values for the dtASDate and
                    // tmASTime columns.
                    parameter.Value = MyDHO.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case EmployeeUDFProperty.AuditStamp_Time:
                    parameter.Value = MyDHO.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                case EmployeeUDFProperty.AuditStamp_UserId:
                    parameter.Value = MyDHO.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    parameter.Size = MyDHO.AuditStamp.UserId.Length;
                    break;
                case EmployeeUDFProperty.AuditStamp_OrgId:
                    parameter.Value = MyDHO.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = MyDHO.AuditStamp.OrgId.Length;
                    break;
                default:
                    // An unknown property throws before the parameter is named or added, so the
                    // command is left as it was.
                    throw new InvalidCastException("Unknown property given.");
            }
            // Naming and adding happen after the switch, so every supported property shares this
            // step.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }
		
        #endregion
        
        #region ILookup Members

        /// <summary>
        /// Required override method to support generic database operations
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
			// Only a KeyInfo<int> key is accepted, because that is the shape Key and
			// GetKeyFromReader produce. Any other type, including a null key (null "is" tests
			// false), is logged and rejected with ArgumentException.
			string[] keyColumnNames = null; 
					
			if (key is KeyInfo<int>) 
			{
				// One column name pairs with the one int value that the key carries.
				keyColumnNames = new string[] {"lEmpId"};
			}
			else 
			{	
				Log.Error(LogCategory.CriticalError, "Bad key type given for EmployeeUDF");
				throw new ArgumentException("Unknown key type","key");
			}
			
			return keyColumnNames;
		}

		#endregion	
	
        
		#region ISelect Members

		/// <summary>
        /// Required override method to support generic database operations
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, 
			                                      EntityDHO baseDHO, ref int currentColumn)
		{
			// First call the base class so it can associate any columns it owns
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			
			// The cast throws InvalidCastException if baseDHO is not an EmployeeUDFDHO.
			EmployeeUDFDHO MyDHO = (EmployeeUDFDHO)baseDHO;
	
			switch (groupNumber)
			{
				case 0:
					// currentColumn starts wherever the base call left it, and each read
					// post-increments it. Group 0 therefore advances it by 15; if the base
					// consumed no columns, it goes from 0 to 15.
					MyDHO.ID = GetInt32(record, currentColumn++, 0);
					// A string column falls back to string.Empty, so reading does not leave the
					// UsrDfnd strings null for the Length calls in AppendValueParameter.
					MyDHO.UsrDfnd1 = GetString(record, currentColumn++, string.Empty);
					MyDHO.UsrDfnd2 = GetString(record, currentColumn++, string.Empty);
					MyDHO.UsrDfnd3 = GetString(record, currentColumn++, string.Empty);
					MyDHO.UsrDfnd4 = GetString(record, currentColumn++, string.Empty);
					MyDHO.UsrDfnd5 = GetString(record, currentColumn++, string.Empty);
					// GetBooleanByte falls back to false for each PopInfo column.
					MyDHO.PopInfo1 = GetBooleanByte(record, currentColumn++, false);
					MyDHO.PopInfo2 = GetBooleanByte(record, currentColumn++, false);
					MyDHO.PopInfo3 = GetBooleanByte(record, currentColumn++, false);
					MyDHO.PopInfo4 = GetBooleanByte(record, currentColumn++, false);
					MyDHO.PopInfo5 = GetBooleanByte(record, currentColumn++, false);
					// The date and time parts are read as nullable values with no fallback, so a
					// NULL column stays null.
					MyDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
					MyDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
					MyDHO.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
					MyDHO.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
					// This is set last, after every setter above has run, so a freshly loaded
					// object is flagged unchanged.
					MyDHO.IsUnchanged = true;
                    break;
                default:
                    // Any group other than 0 throws, after the base class has already read its
                    // columns.
                    throw new ApplicationException(String.Format(
                        "Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
		}

		/// <summary>
        /// Required override method to support generic database operations
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // The base fragment comes first, and the comma is added only when it has text. A base
            // "" gives just this list; a base "x" gives "x, lEmpId, ...".
            string selectFields = base.SelectFieldsForGroup(groupNumber);
            if (selectFields != null && selectFields.Length > 0)
            {
                selectFields += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    // This verbatim string spans two lines, so the line break and indentation
                    // become part of the SQL as whitespace. Its 15 columns are in the same order
                    // FillDHOFromReader reads them.
                    selectFields += @"lEmpId, sUsrDfnd1, sUsrDfnd2, sUsrDfnd3, sUsrDfnd4, sUsrDfnd5, bPopInfo1, bPopInfo2, bPopInfo3, bPopInfo4, bPopInfo5, 
                        dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException(String.Format(
                        "Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
            return selectFields;
        }

		#endregion

		#region IInsert Members

		/// <summary>
        /// Required override method to support generic database operations
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
			
			// The separator goes on both builders but is decided only by columnNames. This keeps
			// the column list and the placeholder list in step as long as the base appends to both
			// together.
			if (columnNames.Length != 0) 
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			
			// There are 15 columns here, listed in the same order as the placeholders on the next
			// line.
			columnNames.Append("lEmpId, sUsrDfnd1, sUsrDfnd2, sUsrDfnd3, sUsrDfnd4, sUsrDfnd5, bPopInfo1, bPopInfo2, bPopInfo3, bPopInfo4, bPopInfo5, dtASDate, tmASTime, sASUserId, sASOrgId");
			// Each placeholder is the column name prefixed with "?". These are exactly the names
			// AddInsertCommandParametersForDHO passes to AddParameter.
			paramStr.Append("?lEmpId, ?sUsrDfnd1, ?sUsrDfnd2, ?sUsrDfnd3, ?sUsrDfnd4, ?sUsrDfnd5, ?bPopInfo1, ?bPopInfo2, ?bPopInfo3, ?bPopInfo4, ?bPopInfo5, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}

		/// <summary>
        /// Required override method to support generic database operations
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO,
			                                          IDbCommand command,
													  DbOperationContext dbOperation,
													  bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			EmployeeUDFDHO dho = (EmployeeUDFDHO) baseDHO;

			// Pre-increment the audit stamp. Do this for every update/insert request,
			// even if it doesn't do an actual update call.
			dho.AuditStamp.PreIncrement();
			
			// The stamp values bound below are read after PreIncrement has run, so the insert
			// writes the incremented stamp. isReusingCmd is passed unchanged to every AddParameter
			// call.
			AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, dho.ID);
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

		#endregion

		#region IUpdate Members

		/// <summary>
        /// Required override method to support generic database operations
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber,
			                                          EntityDHO baseDHO,
													  IDbCommand command,
													  DbOperationContext dbOperation,
													  bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			EmployeeUDFDHO dho = (EmployeeUDFDHO) baseDHO;

            // PreIncrement runs only for group 0. Any other group reaches the throw in the switch
            // after the base call has already added its parameters.
            if (groupNumber == 0)
            {
                // Pre-increment the audit stamp. Do this for every update/insert request,
                // even if it doesn't do an actual update call.
                dho.AuditStamp.PreIncrement();
            }

			switch (groupNumber)
			{
				case 0:
					// The SET list includes lEmpId itself, bound to the same ID that the WHERE
					// parameter ?WhlEmpId uses.
					AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, dho.ID);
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
					// These are the current stamp values. AddUpdateWhereParametersForDHO binds
					// PrevAuditStamp values instead for the WHERE side.
					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                    break;
                default:
                    throw new ApplicationException(String.Format(
                        "Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
		}

		/// <summary>
        /// Required override method to support generic database operations
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber,
			                                             EntityDHO baseDHO,
														 IDbCommand command,
														 DbOperationContext dbOperation,
														 bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			
			EmployeeUDFDHO dho = (EmployeeUDFDHO) baseDHO;
			
			// The "Wh" prefix keeps these names distinct from the SET parameters, so both sets can
			// sit on one command. The names match the placeholders in GetWhereClause. This method
			// has no group check.
			AddParameter(command, isReusingCmd, "?WhlEmpId", DbType.Int32, dho.ID);
			// The WHERE side uses PrevAuditStamp, while the SET side uses AuditStamp. The row only
			// matches when its stored stamp equals the previous one.
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
		}

		/// <summary>
        /// Required override method to support generic database operations
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string groupColumns = base.GetUpdateColumnsForGroup(groupNumber);
			if (groupColumns != null && groupColumns.Length > 0)
			{
				groupColumns += ", ";
			}
			switch (groupNumber)
			{
				case 0:
					// Each "column = ?column" pair uses a parameter name added in
					// AddUpdateCommandParametersForDHO. Renaming one side without the other leaves
					// a placeholder unbound.
					groupColumns += "lEmpId = ?lEmpId, sUsrDfnd1 = ?sUsrDfnd1, sUsrDfnd2 = ?sUsrDfnd2, sUsrDfnd3 = ?sUsrDfnd3, sUsrDfnd4 = ?sUsrDfnd4, sUsrDfnd5 = ?sUsrDfnd5, bPopInfo1 = ?bPopInfo1, bPopInfo2 = ?bPopInfo2, bPopInfo3 = ?bPopInfo3, bPopInfo4 = ?bPopInfo4, bPopInfo5 = ?bPopInfo5, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(String.Format(
                        "Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
			return groupColumns;
		}
		
		/// <summary>
        /// Required override method to support generic database operations
		/// </summary>
		protected override string GetWhereClause()
		{
			string subClassWhere = base.GetWhereClause();
					
			// TIMESTAMPDIFF in DAY counts whole days, so dates under a day apart compare equal; in
			// SECOND, times under a second apart compare equal. A NULL column passes its test. A
			// null Wh value makes 0 = NULL unknown, so only a NULL column matches it.
			string finalWhere = "lEmpId = ?WhlEmpId " +
				"AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) " +
				"AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) " +
				"AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) " +
				"AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			
			// An empty or null base clause leaves this clause alone. Otherwise both are
			// parenthesized and joined, giving "(base) AND (lEmpId = ...)".
			if (subClassWhere == null || subClassWhere.Length < 1)
			{
				subClassWhere = finalWhere;
			}
			else
			{
				subClassWhere = string.Format("({0}) AND ({1})", subClassWhere, finalWhere);
			}
			return subClassWhere;
		}
        #endregion


		// 
		// Accessors
		// 
		
		public static EmployeeUDFDLO Instance 
		{
			get
			{
				// The object is created on the first read of Instance and cached in s_DLO, and
				// later reads return that same object. The protected constructor stops code
				// outside this class and its subclasses from creating more.
				if (s_DLO == null)
				{
					s_DLO = new EmployeeUDFDLO();
				}
				return s_DLO;
			}
		}

	}
}
