/*
 * Maps RcEntryGJDHO objects to rows of the tRCGen table, keyed by the single integer column lId
 * and carrying an audit stamp of date, time, user id and org id. The base class calls these
 * overrides to build SQL. For reads, SelectFieldsForGroup and FillDHOFromReader must list the same
 * columns in the same order. For inserts, GetInsertColumns and AddInsertCommandParametersForDHO
 * pair column names with ?-prefixed parameters. For updates, GetUpdateColumnsForGroup with
 * AddUpdateCommandParametersForDHO, and GetWhereClause with AddUpdateWhereParametersForDHO, work
 * the same way. Only group 0 is supported, and any other group number throws. One shared instance
 * is reached through Instance.
 */
using System;
using System.Text;
using System.Data;

using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
  public class RcEntryGJDLO : SimplyDLO
  {
    /// <summary>
    /// Created on first use by Instance and then shared by every caller.
    /// </summary>
    private static RcEntryGJDLO s_DLO;

    /// <summary>
    /// Protected, so instances come from Instance or from subclasses.
    /// </summary>
    protected RcEntryGJDLO()
    {
    }

    #region Properties

    /// <summary>
    /// Marks the entity as carrying an audit stamp; its four columns are the ones named in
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
        return "tRCGen";
      }
    }

    public override string PrimaryKeyColumnNames
    {
      get
      {
        return "lId";
      }
    }

    /// <summary>
    /// Order is date, time, user id, org id, the same order the audit columns take in every column
    /// list below.
    /// </summary>
    public override string RevisionColumnNames
    {
      get
      {
        return "dtASDate, tmASTime, sASUserId, sASOrgId";
      }
    }

    #endregion

    #region Abstract Methods

    public override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
    {
      return new RcEntryGJDHO();
    }

    /// <summary>
    /// Reads column 0 as the key, with 0 passed as the fallback, so any query feeding this must
    /// place lId first.
    /// </summary>
    public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
    {
      int id = GetInt32(reader, 0, 0);
      return new KeyInfo<int>(id);
    }

    /// <summary>
    /// Stores the id handed in by the base class into ID; a DHO of another type makes the cast
    /// throw InvalidCastException.
    /// </summary>
    protected override void AssignNextPID(EntityDHO dho, int nextID)
    {
      RcEntryGJDHO dhod = (RcEntryGJDHO)dho;
      dhod.ID = nextID;
    }

    protected override string ColumnNameFromEnum(Enum value)
    {
      string columnName = null;
      RcEntryGJProperty propertyName = (RcEntryGJProperty)value;
      // A property with no case leaves columnName null and returns null instead of throwing; the
      // four audit-stamp properties map to the revision columns.
      switch(propertyName)
      {
        case RcEntryGJProperty.ID:
          columnName = "lId";
          break;
          
        case RcEntryGJProperty.NextDue:
          columnName = "dtNextDue";
          break;
          
        case RcEntryGJProperty.RcEntryName:
          columnName = "sRCName";
          break;
          
        case RcEntryGJProperty.LastPosted:
          columnName = "dtLastPost";
          break;
          
        case RcEntryGJProperty.EndOfMonth:
          columnName = "bEndMonth";
          break;
          
        case RcEntryGJProperty.Frequency:
          columnName = "nFrequency";
          break;
          
        case RcEntryGJProperty.Comment:
          columnName = "sComment";
          break;
          
        case RcEntryGJProperty.Source:
          columnName = "sSource";
          break;
          
        case RcEntryGJProperty.ForeignCurrency:
          columnName = "bUseFCurr";
          break;
          
        case RcEntryGJProperty.CurrencyUsed:
          columnName = "lCurrncyId";
          break;
          
        case RcEntryGJProperty.ExchRate:
          columnName = "dExchRate";
          break;
          
        case RcEntryGJProperty.AlocToAll:
          columnName = "bAlocToAll";
          break;
          
        case RcEntryGJProperty.DateASDate:
          columnName = "dtASDate";
          break;
          
        case RcEntryGJProperty.TimeASTime:
          columnName = "tmASTime";
          break;
          
        case RcEntryGJProperty.AuditStamp_UserId:
          columnName = "sASUserId";
          break;
          
        case RcEntryGJProperty.AuditStamp_OrgId:
          columnName = "sASOrgId";
          break;
          
      }
      return (columnName);
    }

    /// <summary>
    /// Creates and types one parameter holding the DHO's current value for the property in
    /// sortOrder, then adds it under the given name and returns it. Booleans go out as DbType.Byte.
    /// String parameters get Size set to the current length, e.g. a 12-character name gives Size
    /// 12. Any property not listed throws InvalidCastException.
    /// </summary>
    protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, 
        PropertySortOrder sortOrder, EntityDHO dho)
    {
      RcEntryGJDHO dhod = (RcEntryGJDHO)dho;
      IDbDataParameter param = command.CreateParameter();
      RcEntryGJProperty propertyName = (RcEntryGJProperty)sortOrder.Property;
      switch (propertyName)
      {
        case RcEntryGJProperty.ID:
          param.Value = dhod.ID;
          param.DbType = DbType.Int32;
          break;
          
        case RcEntryGJProperty.NextDue:
          param.Value = dhod.NextDue;
          param.DbType = DbType.DateTime;
          break;
          
        case RcEntryGJProperty.RcEntryName:
          param.Value = dhod.RcEntryName;
          param.DbType = DbType.String;
          param.Size = dhod.RcEntryName.Length;
          break;
          
        case RcEntryGJProperty.LastPosted:
          param.Value = dhod.LastPosted;
          param.DbType = DbType.DateTime;
          break;
          
        case RcEntryGJProperty.EndOfMonth:
          param.Value = dhod.EndOfMonth;
          param.DbType = DbType.Byte;
          break;
          
        case RcEntryGJProperty.Frequency:
          param.Value = dhod.Frequency;
          param.DbType = DbType.Int16;
          break;
          
        case RcEntryGJProperty.Comment:
          param.Value = dhod.Comment;
          param.DbType = DbType.String;
          param.Size = dhod.Comment.Length;
          break;
          
        case RcEntryGJProperty.Source:
          param.Value = dhod.Source;
          param.DbType = DbType.String;
          param.Size = dhod.Source.Length;
          break;
          
        case RcEntryGJProperty.ForeignCurrency:
          param.Value = dhod.ForeignCurrency;
          param.DbType = DbType.Byte;
          break;
          
        case RcEntryGJProperty.CurrencyUsed:
          param.Value = dhod.CurrencyUsed;
          param.DbType = DbType.Int32;
          break;
          
        case RcEntryGJProperty.ExchRate:
          param.Value = dhod.ExchRate;
          param.DbType = DbType.Double;
          break;
          
        case RcEntryGJProperty.AlocToAll:
          param.Value = dhod.AlocToAll;
          param.DbType = DbType.Byte;
          break;
          
        case RcEntryGJProperty.DateASDate:
          // Audit values come from the DHO's AuditStamp object, not from fields of the DHO itself.
          param.Value = dhod.AuditStamp.Date;
          param.DbType = DbType.DateTime;
          break;
          
        case RcEntryGJProperty.TimeASTime:
          param.Value = dhod.AuditStamp.Time;
          param.DbType = DbType.DateTime;
          break;
          
        case RcEntryGJProperty.AuditStamp_UserId:
          param.Value = dhod.AuditStamp.UserId;
          param.DbType = DbType.String;
          param.Size = dhod.AuditStamp.UserId.Length;
          break;
          
        case RcEntryGJProperty.AuditStamp_OrgId:
          param.Value = dhod.AuditStamp.OrgId;
          param.DbType = DbType.String;
          param.Size = dhod.AuditStamp.OrgId.Length;
          break;
          
        default:
          throw new InvalidCastException("Unknown property given.");
      }
      // Name and Add come after the switch, so an unknown property throws before the command gains
      // a parameter.
      param.ParameterName = parameterName;
      command.Parameters.Add(param);
      return(param);
    }

    protected override String[] LookupKeyColumnNames(KeyInfoBase key)
    {
      // Only a KeyInfo<int> key maps to a column list, { "lId" }; any other key type is logged and
      // rejected with ArgumentException.
      String[] columnNames = null;
      if(key is KeyInfo<int>)
      {
        columnNames = new String[] { "lId" };
      }
      else
      {
        Log.Error(LogCategory.Application, "Bad key type given for RcEntryGJ");
        throw new ArgumentException("Unknown key type", "key");
      }
      return(columnNames);
    }
    
    protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
    {
      // The base fill runs first and moves currentColumn past any fields the base selected. The
      // sixteen columns are then read in exactly the SelectFieldsForGroup order, each read moving
      // currentColumn one place on. Nullable dates can stay null; 0, false or string.Empty are
      // passed as fallbacks for the rest.
      base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
      RcEntryGJDHO dho = (RcEntryGJDHO)baseDHO;
      switch (groupNumber)
      {
        case 0:
          dho.ID = EntityDLO.GetInt32(record, currentColumn++, 0);
          dho.NextDue = EntityDLO.GetNullableDateTime(record, currentColumn++);
          dho.RcEntryName = EntityDLO.GetString(record, currentColumn++, string.Empty);
          dho.LastPosted = EntityDLO.GetNullableDateTime(record, currentColumn++);
          dho.EndOfMonth = EntityDLO.GetBooleanByte(record, currentColumn++, false);
          // Read as Int16 and cast straight to RC_FREQUENCY_TYPES; the number is not checked
          // against the enum's members.
          dho.Frequency = (RC_FREQUENCY_TYPES)EntityDLO.GetInt16(record, currentColumn++);
          dho.Comment = EntityDLO.GetString(record, currentColumn++, string.Empty);
          dho.Source = EntityDLO.GetString(record, currentColumn++, string.Empty);
          dho.ForeignCurrency = EntityDLO.GetBooleanByte(record, currentColumn++, false);
          dho.CurrencyUsed = EntityDLO.GetInt32(record, currentColumn++, 0);
          dho.ExchRate = EntityDLO.GetDouble(record, currentColumn++, 0d);
          dho.AlocToAll = EntityDLO.GetBooleanByte(record, currentColumn++, false);
          dho.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
          dho.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
          dho.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, string.Empty);
          dho.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, string.Empty);
          // Set after every assignment, so the freshly read object ends up unchanged whatever the
          // setters above recorded.
          dho.IsUnchanged = true;
          break;
        default:
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
      }
    }
    
    protected override string SelectFieldsForGroup(int groupNumber)
    {
      // Joins this group's columns onto the base text, adding ", " only when that text is
      // non-empty. The line break and spaces inside the literal are just whitespace to SQL.
      string fields = base.SelectFieldsForGroup(groupNumber);
      if (fields != (null) && fields.Length > 0)
      {
        fields += ", ";
      }
      switch (groupNumber)
      {
        case 0:
          fields += "lId, dtNextDue, sRCName, dtLastPost, bEndMonth, nFrequency, sComment, sSource, bUseFCurr, lCurrncyId, dExchRate, \r\n                        bAlocToAll, dtASDate, tmASTime, sASUserId, sASOrgId";
          break;
        default:
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
      }
      return(fields);
    }
    
    protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
    {
      // Uses the same joining rule as SelectFieldsForGroup, but on both builders so names and
      // placeholders stay aligned. Each column has a placeholder of the same name with a "?"
      // prefix, and these must match the names AddInsertCommandParametersForDHO binds.
      base.GetInsertColumns(columnNames, paramStr);
      if (columnNames.Length > 0)
      {
        columnNames.Append(", ");
        paramStr.Append(", ");
      }
      columnNames.Append("lId, dtNextDue, sRCName, dtLastPost, bEndMonth, nFrequency, sComment, sSource, bUseFCurr, lCurrncyId, dExchRate, bAlocToAll, dtASDate, tmASTime, sASUserId, sASOrgId");
      paramStr.Append("?lId, ?dtNextDue, ?sRCName, ?dtLastPost, ?bEndMonth, ?nFrequency, ?sComment, ?sSource, ?bUseFCurr, ?lCurrncyId, ?dExchRate, ?bAlocToAll, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
    }
    
    protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
      RcEntryGJDHO dho = (RcEntryGJDHO)baseDHO;
      // The stamp is advanced with PreIncrement before its four fields are read into parameters
      // below, so the row is written with the advanced values.
      dho.AuditStamp.PreIncrement();
      EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
      EntityDLO.AddParameter(command, isReusingCmd, "?dtNextDue", DbType.DateTime, dho.NextDue);
      EntityDLO.AddParameter(command, isReusingCmd, "?sRCName", DbType.String, dho.RcEntryName);
      EntityDLO.AddParameter(command, isReusingCmd, "?dtLastPost", DbType.DateTime, dho.LastPosted);
      EntityDLO.AddParameter(command, isReusingCmd, "?bEndMonth", DbType.Byte, dho.EndOfMonth);
      // Frequency is cast to short to match DbType.Int16 and the column read back as Int16.
      EntityDLO.AddParameter(command, isReusingCmd, "?nFrequency", DbType.Int16, (short)dho.Frequency);
      EntityDLO.AddParameter(command, isReusingCmd, "?sComment", DbType.String, dho.Comment);
      EntityDLO.AddParameter(command, isReusingCmd, "?sSource", DbType.String, dho.Source);
      EntityDLO.AddParameter(command, isReusingCmd, "?bUseFCurr", DbType.Byte, dho.ForeignCurrency);
      EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, dho.CurrencyUsed);
      EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, dho.ExchRate);
      EntityDLO.AddParameter(command, isReusingCmd, "?bAlocToAll", DbType.Byte, dho.AlocToAll);
      EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
      EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
      EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
      EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
    }
    
    protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, 
        DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
      RcEntryGJDHO dho = (RcEntryGJDHO)baseDHO;
      // Only group 0 advances the stamp. Any other group reaches the default case and throws,
      // after the base class has already added its parameters.
      if (groupNumber == 0)
      {
        dho.AuditStamp.PreIncrement();
      }
      switch (groupNumber)
      {
        case 0:
          EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
          EntityDLO.AddParameter(command, isReusingCmd, "?dtNextDue", DbType.DateTime, dho.NextDue);
          EntityDLO.AddParameter(command, isReusingCmd, "?sRCName", DbType.String, dho.RcEntryName);
          EntityDLO.AddParameter(command, isReusingCmd, "?dtLastPost", DbType.DateTime, dho.LastPosted);
          EntityDLO.AddParameter(command, isReusingCmd, "?bEndMonth", DbType.Byte, dho.EndOfMonth);
          EntityDLO.AddParameter(command, isReusingCmd, "?nFrequency", DbType.Int16, (short)dho.Frequency);
          EntityDLO.AddParameter(command, isReusingCmd, "?sComment", DbType.String, dho.Comment);
          EntityDLO.AddParameter(command, isReusingCmd, "?sSource", DbType.String, dho.Source);
          EntityDLO.AddParameter(command, isReusingCmd, "?bUseFCurr", DbType.Byte, dho.ForeignCurrency);
          EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, dho.CurrencyUsed);
          EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, dho.ExchRate);
          EntityDLO.AddParameter(command, isReusingCmd, "?bAlocToAll", DbType.Byte, dho.AlocToAll);
          EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
          EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
          EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
          EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
          break;
        default:
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
      }
    }
    
    protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
      RcEntryGJDHO dho = (RcEntryGJDHO)baseDHO;
      // Binds the Wh-prefixed names used in GetWhereClause: the id and the four fields of
      // PrevAuditStamp. groupNumber is not checked here, so the same five values are bound for any
      // group.
      EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID);
      EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
      EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
      EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
      EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
    }
    
    protected override string GetUpdateColumnsForGroup(int groupNumber)
    {
      // Builds "column = ?column" pairs for all sixteen columns, lId included, joined to the base
      // text with ", " when that text is non-empty. Placeholder names must match those bound in
      // AddUpdateCommandParametersForDHO.
      string columnNames = base.GetUpdateColumnsForGroup(groupNumber);
      if (columnNames != (null) && columnNames.Length > 0)
      {
        columnNames += ", ";
      }
      switch (groupNumber)
      {
        case 0:
          columnNames += "lId = ?lId, dtNextDue = ?dtNextDue, sRCName = ?sRCName, dtLastPost = ?dtLastPost, bEndMonth = ?bEndMonth, nFrequency = ?nFrequency, sComment = ?sComment, sSource = ?sSource, bUseFCurr = ?bUseFCurr, lCurrncyId = ?lCurrncyId, dExchRate = ?dExchRate, bAlocToAll = ?bAlocToAll, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
          break;
        default:
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
      }
      return(columnNames);
    }
    
    protected override string GetWhereClause()
    {
      string fieldStr = base.GetWhereClause();
      // A row matches only by lId and by audit columns that agree with the previous stamp. Dates
      // must be 0 days apart by TIMESTAMPDIFF, times 0 seconds apart, and user and org ids equal.
      // A NULL in any stored audit column counts as a match. If the stored stamp changed after
      // PrevAuditStamp was taken, no row matches.
      string keyHack = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
      // An empty or null base clause is replaced outright. Otherwise both clauses are
      // parenthesised and joined, e.g. "a = 1" becomes "(a = 1) AND (lId = ?WhlId AND ...)".
      if(fieldStr == (null) || fieldStr.Length == 0)
      {
        fieldStr = keyHack;
      }
      else
      {
        fieldStr = string.Format("({0}) AND ({1})",fieldStr, keyHack);
      }
      return(fieldStr);
    }

    #endregion

    #region Singleton

    public static RcEntryGJDLO Instance
    {
      get
      {
        // The instance is created on the first access, and later calls return that same object.
        if (s_DLO == (null))
        {
          s_DLO = new RcEntryGJDLO();
        }
        return(s_DLO);
      }
    }
    
    #endregion
  }
}
