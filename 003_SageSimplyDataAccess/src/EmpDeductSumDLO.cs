/*
 * Maps EmpDeductSumDHO objects to rows of the tEmpPy2 table and back, supplying the table's column
 * lists, SQL fragments and command parameters that the SimplyDLO base assembles into commands.
 * Reads pair SelectFieldsForGroup with FillDHOFromReader, which must walk the same columns in the
 * same order. Inserts pair GetInsertColumns with AddInsertCommandParametersForDHO by parameter
 * name. Updates combine GetUpdateColumnsForGroup and GetWhereClause with the two update parameter
 * methods, matching the row by key and by its previous audit stamp. Each group-aware method here
 * accepts only group 0 and throws for any other, and one shared instance is reached through
 * Instance.
 */
using System;
using System.Text;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using DataEnums = Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	using KeyInfoBase = Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase;
	using PropertySortOrder = Sage.DALRONO.RALNONO.Framework.Common.PropertySortOrder;
	using Revision = Sage.DALRONO.RALNONO.Framework.Common.Revision;

	/// <summary>
	/// Represents a EmpDeductSumEntity DLO.
	/// </summary>
	public class EmpDeductSumDLO : SimplyDLO
	{
		/// <summary>
		/// Shared instance, created on first read of Instance and then returned on every later
		/// read.
		/// </summary>
		private static EmpDeductSumDLO s_DLO;

		/// <summary>
		/// Protected so that code outside this class and its subclasses obtains the DLO through
		/// Instance instead of constructing its own.
		/// </summary>
		protected EmpDeductSumDLO()
		{
		}

		#region Schema/Table info members

		///<summary>
		/// Returns if the DLO has an audit stamp.
		/// </summary>
		public override bool HasAuditStamp
		{
			// True here, matching the four audit stamp columns that RevisionColumnNames lists and
			// that every column list below ends with.
			get { return true; }
		}

		///<summary>
		/// Returns the primary table name.
		/// </summary>
		public override string TableName
		{
			get { return "tEmpPy2"; }
		}

		///<summary>
		/// Returns the primary key column names.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			// This order (company, employee, deduction) matches the ordinals read in
			// GetKeyFromReader, the EmpPy2Key constructor arguments and LookupKeyColumnNames.
			get { return "lCompId, lEmpId, lDedId"; }
		}

		/// <summary />
		public override string RevisionColumnNames
		{
			get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
		}
		#endregion

		#region Virtual methods to be ovveriden by child
		/// <summary>
		/// Used to create concrete DHO of the Entity.
		/// </summary>
		/// <returns>A DHO based on this entity.</returns>
		public override EntityDHO CreateDHO()
		{
			return new EmpDeductSumDHO();
		}

		/// <summary>
		/// Used to create concrete Key from a reader of the Entity.
		/// </summary>
		/// <returns>A Key for this entity.</returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Reads the key from ordinals 0, 1 and 2, so the reader's first three columns must be
			// lCompId, lEmpId and lDedId in that order; 0 is passed as the fallback value for
			// each.
			int compId, empId, dedId;
			compId = EntityDLO.GetInt32(reader, 0, default(int));
			empId = EntityDLO.GetInt32(reader, 1, default(int));
			dedId = EntityDLO.GetInt32(reader, 2, default(int));

			return new KeyInfo<KeyInfoWrapper.EmpPy2Key>(new KeyInfoWrapper.EmpPy2Key(compId, empId, dedId));
		}

		/// <summary>
		/// Translates an EmpDeductSumProperty value into its column name; a value with no case
		/// below falls through to default and the method returns null.
		/// </summary>
		protected override string ColumnNameFromEnum( Enum value )
		{
			string columnName = null;
			DataEnums.EmpDeductSumProperty testValue  = (DataEnums.EmpDeductSumProperty)value;
			switch (testValue)
			{
				case DataEnums.EmpDeductSumProperty.CompId :
					columnName = "lCompId";
					break;
				case DataEnums.EmpDeductSumProperty.EmpId :
					columnName = "lEmpId";
					break;
				case DataEnums.EmpDeductSumProperty.DeductID :
					columnName = "lDedId";
					break;
				case DataEnums.EmpDeductSumProperty.UseInSlip :
					columnName = "bUseInSlip";
					break;
				case DataEnums.EmpDeductSumProperty.DedPerPd :
					columnName = "dDedPerPd";
					break;
				case DataEnums.EmpDeductSumProperty.AmtHist :
					columnName = "dAmtHist";
					break;
				case DataEnums.EmpDeductSumProperty.AmountYTD :
					columnName = "dAmtYtd";
					break;
				case DataEnums.EmpDeductSumProperty.AuditStamp_Date :
					columnName = "dtASDate";
					break;
				case DataEnums.EmpDeductSumProperty.AuditStamp_Time :
					columnName = "tmASTime";
					break;
				case DataEnums.EmpDeductSumProperty.AuditStamp_UserId :
					columnName = "sASUserId";
					break;
				case DataEnums.EmpDeductSumProperty.AuditStamp_OrgId :
					columnName = "sASOrgId";
					break;

				default :
					break;
			}
			return columnName;
		}

		/// <summary />
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			// Builds one parameter holding the DHO's current value of the property named by
			// sortOrder, sets the DbType that property is stored with, names it parameterName,
			// adds it to the command and returns it.
			EmpDeductSumDHO concreteDHO = (EmpDeductSumDHO)dho;
			IDbDataParameter param = command.CreateParameter();
			switch ((DataEnums.EmpDeductSumProperty)sortOrder.Property)
			{
				case DataEnums.EmpDeductSumProperty.CompId:
					param.Value = concreteDHO.CompId;
					param.DbType = DbType.Int32;
					break;
				case DataEnums.EmpDeductSumProperty.EmpId:
					param.Value = concreteDHO.EmpId;
					param.DbType = DbType.Int32;
					break;
				case DataEnums.EmpDeductSumProperty.DeductID:
					param.Value = concreteDHO.DeductID;
					param.DbType = DbType.Int32;
					break;
				case DataEnums.EmpDeductSumProperty.UseInSlip:
					// The bool is sent as DbType.Byte, matching the byte column that
					// FillDHOFromReader reads back with GetBooleanByte.
					param.Value = concreteDHO.UseInSlip;
					param.DbType = DbType.Byte;
					break;
				case DataEnums.EmpDeductSumProperty.DedPerPd:
					param.Value = concreteDHO.DedPerPd;
					param.DbType = DbType.Double;
					break;
				case DataEnums.EmpDeductSumProperty.AmtHist:
					param.Value = concreteDHO.AmtHist;
					param.DbType = DbType.Double;
					break;
				case DataEnums.EmpDeductSumProperty.AmountYTD:
					param.Value = concreteDHO.AmountYTD;
					param.DbType = DbType.Double;
					break;
				case DataEnums.EmpDeductSumProperty.AuditStamp_Date:
					param.Value = concreteDHO.AuditStamp.Date;
					param.DbType = DbType.DateTime;
					break;
				case DataEnums.EmpDeductSumProperty.AuditStamp_Time:
					param.Value = concreteDHO.AuditStamp.Time;
					param.DbType = DbType.DateTime;
					break;
				case DataEnums.EmpDeductSumProperty.AuditStamp_UserId:
					param.Value = concreteDHO.AuditStamp.UserId;
					param.DbType = DbType.String;
					// Size is set to the current string length, so a user id of 5 characters
					// yields a parameter of size 5.
					param.Size = concreteDHO.AuditStamp.UserId.Length;
					break;
				case DataEnums.EmpDeductSumProperty.AuditStamp_OrgId:
					param.Value = concreteDHO.AuditStamp.OrgId;
					param.DbType = DbType.String;
					param.Size = concreteDHO.AuditStamp.OrgId.Length;
					break;

				default:
					// If prop is unknown, we can't get the value.
					throw new InvalidCastException("Unknown property given.");
			}

			param.ParameterName = parameterName;
			command.Parameters.Add(param);
			return param;
		}

		/// <summary />
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] keyColumns = null;
			// Only EmpPy2Key keys are accepted; any other key type is logged and rejected with an
			// ArgumentException.
			if (key is KeyInfo<KeyInfoWrapper.EmpPy2Key>)
			{
				keyColumns = new string[3]{"lCompId", "lEmpId", "lDedId"};
			}
			else
			{
				Log.Error( LogCategory.DLO, "Bad key type given for EmpDeductSum" );
				throw new ArgumentException("Unknown key type", "key");
			}
			return keyColumns;
		}

		/// <summary />
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base runs first and advances currentColumn past its own columns, which
			// SelectFieldsForGroup also places first, so this method continues at the first column
			// of this table.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			EmpDeductSumDHO dho = (EmpDeductSumDHO)baseDHO;
			switch (groupNumber)
			{
				case 0 :
					// Reads must follow the group 0 select list exactly: if currentColumn is 0
					// here, lCompId comes from column 0, sASOrgId from column 10, and
					// currentColumn ends at 11.
					dho.CompId = EntityDLO.GetInt32(record, currentColumn++, default(int));
					dho.EmpId = EntityDLO.GetInt32(record, currentColumn++, default(int));
					dho.DeductID = EntityDLO.GetInt32(record, currentColumn++, default(int));
					dho.UseInSlip = EntityDLO.GetBooleanByte(record, currentColumn++, default(bool));
					dho.DedPerPd = EntityDLO.GetDouble(record, currentColumn++, default(double));
					dho.AmtHist = EntityDLO.GetDouble(record, currentColumn++, default(double));
					dho.AmountYTD = EntityDLO.GetDouble(record, currentColumn++, default(double));
					dho.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
					dho.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
					dho.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, string.Empty);
					dho.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, string.Empty);
					// Set last, after all property setters above have run, so the freshly loaded
					// object is flagged as unchanged.
					dho.IsUnchanged = true;
					break;
				default :
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary />
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// The separator is added only when the base returned a non-empty list, so an empty
			// base result gives a list starting directly with lCompId.
			string selectFields = base.SelectFieldsForGroup(groupNumber);
			if (selectFields != null && selectFields.Length != 0)
			{
				selectFields += ", ";
			}
			switch (groupNumber)
			{
				case 0 :
					selectFields += "lCompId, lEmpId, lDedId, bUseInSlip, "
					+ "dDedPerPd, dAmtHist, dAmtYtd, "
					+ "dtASDate, tmASTime, sASUserId, sASOrgId";
					break;
				default :
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			return selectFields;
		}

		/// <summary />
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
			// Both builders get a separator only when the base already wrote columns, keeping the
			// column list and the parameter list aligned position by position.
			if (columnNames.Length != 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			columnNames.Append("lCompId, lEmpId, lDedId, bUseInSlip, "
				+ "dDedPerPd, dAmtHist, dAmtYtd, "
				+ "dtASDate, tmASTime, sASUserId, sASOrgId");

			// Each placeholder name must match a name passed to AddParameter in
			// AddInsertCommandParametersForDHO, or the insert has an unbound parameter.
			paramStr.Append("?lCompId, ?lEmpId, ?lDedId, ?bUseInSlip, "
				+ "?dDedPerPd, ?dAmtHist, ?dAmtYtd, "
				+ "?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}

		/// <summary />
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			EmpDeductSumDHO dho = (EmpDeductSumDHO)baseDHO;
			// Called before the audit stamp fields are read into parameters, so the stamp written
			// is the one as it stands after PreIncrement.
			dho.AuditStamp.PreIncrement();
			AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
			AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, dho.EmpId);
			AddParameter(command, isReusingCmd, "?lDedId", DbType.Int32, dho.DeductID);
			AddParameter(command, isReusingCmd, "?bUseInSlip", DbType.Byte, dho.UseInSlip);
			AddParameter(command, isReusingCmd, "?dDedPerPd", DbType.Double, dho.DedPerPd);
			AddParameter(command, isReusingCmd, "?dAmtHist", DbType.Double, dho.AmtHist);
			AddParameter(command, isReusingCmd, "?dAmtYtd", DbType.Double, dho.AmountYTD);
			AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
			AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
			AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
		}

		/// <summary />
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			EmpDeductSumDHO dho = (EmpDeductSumDHO)baseDHO;
			switch (groupNumber)
			{
				case 0 :
					if (groupNumber == 0)
						dho.AuditStamp.PreIncrement();
					// The key columns are also sent as SET values, each assigned its own current
					// value from the DHO.
					AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
					AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, dho.EmpId);
					AddParameter(command, isReusingCmd, "?lDedId", DbType.Int32, dho.DeductID);
					AddParameter(command, isReusingCmd, "?bUseInSlip", DbType.Byte, dho.UseInSlip);
					AddParameter(command, isReusingCmd, "?dDedPerPd", DbType.Double, dho.DedPerPd);
					AddParameter(command, isReusingCmd, "?dAmtHist", DbType.Double, dho.AmtHist);
					AddParameter(command, isReusingCmd, "?dAmtYtd", DbType.Double, dho.AmountYTD);
					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
					break;
				default :
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary />
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			EmpDeductSumDHO dho = (EmpDeductSumDHO)baseDHO;
			// The Wh prefix keeps these names distinct from the SET parameters on the same
			// command. The audit values come from PrevAuditStamp rather than AuditStamp, so the
			// row is matched against the previous stamp while the SET parameters carry the current
			// one.
			AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, dho.CompId);
			AddParameter(command, isReusingCmd, "?WhlEmpId", DbType.Int32, dho.EmpId);
			AddParameter(command, isReusingCmd, "?WhlDedId", DbType.Int32, dho.DeductID);
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
		}

		/// <summary />
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			// Each column is assigned from a parameter named after it; these names are filled by
			// AddUpdateCommandParametersForDHO.
			string selectFields = base.GetUpdateColumnsForGroup(groupNumber);
			if (selectFields != null && selectFields.Length != 0)
			{
				selectFields += ", ";
			}
			switch (groupNumber)
			{
				case 0 :
					selectFields += "lCompId = ?lCompId, lEmpId = ?lEmpId, lDedId = ?lDedId, bUseInSlip = ?bUseInSlip, "
					+ "dDedPerPd = ?dDedPerPd, dAmtHist = ?dAmtHist, dAmtYtd = ?dAmtYtd, "
					+ "dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				default :
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			return selectFields;
		}

		/// <summary />
		protected override string GetWhereClause()
		{
			string retVal = base.GetWhereClause();
			// Matches the row by its three key columns and by its previous audit stamp. Each stamp
			// condition also passes when the stored column is NULL. TIMESTAMPDIFF yields 0 when
			// the two values are less than one whole unit apart, so the date is compared in whole
			// days and the time in whole seconds. A row whose stamp no longer matches these values
			// is not found.
			string whereClause = "lCompId = ?WhlCompId AND lEmpId = ?WhlEmpId AND lDedId = ?WhlDedId"
			+ " AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) )"
			+ " AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

			// A base clause, if any, is kept and joined with AND; for example a base clause "x =
			// 1" gives "(x = 1) AND (lCompId = ?WhlCompId ...)".
			if (retVal == null || retVal.Length == 0)
				retVal = whereClause;
			else
				retVal = string.Format("({0}) AND ({1})", retVal, whereClause);
			return retVal;
		}
		#endregion

		/// <summary>
		/// Instance property for singleton access of the DLO.
		/// </summary>
		public static EmpDeductSumDLO Instance
		{
			get
			{
				// The first read creates the instance without any locking, and every read after
				// that returns the same object.
				if (s_DLO == null)
					s_DLO = new EmpDeductSumDLO();

				return s_DLO;
			}
		}
	}
}
