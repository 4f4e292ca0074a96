/*
 * Maps GenJourMiscDHO objects to rows of the tGJMsc table, keyed by JEntID and CompId;
 * GenJourMiscDHODataSource names GenJourMiscDLO.Instance as its DLO. Only group 0 exists, holding
 * lJEntID, bAlocToAll and lCompId, and the select list, reader fill, insert and update builders
 * must keep that column order and those parameter names in step. The AllocToAll flag is read
 * through GetBooleanByte and written as a Byte. Updates match on the key alone, with no
 * audit-stamp check.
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
  /// This is the GenJourMiscDLO class.
  /// </summary>
  public class GenJourMiscDLO : SimplyDLO
  {
    protected GenJourMiscDLO()
    {
    }

    public override string TableName
    {
      get { return "tGJMsc"; }
    }

    public override string PrimaryKeyColumnNames
    {
      get { return "lJEntID, lCompId"; }
    }

    /// <summary>
    /// No revision columns are listed, and this class handles no audit stamp anywhere.
    /// </summary>
    public override string RevisionColumnNames
    {
      get { return ""; }
    }

    public override EntityDHO CreateDHO()
    {
      return new GenJourMiscDHO();
    }

    /// <summary>
    /// Reads ordinals 0 and 1 as the two Int32 key values, so the record must begin with lJEntID
    /// and then lCompId.
    /// </summary>
    public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
    {
      int jEntID = GetInt32(reader, 0);
      int compId = GetInt32(reader, 1);

      return new KeyInfo<Simply.DataAccess.KeyInfoWrapper.GJMscKey>(new Simply.DataAccess.KeyInfoWrapper.GJMscKey(jEntID, compId));
    }
  
    /// <summary>
    /// The AllocToAll property maps to the column bAlocToAll. An unmapped value returns null rather
    /// than throwing.
    /// </summary>
    protected override string ColumnNameFromEnum(Enum value)
    {
      string ret = null;

      d.GenJourMiscProperty key = (d.GenJourMiscProperty)value;
      switch(key)
      {
        case d.GenJourMiscProperty.JEntID:
          ret = "lJEntID";
          break;
        case d.GenJourMiscProperty.AllocToAll:
          ret = "bAlocToAll";
          break;
        case d.GenJourMiscProperty.CompId:
          ret = "lCompId";
          break;
      }

      return ret;
    }

    /// <summary>
    /// Creates one parameter for the property in sortOrder.Property, carrying the DHO's value and
    /// DbType, then names it, adds it to the command and returns it. AllocToAll goes out as a Byte.
    /// Unlisted properties throw InvalidCastException.
    /// </summary>
    protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, 
      EntityDHO dho)
    {
      GenJourMiscDHO genjourmiscDHO = (GenJourMiscDHO)dho;
      IDbDataParameter parmToAppendTo = command.CreateParameter();
      d.GenJourMiscProperty key = (d.GenJourMiscProperty)sortOrder.Property;
      switch(key)
      {
        case d.GenJourMiscProperty.JEntID:
          parmToAppendTo.Value = genjourmiscDHO.JEntID;
          parmToAppendTo.DbType = DbType.Int32;
          break;
        case d.GenJourMiscProperty.AllocToAll:
          parmToAppendTo.Value = genjourmiscDHO.AllocToAll;
          parmToAppendTo.DbType = DbType.Byte;
          break;
        case d.GenJourMiscProperty.CompId:
          parmToAppendTo.Value = genjourmiscDHO.CompId;
          parmToAppendTo.DbType = DbType.Int32;
          break;
        default:
          throw new InvalidCastException("Unknown property given.");
      }
      parmToAppendTo.ParameterName = parameterName;
      command.Parameters.Add(parmToAppendTo);
      return parmToAppendTo;
    }

    /// <summary>
    /// Accepts only a KeyInfo that wraps GJMscKey. Other key types are logged and then rejected
    /// with ArgumentException.
    /// </summary>
    protected override string[] LookupKeyColumnNames(KeyInfoBase key)
    {
      string[] ret = null;
 
      if (key is KeyInfo<Simply.DataAccess.KeyInfoWrapper.GJMscKey>)
      {
        ret = new string[] {
          "lJEntID", 
          "lCompId"};
      }
      else
      {
        Log.Error(LogCategory.DebugMsg, "Bad key type given for GenJourMisc");
        throw new ArgumentException("Unknown key type", "key");
      }

      return ret;
    }

    /// <summary>
    /// After the base call, reads the three group-0 columns in SelectFieldsForGroup order, moving
    /// currentColumn forward by one per read.
    /// </summary>
    protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
    {
      base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

      GenJourMiscDHO genjourmiscDHO = (GenJourMiscDHO)baseDHO;
      switch(groupNumber)
      {
        case 0:
          genjourmiscDHO.JEntID = GetInt32(record, currentColumn++);
          // GetBooleanByte turns the byte column into the boolean AllocToAll.
          genjourmiscDHO.AllocToAll = GetBooleanByte(record, currentColumn++);
          genjourmiscDHO.CompId = GetInt32(record, currentColumn++);
          // Set last, so the freshly loaded object is flagged unchanged.
          genjourmiscDHO.IsUnchanged = true;
          break;
        default:
          throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name)); 
      }
    }

    /// <summary>
    /// Adds ", " only when the base returned text, so an empty base gives exactly "lJEntID,
    /// bAlocToAll, lCompId". Groups other than 0 throw ApplicationException.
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
          fields += "lJEntID, bAlocToAll, lCompId";
          break;
        default:
          throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name)); 
      }
      
      return fields; 
    }

    /// <summary>
    /// Appends names and placeholders in step, with the separator on both only when the base
    /// already wrote columns. Each placeholder must match a parameter that
    /// AddInsertCommandParametersForDHO adds.
    /// </summary>
    protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
    {
      base.GetInsertColumns(columnNames, paramStr);
      if (columnNames.Length > 0)
      {
        columnNames.Append(", ");
        paramStr.Append(", ");
      }

      columnNames.Append("lJEntID, bAlocToAll, lCompId");
      paramStr.Append("?lJEntID, ?bAlocToAll, ?lCompId");
    }

    /// <summary>
    /// Unlike ForeignBankDLO, nothing is advanced before the values are read. The three values bind
    /// to the placeholders from GetInsertColumns.
    /// </summary>
    protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
      GenJourMiscDHO genjourmiscDHO = (GenJourMiscDHO)baseDHO;

      AddParameter(command, isReusingCmd, "?lJEntID", DbType.Int32, genjourmiscDHO.JEntID);
      AddParameter(command, isReusingCmd, "?bAlocToAll", DbType.Byte, genjourmiscDHO.AllocToAll);
      AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, genjourmiscDHO.CompId);
    }

    /// <summary>
    /// Supplies the SET parameters named in GetUpdateColumnsForGroup. Groups other than 0 throw
    /// ApplicationException.
    /// </summary>
    protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
      GenJourMiscDHO genjourmiscDHO = (GenJourMiscDHO)baseDHO;
      switch(groupNumber)
      {
        case 0:
          AddParameter(command, isReusingCmd, "?lJEntID", DbType.Int32, genjourmiscDHO.JEntID);
          AddParameter(command, isReusingCmd, "?bAlocToAll", DbType.Byte, genjourmiscDHO.AllocToAll);
          AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, genjourmiscDHO.CompId);
          break;
        default:
          throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name)); 
      }
    }

    /// <summary>
    /// The "Wh" prefix separates the key parameters that GetWhereClause uses from the SET
    /// parameters for the same columns. groupNumber is not used.
    /// </summary>
    protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
      GenJourMiscDHO genjourmiscDHO = (GenJourMiscDHO)baseDHO;
      AddParameter(command, isReusingCmd, "?WhlJEntID", DbType.Int32, genjourmiscDHO.JEntID);
      AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, genjourmiscDHO.CompId);
    }
    
    /// <summary>
    /// The SET list covers the key columns as well as bAlocToAll.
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
          sql += "lJEntID = ?lJEntID, bAlocToAll = ?bAlocToAll, lCompId = ?lCompId";
          break;
        default:
          throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name)); 
      }
      return sql;
    }

    /// <summary>
    /// Matches on the key only. A non-empty base clause becomes "(base) AND (lJEntID = ?WhlJEntID
    /// AND lCompId = ?WhlCompId)".
    /// </summary>
    protected override string GetWhereClause()
    {
      string whereClause = base.GetWhereClause();
      string myWhere = "lJEntID = ?WhlJEntID AND lCompId = ?WhlCompId";

      if ((whereClause == null) || (whereClause.Length == 0))
        whereClause = myWhere;
      else
        whereClause = string.Format("({0}) AND ({1})", whereClause, myWhere);

      return whereClause;
    }

    #region Singleton Interface

    private static GenJourMiscDLO s_DLO;

    /// <summary>
    /// Here is the Singleton Instance of the GenJourMiscDLO class.
    /// </summary>
    public static GenJourMiscDLO Instance
    {
      get
      {
        // Created on the first access of Instance and reused afterwards. The protected constructor
        // sends callers here.
        if (s_DLO == null)
        {
          s_DLO = new GenJourMiscDLO(); 
        }
        return s_DLO;
      }
    }

    #endregion
  }
}
