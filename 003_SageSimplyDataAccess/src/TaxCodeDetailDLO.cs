using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
  /// <summary>
  /// Maps TaxCodeDetailDHO to the tTxCdDtl table; the column order written here must match the read
  /// and key helpers below.
  /// </summary>
  public class TaxCodeDetailDLO : SimplyDLO
  {
    // Singleton instance of this table's DLO
    private static TaxCodeDetailDLO s_DLO = null;

    /// <summary>
    /// Creates a new TaxCodeDetailDLO instance
    /// This method is used by the framework when mapping
    /// the TaxCodeDetailDHO to this table
    /// </summary>>
    protected TaxCodeDetailDLO()
    {
    }

    /// <summary>
    /// Gets the name of the associated table.
    /// </summary>
    public override String TableName
    {
      get { return "tTxCdDtl"; }
    }

    /// <summary>
    /// Gets the name of the primary key columns for the associated table.
    /// </summary>
    public override String PrimaryKeyColumnNames
    {
      // Must stay in the same order as the key columns read by GetKeyFromReader and
      // LookupKeyColumnNames.
      get { return "lTaxId, lTaxAuth, lFirstRev"; }
    }

    /// <summary>
    /// Gets the name of the revision columns for the associated table.
    /// </summary>
    public override String RevisionColumnNames
    {
      get { return ""; }
    }

    /// <summary>
    /// Create a strongly typed TaxCodeDetailDHO.
    /// </summary>
    /// <returns>The new TaxCodeDetailDHO.</returns>
    public override EntityDHO CreateDHO()
    {
      return new TaxCodeDetailDHO();
    }

    /// <summary>
    /// Gets a TxCdDtlKey key info object out of the given reader.
    /// </summary>
    /// <param name="reader">The reader to get the key fields from.</param>
    /// <returns>The key info object.</returns>
    public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
    {
      // Reads key columns by position 0 to 2, so the reader must return lTaxId, lTaxAuth,
      // lFirstRev first and in that order.
      Int32 lTaxId = GetInt32(reader, 0);
      Int32 lTaxAuth = GetInt32(reader, 1);
      Int32 lFirstRev = GetInt32(reader, 2);
      TxCdDtlKey infoWrapper = new TxCdDtlKey(lTaxId, lTaxAuth, lFirstRev);
      return new KeyInfo<TxCdDtlKey>(infoWrapper);
    }

    /// <summary>
    /// Transform the property enum value to the database column name.
    /// </summary>
    /// <param name="value">The property enum value.</param>
    /// <returns>The database column name.</returns>
    protected override String ColumnNameFromEnum(Enum value)
    {
      String columnName = null;

      // An unknown property leaves the name null rather than throwing, unlike
      // AppendValueParameter.
      switch ((TaxCodeDetailProperty)value)
      {
        case TaxCodeDetailProperty.TaxCodeId:
          columnName = "lTaxId";
          break;
        case TaxCodeDetailProperty.TaxAuthID:
          columnName = "lTaxAuth";
          break;
        case TaxCodeDetailProperty.FirstRev:
          columnName = "lFirstRev";
          break;
        case TaxCodeDetailProperty.LastRev:
          columnName = "lLastRev";
          break;
        case TaxCodeDetailProperty.Percent:
          columnName = "dPct";
          break;
        case TaxCodeDetailProperty.InPrice:
          columnName = "bInPrice";
          break;
        case TaxCodeDetailProperty.Refundable:
          columnName = "bRefundbl";
          break;
        case TaxCodeDetailProperty.Status:
          columnName = "nStatus";
          break;
      }

      return columnName;
    }

    protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
    {
      TaxCodeDetailDHO taxCodeDetailDHO = (TaxCodeDetailDHO)dho;

      IDbDataParameter parameter = command.CreateParameter();

      // Look up the property and set the parameter's value and type accordingly
      switch ((TaxCodeDetailProperty)sortOrder.Property)
      {
        case TaxCodeDetailProperty.TaxCodeId:
          parameter.Value = taxCodeDetailDHO.TaxCodeId;
          parameter.DbType = DbType.Int32;
          break;
        case TaxCodeDetailProperty.TaxAuthID:
          parameter.Value = taxCodeDetailDHO.TaxAuthID;
          parameter.DbType = DbType.Int32;
          break;
        case TaxCodeDetailProperty.FirstRev:
          parameter.Value = taxCodeDetailDHO.FirstRev;
          parameter.DbType = DbType.Int32;
          break;
        case TaxCodeDetailProperty.LastRev:
          parameter.Value = taxCodeDetailDHO.LastRev;
          parameter.DbType = DbType.Int32;
          break;
        case TaxCodeDetailProperty.Percent:
          parameter.Value = taxCodeDetailDHO.Percent;
          parameter.DbType = DbType.Double;
          break;
        case TaxCodeDetailProperty.InPrice:
          parameter.Value = taxCodeDetailDHO.InPrice;
          // The booleans are sent as DbType.Byte to match the byte-backed columns read with
          // GetBooleanByte.
          parameter.DbType = DbType.Byte;
          break;
        case TaxCodeDetailProperty.Refundable:
          parameter.Value = taxCodeDetailDHO.Refundable;
          parameter.DbType = DbType.Byte;
          break;
        case TaxCodeDetailProperty.Status:
          // Unlike the insert and update paths, the enum is not cast to Int16 here; the parameter
          // relies on DbType.Int16 for conversion.
          parameter.Value = taxCodeDetailDHO.Status;
          parameter.DbType = DbType.Int16;
          break;
        default:
          throw new InvalidCastException("Unknown property given.");
      }

      parameter.ParameterName = parameterName;
      command.Parameters.Add(parameter);

      return parameter;
    }

    protected override String[] LookupKeyColumnNames(KeyInfoBase key)
    {
      String[] keyColNames = null;

      if (key is KeyInfo<TxCdDtlKey>)
      {
        keyColNames = new String[3] { "lTaxId", "lTaxAuth", "lFirstRev" };
      }
      else
      {
        Log.Error(LogCategory.Exceptions, "Bad key type given for TaxCodeDetail");
        throw new ArgumentException("Unknown key type", "key");
      }

      return keyColNames;
    }

    /// <summary>
    /// Populates the given TaxCodeDetailDHO instance
    /// with the given properties from the given IDataRecord.
    /// </summary>
    /// <param name="groupNumber">The group number we are populating.</param>
    /// <param name="record">The IDataRecord to use to populate the DHO.</param>
    /// <param name="baseDHO">The DHO instance to populate.</param>
    /// <param name="currentColumn">The current column, which will be incremented for each member that gets populated.</param>
    protected override void FillDHOFromReader(Int32 groupNumber, IDataRecord record, EntityDHO baseDHO, ref Int32 currentColumn)
    {
      // The base columns are read first and advance currentColumn, so this entity's columns follow
      // them in the select list.
      base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

      TaxCodeDetailDHO dho = (TaxCodeDetailDHO)baseDHO;

      switch (groupNumber)
      {
        // No group passed, so we'll check for all fields
        case 0:
          // The read order must match the column list in SelectFieldsForGroup exactly; each read
          // moves the column index by one.
          dho.TaxCodeId = EntityDLO.GetInt32(record, currentColumn++);
          dho.TaxAuthID = EntityDLO.GetInt32(record, currentColumn++);
          dho.FirstRev = EntityDLO.GetInt32(record, currentColumn++);
          dho.LastRev = EntityDLO.GetInt32(record, currentColumn++);
          dho.Percent = EntityDLO.GetDouble(record, currentColumn++);
          dho.InPrice = EntityDLO.GetBooleanByte(record, currentColumn++);
          dho.Refundable = EntityDLO.GetBooleanByte(record, currentColumn++);
          dho.Status = (TaxStatus)EntityDLO.GetInt16(record, currentColumn++);

          // Marks the freshly loaded object as matching the database, so it is not treated as a
          // pending change.
          dho.IsUnchanged = true;

          break;
        default:
          // Only group 0, the full row, is supported; any other group fails here and in the
          // matching SQL builders.
          throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
              groupNumber.ToString(), this.GetType().Name));
      }
    }

    /// <summary>
    /// Generate SQL text uses by this DLO to load a complete object.
    /// </summary>
    /// <param name="groupNumber">The group number to build the select statement for.</param>
    /// <returns>The SQL text of the select statement.</returns>
    protected override String SelectFieldsForGroup(Int32 groupNumber)
    {
      String colList = base.SelectFieldsForGroup(groupNumber);

      // A separator is added only when the base contributed columns, so an empty base list yields
      // no leading comma.
      if ((!String.IsNullOrEmpty(colList)))
      {
        colList += ", ";
      }

      switch (groupNumber)
      {
        case 0:
          colList += "lTaxId, lTaxAuth, lFirstRev, lLastRev, dPct, bInPrice, bRefundbl, nStatus";
          break;
        default:
          throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
              groupNumber.ToString(), this.GetType().Name));
      }

      return colList;
    }

    /// <summary>
    /// Generate SQL text uses by this DLO to persist an insert and an update
    /// of a complete object.
    /// </summary>
    /// <param name="columnNames">The insert and update columns.</param>
    /// <param name="paramStr">The insert and update column values.</param>
    protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
    {
      base.GetInsertColumns(columnNames, paramStr);

      // Column and parameter lists grow together so each column keeps its matching placeholder
      // position.
      if ((columnNames.Length > 0))
      {
        columnNames.Append(", ");
        paramStr.Append(", ");
      }

      columnNames.Append("lTaxId, lTaxAuth, lFirstRev, lLastRev, dPct, bInPrice, bRefundbl, nStatus");
      // The ?name placeholders are the MySql.Data parameter style and must match the names added
      // in AddInsertCommandParametersForDHO.
      paramStr.Append("?lTaxId, ?lTaxAuth, ?lFirstRev, ?lLastRev, ?dPct, ?bInPrice, ?bRefundbl, ?nStatus");
    }

    protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

      TaxCodeDetailDHO dho = (TaxCodeDetailDHO)baseDHO;

      AddParameter(command, isReusingCmd, "?lTaxId", DbType.Int32, dho.TaxCodeId);
      AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, dho.TaxAuthID);
      AddParameter(command, isReusingCmd, "?lFirstRev", DbType.Int32, dho.FirstRev);
      AddParameter(command, isReusingCmd, "?lLastRev", DbType.Int32, dho.LastRev);
      AddParameter(command, isReusingCmd, "?dPct", DbType.Double, dho.Percent);
      AddParameter(command, isReusingCmd, "?bInPrice", DbType.Byte, dho.InPrice);
      AddParameter(command, isReusingCmd, "?bRefundbl", DbType.Byte, dho.Refundable);
      // Status is cast to Int16 to match the nStatus column type used when reading.
      AddParameter(command, isReusingCmd, "?nStatus", DbType.Int16, (Int16)dho.Status);
    }

    protected override void AddUpdateCommandParametersForDHO(Int32 groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

      TaxCodeDetailDHO dho = (TaxCodeDetailDHO)baseDHO;
      switch (groupNumber)
      {
        // No group passed, so we'll check for all fields
        case 0:
          // The key columns are also written in the SET list; the WHERE clause uses separate ?Wh
          // parameters with the same current values.
          AddParameter(command, isReusingCmd, "?lTaxId", DbType.Int32, dho.TaxCodeId);
          AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, dho.TaxAuthID);
          AddParameter(command, isReusingCmd, "?lFirstRev", DbType.Int32, dho.FirstRev);
          AddParameter(command, isReusingCmd, "?lLastRev", DbType.Int32, dho.LastRev);
          AddParameter(command, isReusingCmd, "?dPct", DbType.Double, dho.Percent);
          AddParameter(command, isReusingCmd, "?bInPrice", DbType.Byte, dho.InPrice);
          AddParameter(command, isReusingCmd, "?bRefundbl", DbType.Byte, dho.Refundable);
          AddParameter(command, isReusingCmd, "?nStatus", DbType.Int16, (Int16)dho.Status);

          break;
        default:
          throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
              groupNumber.ToString(), this.GetType().Name));
      }
    }

    protected override void AddUpdateWhereParametersForDHO(Int32 groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

      TaxCodeDetailDHO dho = (TaxCodeDetailDHO)baseDHO;

      // These names must match the placeholders in GetWhereClause.
      AddParameter(command, isReusingCmd, "?WhlTaxId", DbType.Int32, dho.TaxCodeId);
      AddParameter(command, isReusingCmd, "?WhlTaxAuth", DbType.Int32, dho.TaxAuthID);
      AddParameter(command, isReusingCmd, "?WhlFirstRev", DbType.Int32, dho.FirstRev);
    }

    /// <summary>
    /// Generate SQL text uses by this DLO to persist an update of a complete object.
    /// </summary>
    protected override String GetUpdateColumnsForGroup(Int32 groupNumber)
    {
      String setStr = base.GetUpdateColumnsForGroup(groupNumber);

      if ((!String.IsNullOrEmpty(setStr)))
      {
        setStr += ", ";
      }

      switch (groupNumber)
      {
        // No group passed, so we'll check for all fields
        case 0:
          setStr += "lTaxId = ?lTaxId, lTaxAuth = ?lTaxAuth, lFirstRev = ?lFirstRev, lLastRev = ?lLastRev, dPct = ?dPct, bInPrice = ?bInPrice, bRefundbl = ?bRefundbl, nStatus = ?nStatus";
          break;
        default:
          throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
              groupNumber.ToString(), this.GetType().Name));
      }

      return setStr;
    }

    /// <summary>
    /// Get the WHERE clause to be used when trying to update this DHO type.
    /// </summary>
    /// <returns>The WHERE clause to be used when updating this DHO type.</returns>
    protected override String GetWhereClause()
    {
      String whereStr = base.GetWhereClause();
      String newWhere = "lTaxId = ?WhlTaxId AND lTaxAuth = ?WhlTaxAuth AND lFirstRev = ?WhlFirstRev";

      if ((String.IsNullOrEmpty(whereStr)))
      {
        whereStr = newWhere;
      }
      else
      {
        // Both parts are parenthesised so that an OR in the base clause cannot change how the key
        // filter combines with it.
        whereStr = String.Format("({0}) AND ({1})", whereStr, newWhere);
      }

      return whereStr;
    }

    /// <summary>
    /// Gets the singleton instance of the TaxCodeDetailDLO.
    /// </summary>
    public static TaxCodeDetailDLO Instance
    {
      get
      {
        // Lazy creation has no lock, so two threads arriving first could each build an instance;
        // the last one stored wins.
        if (s_DLO == null)
          s_DLO = new TaxCodeDetailDLO();

        return s_DLO;
      }
    }
  }
}
