/*
 * Maps StatementDownloadDetailLineDHO objects to rows of tSDLine, keyed by the integer lId column,
 * through one shared instance. Group 0 is the only field group: the select list, the reader fill,
 * the insert column list and its parameters, and the update SET list and its parameters all name
 * the same nine columns in the same order, each appended after whatever the base class
 * contributes. Updates find their row with lId = ?WhlId, whose value
 * AddUpdateWhereParametersForDHO supplies. Any other group number throws ApplicationException, and
 * an unrecognised property or key type throws as well.
 */
namespace Sage.Simply.DataAccess
{
  using System;
  using System.Data;
  using System.Text;

  using Sage.DALRONO.RALNONO.Framework.Common;
  using Sage.DALRONO.RALNONO.Framework.DataAccess;

  using Sage.Simply.DataTypes;
  using Sage.Simply.DataTypes.PropertyEnums;

  /// <summary>Provides database access methods for <see cref="StatementDownloadDetailLine"/> entities.</summary>
  public class StatementDownloadDetailLineDLO : SimplyDLO
  {
    #region Singleton Methods

    /// <summary>Creates or returns an instance of <see cref="StatementDownloadDetailLineDLO"/>.</summary>
    public static StatementDownloadDetailLineDLO Instance
    {
      get
      {
        // Created on the first access and then reused for every later call.
        if (s_DLO == null)
          s_DLO = new StatementDownloadDetailLineDLO();

        return s_DLO;
      }
    }

    #endregion

    #region Constructors

    protected StatementDownloadDetailLineDLO()
    {
    }

    #endregion

    #region Schema related override methods

		/// <summary>Gets the database table name that DHOs will be stored in, mapped to, fetched from, etc.</summary>
		public override string TableName
		{
			get { return "tSDLine"; }
		}

    /// <summary>Column names used when filtering and ordering by primary key.</summary>
    public override string PrimaryKeyColumnNames
    {
      // Only lId identifies a row, matching the KeyInfo<int> key built from the DHO's Id.
      get { return "lId"; }
    }

    /// <summary>Columns names used for revisioning.</summary>
    public override string RevisionColumnNames
    {
      // Empty, so this table declares no revision columns.
      get { return ""; }
    }

    #endregion

    #region Factory related override methods

		/// <summary>Returns a new instance of the DHO associated with this DLO.</summary>
    public override EntityDHO CreateDHO()
    {
      return new StatementDownloadDetailLineDHO();
    }

    /// <summary>Given a data reader, returns an object representing the (database) key properties for the active record group.</summary>
    /// <param name="reader">The active data reader.</param>
    /// <returns>A KeyInfoBase instance representing the record's primary key columns.</returns>
    public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
    {
      // The key is read from column index 0, so lId is expected to be the record's first column;
      // default(int) is passed as the fallback value.
      int columnIdx = 0;
      int idVal = EntityDLO.GetInt32(reader, columnIdx, default(int));

      return new KeyInfo<int>(idVal);
    }

    protected override void AssignNextPID(EntityDHO dho, int nextID)
    {
      // Puts the supplied number into Id, the only key field, so the insert parameters later carry
      // it to lId.
      StatementDownloadDetailLineDHO StatementDownloadDetailLineDHO = (StatementDownloadDetailLineDHO)dho;
      StatementDownloadDetailLineDHO.Id = nextID;
    }

    protected override string ColumnNameFromEnum(Enum value)
    {
      // Starts as null and stays null for any property the switch does not list, so an unmatched
      // value returns null rather than throwing, unlike AppendValueParameter.
      string columnName = null;
      switch ((StatementDownloadDetailLineProperty)value)
      {
        case StatementDownloadDetailLineProperty.Id :
          columnName = "lId";
          break;
        case StatementDownloadDetailLineProperty.SDHdrId :
          columnName = "lSDHdrId";
          break;
        case StatementDownloadDetailLineProperty.Posted :
          columnName = "dtPosted";
          break;
        case StatementDownloadDetailLineProperty.Posted1 :
          // Posted1 maps to tmPosted, a second date-time column alongside dtPosted.
          columnName = "tmPosted";
          break;
        case StatementDownloadDetailLineProperty.Amount :
          columnName = "dAmount";
          break;
        case StatementDownloadDetailLineProperty.FITID :
          columnName = "sFITID";
          break;
        case StatementDownloadDetailLineProperty.TrnType :
          columnName = "nTrnType";
          break;
        case StatementDownloadDetailLineProperty.ChkRefNum :
          columnName = "sChkRefNum";
          break;
        case StatementDownloadDetailLineProperty.Desc :
          columnName = "sDesc";
          break;
      }

      return columnName;
    }

    protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
    {
      StatementDownloadDetailLineDHO StatementDownloadDetailLineDHO = (StatementDownloadDetailLineDHO)dho;
      IDbDataParameter parameter = command.CreateParameter();

      // The sort order's property picks both the value and the DbType; the parameter is named and
      // added to the command only after a known property matched, so the default branch throws
      // before anything is attached.
      switch ((StatementDownloadDetailLineProperty)sortOrder.Property)
      {
        case StatementDownloadDetailLineProperty.Id :
          parameter.Value = StatementDownloadDetailLineDHO.Id;
          parameter.DbType = DbType.Int32;
          break;
        case StatementDownloadDetailLineProperty.SDHdrId :
          parameter.Value = StatementDownloadDetailLineDHO.SDHdrId;
          parameter.DbType = DbType.Int32;
          break;
        case StatementDownloadDetailLineProperty.Posted :
          parameter.Value = StatementDownloadDetailLineDHO.Posted;
          parameter.DbType = DbType.DateTime;
          break;
        case StatementDownloadDetailLineProperty.Posted1 :
          parameter.Value = StatementDownloadDetailLineDHO.Posted1;
          parameter.DbType = DbType.DateTime;
          break;
        case StatementDownloadDetailLineProperty.Amount :
          parameter.Value = StatementDownloadDetailLineDHO.Amount;
          parameter.DbType = DbType.Double;
          break;
        case StatementDownloadDetailLineProperty.FITID :
          parameter.Value = StatementDownloadDetailLineDHO.FITID;
          parameter.DbType = DbType.String;
          // Size is the current string length, so a FITID of "ABC123" gives a Size of 6; the same
          // rule applies to ChkRefNum and Desc.
          parameter.Size = StatementDownloadDetailLineDHO.FITID.Length;
          break;
        case StatementDownloadDetailLineProperty.TrnType :
          parameter.Value = StatementDownloadDetailLineDHO.TrnType;
          parameter.DbType = DbType.Int16;
          break;
        case StatementDownloadDetailLineProperty.ChkRefNum :
          parameter.Value = StatementDownloadDetailLineDHO.ChkRefNum;
          parameter.DbType = DbType.String;
          parameter.Size = StatementDownloadDetailLineDHO.ChkRefNum.Length;
          break;
        case StatementDownloadDetailLineProperty.Desc :
          parameter.Value = StatementDownloadDetailLineDHO.Desc;
          parameter.DbType = DbType.String;
          parameter.Size = StatementDownloadDetailLineDHO.Desc.Length;
          break;
        default :
          throw new InvalidCastException("Unknown property given.");
      }

      parameter.ParameterName = parameterName;
      command.Parameters.Add(parameter);
      return parameter;
    }

    protected override string[] LookupKeyColumnNames(KeyInfoBase key)
    {
      string[] columnNames;
      // Only a KeyInfo<int> is accepted; any other key type is logged as an error and rejected
      // with ArgumentException.
      if (key is KeyInfo<int>)
      {
        columnNames = new string[1] { "lId" };
      }
      else
      {
        Log.Error(LogCategory.Application, "Bad key type given for StatementDownloadDetailLine");
        throw new ArgumentException("Unknown key type", "key");
      }
      return columnNames;
    }

    protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
    {
      // The base call runs first and moves currentColumn past its own columns, so reading here
      // starts where it stopped.
      base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

      StatementDownloadDetailLineDHO StatementDownloadDetailLineDHO = (StatementDownloadDetailLineDHO)baseDHO;
      switch (groupNumber)
      {
        case 0:
          // Each read moves currentColumn on by one in the order SelectFieldsForGroup lists the
          // columns; the int, double and short reads pass zero as their fallback, the strings pass
          // String.Empty, and the two dates use the nullable reader.
          StatementDownloadDetailLineDHO.Id = GetInt32(record, currentColumn++, default(int));
          StatementDownloadDetailLineDHO.SDHdrId = GetInt32(record, currentColumn++, default(int));
          StatementDownloadDetailLineDHO.Posted = GetNullableDateTime(record, currentColumn++);
          StatementDownloadDetailLineDHO.Posted1 = GetNullableDateTime(record, currentColumn++);
          StatementDownloadDetailLineDHO.Amount = GetDouble(record, currentColumn++, default(double));
          StatementDownloadDetailLineDHO.FITID = GetString(record, currentColumn++, String.Empty);
          StatementDownloadDetailLineDHO.TrnType = GetInt16(record, currentColumn++, default(short));
          StatementDownloadDetailLineDHO.ChkRefNum = GetString(record, currentColumn++, String.Empty);
          StatementDownloadDetailLineDHO.Desc = GetString(record, currentColumn++, String.Empty);
          break;
        default:
          throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
      }
      // Set after all the setters above, so a freshly loaded row is not treated as an edit.
      StatementDownloadDetailLineDHO.IsUnchanged = true; // Fresh from DB
    }

    protected override string SelectFieldsForGroup(int groupNumber)
    {
      string columns = base.SelectFieldsForGroup(groupNumber);
      // The separator is added only when the base list is non-empty: a null or empty base result
      // gives "lId, lSDHdrId, ...", while a base result of "x" gives "x, lId, lSDHdrId, ...".
      if (columns != null && columns.Length > 0)
        columns += ", ";
      switch (groupNumber)
      {
        case 0:
          // FillDHOFromReader consumes columns in exactly this order; reordering one without the
          // other assigns values to the wrong properties.
          columns += "lId, lSDHdrId, dtPosted, tmPosted, dAmount, sFITID, nTrnType, sChkRefNum, sDesc";
          break;
        default:
          throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
      }
      return columns;
    }

    protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
    {
      base.GetInsertColumns(columnNames, paramStr);

      // Both builders get a separator when the base has already written columns, keeping names and
      // placeholders as parallel lists.
      if (columnNames.Length > 0)
      {
        columnNames.Append(", ");
        paramStr.Append(", ");
      }

      // lId is included, so each insert writes the Id that AssignNextPID stored; each placeholder
      // pairs with the column in the same position.
      columnNames.Append("lId, lSDHdrId, dtPosted, tmPosted, dAmount, sFITID, nTrnType, sChkRefNum, sDesc");
      paramStr.Append("?lId, ?lSDHdrId, ?dtPosted, ?tmPosted, ?dAmount, ?sFITID, ?nTrnType, ?sChkRefNum, ?sDesc");
    }

    protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

      StatementDownloadDetailLineDHO StatementDownloadDetailLineDHO = (StatementDownloadDetailLineDHO)baseDHO;

