/*
 * Maps rows of the tPySLY2 table to EmpDeductSumLYDHO objects and back, supplying the column
 * lists, SQL fragments and parameters that the SimplyDLO framework uses to read, insert and update
 * rows. Each row holds a company, employee and deduction key, a year-to-date amount and four audit
 * stamp columns. Reads depend on SelectFieldsForGroup and FillDHOFromReader agreeing on column
 * order. Writes depend on the insert and update column lists using the same ?-prefixed placeholder
 * names that the parameter methods add. Updates match the row by its key plus the previous audit
 * stamp.
 */
using System;
using System.Text;
using System.Data;

using Sage.Simply.Common;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
	public class EmpDeductSumLYDLO : SimplyDLO
	{
		/// <summary>
		/// Protected so that callers reach the single shared object through Instance rather than
		/// building their own.
		/// </summary>
		protected EmpDeductSumLYDLO()
			: base()
		{
		}


		/// <summary>
		/// Always true; the table carries the four audit stamp columns named in
		/// RevisionColumnNames.
		/// </summary>
		public override bool HasAuditStamp
		{
			get
			{
				return true;
			}
		}


		public override string TableName
		{
			get
			{
				return "tPySLY2";
			}
		}


		/// <summary>
		/// Three integer columns together form the key, in the same order that GetKeyFromReader
		/// reads them and LookupKeyColumnNames returns them.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get
			{
				return "lCompId, lEmpId, lDedId";
			}
		}


		/// <summary>
		/// These are the same four columns that GetWhereClause compares against PrevAuditStamp when
		/// updating.
		/// </summary>
		public override string RevisionColumnNames
		{
			get
			{
				return "dtASDate, tmASTime, sASUserId, sASOrgId";
			}
		}


		public override EntityDHO CreateDHO()
		{
			return new EmpDeductSumLYDHO();
		}


		/// <summary>
		/// Reads the key by ordinals 0, 1 and 2, so the reader's first three columns must be
		/// lCompId, lEmpId and lDedId in that order.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			int lCompId = EntityDLO.GetInt32(reader, 0, 0);
			int lEmpId = EntityDLO.GetInt32(reader, 1, 0);
			int lDedId = EntityDLO.GetInt32(reader, 2, 0);
			return new KeyInfo<KeyInfoWrapper.PySLY2Key>(new KeyInfoWrapper.PySLY2Key(lCompId, lEmpId, lDedId));
		}


		/// <summary>
		/// Translates one EmpDeductSumLYProperty value into its column name; the value must belong
		/// to that enum or the cast throws.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string columnName = null;
			EmpDeductSumLYProperty property = (EmpDeductSumLYProperty)value;
			switch (property)
			{
				case EmpDeductSumLYProperty.CompId:
					columnName = "lCompId";
					break;
				case EmpDeductSumLYProperty.EmpId:
					columnName = "lEmpId";
					break;
				case EmpDeductSumLYProperty.DeductID:
					columnName = "lDedId";
					break;
				case EmpDeductSumLYProperty.AmountYTD:
					columnName = "dAmt";
					break;
				case EmpDeductSumLYProperty.AuditStamp_Date:
					columnName = "dtASDate";
					break;
				case EmpDeductSumLYProperty.AuditStamp_Time:
					columnName = "tmASTime";
					break;
				case EmpDeductSumLYProperty.AuditStamp_UserId:
					columnName = "sASUserId";
					break;
				case EmpDeductSumLYProperty.AuditStamp_OrgId:
					columnName = "sASOrgId";
					break;
				// Debug.Assert is compiled out of release builds, so there an unmapped property
				// falls through and the method returns null.
				default:
					//Somebody added properties to the enum without adding a 
					//column list here.  Alert the developer!
					System.Diagnostics.Debug.Assert(false);
					break;
			}
			return columnName;
		}


		/// <summary>
		/// Adds one parameter holding the DHO's value for the property named in sortOrder, with a
		/// DbType that matches the column.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			EmpDeductSumLYDHO theDho = (EmpDeductSumLYDHO)dho;
			IDbDataParameter sqlParam = command.CreateParameter();
			EmpDeductSumLYProperty property = (EmpDeductSumLYProperty)sortOrder.Property;
			switch (property)
			{
				case EmpDeductSumLYProperty.CompId:
					sqlParam.Value = theDho.CompId;
					sqlParam.DbType = DbType.Int32;
					break;
				case EmpDeductSumLYProperty.EmpId:
					sqlParam.Value = theDho.EmpId;
					sqlParam.DbType = DbType.Int32;
					break;
				case EmpDeductSumLYProperty.DeductID:
					sqlParam.Value = theDho.DeductID;
					sqlParam.DbType = DbType.Int32;
					break;
				case EmpDeductSumLYProperty.AmountYTD:
					sqlParam.Value = theDho.AmountYTD;
					sqlParam.DbType = DbType.Double;
					break;
				case EmpDeductSumLYProperty.AuditStamp_Date:
					sqlParam.Value = theDho.AuditStamp.Date;
					sqlParam.DbType = DbType.DateTime;
					break;
				case EmpDeductSumLYProperty.AuditStamp_Time:
					sqlParam.Value = theDho.AuditStamp.Time;
					sqlParam.DbType = DbType.DateTime;
					break;
				case EmpDeductSumLYProperty.AuditStamp_UserId:
					sqlParam.Value = theDho.AuditStamp.UserId;
					sqlParam.DbType = DbType.String;
					// UserId must not be null here, because its Length sets the parameter size;
					// the same holds for OrgId below.
					sqlParam.Size = theDho.AuditStamp.UserId.Length;
					break;
				case EmpDeductSumLYProperty.AuditStamp_OrgId:
					sqlParam.Value = theDho.AuditStamp.OrgId;
					sqlParam.DbType = DbType.String;
					sqlParam.Size = theDho.AuditStamp.OrgId.Length;
					break;
				// Unlike ColumnNameFromEnum, an unmapped property here always throws, in release
				// builds too.
				default:
					throw new InvalidCastException("Unknown property given.");
			}
			sqlParam.ParameterName = parameterName;
			command.Parameters.Add(sqlParam);
			return sqlParam;
		}


		/// <summary>
		/// Accepts only a PySLY2Key-wrapped key. Any other key type is logged and then rejected
		/// with an ArgumentException.
		/// </summary>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] columnNames = null;
			if (key is KeyInfo<KeyInfoWrapper.PySLY2Key>)
			{
				columnNames = new string[] {
					"lCompId",
					"lEmpId",
					"lDedId"
				};
			}
			else
			{
				Log.Error(LogCategory.LEVEL_0_ERROR, "Bad key type given for EmpDeductSumLY");
				throw new ArgumentException("Unknown key type", "key");
			}
			return columnNames;
		}


		/// <summary>
		/// The base fills its own columns first and advances currentColumn past them. Group 0 then
		/// reads eight columns in exactly the order SelectFieldsForGroup lists them. Any other
		/// group number throws.
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			EmpDeductSumLYDHO theDHO = (EmpDeductSumLYDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					theDHO.CompId = EntityDLO.GetInt32(record, currentColumn++, 0);
					theDHO.EmpId = EntityDLO.GetInt32(record, currentColumn++, 0);
					theDHO.DeductID = EntityDLO.GetInt32(record, currentColumn++, 0);
					theDHO.AmountYTD = (double)EntityDLO.GetDouble(record, currentColumn++, 0);
					// Audit date and time are read as nullable, so a row whose stamp columns are
					// NULL still loads.
					theDHO.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
					theDHO.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
					theDHO.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, string.Empty);
					theDHO.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, string.Empty);
					// Set last, after every field has been assigned, so the freshly loaded object
					// is flagged as unchanged.
					theDHO.IsUnchanged = true;
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}


		/// <summary>
		/// Appends this table's columns after any fields the base returns. If the base returns ""
		/// or null, the result is just the eight columns. If it returns "x", the result is "x,
		/// lCompId, ...".
		/// </summary>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			string fields = base.SelectFieldsForGroup(groupNumber);
			if (fields != null && fields.Length > 0)
			{
				fields += ", ";
			}
			switch (groupNumber)
			{
				case 0:
					fields += "lCompId, lEmpId, lDedId, dAmt, dtASDate, tmASTime, sASUserId, sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			return fields;
		}


		#region INSERT methods
		/// <summary>
		/// The column list and the placeholder list are built in parallel and must stay aligned
		/// position by position; a base contribution gets a comma on both lists.
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			columnNames.Append("lCompId, lEmpId, lDedId, dAmt, dtASDate, tmASTime, sASUserId, sASOrgId");
			paramStr.Append("?lCompId, ?lEmpId, ?lDedId, ?dAmt, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}


		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			EmpDeductSumLYDHO theDHO = (EmpDeductSumLYDHO)baseDHO;
			// Called before any audit value is read into a parameter, so the insert writes the
			// stamp as it stands after PreIncrement.
			theDHO.AuditStamp.PreIncrement();
			EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, theDHO.CompId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, theDHO.EmpId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lDedId", DbType.Int32, theDHO.DeductID);
			EntityDLO.AddParameter(command, isReusingCmd, "?dAmt", DbType.Double, theDHO.AmountYTD);
			EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theDHO.AuditStamp.Date);
			EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theDHO.AuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theDHO.AuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theDHO.AuditStamp.OrgId);
		}
		#endregion // INSERT methods


		#region UPDATE methods
		/// <summary>
		/// Parameter names match the placeholders in GetUpdateColumnsForGroup. The stamp is
		/// advanced only for group 0; any other group throws in the switch below.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			EmpDeductSumLYDHO theDHO = (EmpDeductSumLYDHO)baseDHO;
			if (groupNumber == 0)
			{
				theDHO.AuditStamp.PreIncrement();
			}
			switch (groupNumber)
			{
				case 0:
					EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, theDHO.CompId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, theDHO.EmpId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lDedId", DbType.Int32, theDHO.DeductID);
					EntityDLO.AddParameter(command, isReusingCmd, "?dAmt", DbType.Double, theDHO.AmountYTD);
					EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theDHO.AuditStamp.Date);
					EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theDHO.AuditStamp.Time);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theDHO.AuditStamp.UserId);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theDHO.AuditStamp.OrgId);
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}
		#endregion // UPDATE methods


		#region WHERE clause methods
		/// <summary>
		/// Key values come from the DHO's current fields, and the audit values come from
		/// PrevAuditStamp. The Wh prefix keeps these names apart from the SET parameters on the
		/// same command.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			EmpDeductSumLYDHO theDHO = (EmpDeductSumLYDHO)baseDHO;
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, theDHO.CompId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlEmpId", DbType.Int32, theDHO.EmpId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlDedId", DbType.Int32, theDHO.DeductID);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, theDHO.AuditStamp.PrevAuditStamp.Date);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, theDHO.AuditStamp.PrevAuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, theDHO.AuditStamp.PrevAuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, theDHO.AuditStamp.PrevAuditStamp.OrgId);
		}
		#endregion // WHERE clause methods


		/// <summary>
		/// Builds the SET list for group 0, which rewrites every column including the key, joined
		/// after any base columns with a comma.
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string fields = base.GetUpdateColumnsForGroup(groupNumber);
			if (fields != null && fields.Length > 0)
			{
				fields += ", ";
			}
			switch (groupNumber)
			{
				case 0:
					fields += "lCompId = ?lCompId, lEmpId = ?lEmpId, lDedId = ?lDedId, dAmt = ?dAmt, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			return fields;
		}


		/// <summary>
		/// Matches the row by key, then checks each audit column against its Wh parameter, letting
		/// a NULL stored column match anything. Dates are compared by whole days and times by whole
		/// seconds. For example, a stored 10:15:30.4 against a parameter of 10:15:30.0 gives a
		/// TIMESTAMPDIFF of 0 and matches. A non-empty base clause is combined as "(base) AND
		/// (this)".
		/// </summary>
		protected override string GetWhereClause()
		{
			string innerWhere = base.GetWhereClause();
			string whereClause = "lCompId = ?WhlCompId AND lEmpId = ?WhlEmpId AND lDedId = ?WhlDedId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			if (innerWhere != null && innerWhere.Length > 0)
			{
				whereClause = string.Format("({0}) AND ({1})", innerWhere, whereClause);
			}
			return whereClause;
		}


		#region Singleton Access
		/// <summary>
		/// Created on the first read of Instance and reused for every later call.
		/// </summary>
		private static EmpDeductSumLYDLO s_DLO;
		public static EmpDeductSumLYDLO Instance
		{
			get
			{
				if (s_DLO == null)
				{
					s_DLO = new EmpDeductSumLYDLO();
				}
				return s_DLO;
			}
		}
		#endregion // Singleton Access
	}
}
