/*
 * Maps bill-of-materials rows of the tInvBOM table to InvBOMDHO objects and back by overriding
 * SimplyDLO hooks. For reads, SelectFieldsForGroup supplies the column list and FillDHOFromReader
 * must consume those columns in the same order. For inserts, GetInsertColumns pairs with
 * AddInsertCommandParametersForDHO, and the placeholder names must agree. For updates,
 * GetUpdateColumnsForGroup, AddUpdateCommandParametersForDHO, GetWhereClause and
 * AddUpdateWhereParametersForDHO work together. Field group 0 is the only group accepted, and
 * optimistic concurrency rests on the four audit-stamp columns being matched against the stamp the
 * object held before the save.
 */
using System;
using System.Data;
using System.Text;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    public class InvBOMDLO : SimplyDLO
  {
    /// <summary>
    /// The constructor is protected, so outside subclasses the shared object is obtained through
    /// Instance.
    /// </summary>
    protected InvBOMDLO() { }

    public override bool HasAuditStamp
    {
      get { return true; }
    }

    public override string TableName
    {
      get { return "tInvBOM"; }
    }

    /// <summary>
    /// The order lInventId then nLineNum matches the two columns GetKeyFromReader reads and the
    /// array LookupKeyColumnNames returns.
    /// </summary>
    public override string PrimaryKeyColumnNames
    {
      get { return "lInventId, nLineNum"; }
    }

    /// <summary>
    /// These are the four columns that the concurrency clause in GetWhereClause checks.
    /// </summary>
    public override string RevisionColumnNames
    {
      get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
    }

    public override EntityDHO CreateDHO()
    {
      return new InvBOMDHO();
    }

    public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
    {
      // Assumes the reader's first two columns are lInventId and nLineNum, in that order, with 0
      // passed as the default for each read.
      int invBldKey = EntityDLO.GetInt32(reader, 0, 0);
      short lineNum = EntityDLO.GetInt16(reader, 1, 0);
      return new KeyInfo<InvBOMKey>(new InvBOMKey(invBldKey, lineNum));
    }

    protected override string ColumnNameFromEnum(Enum value)
    {
      // Stays null for any property value not listed in the switch, so callers get null rather
      // than an exception for unmapped properties.
      string propName = null;
      InvBOMProperty property = (InvBOMProperty)value;
      switch (property)
      {
        case (InvBOMProperty.InventId): 
          propName = "lInventId";
          break;
        case (InvBOMProperty.LineNum): 
          propName = "nLineNum";
          break;
        case (InvBOMProperty.BldInvId): 
          propName = "lBldInvId";
          break;
        case (InvBOMProperty.Quantity): 
          propName = "dQuantity";
          break;
        case (InvBOMProperty.AuditStamp_Date):
          propName = "dtASDate";
          break;
        case (InvBOMProperty.AuditStamp_Time):
          propName = "tmASTime";
          break;
        case (InvBOMProperty.AuditStamp_UserId):
          propName = "sASUserId";
          break;
        case (InvBOMProperty.AuditStamp_OrgId):
          propName = "sASOrgId";
          break;
      }
      return propName;
    }

    protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName,
        PropertySortOrder sortOrder, EntityDHO dho)
    {
      // Each case sets Value and DbType from the matching DHO property; the name is set and the
      // parameter added only after the switch, so an unlisted property throws before anything is
      // added to the command.
      InvBOMDHO simpleDHO = (InvBOMDHO)dho;
      IDbDataParameter parameter = command.CreateParameter();

      InvBOMProperty property = (InvBOMProperty)sortOrder.Property;
      switch (property)
      {
        case (InvBOMProperty.InventId):
          {
            parameter.Value = simpleDHO.InventId;
            parameter.DbType = DbType.Int32;
          }
          break;
        case (InvBOMProperty.LineNum):
          {
            parameter.Value = simpleDHO.LineNum;
            parameter.DbType = DbType.Int16;
          }
          break;
        case (InvBOMProperty.BldInvId):
          {
            parameter.Value = simpleDHO.BldInvId;
            parameter.DbType = DbType.Int32;
          }
          break;
        case (InvBOMProperty.Quantity):
          {
            parameter.Value = simpleDHO.Quantity;
            parameter.DbType = DbType.Double;
          }
          break;
        case (InvBOMProperty.AuditStamp_Date):
          {
            parameter.Value = simpleDHO.AuditStamp.Date;
            parameter.DbType = DbType.DateTime;
          }
          break;
        case (InvBOMProperty.AuditStamp_Time):
          {
            parameter.Value = simpleDHO.AuditStamp.Time;
            parameter.DbType = DbType.DateTime;
          }
          break;
        case (InvBOMProperty.AuditStamp_UserId):
          {
            parameter.Value = simpleDHO.AuditStamp.UserId;
            parameter.DbType = DbType.String;
            // Size is the current length of the string, so a user id of 5 characters gives Size 5.
            parameter.Size = simpleDHO.AuditStamp.UserId.Length;
          }
          break;
        case (InvBOMProperty.AuditStamp_OrgId):
          {
            parameter.Value = simpleDHO.AuditStamp.OrgId;
            parameter.DbType = DbType.String;
            parameter.Size = simpleDHO.AuditStamp.OrgId.Length;
          }
          break;
        default:
          throw new InvalidCastException("Unknown property given.");
      }

      parameter.ParameterName = parameterName;
      command.Parameters.Add(parameter);
      return parameter;
    }

    protected override string[] LookupKeyColumnNames(KeyInfoBase key)
    {
      string[] keyColumnNames = null;
      if (key is KeyInfo<InvBOMKey>)
      {
        // Same two columns, in the same order, as PrimaryKeyColumnNames.
        keyColumnNames = new string[]
                {
                    "lInventId",
                    "nLineNum"
                };
      }
      else
      {
        // Any other key type, including a null key (for which the is test is false), is logged and
        // then rejected with ArgumentException.
        Log.Error(LogCategory.DataLogic, "Bad key type given for InvBOM");
        throw new ArgumentException("Unknown key type", "key");
      }
      return keyColumnNames;
    }

    protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO,
        ref int currentColumn)
    {
      // The base call runs first with currentColumn passed by ref, so the eight reads below start
      // wherever the base left the index; their order must match the list in SelectFieldsForGroup.
      base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
      InvBOMDHO simpleDHO = (InvBOMDHO)baseDHO;
      switch (groupNumber)
      {
        case (0):
          simpleDHO.InventId = EntityDLO.GetInt32(record, currentColumn++, 0);
          simpleDHO.LineNum = EntityDLO.GetInt16(record, currentColumn++, 0);
          simpleDHO.BldInvId = EntityDLO.GetInt32(record, currentColumn++, 0);
          simpleDHO.Quantity = EntityDLO.GetDouble(record, currentColumn++, 0);
          // The audit date and time are read as nullable, while numbers fall back to 0 and the two
          // id strings fall back to empty.
          simpleDHO.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
          simpleDHO.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
          simpleDHO.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, string.Empty);
          simpleDHO.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, string.Empty);
          // Marks the freshly loaded object as unchanged once every column is read.
          simpleDHO.IsUnchanged = true;
          return;
      }
      // Reached only for a group number other than 0, after the base call has already run.
      throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
          groupNumber.ToString(), GetType().Name));
    }

    protected override string SelectFieldsForGroup(int groupNumber)
    {
      // If the base returns "a, b", the result is "a, b, lInventId, ..."; a null or empty base
      // result gets no separator, and null += string yields just this column list.
      string selectFields = base.SelectFieldsForGroup(groupNumber);
      if (selectFields != null && selectFields.Length != 0)
      {
        selectFields += ", ";
      }

      switch (groupNumber)
      {
        case (0):
          selectFields += "lInventId, nLineNum, lBldInvId, dQuantity, dtASDate, tmASTime, sASUserId, sASOrgId";
          break;

        default:
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
              groupNumber.ToString(), GetType().Name));
      }
      return selectFields;
    }

    protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
    {
      // The comma keeps base columns and these in one list; each ?-prefixed placeholder here must
      // match a name bound in AddInsertCommandParametersForDHO.
      base.GetInsertColumns(columnNames, paramStr);
      if (columnNames.Length != 0)
      {
        columnNames.Append(", ");
        paramStr.Append(", ");
      }

      columnNames.Append("lInventId, nLineNum, lBldInvId, dQuantity, dtASDate, tmASTime, sASUserId, sASOrgId");
      paramStr.Append("?lInventId, ?nLineNum, ?lBldInvId, ?dQuantity, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
    }

    protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation,
        bool isReusingCmd)
    {
      base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
      InvBOMDHO simpleDHO = (InvBOMDHO)baseDHO;
      // PreIncrement runs before the stamp fields are bound, so the insert writes the stamp as it
      // stands after that call.
      simpleDHO.AuditStamp.PreIncrement();
      AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, simpleDHO.InventId);
      AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, simpleDHO.LineNum);
      AddParameter(command, isReusingCmd, "?lBldInvId", DbType.Int32, simpleDHO.BldInvId);
      AddParameter(command, isReusingCmd, "?dQuantity", DbType.Double, simpleDHO.Quantity);
      AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, simpleDHO.AuditStamp.Date);
      AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, simpleDHO.AuditStamp.Time);
      AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, simpleDHO.AuditStamp.UserId);
      AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, simpleDHO.AuditStamp.OrgId);
    }

    protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
        DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
      InvBOMDHO simpleDHO = (InvBOMDHO)baseDHO;
      // Only group 0 gets PreIncrement; any other group falls through the switch and throws, but
      // only after the base call has run.
      if (groupNumber == 0)
      {
        simpleDHO.AuditStamp.PreIncrement();
      }

      switch (groupNumber)
      {
        case (0):
          AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, simpleDHO.InventId);
          AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, simpleDHO.LineNum);
          AddParameter(command, isReusingCmd, "?lBldInvId", DbType.Int32, simpleDHO.BldInvId);
          AddParameter(command, isReusingCmd, "?dQuantity", DbType.Double, simpleDHO.Quantity);
          AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, simpleDHO.AuditStamp.Date);
          AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, simpleDHO.AuditStamp.Time);
          AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, simpleDHO.AuditStamp.UserId);
          AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, simpleDHO.AuditStamp.OrgId);
          return;
      }
      throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
          groupNumber.ToString(), GetType().Name));
    }

    protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
        DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
      InvBOMDHO simpleDHO = (InvBOMDHO)baseDHO;

      // The Wh-prefixed names feed the placeholders in GetWhereClause; key values come from the
      // object, but stamp values come from PrevAuditStamp, so the row must still carry the stamp
      // that was read before this save.
      AddParameter(command, isReusingCmd, "?WhlInventId", DbType.Int32, simpleDHO.InventId);
      AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, simpleDHO.LineNum);
      AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, simpleDHO.AuditStamp.PrevAuditStamp.Date);
      AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, simpleDHO.AuditStamp.PrevAuditStamp.Time);
      AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, simpleDHO.AuditStamp.PrevAuditStamp.UserId);
      AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, simpleDHO.AuditStamp.PrevAuditStamp.OrgId);
    }

    protected override string GetUpdateColumnsForGroup(int groupNumber)
    {
      string updateColumns = base.GetUpdateColumnsForGroup(groupNumber);
      if (updateColumns != null && updateColumns.Length != 0)
      {
        updateColumns += ", ";
      }

      switch (groupNumber)
      {
        case (0):
          // The key columns are also set, to the values currently held in the object.
          updateColumns += "lInventId = ?lInventId, nLineNum = ?nLineNum, lBldInvId = ?lBldInvId, dQuantity = ?dQuantity, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
          break;
        default:
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
              groupNumber.ToString(), GetType().Name));
      }
      return updateColumns;
    }

    protected override string GetWhereClause()
    {
      string whereClause = base.GetWhereClause();

      // Each stamp column passes if it is NULL or matches the previous stamp: dates by a zero
      // whole-day difference, times by a zero whole-second difference, and the two ids by
      // equality. For example, if another save changed sASUserId from user A to user B after this
      // object was loaded, sASUserId = ?WhsASUserId is false and the UPDATE matches no row.
      string concurrencyClause = "lInventId = ?WhlInventId AND nLineNum = ?WhnLineNum AND (dtASDate IS NULL OR 0 = "
          + "TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) "
          + "AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
      if (whereClause == null || whereClause.Length == 0)
      {
        whereClause = concurrencyClause;
      }
      else
      {
        // A non-empty base clause is kept and ANDed with this one, each in parentheses, so an OR
        // inside either part cannot bind across the other.
        whereClause = string.Format("({0}) AND ({1})", whereClause, concurrencyClause);
      }
      return whereClause;
    }

    private static InvBOMDLO s_DLO;
    public static InvBOMDLO Instance
    {
      get
      {
        // Created on first access and the same object is returned on every later access.
        if (s_DLO == null) s_DLO = new InvBOMDLO();
        return s_DLO;
      }
    }
  }
}
