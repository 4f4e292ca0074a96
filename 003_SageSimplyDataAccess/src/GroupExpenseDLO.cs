/*
 * Maps the tGrpExp table, keyed on lId and carrying four audit-stamp columns, to GroupExpenseDHO
 * through overrides that supply column names, SQL fragments and parameters to the shared
 * data-access base. Reads go through SelectFieldsForGroup and FillDHOFromReader, which must agree
 * on column order. Inserts pair GetInsertColumns with AddInsertCommandParametersForDHO, and
 * updates pair GetUpdateColumnsForGroup and GetWhereClause with the two update-parameter methods.
 * An update matches the row by lId and by the audit stamp held before the write, so a row whose
 * non-null stamp columns differ is not matched. Column group 0 is the only one supported.
 */
namespace Sage.Simply.DataAccess
{
	using System;
	using System.Text;
	using System.Data;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using Sage.Simply.DataTypes.PropertyEnums;


/// <summary>
/// This class defines version 0 of the
/// GroupExp table, and performs CRUD operations
/// on this version of the table.</summary>
public class GroupExpenseDLO : SimplyDLO
{
	public override bool HasAuditStamp { get { return true; } }
	public override string TableName { get { return "tGrpExp"; } }
	public override string PrimaryKeyColumnNames {get {return "lId"; }}
	/// <summary>
	/// These four columns form the audit stamp that FillDHOFromReader loads into AuditStamp and
	/// that GetWhereClause compares on update.
	/// </summary>
	public override string RevisionColumnNames {get {return "dtASDate, tmASTime, sASUserId, sASOrgId"; }}


	// Required so that clone operations work
	public override EntityDHO CreateDHO()
	{
		return new GroupExpenseDHO();
	}

	/// <summary>
	/// Returns the key information from the given entity.
	/// </summary>
	/// <remarks>
	/// Sub-classes intended to be used must override
	/// this method.
	/// </remarks>
	/// <param name="reader">The entity from which to get the key
	///   information.</param>
	/// <returns>The key information of the given entity.</returns>
	public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
	{
		// Reads only column 0 as lId, so the record handed in must have the key column first.
		int lId__1 = EntityDLO.GetInt32(reader, 0);
		KeyInfo<int> key= new KeyInfo<int>(lId__1);
		return key;
	}
	protected override void AssignNextPID(EntityDHO dho, int nextID)
	{
		// Writes the supplied id into ID, which AddInsertCommandParametersForDHO later sends as
		// ?lId.
		GroupExpenseDHO groupexpenseDHO = (GroupExpenseDHO)dho;

		groupexpenseDHO.ID = nextID;
	}

	protected override string ColumnNameFromEnum(Enum value)
	{
		string propertyName = null;
		// Enum values without a case return null.
		switch ((GroupExpenseProperty) value)
		{
			case GroupExpenseProperty.AuditStamp_Date:
				propertyName = "dtASDate";
				break;
			case GroupExpenseProperty.AuditStamp_Time:
				propertyName = "tmASTime";
				break;
			case GroupExpenseProperty.AuditStamp_UserId:
				propertyName = "sASUserId";
				break;
			case GroupExpenseProperty.AuditStamp_OrgId:
				propertyName = "sASOrgId";
				break;
			case GroupExpenseProperty.Desc:
				propertyName = "sDesc";
				break;
			case GroupExpenseProperty.DescF:
				propertyName = "sDescF";
				break;
			case GroupExpenseProperty.ID:
				propertyName = "lId";
				break;
		}
		return propertyName;
	}

	protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
	{
		GroupExpenseDHO groupexpenseDHO = (GroupExpenseDHO)dho;
		IDbDataParameter param = command.CreateParameter();
		// Binds the DHO's current value of the property in sortOrder. String parameters get a Size
		// equal to the current length, so a Desc of "Fuel" gives Size 4, and unknown properties
		// throw InvalidCastException.
		switch ((GroupExpenseProperty)sortOrder.Property)
		{
			case GroupExpenseProperty.AuditStamp_Date:
				param.Value = groupexpenseDHO.AuditStamp.Date;
				param.DbType = DbType.DateTime;
				break;
			case GroupExpenseProperty.AuditStamp_Time:
				param.Value = groupexpenseDHO.AuditStamp.Time;
				param.DbType = DbType.DateTime;
				break;
			case GroupExpenseProperty.AuditStamp_UserId:
				param.Value = groupexpenseDHO.AuditStamp.UserId;
				param.DbType = DbType.String;
				param.Size = groupexpenseDHO.AuditStamp.UserId.Length;
				break;
			case GroupExpenseProperty.AuditStamp_OrgId:
				param.Value = groupexpenseDHO.AuditStamp.OrgId;
				param.DbType = DbType.String;
				param.Size = groupexpenseDHO.AuditStamp.OrgId.Length;
				break;
			case GroupExpenseProperty.Desc:
				param.Value = groupexpenseDHO.Desc;
				param.DbType = DbType.String;
				param.Size = groupexpenseDHO.Desc.Length;
				break;
			case GroupExpenseProperty.DescF:
				param.Value = groupexpenseDHO.DescF;
				param.DbType = DbType.String;
				param.Size = groupexpenseDHO.DescF.Length;
				break;
			case GroupExpenseProperty.ID:
				param.Value = groupexpenseDHO.ID;
				param.DbType = DbType.Int32;
				break;
			default:
				throw new System.InvalidCastException("Unknown property given.");
		}
		param.ParameterName = parameterName;
		command.Parameters.Add(param);
		return param;
	}
	protected override string[] LookupKeyColumnNames(KeyInfoBase key)
	{
		// Here we map dynamically the keys
		// to the auto-increment keyword correctly
		string[] keyColumns = null;

		// Only KeyInfo<int> is accepted, which is the type built by GetKeyFromReader and by the
		// DHO's Key; other key types are logged and rejected.
		if (key is KeyInfo<int>)
		{
			keyColumns = new string[1] { "lId" };
		}
		else
		{
			Log.Error(LogCategory.Application, "Bad key type given for GroupExpense");
			throw new ArgumentException("Unknown key type", "key");

		}
		return keyColumns;
	}
	protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
	{
		// bring in default revision columns
		base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

		GroupExpenseDHO dho = (GroupExpenseDHO)baseDHO;

		// Reads seven columns in the exact order of SelectFieldsForGroup, starting where the
		// by-ref currentColumn was left by the base call. NULL strings become empty strings, while
		// the audit date and time are read as nullable values.
		switch (groupNumber)
		{
			case 0:
				dho.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++); // yes, <none>, <none>
				dho.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++); // yes, <none>, <none>
				dho.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, String.Empty); // yes, <none>, <none>
				dho.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, String.Empty); // yes, <none>, <none>
				dho.Desc = EntityDLO.GetString(record, currentColumn++, String.Empty); // yes, <none>, <none>
				dho.DescF = EntityDLO.GetString(record, currentColumn++, String.Empty); // yes, <none>, <none>
				dho.ID = EntityDLO.GetInt32(record, currentColumn++); // not null, <none>, <none>
				break;
			default:
				throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		}
		// Marks the freshly loaded entity unchanged, so the property sets above do not count as
		// edits.
		dho.IsUnchanged = true;
	}

	protected override string SelectFieldsForGroup(int groupNumber)
	{
		string fields = base.SelectFieldsForGroup(groupNumber); // bring in properties from parent group (revision settings)

		// Adds ", " only after non-empty base fields: an empty base yields just the seven columns,
		// while a base of "x" yields "x, dtASDate, ...".
		if (fields != null && fields.Length > 0)
			fields += ", ";

		switch (groupNumber)
		{
			case 0:
				fields +=  "dtASDate, tmASTime, sASUserId, sASOrgId, sDesc, sDescF, lId";
				break;
			default:
				throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		}
		return fields;
	}

	protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
	{
		base.GetInsertColumns(columnNames, paramStr);

		if (columnNames.Length > 0)
		{
			columnNames.Append (", ");
			paramStr.Append(", ");
		}

		columnNames.Append("lId, sDesc, sDescF, dtASDate, tmASTime, sASUserId, sASOrgId");
		// The insert order differs from the select order; what counts is that these placeholders
		// line up with the columns above and with the names added in
		// AddInsertCommandParametersForDHO.
		paramStr.Append("?lId, ?sDesc, ?sDescF, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
	}

	protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
	{
		base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

		GroupExpenseDHO dho = (GroupExpenseDHO)baseDHO;

		// PreIncrement runs before any audit field is read, so the inserted parameters carry the
		// stamp as it stands after that call.
		dho.AuditStamp.PreIncrement();
		EntityDLO.AddParameter(command, isReusingCmd, "?lId", System.Data.DbType.Int32, dho.ID);
		EntityDLO.AddParameter(command, isReusingCmd, "?sDesc", System.Data.DbType.String, dho.Desc);
		EntityDLO.AddParameter(command, isReusingCmd, "?sDescF", System.Data.DbType.String, dho.DescF);
		EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", System.Data.DbType.DateTime, dho.AuditStamp.Date);
		EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", System.Data.DbType.DateTime, dho.AuditStamp.Time);
		EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", System.Data.DbType.String, dho.AuditStamp.UserId);
		EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", System.Data.DbType.String, dho.AuditStamp.OrgId);
	}

	protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
	{
		base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

		GroupExpenseDHO dho = (GroupExpenseDHO)baseDHO;

		// Only group 0 calls PreIncrement, and it must come before the parameter reads below; the
		// WHERE parameters read PrevAuditStamp rather than AuditStamp.
		if (groupNumber==0)
			dho.AuditStamp.PreIncrement();

		switch(groupNumber)
		{
			case 0:
				EntityDLO.AddParameter(command, isReusingCmd, "?lId", System.Data.DbType.Int32, dho.ID);
				EntityDLO.AddParameter(command, isReusingCmd, "?sDesc", System.Data.DbType.String, dho.Desc);
				EntityDLO.AddParameter(command, isReusingCmd, "?sDescF", System.Data.DbType.String, dho.DescF);
				EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", System.Data.DbType.DateTime, dho.AuditStamp.Date);
				EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", System.Data.DbType.DateTime, dho.AuditStamp.Time);
				EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", System.Data.DbType.String, dho.AuditStamp.UserId);
				EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", System.Data.DbType.String, dho.AuditStamp.OrgId);
				break;
			default:
				throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		}
	}

	protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
	{
		base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

		GroupExpenseDHO dho = (GroupExpenseDHO)baseDHO;

		// WHERE values come from PrevAuditStamp and use the Wh prefix, so they stay apart from the
		// SET values for the same columns.
		EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", System.Data.DbType.Int32, dho.ID);
		EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", System.Data.DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
		EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", System.Data.DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
		EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", System.Data.DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
		EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", System.Data.DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
	}

	protected override string GetUpdateColumnsForGroup(int groupNumber)
	{
		string columns = base.GetUpdateColumnsForGroup(groupNumber);

		if (columns != null && columns.Length > 0)
			columns += ", ";

		switch (groupNumber)
		{
			case 0:
				columns += "lId = ?lId, sDesc = ?sDesc, sDescF = ?sDescF, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
				break;
			default:
				throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		}
		return columns;
	}

	protected override string GetWhereClause()
	{
		// The clause matches lId and then each audit column. A NULL stored column matches
		// anything, a stored date matches when TIMESTAMPDIFF in days from ?WhdtASDate is 0, and a
		// stored time matches when it is less than a second apart. For example, if the stored
		// sASUserId is "B" but the previous stamp holds "A", no row matches.
		string clause = base.GetWhereClause();

		// Get more specific where clause for this version
		string whereClause = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

		// Each side is parenthesised before joining, so the ORs inside the audit tests stay
		// grouped next to any base clause.
		if (clause==null || clause.Length == 0)
			clause = whereClause;
		else
			clause = String.Format("({0}) AND ({1})", clause, whereClause);
		return clause;
	}

	/// <summary>
	/// Singleton instance.
	/// </summary>
	public static GroupExpenseDLO Instance
	{
		get
		{
			// The instance is created on first access and reused after that; the protected
			// constructor keeps other classes from building their own.
			if(s_DLO==null)
			{
				s_DLO=new GroupExpenseDLO();
			}

			return s_DLO;
		}
	}

	// Reference to singleton instance
	private static GroupExpenseDLO s_DLO;

	protected GroupExpenseDLO() {} // force use as singleton

}
}
