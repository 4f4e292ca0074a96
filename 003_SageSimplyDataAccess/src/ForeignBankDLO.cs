/*
 * Maps ForeignBankDHO objects to rows of the tFrgnBnk table, keyed by module and currency id. The
 * framework base asks it for column lists, SQL fragments and command parameters by group number;
 * only group 0 exists, and any other group throws. SelectFieldsForGroup and FillDHOFromReader
 * share one column order, and the insert and update builders share parameter names with their SQL,
 * so a column change must touch all of them. Inserts and updates advance the audit stamp first,
 * and updates match on the previous stamp, so only a row whose stored stamp equals it, or is null,
 * is changed.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using d = Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
  /// <summary>
  /// This is the ForeignBankDLO class.
  /// </summary>
  public class ForeignBankDLO : SimplyDLO
  {
    /// <summary>
    /// Protected, so callers obtain the object through Instance, or a subclass creates it.
    /// </summary>
    protected ForeignBankDLO()
    {
    }

    /// <summary>
    /// True because the table carries the dtASDate, tmASTime, sASUserId and sASOrgId audit columns
    /// that the methods below read and write.
    /// </summary>
    public override Boolean HasAuditStamp
    {
      get { return true; }
    }

    public override string TableName
    {
      get { return "tFrgnBnk"; }
    }

    /// <summary>
    /// The key columns are given in the order GetKeyFromReader and LookupKeyColumnNames use them:
    /// module first, then currency id.
    /// </summary>
    public override string PrimaryKeyColumnNames
    {
      get { return "nModule, lCurrncyId"; }
    }

    public override string RevisionColumnNames
    {
      get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
    }

    public override EntityDHO CreateDHO()
    {
      return new ForeignBankDHO();
    }

    /// <summary>
    /// Reads ordinal 0 as the Int16 module and ordinal 1 as the Int32 currency id, so the record
    /// must begin with nModule and then lCurrncyId.
    /// </summary>
    public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
    {
      Int16 module = GetInt16(reader, 0);
      int currncyId = GetInt32(reader, 1);

      return new KeyInfo<Simply.DataAccess.KeyInfoWrapper.FrgnBnkKey>(new Simply.DataAccess.KeyInfoWrapper.FrgnBnkKey(module, currncyId));
    }
  
    /// <summary>
    /// Translates a ForeignBankProperty value to its column name. A value with no case here gives
    /// null rather than an exception, unlike AppendValueParameter.
    /// </summary>
    protected override string ColumnNameFromEnum(Enum value)
    {
      string ret = null;

      d.ForeignBankProperty key = (d.ForeignBankProperty)value;
      switch(key)
      {
        case d.ForeignBankProperty.Module:
          ret = "nModule";
          break;
        case d.ForeignBankProperty.CurrncyId:
          ret = "lCurrncyId";
          break;
        case d.ForeignBankProperty.AcctId:
          ret = "lAcctId";
          break;
        case d.ForeignBankProperty.AcctDptId:
          ret = "lAcctDptId";
          break;
        case d.ForeignBankProperty.AuditStamp_Date:
          ret = "dtASDate";
          break;
        case d.ForeignBankProperty.AuditStamp_Time:
          ret = "tmASTime";
          break;
        case d.ForeignBankProperty.AuditStamp_UserId:
          ret = "sASUserId";
          break;
        case d.ForeignBankProperty.AuditStamp_OrgId:
          ret = "sASOrgId";
          break;
      }

      return ret;
    }

    /// <summary>
    /// Builds one parameter from the DHO's value for the property in sortOrder.Property, with the
    /// matching DbType, then names it, adds it to the command and returns it. For strings, Size is
    /// the current value's length; for example, a five-character user id gives Size 5. An unlisted
    /// property throws InvalidCastException before anything is added.
    /// </summary>
    protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, 
      EntityDHO dho)
    {
      ForeignBankDHO foreignbankDHO = (ForeignBankDHO)dho;
      IDbDataParameter parmToAppendTo = command.CreateParameter();
      d.ForeignBankProperty key = (d.ForeignBankProperty)sortOrder.Property;
      switch(key)
      {
        case d.ForeignBankProperty.Module:
          parmToAppendTo.Value = foreignbankDHO.Module;
          parmToAppendTo.DbType = DbType.Int16;
          break;
        case d.ForeignBankProperty.CurrncyId:
          parmToAppendTo.Value = foreignbankDHO.CurrncyId;
          parmToAppendTo.DbType = DbType.Int32;
          break;
        case d.ForeignBankProperty.AcctId:
          parmToAppendTo.Value = foreignbankDHO.AcctId;
          parmToAppendTo.DbType = DbType.Int32;
          break;
        case d.ForeignBankProperty.AcctDptId:
          parmToAppendTo.Value = foreignbankDHO.AcctDptId;
          parmToAppendTo.DbType = DbType.Int32;
          break;
        case d.ForeignBankProperty.AuditStamp_Date:
          parmToAppendTo.Value = foreignbankDHO.AuditStamp.Date;
          parmToAppendTo.DbType = System.Data.DbType.DateTime;
          break;
        case d.ForeignBankProperty.AuditStamp_Time:
          parmToAppendTo.Value = foreignbankDHO.AuditStamp.Time;
          parmToAppendTo.DbType = System.Data.DbType.DateTime;
          break;
        case d.ForeignBankProperty.AuditStamp_UserId:
          parmToAppendTo.Value = foreignbankDHO.AuditStamp.UserId;
          parmToAppendTo.DbType = System.Data.DbType.String;
          parmToAppendTo.Size = foreignbankDHO.AuditStamp.UserId.Length;
          break;
        case d.ForeignBankProperty.AuditStamp_OrgId:
          parmToAppendTo.Value = foreignbankDHO.AuditStamp.OrgId;
          parmToAppendTo.DbType = System.Data.DbType.String;
          parmToAppendTo.Size = foreignbankDHO.AuditStamp.OrgId.Length;
          break;
        default:
          throw new InvalidCastException("Unknown property given.");
      }
      parmToAppendTo.ParameterName = parameterName;
      command.Parameters.Add(parmToAppendTo);
      return parmToAppendTo;
    }

    /// <summary>
    /// Accepts only a KeyInfo that wraps FrgnBnkKey and returns its two key columns. Any other key
    /// type is logged and then rejected with ArgumentException.
    /// </summary>
    protected override string[] LookupKeyColumnNames(KeyInfoBase key)
    {
      string[] ret = null;
 
      if (key is KeyInfo<Simply.DataAccess.KeyInfoWrapper.FrgnBnkKey>)
      {
        ret = new string[] {
          "nModule", 
          "lCurrncyId"};
      }
      else
      {
        Log.Error(LogCategory.DebugMsg, "Bad key type given for ForeignBank");
        throw new ArgumentException("Unknown key type", "key");
      }

      return ret;
    }

    /// <summary>
    /// The base call runs first and may advance currentColumn. After it, group 0 reads its eight
    /// columns in exactly the order SelectFieldsForGroup lists them, and each read moves
    /// currentColumn forward by one, so the caller's position ends past these columns.
    /// </summary>
    protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
    {
      base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

      ForeignBankDHO foreignbankDHO = (ForeignBankDHO)baseDHO;
      switch(groupNumber)
      {
        case 0:
          foreignbankDHO.Module = GetInt16(record, currentColumn++);
          foreignbankDHO.CurrncyId = GetInt32(record, currentColumn++);
          foreignbankDHO.AcctId = GetInt32(record, currentColumn++);
          foreignbankDHO.AcctDptId = GetInt32(record, currentColumn++);
          // The audit date and time are read as nullable values. The two audit strings pass
          // string.Empty as their default.
          foreignbankDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
          foreignbankDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
          foreignbankDHO.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
          foreignbankDHO.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
          // Set after all the property assignments, so the freshly loaded object is flagged
          // unchanged.
          foreignbankDHO.IsUnchanged = true;
          break;
        default:
          throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name)); 
      }
    }

    /// <summary>
    /// Appends this group's columns to what the base returns, adding the comma separator only when
    /// that part is non-empty. An empty base gives "nModule, ...", and a base of "x" gives "x,
    /// nModule, ...". Only group 0 is known; any other group throws ApplicationException.
    /// </summary>
    protected override string SelectFieldsForGroup(int groupNumber)
    {
      string fields = base.SelectFieldsForGroup(groupNumber);
      if (fields != null && fields.Length > 0) 
      {
        fields += ", ";
      }
      switch(groupNumber)
      {
        case 0:
          fields += "nModule, lCurrncyId, lAcctId, lAcctDptId, dtASDate, tmASTime, sASUserId, sASOrgId";
          break;
        default:
          throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name)); 
      }
      
      return fields; 
    }

    /// <summary>
    /// Appends column names and ?-prefixed placeholders to the two builders in step. The separator
    /// goes on both only when the base already wrote columns. Each placeholder must match a name
    /// that AddInsertCommandParametersForDHO adds.
    /// </summary>
    protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
    {
      base.GetInsertColumns(columnNames, paramStr);
      if (columnNames.Length > 0)
      {
        columnNames.Append(", ");
        paramStr.Append(", ");
      }

      columnNames.Append("nModule, lCurrncyId, lAcctId, lAcctDptId, dtASDate, tmASTime, sASUserId, sASOrgId");
      paramStr.Append("?nModule, ?lCurrncyId, ?lAcctId, ?lAcctDptId, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
    }

    protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
      ForeignBankDHO foreignbankDHO = (ForeignBankDHO)baseDHO;

      // Runs before the audit fields are read, so the inserted stamp holds whatever PreIncrement
      // leaves on AuditStamp.
      foreignbankDHO.AuditStamp.PreIncrement();

      AddParameter(command, isReusingCmd, "?nModule", DbType.Int16, foreignbankDHO.Module);
      AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, foreignbankDHO.CurrncyId);
      AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, foreignbankDHO.AcctId);
      AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, foreignbankDHO.AcctDptId);

      AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, foreignbankDHO.AuditStamp.Date);
      AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, foreignbankDHO.AuditStamp.Time);
      AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, foreignbankDHO.AuditStamp.UserId);
      AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, foreignbankDHO.AuditStamp.OrgId);
    }

    /// <summary>
    /// Supplies the SET parameters named in GetUpdateColumnsForGroup. PreIncrement runs only for
    /// group 0, before the audit fields are read; any other group throws without touching the
    /// stamp.
    /// </summary>
    protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
      ForeignBankDHO foreignbankDHO = (ForeignBankDHO)baseDHO;
      if (groupNumber == 0)
        foreignbankDHO.AuditStamp.PreIncrement();
      switch(groupNumber)
      {
        case 0:
          AddParameter(command, isReusingCmd, "?nModule", DbType.Int16, foreignbankDHO.Module);
          AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, foreignbankDHO.CurrncyId);
          AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, foreignbankDHO.AcctId);
          AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, foreignbankDHO.AcctDptId);
          AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, foreignbankDHO.AuditStamp.Date);
          AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, foreignbankDHO.AuditStamp.Time);
          AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, foreignbankDHO.AuditStamp.UserId);
          AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, foreignbankDHO.AuditStamp.OrgId);
          break;
        default:
          throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name)); 
      }
    }

    /// <summary>
    /// Adds the WHERE parameters that GetWhereClause refers to. The "Wh" prefix keeps them apart
    /// from the SET parameters for the same columns. The audit values come from PrevAuditStamp
    /// rather than the current stamp, and groupNumber is not consulted.
    /// </summary>
    protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
      ForeignBankDHO foreignbankDHO = (ForeignBankDHO)baseDHO;
      AddParameter(command, isReusingCmd, "?WhnModule", DbType.Int16, foreignbankDHO.Module);
      AddParameter(command, isReusingCmd, "?WhlCurrncyId", DbType.Int32, foreignbankDHO.CurrncyId);
      AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, foreignbankDHO.AuditStamp.PrevAuditStamp.Date);
      AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, foreignbankDHO.AuditStamp.PrevAuditStamp.Time);
      AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, foreignbankDHO.AuditStamp.PrevAuditStamp.UserId);
      AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, foreignbankDHO.AuditStamp.PrevAuditStamp.OrgId);
    }
    
    /// <summary>
    /// The SET list rewrites every column, including the two key columns, from the group-0
    /// parameters.
    /// </summary>
    protected override string GetUpdateColumnsForGroup(int groupNumber)
    {
      string sql = base.GetUpdateColumnsForGroup(groupNumber);
      if (sql != null && sql.Length > 0)
      {
        sql += ", ";
      }
      switch(groupNumber)
      {
        case 0:
          sql += "nModule = ?nModule, lCurrncyId = ?lCurrncyId, lAcctId = ?lAcctId, lAcctDptId = ?lAcctDptId, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
          break;
        default:
          throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name)); 
      }
      return sql;
    }

    /// <summary>
    /// Matches the row by key and by the previous audit stamp. TIMESTAMPDIFF compares the date in
    /// whole days and the time in whole seconds, so two dates 10 hours apart still give 0 and
    /// match. A NULL stored audit column matches any value. A non-empty base clause is combined as
    /// "(base) AND (this)".
    /// </summary>
    protected override string GetWhereClause()
    {
      string whereClause = base.GetWhereClause();
      string myWhere = "nModule = ?WhnModule AND lCurrncyId = ?WhlCurrncyId AND (dtASDate IS NULL OR " + 
        "0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR " +
        "0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

      if ((whereClause == null) || (whereClause.Length == 0))
        whereClause = myWhere;
      else
        whereClause = string.Format("({0}) AND ({1})", whereClause, myWhere);

      return whereClause;
    }

    #region Singleton Interface

    private static ForeignBankDLO s_DLO;

    /// <summary>
    /// Here is the Singleton Instance of the ForeignBankDLO class.
    /// </summary>
    public static ForeignBankDLO Instance
    {
      get
      {
        // Created on first access and then reused for every later call.
        if (s_DLO == null)
        {
          s_DLO = new ForeignBankDLO(); 
        }
        return s_DLO;
      }
    }

    #endregion
  }
}
