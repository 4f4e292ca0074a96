/*
 * Maps ITLULiDHO objects to rows of the tITLULi table, each keyed by lITRecId plus nLineNum. Reads
 * use SelectFieldsForGroup to list the nineteen columns and FillDHOFromReader to read them back in
 * that same order. Inserts pair GetInsertColumns with AddInsertCommandParametersForDHO. Updates
 * pair GetUpdateColumnsForGroup and GetWhereClause with the two update parameter methods, and the
 * two halves of each pair are matched through ?-prefixed parameter names. Every override calls its
 * base version first and appends its own text or parameters after it, and one shared object is
 * handed out through Instance.
 */
using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
  public class ITLULiDLO : SimplyDLO
  {
      /// <summary>The column groups: only All.</summary>
      private enum ITLULiPropertyGroup
      {
          All = 0
      }

    /// <summary>
    /// Holds the single shared object and stays null until Instance is first read.
    /// </summary>
    private static ITLULiDLO s_DLO ;

    /// <summary>
    /// Protected, so code outside this class and its subclasses has to obtain the object through
    /// Instance.
    /// </summary>
    protected ITLULiDLO()
    {
    }

    public override string TableName
    {
      get
      {
        return "tITLULi" ;
      }
    }
    
    /// <summary>
    /// The key columns, in the order that GetKeyFromReader reads them at ordinals 0 and 1 and that
    /// LookupKeyColumnNames returns them.
    /// </summary>
    public override string PrimaryKeyColumnNames
    {
      get
      {
        return "lITRecId, nLineNum" ;
      }
    }
    
    public override string RevisionColumnNames
    {
      get
      {
        return "" ;
      }
    }

    /// <summary>
    /// Returns an empty ITLULiDHO, which is the type that FillDHOFromReader and the parameter
    /// methods cast their EntityDHO argument to.
    /// </summary>
    public override EntityDHO CreateDHO()
    {
      return new ITLULiDHO() ;
    }
    
    public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
    {
      Int32 iTRecId = GetInt32(reader, 0) ;
      Int16 lineNum = GetInt16(reader, 1) ;
      ITLULiKey keyInfo = new ITLULiKey(iTRecId, lineNum) ;
      return new KeyInfo<ITLULiKey>(keyInfo) ;
    }
    
    /// <summary>
    /// Translates an ITLULiProperty value to its tITLULi column name, so ITLULiProperty.DutyAmt
    /// gives "dDutyAmt". A value matching none of the nineteen cases leaves columnName null, and
    /// null is returned.
    /// </summary>
    protected override string ColumnNameFromEnum(Enum value)
    {
      string columnName = null ;
      ITLULiProperty itluliColumn = (ITLULiProperty) value ;
      switch (itluliColumn)
      {
        case ITLULiProperty.ITRecId:
          columnName = "lITRecId" ;
          break ;
        case ITLULiProperty.LineNum:
          columnName = "nLineNum" ;
          break ;
        case ITLULiProperty.Item:
          columnName = "sItem" ;
          break ;
        case ITLULiProperty.Units:
          columnName = "sUnits" ;
          break ;
        case ITLULiProperty.UnitType:
          columnName = "nUnitType" ;
          break ;
        case ITLULiProperty.Desc:
          columnName = "sDesc" ;
          break ;
        case ITLULiProperty.AmtInclTx:
          columnName = "dAmtInclTx" ;
          break ;
        case ITLULiProperty.Ordered:
          columnName = "dOrdered" ;
          break ;
        case ITLULiProperty.Remaining:
          columnName = "dRemaining" ;
          break ;
        case ITLULiProperty.Price:
          columnName = "dPrice" ;
          break ;
        case ITLULiProperty.DutyPer:
          columnName = "dDutyPer" ;
          break ;
        case ITLULiProperty.DutyAmt:
          columnName = "dDutyAmt" ;
          break ;
        case ITLULiProperty.Freight:
          columnName = "bFreight" ;
          break ;
        case ITLULiProperty.TaxCode:
          columnName = "lTaxCode" ;
          break ;
        case ITLULiProperty.TaxRev:
          columnName = "lTaxRev" ;
          break ;
        case ITLULiProperty.TaxAmt:
          columnName = "dTaxAmt" ;
          break ;
        case ITLULiProperty.TSLine:
          columnName = "bTSLine" ;
          break ;
        case ITLULiProperty.BasePrice:
          columnName = "dBasePrice" ;
          break ;
        case ITLULiProperty.LineDisc:
          columnName = "dLineDisc" ;
          break ;
      }
      return columnName ;
    }
    
    /// <summary>
    /// Creates one parameter holding the DHO value for the property named by sortOrder.Property,
    /// with the same DbType the insert and update methods use for that column. It then names the
    /// parameter parameterName, adds it to command and returns it. An unmatched property throws
    /// InvalidCastException before anything is added to the command.
    /// </summary>
    protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
    {
      ITLULiDHO myDHO = (ITLULiDHO) dho ;
      IDbDataParameter param = command.CreateParameter() ;
      ITLULiProperty itluliColumn = (ITLULiProperty) sortOrder.Property ;
      switch (itluliColumn)
      {
        case ITLULiProperty.ITRecId:
          param.Value = myDHO.ITRecId ;
          param.DbType = DbType.Int32 ;
          break ;
        case ITLULiProperty.LineNum:
          param.Value = myDHO.LineNum ;
          param.DbType = DbType.Int16 ;
          break ;
        case ITLULiProperty.Item:
          param.Value = myDHO.Item ;
          param.DbType = DbType.String ;
          // String parameters get a Size equal to the current value's length, so an Item of "ABC"
          // gives Size 3.
          param.Size = myDHO.Item.Length ;
          break ;
        case ITLULiProperty.Units:
          param.Value = myDHO.Units ;
          param.DbType = DbType.String ;
          param.Size = myDHO.Units.Length ;
          break ;
        case ITLULiProperty.UnitType:
          param.Value = myDHO.UnitType ;
          param.DbType = DbType.Int16 ;
          break ;
        case ITLULiProperty.Desc:
          param.Value = myDHO.Desc ;
          param.DbType = DbType.String ;
          param.Size = myDHO.Desc.Length ;
          break ;
        case ITLULiProperty.AmtInclTx:
          param.Value = myDHO.AmtInclTx ;
          param.DbType = DbType.Double ;
          break ;
        case ITLULiProperty.Ordered:
          param.Value = myDHO.Ordered ;
          param.DbType = DbType.Double ;
          break ;
        case ITLULiProperty.Remaining:
          param.Value = myDHO.Remaining ;
          param.DbType = DbType.Double ;
          break ;
        case ITLULiProperty.Price:
          param.Value = myDHO.Price ;
          param.DbType = DbType.Double ;
          break ;
        case ITLULiProperty.DutyPer:
          param.Value = myDHO.DutyPer ;
          param.DbType = DbType.Double ;
          break ;
        case ITLULiProperty.DutyAmt:
          param.Value = myDHO.DutyAmt ;
          param.DbType = DbType.Double ;
          break ;
        // The two flag columns, bFreight and bTSLine, are sent as DbType.Byte, matching how
        // FillDHOFromReader reads them with GetBooleanByte.
        case ITLULiProperty.Freight:
          param.Value = myDHO.Freight ;
          param.DbType = DbType.Byte ;
          break ;
        case ITLULiProperty.TaxCode:
          param.Value = myDHO.TaxCode ;
          param.DbType = DbType.Int32 ;
          break ;
        case ITLULiProperty.TaxRev:
          param.Value = myDHO.TaxRev ;
          param.DbType = DbType.Int32 ;
          break ;
        case ITLULiProperty.TaxAmt:
          param.Value = myDHO.TaxAmt ;
          param.DbType = DbType.Double ;
          break ;
        case ITLULiProperty.TSLine:
          param.Value = myDHO.TSLine ;
          param.DbType = DbType.Byte ;
          break ;
        case ITLULiProperty.BasePrice:
          param.Value = myDHO.BasePrice ;
          param.DbType = DbType.Double ;
          break ;
        case ITLULiProperty.LineDisc:
          param.Value = myDHO.LineDisc ;
          param.DbType = DbType.Double ;
          break ;
        default:
          throw new InvalidCastException("Unknown property given.") ;
      }
      param.ParameterName = parameterName ;
      command.Parameters.Add(param) ;
      return param ;
    }
    
    /// <summary>
    /// Accepts only a KeyInfo&lt;ITLULiKey&gt;, which maps to the two primary key columns. Any
    /// other key type, including null, is logged as an error and raises ArgumentException.
    /// </summary>
    protected override string[] LookupKeyColumnNames(KeyInfoBase key)
    {
      string[] keyColumns = null ;
      if (key is KeyInfo<ITLULiKey>)
      {
        keyColumns = new string[] { "lITRecId", "nLineNum" } ;
      }
      else
      {
        Log.Error(LogCategory.DatabaseOperation, "Bad key type given for ITLULi") ;
        throw new ArgumentException("Unknown key type", "key") ;
      }
      return keyColumns ;
    }

    /// <summary>
    /// currentColumn is passed to the base by ref first, so this group's reads start at whatever
    /// index it holds afterwards. Each read post-increments it, so with a start of 0 and no base
    /// columns, ITRecId comes from 0, LineDisc from 18, and currentColumn ends at 19.
    /// </summary>
    protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
    {
      base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn) ;
      ITLULiDHO myDHO = (ITLULiDHO) baseDHO ;

      switch ((ITLULiPropertyGroup) groupNumber)
      {
        case ITLULiPropertyGroup.All:
          // The order of these reads must match the column list in SelectFieldsForGroup exactly;
          // inserting or moving one column shifts every later value into the wrong property.
          myDHO.ITRecId = GetInt32(record, currentColumn++) ;
          myDHO.LineNum = GetInt16(record, currentColumn++) ;
          myDHO.Item = GetString(record, currentColumn++) ;
          myDHO.Units = GetString(record, currentColumn++) ;
          myDHO.UnitType = GetInt16(record, currentColumn++) ;
          myDHO.Desc = GetString(record, currentColumn++) ;
          myDHO.AmtInclTx = GetDouble(record, currentColumn++) ;
          myDHO.Ordered = GetDouble(record, currentColumn++) ;
          myDHO.Remaining = GetDouble(record, currentColumn++) ;
          myDHO.Price = GetDouble(record, currentColumn++) ;
          myDHO.DutyPer = GetDouble(record, currentColumn++) ;
          myDHO.DutyAmt = GetDouble(record, currentColumn++) ;
          myDHO.Freight = GetBooleanByte(record, currentColumn++) ;
          myDHO.TaxCode = GetInt32(record, currentColumn++) ;
          myDHO.TaxRev = GetInt32(record, currentColumn++) ;
          myDHO.TaxAmt = GetDouble(record, currentColumn++) ;
          myDHO.TSLine = GetBooleanByte(record, currentColumn++) ;
          myDHO.BasePrice = GetDouble(record, currentColumn++) ;
          myDHO.LineDisc = GetDouble(record, currentColumn++) ;
          myDHO.IsUnchanged = true ;
          break ;
        default:
          // Any group other than 0 (All) is rejected, so group 1 raises "Group 1 is not supported
          // by ITLULiDLO.". GetType().Name gives the runtime type, so a subclass shows its own
          // name.
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name)) ;
      }
    }
    
    /// <summary>
    /// Returns the base's field list followed by this group's columns. The comma is inserted only
    /// when the base returned text, so a base result of "x" gives "x, lITRecId, ..." while a null
    /// or empty result gives the list alone.
    /// </summary>
    protected override string SelectFieldsForGroup(int groupNumber)
    {
      string fields = base.SelectFieldsForGroup(groupNumber) ;
      if (fields != null && fields.Length > 0)
      {
        fields += ", " ;
      }
      
      switch ((ITLULiPropertyGroup) groupNumber)
      {
        case ITLULiPropertyGroup.All:
          // The line break and spaces inside this literal are only whitespace within the column
          // list.
          fields += "lITRecId, nLineNum, sItem, sUnits, nUnitType, sDesc, dAmtInclTx, dOrdered, dRemaining, dPrice, dDutyPer, \r\n                        dDutyAmt, bFreight, lTaxCode, lTaxRev, dTaxAmt, bTSLine, dBasePrice, dLineDisc" ;
          break ;
        default:
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name)) ;
      }
      return fields ;
    }
    
    /// <summary>
    /// Appends the nineteen column names and the matching ?-prefixed placeholders to the two
    /// builders in the same order, so the nth name pairs with the nth placeholder. The separator
    /// goes into both builders only when the base has already written column names.
    /// </summary>
    protected override void GetInsertColumns(System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr)
    {
      base.GetInsertColumns(columnNames, paramStr);
      if (columnNames.Length > 0)
      {
        columnNames.Append(", ");
        paramStr.Append(", ");
      }
      
      columnNames.Append("lITRecId, nLineNum, sItem, sUnits, nUnitType, sDesc, dAmtInclTx, dOrdered, dRemaining, dPrice, dDutyPer, dDutyAmt, bFreight, lTaxCode, lTaxRev, dTaxAmt, bTSLine, dBasePrice, dLineDisc") ;
      paramStr.Append("?lITRecId, ?nLineNum, ?sItem, ?sUnits, ?nUnitType, ?sDesc, ?dAmtInclTx, ?dOrdered, ?dRemaining, ?dPrice, ?dDutyPer, ?dDutyAmt, ?bFreight, ?lTaxCode, ?lTaxRev, ?dTaxAmt, ?bTSLine, ?dBasePrice, ?dLineDisc") ;
    }

    /// <summary>
    /// Adds one parameter for each placeholder written by GetInsertColumns, under the same names,
    /// so renaming a column means changing both methods; isReusingCmd is passed through to
    /// AddParameter unchanged.
    /// </summary>
    protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd) ;
      ITLULiDHO myDHO = (ITLULiDHO) baseDHO ;

      AddParameter(command, isReusingCmd, "?lITRecId", DbType.Int32, myDHO.ITRecId) ;
      AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, myDHO.LineNum) ;
      AddParameter(command, isReusingCmd, "?sItem", DbType.String, myDHO.Item) ;
      AddParameter(command, isReusingCmd, "?sUnits", DbType.String, myDHO.Units) ;
      AddParameter(command, isReusingCmd, "?nUnitType", DbType.Int16, myDHO.UnitType) ;
      AddParameter(command, isReusingCmd, "?sDesc", DbType.String, myDHO.Desc) ;
      AddParameter(command, isReusingCmd, "?dAmtInclTx", DbType.Double, myDHO.AmtInclTx) ;
      AddParameter(command, isReusingCmd, "?dOrdered", DbType.Double, myDHO.Ordered) ;
      AddParameter(command, isReusingCmd, "?dRemaining", DbType.Double, myDHO.Remaining) ;
      AddParameter(command, isReusingCmd, "?dPrice", DbType.Double, myDHO.Price) ;
      AddParameter(command, isReusingCmd, "?dDutyPer", DbType.Double, myDHO.DutyPer) ;
      AddParameter(command, isReusingCmd, "?dDutyAmt", DbType.Double, myDHO.DutyAmt) ;
      AddParameter(command, isReusingCmd, "?bFreight", DbType.Byte, myDHO.Freight) ;
      AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, myDHO.TaxCode) ;
      AddParameter(command, isReusingCmd, "?lTaxRev", DbType.Int32, myDHO.TaxRev) ;
      AddParameter(command, isReusingCmd, "?dTaxAmt", DbType.Double, myDHO.TaxAmt) ;
      AddParameter(command, isReusingCmd, "?bTSLine", DbType.Byte, myDHO.TSLine) ;
      AddParameter(command, isReusingCmd, "?dBasePrice", DbType.Double, myDHO.BasePrice) ;
      AddParameter(command, isReusingCmd, "?dLineDisc", DbType.Double, myDHO.LineDisc) ;
    }
    
    /// <summary>
    /// Supplies the ?-named values for the SET list built by GetUpdateColumnsForGroup, including
    /// the two key columns, so an update also writes the key columns from the object's current
    /// values.
    /// </summary>
    protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd) ;
      ITLULiDHO myDHO = (ITLULiDHO) baseDHO ;

      switch ((ITLULiPropertyGroup) groupNumber)
      {
        case ITLULiPropertyGroup.All:
          AddParameter(command, isReusingCmd, "?lITRecId", DbType.Int32, myDHO.ITRecId) ;
          AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, myDHO.LineNum) ;
          AddParameter(command, isReusingCmd, "?sItem", DbType.String, myDHO.Item) ;
          AddParameter(command, isReusingCmd, "?sUnits", DbType.String, myDHO.Units) ;
          AddParameter(command, isReusingCmd, "?nUnitType", DbType.Int16, myDHO.UnitType) ;
          AddParameter(command, isReusingCmd, "?sDesc", DbType.String, myDHO.Desc) ;
          AddParameter(command, isReusingCmd, "?dAmtInclTx", DbType.Double, myDHO.AmtInclTx) ;
          AddParameter(command, isReusingCmd, "?dOrdered", DbType.Double, myDHO.Ordered) ;
          AddParameter(command, isReusingCmd, "?dRemaining", DbType.Double, myDHO.Remaining) ;
          AddParameter(command, isReusingCmd, "?dPrice", DbType.Double, myDHO.Price) ;
          AddParameter(command, isReusingCmd, "?dDutyPer", DbType.Double, myDHO.DutyPer) ;
          AddParameter(command, isReusingCmd, "?dDutyAmt", DbType.Double, myDHO.DutyAmt) ;
          AddParameter(command, isReusingCmd, "?bFreight", DbType.Byte, myDHO.Freight) ;
          AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, myDHO.TaxCode) ;
          AddParameter(command, isReusingCmd, "?lTaxRev", DbType.Int32, myDHO.TaxRev) ;
          AddParameter(command, isReusingCmd, "?dTaxAmt", DbType.Double, myDHO.TaxAmt) ;
          AddParameter(command, isReusingCmd, "?bTSLine", DbType.Byte, myDHO.TSLine) ;
          AddParameter(command, isReusingCmd, "?dBasePrice", DbType.Double, myDHO.BasePrice) ;
          AddParameter(command, isReusingCmd, "?dLineDisc", DbType.Double, myDHO.LineDisc) ;
          break ;
        default:
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name)) ;
      }
    }
    
    /// <summary>
    /// The WHERE clause from GetWhereClause uses ?WhlITRecId and ?WhnLineNum. These names differ
    /// from the SET parameters ?lITRecId and ?nLineNum, so both pairs can sit on one command. Both
    /// pairs still take their values from the same ITRecId and LineNum.
    /// </summary>
    protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
      ITLULiDHO myDHO = (ITLULiDHO)baseDHO;

      AddParameter(command, isReusingCmd, "?WhlITRecId", DbType.Int32, myDHO.ITRecId);
      AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, myDHO.LineNum);
    }
    
    /// <summary>
    /// Follows the same pattern as SelectFieldsForGroup: the base's assignments, a comma if they
    /// are non-empty, then one "column = ?column" pair for each of the nineteen columns.
    /// </summary>
    protected override string GetUpdateColumnsForGroup(int groupNumber)
    {
      string fields = base.GetUpdateColumnsForGroup(groupNumber) ;
      if (fields != null && fields.Length > 0)
      {
        fields += ", " ;
      }
      
      switch ((ITLULiPropertyGroup) groupNumber)
      {
        case ITLULiPropertyGroup.All:
          fields += "lITRecId = ?lITRecId, nLineNum = ?nLineNum, sItem = ?sItem, sUnits = ?sUnits, nUnitType = ?nUnitType, sDesc = ?sDesc, dAmtInclTx = ?dAmtInclTx, dOrdered = ?dOrdered, dRemaining = ?dRemaining, dPrice = ?dPrice, dDutyPer = ?dDutyPer, dDutyAmt = ?dDutyAmt, bFreight = ?bFreight, lTaxCode = ?lTaxCode, lTaxRev = ?lTaxRev, dTaxAmt = ?dTaxAmt, bTSLine = ?bTSLine, dBasePrice = ?dBasePrice, dLineDisc = ?dLineDisc" ;
          break ;
        default:
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name)) ;
      }
      return fields ;
    }

    /// <summary>
    /// Adds the key condition to any clause the base returns. A base text of "a = ?x" becomes "(a =
    /// ?x) AND (lITRecId = ?WhlITRecId AND nLineNum = ?WhnLineNum)", while a null or empty base
    /// text yields the key condition alone.
    /// </summary>
    protected override string GetWhereClause()
    {
      string clause = base.GetWhereClause() ;
      string keyClause = "lITRecId = ?WhlITRecId AND nLineNum = ?WhnLineNum" ;
      if (clause == null || clause.Length == 0)
      {
        clause = keyClause ;
      }
      else
      {
        clause = String.Format("({0}) AND ({1})", clause, keyClause) ;
      }
      return clause;
    }
    
    /// <summary>
    /// Creates the object on the first read and returns that same object on every later read.
    /// </summary>
    public static ITLULiDLO Instance
    {
      get
      {
        if (s_DLO == null)
        {
          s_DLO = new ITLULiDLO() ;
        }
        return s_DLO ;
      }
    }
  }
}
