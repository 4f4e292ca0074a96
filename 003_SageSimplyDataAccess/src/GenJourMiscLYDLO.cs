/*
 * Maps the tGJMscLY table, keyed on lJEntID plus lCompId, to GenJourMiscLYDHO through overrides
 * that supply column names, SQL fragments and command parameters to the shared data-access base.
 * SelectFieldsForGroup and FillDHOFromReader must list and read the same three columns in the same
 * order. GetInsertColumns names the placeholders that AddInsertCommandParametersForDHO fills, and
 * GetUpdateColumnsForGroup and GetWhereClause name those filled by the two update-parameter
 * methods. Column group 0 is the only one; the methods that switch on the group number throw for
 * any other. One shared instance is handed out through Instance.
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
/// GenJourMiscLY table, and performs CRUD operations
/// on this version of the table.</summary>
public class GenJourMiscLYDLO : SimplyDLO
{
	public override string TableName { get { return "tGJMscLY"; } }
	public override string PrimaryKeyColumnNames {get {return "lJEntID, lCompId"; }}
	/// <summary>
	/// No revision columns are listed, and the WHERE clause built below matches on the two key
	/// columns alone.
	/// </summary>
	public override string RevisionColumnNames {get {return ""; }}


	// Required so that clone operations work
	public override EntityDHO CreateDHO()
	{
		return new GenJourMiscLYDHO();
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
		// Reads record columns 0 and 1 as lJEntID and lCompId, so the record handed in must put
		// the key columns first, in that order; both are wrapped into one composite key.
		int lJEntID__1 = EntityDLO.GetInt32(reader, 0);
		int lCompId__2 = EntityDLO.GetInt32(reader, 1);
		KeyInfo<KeyInfoWrapper.GJMscLYKey> key= new KeyInfo<KeyInfoWrapper.GJMscLYKey>( new KeyInfoWrapper.GJMscLYKey(lJEntID__1, lCompId__2));
		return key;
	}

	protected override string ColumnNameFromEnum(Enum value)
	{
		string propertyName = null;
		// Enum values without a case fall through, and the method returns null.
		switch ((GenJourMiscLYProperty) value)
		{
			case GenJourMiscLYProperty.JEntID:
				propertyName = "lJEntID";
				break;
			case GenJourMiscLYProperty.AllocToAll:
				propertyName = "bAlocToAll";
				break;
			case GenJourMiscLYProperty.CompId:
				propertyName = "lCompId";
				break;
		}
		return propertyName;
	}

	protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
	{
		GenJourMiscLYDHO genjourmisclyDHO = (GenJourMiscLYDHO)dho;
		IDbDataParameter param = command.CreateParameter();
		// Binds the DHO's current value of the property in sortOrder under parameterName and adds
		// it to the command. AllocToAll goes as a byte, matching how FillDHOFromReader reads it
		// with GetBooleanByte; any other property throws InvalidCastException.
		switch ((GenJourMiscLYProperty)sortOrder.Property)
		{
			case GenJourMiscLYProperty.JEntID:
				param.Value = genjourmisclyDHO.JEntID;
				param.DbType = DbType.Int32;
				break;
			case GenJourMiscLYProperty.AllocToAll:
				param.Value = genjourmisclyDHO.AllocToAll;
				param.DbType = DbType.Byte;
				break;
			case GenJourMiscLYProperty.CompId:
				param.Value = genjourmisclyDHO.CompId;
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

		// Only the composite key type built in GetKeyFromReader is accepted; any other key is
		// logged and rejected with ArgumentException.
		if (key is KeyInfo<KeyInfoWrapper.GJMscLYKey>)
		{
			keyColumns = new string[2] { "lJEntID", "lCompId" };
		}
		else
		{
			Log.Error(LogCategory.Application, "Bad key type given for GenJourMiscLY");
			throw new ArgumentException("Unknown key type", "key");

		}
		return keyColumns;
	}
	protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
	{
		// bring in default revision columns
		base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

		// currentColumn is passed by ref, so these reads start wherever the base call left it, and
		// each read advances it by one in the order SelectFieldsForGroup lists the columns.
		GenJourMiscLYDHO dho = (GenJourMiscLYDHO)baseDHO;

		switch (groupNumber)
		{
			case 0:
				dho.JEntID = EntityDLO.GetInt32(record, currentColumn++); // not null, <none>, <none>
				dho.AllocToAll = EntityDLO.GetBooleanByte(record, currentColumn++, false); // not null, <none>, <none>
				dho.CompId = EntityDLO.GetInt32(record, currentColumn++); // not null, <none>, <none>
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

		// The separator is added only when the base supplied fields: an empty base gives "lJEntID,
		// bAlocToAll, lCompId", while a base of "x" gives "x, lJEntID, bAlocToAll, lCompId".
		if (fields != null && fields.Length > 0)
			fields += ", ";

		switch (groupNumber)
		{
			case 0:
				fields +=  "lJEntID, bAlocToAll, lCompId";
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

		columnNames.Append("lJEntID, bAlocToAll, lCompId");
		// Placeholders must line up position by position with the column names above and use the
		// names that AddInsertCommandParametersForDHO adds.
		paramStr.Append("?lJEntID, ?bAlocToAll, ?lCompId");
	}

	protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
	{
		base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

		GenJourMiscLYDHO dho = (GenJourMiscLYDHO)baseDHO;

		EntityDLO.AddParameter(command, isReusingCmd, "?lJEntID", System.Data.DbType.Int32, dho.JEntID);
		EntityDLO.AddParameter(command, isReusingCmd, "?bAlocToAll", System.Data.DbType.Byte, dho.AllocToAll);
		EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", System.Data.DbType.Int32, dho.CompId);
	}

	protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
	{
		base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

		GenJourMiscLYDHO dho = (GenJourMiscLYDHO)baseDHO;

		switch(groupNumber)
		{
			case 0:
				// The key columns are also written in the SET list, so their parameters are added
				// here as well as in the WHERE parameters.
				EntityDLO.AddParameter(command, isReusingCmd, "?lJEntID", System.Data.DbType.Int32, dho.JEntID);
				EntityDLO.AddParameter(command, isReusingCmd, "?bAlocToAll", System.Data.DbType.Byte, dho.AllocToAll);
				EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", System.Data.DbType.Int32, dho.CompId);
				break;
			default:
				throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		}
	}

	protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
	{
		base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

		GenJourMiscLYDHO dho = (GenJourMiscLYDHO)baseDHO;

		// The Wh prefix keeps these WHERE values apart from the SET values for the same two
		// columns; both sets are read from the DHO's current key.
		EntityDLO.AddParameter(command, isReusingCmd, "?WhlJEntID", System.Data.DbType.Int32, dho.JEntID);
		EntityDLO.AddParameter(command, isReusingCmd, "?WhlCompId", System.Data.DbType.Int32, dho.CompId);
	}

	protected override string GetUpdateColumnsForGroup(int groupNumber)
	{
		string columns = base.GetUpdateColumnsForGroup(groupNumber);

		if (columns != null && columns.Length > 0)
			columns += ", ";

		switch (groupNumber)
		{
			case 0:
				columns += "lJEntID = ?lJEntID, bAlocToAll = ?bAlocToAll, lCompId = ?lCompId";
				break;
			default:
				throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		}
		return columns;
	}

	protected override string GetWhereClause()
	{
		string clause = base.GetWhereClause();

		// Get more specific where clause for this version
		string whereClause = "lJEntID = ?WhlJEntID AND lCompId = ?WhlCompId";

		// Each side is parenthesised before joining, so an OR inside the base clause cannot bind
		// across the AND; a base of "a OR b" gives "(a OR b) AND (lJEntID = ?WhlJEntID AND lCompId
		// = ?WhlCompId)".
		if (clause==null || clause.Length == 0)
			clause = whereClause;
		else
			clause = String.Format("({0}) AND ({1})", clause, whereClause);
		return clause;
	}

	/// <summary>
	/// Singleton instance.
	/// </summary>
	public static GenJourMiscLYDLO Instance
	{
		get
		{
			// The instance is created on first access and reused after that; the protected
			// constructor keeps other classes from building their own.
			if(s_DLO==null)
			{
				s_DLO=new GenJourMiscLYDLO();
			}

			return s_DLO;
		}
	}

	// Reference to singleton instance
	private static GenJourMiscLYDLO s_DLO;

	protected GenJourMiscLYDLO() {} // force use as singleton

}
}