      // The parameter names must match the ?-placeholders built in GetInsertColumns, and
      // isReusingCmd is passed on to AddParameter for each one.
      AddParameter(command, isReusingCmd, "?lId", DbType.Int32, StatementDownloadDetailLineDHO.Id);
      AddParameter(command, isReusingCmd, "?lSDHdrId", DbType.Int32, StatementDownloadDetailLineDHO.SDHdrId);
      AddParameter(command, isReusingCmd, "?dtPosted", DbType.DateTime, StatementDownloadDetailLineDHO.Posted);
      AddParameter(command, isReusingCmd, "?tmPosted", DbType.DateTime, StatementDownloadDetailLineDHO.Posted1);
      AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, StatementDownloadDetailLineDHO.Amount);
      AddParameter(command, isReusingCmd, "?sFITID", DbType.String, StatementDownloadDetailLineDHO.FITID);
      AddParameter(command, isReusingCmd, "?nTrnType", DbType.Int16, StatementDownloadDetailLineDHO.TrnType);
      AddParameter(command, isReusingCmd, "?sChkRefNum", DbType.String, StatementDownloadDetailLineDHO.ChkRefNum);
      AddParameter(command, isReusingCmd, "?sDesc", DbType.String, StatementDownloadDetailLineDHO.Desc);
    }

    protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

      StatementDownloadDetailLineDHO StatementDownloadDetailLineDHO = (StatementDownloadDetailLineDHO)baseDHO;
      switch (groupNumber)
      {
        case 0:
          // lId also appears in the SET list and takes the same Id value as the WHERE parameter
          // ?WhlId, so the key is rewritten with its current value.
          AddParameter(command, isReusingCmd, "?lId", DbType.Int32, StatementDownloadDetailLineDHO.Id);
          AddParameter(command, isReusingCmd, "?lSDHdrId", DbType.Int32, StatementDownloadDetailLineDHO.SDHdrId);
          AddParameter(command, isReusingCmd, "?dtPosted", DbType.DateTime, StatementDownloadDetailLineDHO.Posted);
          AddParameter(command, isReusingCmd, "?tmPosted", DbType.DateTime, StatementDownloadDetailLineDHO.Posted1);
          AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, StatementDownloadDetailLineDHO.Amount);
          AddParameter(command, isReusingCmd, "?sFITID", DbType.String, StatementDownloadDetailLineDHO.FITID);
          AddParameter(command, isReusingCmd, "?nTrnType", DbType.Int16, StatementDownloadDetailLineDHO.TrnType);
          AddParameter(command, isReusingCmd, "?sChkRefNum", DbType.String, StatementDownloadDetailLineDHO.ChkRefNum);
          AddParameter(command, isReusingCmd, "?sDesc", DbType.String, StatementDownloadDetailLineDHO.Desc);
          break;
        default:
          throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
      }
    }

    protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

      StatementDownloadDetailLineDHO StatementDownloadDetailLineDHO = (StatementDownloadDetailLineDHO)baseDHO;

      // The distinct name ?WhlId keeps the WHERE value apart from the ?lId used in the SET list,
      // so both can be on one command.
      AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, StatementDownloadDetailLineDHO.Id);
    }

    protected override string GetUpdateColumnsForGroup(int groupNumber)
    {
      string columnsToUpdate = base.GetUpdateColumnsForGroup(groupNumber);
      
      // Same separator rule as SelectFieldsForGroup: ", " is added only when the base returned
      // some columns.
      if (columnsToUpdate != null && columnsToUpdate.Length > 0)
        columnsToUpdate += ", ";
      switch (groupNumber)
      {
        case 0:
          // Every ?name here needs a parameter of the same name from
          // AddUpdateCommandParametersForDHO.
          columnsToUpdate += "lId = ?lId, lSDHdrId = ?lSDHdrId, dtPosted = ?dtPosted, tmPosted = ?tmPosted, dAmount = ?dAmount, sFITID = ?sFITID, nTrnType = ?nTrnType, sChkRefNum = ?sChkRefNum, sDesc = ?sDesc";
          break;
        default:
          throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
      }

      return columnsToUpdate;
    }

    protected override string GetWhereClause()
    {
      string constraint = base.GetWhereClause();
      // With no base constraint the result is just "lId = ?WhlId"; with a base constraint "a = ?b"
      // it becomes "(a = ?b) AND (lId = ?WhlId)", where the parentheses stop an OR in the base
      // part from binding to the key test.
      string myConstraint = "lId = ?WhlId";

      if (constraint == null || constraint.Length == 0)
        constraint = myConstraint;
      else
        constraint = String.Format("({0}) AND ({1})", constraint, myConstraint);

      return constraint;
    }

    #endregion

    #region Private Member Data

    /// <summary>
    /// Holds the single instance handed out by Instance; null until the first access.
    /// </summary>
    private static StatementDownloadDetailLineDLO s_DLO;

    #endregion
  }
}
