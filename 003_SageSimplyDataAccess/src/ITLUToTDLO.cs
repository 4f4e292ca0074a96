/*
 * Maps ITLUToTDHO to the tITLUToT table for the shared DLO framework, which calls these overrides
 * to build SQL text and parameters. Reads, inserts and updates all use the same column order
 * (lITRecId, lTaxAuth, dTaxAmt, dNonRef), and the fill code reads results back by that position.
 * Group 0 is the only supported field group; any other group number throws. Each override runs the
 * base version first and then appends its own part. Callers reach the single shared instance
 * through Instance.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// The Data Logic Object (DLO) for the tITLUToT table.
	/// </summary>
	/// <remarks>
	/// This is the class that does queries and database operations for the ITLUToTDHO class.
	/// </remarks>
	public class ITLUToTDLO : SimplyDLO
	{
    #region Constructor

    /// <summary>
    /// Protected so that callers use the Instance singleton instead of creating their own.
    /// </summary>
    protected ITLUToTDLO() { }

    #endregion

    #region Overrides and properties

    public override string TableName
    {
      get { return "tITLUToT"; }
    }

    public override string PrimaryKeyColumnNames
    {
      get { return "lITRecId, lTaxAuth"; }
    }

    public override string RevisionColumnNames
    {
      // Empty, so no revision column is declared for this table.
      get { return ""; }
    }

    public override EntityDHO CreateDHO()
    {
      return new ITLUToTDHO();
    }

    public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
    {
      // Reads by ordinal taken from the enum value, so this only works while
      // ITLUToTProperty.ITRecId and TaxAuth equal the reader column positions of the key.
      int iTRecId = GetInt32(reader, (int)ITLUToTProperty.ITRecId, 0);
      int taxAuth = GetInt32(reader, (int)ITLUToTProperty.TaxAuth, 0);

      return new KeyInfo<ITLUToTKey>(new ITLUToTKey(iTRecId, taxAuth));
    }

    protected override string ColumnNameFromEnum(Enum value)
    {
      // Any enum value not matched below leaves retval null, and null is returned.
      string retval = null;

      switch ((ITLUToTProperty)value)
      {
        case ITLUToTProperty.ITRecId: 
          retval = "lITRecId";
          break;
        case ITLUToTProperty.TaxAuth: 
          retval = "lTaxAuth";
          break;
        case ITLUToTProperty.TaxAmt: 
          retval = "dTaxAmt";
          break;
        case ITLUToTProperty.NonRef: 
          retval = "dNonRef";
          break;
      }

      return retval;
    }

    /// <summary>
    /// Creates a parameter from the DHO property that sortOrder names, typed Int32 for the key
    /// parts and Double for the amounts.
    /// </summary>
    protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
    {
      var typedDHO = (ITLUToTDHO)dho;
      IDbDataParameter parameter = command.CreateParameter();

      switch ((ITLUToTProperty)sortOrder.Property)
      {
        case ITLUToTProperty.ITRecId:
            parameter.Value = typedDHO.ITRecId;
            parameter.DbType = DbType.Int32;
            break;
        
        case ITLUToTProperty.TaxAuth:
            parameter.Value = typedDHO.TaxAuth;
            parameter.DbType = DbType.Int32;
            break;
        
        case ITLUToTProperty.TaxAmt:
            parameter.Value = typedDHO.TaxAmt;
            parameter.DbType = DbType.Double;
            break;
        
        case ITLUToTProperty.NonRef:
            parameter.Value = typedDHO.NonRef;
            parameter.DbType = DbType.Double;
            break;
        
        default:
          // Throwing here happens before the parameter is named or added, so the command is left
          // unchanged.
          throw new InvalidCastException("Unknown property given.");
      }

      parameter.ParameterName = parameterName;
      command.Parameters.Add(parameter);

      return parameter;
    }

    protected override string[] LookupKeyColumnNames(KeyInfoBase key)
    {
      string[] retval = null;

	  // Only the composite ITLUToTKey is accepted; any other key type is logged and rejected.
	  if (key is KeyInfo<ITLUToTKey>)
	  {
	    retval = new string[] {"lITRecId", "lTaxAuth"};
	  }
	  else
	  {
	    Log.Error(LogCategory.DAS, "Bad key type given for ITLUToT");
	    throw new ArgumentException("Unknown key type", "key");
	  }

      return retval;
    }

    protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
    {
      // The base consumes its own columns first and advances currentColumn past them. The reads
      // below then continue from that position.
      base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

      var typedDHO = (ITLUToTDHO)baseDHO;

      switch (groupNumber)
      {
        case 0: 
          // The order must match SelectFieldsForGroup. If the base used 2 columns, these four
          // reads take columns 2 to 5 and leave currentColumn at 6.
          typedDHO.ITRecId = GetInt32(record, currentColumn++, 0);
          typedDHO.TaxAuth = GetInt32(record, currentColumn++, 0);
          typedDHO.TaxAmt = GetDouble(record, currentColumn++, 0.0);
          typedDHO.NonRef = GetDouble(record, currentColumn++, 0.0);
          // Marked unchanged last, so that the setter calls above don't leave a freshly loaded row
          // looking edited.
          typedDHO.IsUnchanged = true;
          break;

        default: 
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
      }
    }

    protected override String SelectFieldsForGroup(int groupNumber)
    {
      string retval = base.SelectFieldsForGroup(groupNumber);

      // Adds a separator only when the base returned columns, so an empty base list produces no
      // leading comma.
      if ((retval != null) && (retval.Length > 0))
      {
        retval += ", ";
      }

      switch (groupNumber)
      {
        case 0: 
          retval += "lITRecId, lTaxAuth, dTaxAmt, dNonRef";
          break;
        default: 
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
      }

      return retval;
    }

    protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
    {
      base.GetInsertColumns(columnNames, paramStr);
      // The length check on columnNames decides both separators, so the column list and the
      // placeholder list stay aligned.
      if (columnNames.Length > 0)
      {
        columnNames.Append(", ");
        paramStr.Append(", ");
      }

      columnNames.Append("lITRecId, lTaxAuth, dTaxAmt, dNonRef");
      // Each placeholder name must match a parameter name added in
      // AddInsertCommandParametersForDHO.
      paramStr.Append("?lITRecId, ?lTaxAuth, ?dTaxAmt, ?dNonRef");
    }

    protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

      var typedDHO = (ITLUToTDHO)baseDHO;

      AddParameter(command, isReusingCmd, "?lITRecId", DbType.Int32, typedDHO.ITRecId);
      AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, typedDHO.TaxAuth);
      AddParameter(command, isReusingCmd, "?dTaxAmt", DbType.Double, typedDHO.TaxAmt);
      AddParameter(command, isReusingCmd, "?dNonRef", DbType.Double, typedDHO.NonRef);

    }

    protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

      var typedDHO = (ITLUToTDHO)baseDHO;

      switch (groupNumber)
      {
        case 0: 
          // The key columns appear in the SET list as well, and take their values from the same
          // DHO properties as the WHERE parameters.
          AddParameter(command, isReusingCmd, "?lITRecId", DbType.Int32, typedDHO.ITRecId);
          AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, typedDHO.TaxAuth);
          AddParameter(command, isReusingCmd, "?dTaxAmt", DbType.Double, typedDHO.TaxAmt);
          AddParameter(command, isReusingCmd, "?dNonRef", DbType.Double, typedDHO.NonRef);
          break;
        default: 
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
      }
    }

    protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

      var typedDHO = (ITLUToTDHO)baseDHO;

      // The Wh prefix keeps these WHERE parameters apart from the SET parameters for the same
      // columns. Their names must match the ones in GetWhereClause.
      AddParameter(command, isReusingCmd, "?WhlITRecId", DbType.Int32, typedDHO.ITRecId);
      AddParameter(command, isReusingCmd, "?WhlTaxAuth", DbType.Int32, typedDHO.TaxAuth);
    }

    /// <summary>
    /// Builds the SET list with the same separator rule as SelectFieldsForGroup.
    /// </summary>
    protected override string GetUpdateColumnsForGroup(int groupNumber)
    {
      string retval = base.GetUpdateColumnsForGroup(groupNumber);

      if ((retval != null) && (retval.Length > 0))
      {
        retval += ", ";
      }

      switch (groupNumber)
      {
        case 0: 
          retval += "lITRecId = ?lITRecId, lTaxAuth = ?lTaxAuth, dTaxAmt = ?dTaxAmt, dNonRef = ?dNonRef";
          break;
        default: 
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
      }

      return retval;
    }

    protected override string GetWhereClause()
    {
      string whereClause = base.GetWhereClause();
      string pkWhereClause = "lITRecId = ?WhlITRecId AND lTaxAuth = ?WhlTaxAuth";

      // A null or empty base clause is replaced by the key condition; otherwise the two are
      // combined. For example, a base clause x becomes "(x) AND (lITRecId = ?WhlITRecId AND
      // lTaxAuth = ?WhlTaxAuth)".
      if ((whereClause == null) || (whereClause.Length == 0))
      {
        whereClause = pkWhereClause;
      }
      else
      {
        whereClause = String.Format("({0}) AND ({1})", whereClause, pkWhereClause);
      }

      return whereClause;
    }

    #endregion

    #region Instance

    public static ITLUToTDLO Instance
    {
      get
      {
        // Created on the first read and reused by every later read.
        if (s_DLO == null)
        {
          s_DLO = new ITLUToTDLO();
        }
  							
        return s_DLO;
      }
    }

    private static ITLUToTDLO s_DLO = null;
    
    #endregion
	}
}
