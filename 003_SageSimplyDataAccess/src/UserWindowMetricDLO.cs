/*
 * Maps window-metric entities to rows of the tUserWnd table for the data-access framework, which
 * calls these overrides to build and run SQL. Reads pair SelectFieldsForGroup with
 * FillDHOFromReader, and both must list the same columns in the same order. Inserts pair
 * GetInsertColumns with AddInsertCommandParametersForDHO, and updates pair
 * GetUpdateColumnsForGroup and GetWhereClause with the two update parameter methods. Each builder
 * first takes the base class output and then appends its own text or parameters. Only field group
 * 0 is handled, and one shared mapper instance is handed out through Instance.
 */
using System;
using System.Data;

using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
  /// <summary>
  /// Summary description for UserWindowMetricDLO
  /// </summary>
  public class UserWindowMetricDLO : SimplyDLO
  {
    private static UserWindowMetricDLO s_DLO;
    /// <summary>
    /// Created on the first read and returned on every later read, so all callers share one mapper.
    /// </summary>
    public  static UserWindowMetricDLO Instance
    {
      get
      {
        if(s_DLO == null)
        {
          s_DLO = new UserWindowMetricDLO();
        }
        
        return s_DLO;
      }
    }

    /// <summary>
    /// Protected, so outside code gets the mapper through Instance rather than by constructing it.
    /// </summary>
    protected UserWindowMetricDLO()
      : base()
    { 
    }

    #region Properties

    public override String TableName
    {
      get { return "tUserWnd"; }
    }

    public override String PrimaryKeyColumnNames
    {
      get 
      {
        return "lId";
      }
    }

    public override String RevisionColumnNames
    {
      get 
      {
        return "";
      }
    }

    #endregion Properties

    #region Create DHO Functions

    public override EntityDHO CreateDHO()
    {
      return new UserWindowMetricDHO();
    }

    /// <summary>
    /// Builds the int key from ordinal 0 of the current record, the only key type that
    /// LookupKeyColumnNames accepts.
    /// </summary>
    public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
    {
      int id = GetInt32(reader, 0, 0);
      KeyInfo<int> newKey = new KeyInfo<int>(id);
      return newKey;
    }

    #endregion Create DHO Functions

    #region Interface implementations

    /// <summary>
    /// Writes the supplied nextID into ID, which AddInsertCommandParametersForDHO later binds as
    /// ?lId.
    /// </summary>
    protected override void AssignNextPID(EntityDHO dho, int nextID)
    {
      UserWindowMetricDHO myDHO = (UserWindowMetricDHO)dho;
      myDHO.ID = nextID;
    }

    /// <summary>
    /// Translates a property enum value to its tUserWnd column name. Any member without a case
    /// leaves the result null.
    /// </summary>
    protected override string ColumnNameFromEnum(System.Enum value)
    {
      string result = null;
      UserWindowMetricProperty property =  (UserWindowMetricProperty)value;
      switch(property)
      {
        case UserWindowMetricProperty.Height:
        {
          result = "nHeight";
          break;
        }
            
        case UserWindowMetricProperty.ID:
        {
          result = "lId";
          break;
        }
            
        case UserWindowMetricProperty.Left:
        {
          result = "nLeft";
          break;
        }
            
        case UserWindowMetricProperty.Maximized:
        {
          result = "bMaximized";
          break;
        }
            
        case UserWindowMetricProperty.Top:
        {
          result = "nTop";
          break;
        }
            
        case UserWindowMetricProperty.UserId:
        {
          result = "lUserId";
          break;
        }
            
        case UserWindowMetricProperty.Width:
        {
          result = "nWidth";
          break;
        }
            
        case UserWindowMetricProperty.WndName:
        {
          result = "sWndName";
          break;
        }
            
      }
      return result;
    }

    /// <summary>
    /// Creates one value parameter for the property named in sortOrder and takes its value from the
    /// DHO. It then names the parameter, adds it to the command and returns it. Position values go
    /// as Int16, ids as Int32 and Maximized as Byte.
    /// </summary>
    protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
    {
      UserWindowMetricDHO myDHO = (UserWindowMetricDHO)dho;
      IDbDataParameter valParam = command.CreateParameter();
      UserWindowMetricProperty property =  (UserWindowMetricProperty) sortOrder.Property;
      switch(property)
      {
        case UserWindowMetricProperty.Height:
        {
          valParam.Value = myDHO.Height;
          valParam.DbType = DbType.Int16;
          break;
        }
            
        case UserWindowMetricProperty.ID:
        {
          valParam.Value = myDHO.ID;
          valParam.DbType = DbType.Int32;
          break;
        }
            
        case UserWindowMetricProperty.Left:
        {
          valParam.Value = myDHO.Left;
          valParam.DbType = DbType.Int16;
          break;
        }
            
        case UserWindowMetricProperty.Maximized:
        {
          valParam.Value = myDHO.Maximized;
          valParam.DbType = DbType.Byte;
          break;
        }
            
        case UserWindowMetricProperty.Top:
        {
          valParam.Value = myDHO.Top;
          valParam.DbType = DbType.Int16;
          break;
        }
            
        case UserWindowMetricProperty.UserId:
        {
          valParam.Value = myDHO.UserId;
          valParam.DbType = DbType.Int32;
          break;
        }
            
        case UserWindowMetricProperty.Width:
        {
          valParam.Value = myDHO.Width;
          valParam.DbType = DbType.Int16;
          break;
        }
            
        case UserWindowMetricProperty.WndName:
        {
          valParam.Value = myDHO.WndName;
          valParam.DbType = DbType.String;
          // Size is the current text length, for example 12 for a 12-character window name.
          valParam.Size = myDHO.WndName.Length;
          break;
        }
            
        // A property without a case ends here, so no parameter is named or added to the command.
        default:
        {
          throw new InvalidCastException("Unknown property given.");
        }
            
      }
      // Naming and adding come after the switch, so every mapped property shares them.
      valParam.ParameterName = parameterName;
      command.Parameters.Add(valParam);
      return valParam;
    }

    /// <summary>
    /// Only int keys are accepted, and their single column is lId, the same as
    /// PrimaryKeyColumnNames. Any other key type is logged and then rejected with an
    /// ArgumentException.
    /// </summary>
    protected override string[] LookupKeyColumnNames(KeyInfoBase key)
    {
      string[] columnNames = null;
      if(key is KeyInfo<int>)
      {
        columnNames = new string[] {"lId"};
      }
      else
      {
        Log.Error(LogCategory.Application, "Bad key type given for UserWindowMetric");
        throw new ArgumentException("Unknown key type", "key");
      }

      return columnNames;
    }

    /// <param name="groupNumber">
    /// The desired group.
    /// </param>
    /// <param name="record">
    /// The data reader from the select statement.
    /// </param>
    /// <param name="baseDHO">
    /// The DHO to fill up.
    /// </param>
    /// <param name="currentColumn">
    /// Passed in as the column to start reading from by reference. After the function is called,
    /// this value is the column at which the next DHO will start reading.
    /// </param>
    protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
    {
      // The base reads first and receives currentColumn by reference, so the reads below start
      // wherever the base left the index.
      base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
      UserWindowMetricDHO myDHO = (UserWindowMetricDHO)baseDHO;
      switch(groupNumber)
      {
        case 0:
        {
          // The read order must match the group 0 list in SelectFieldsForGroup. For example, if
          // currentColumn arrives as 0, Height comes from column 0, ID from 1 and WndName from 7,
          // and currentColumn is left at 8.
          myDHO.Height =  GetInt16(record, currentColumn++, 0);
          myDHO.ID =  GetInt32(record, currentColumn++, 0);
          myDHO.Left =  GetInt16(record, currentColumn++, 0);
          // bMaximized is read as a byte-backed boolean, matching the Byte parameter type used
          // when it is written.
          myDHO.Maximized =  GetBooleanByte(record, currentColumn++, false);
          myDHO.Top =  GetInt16(record, currentColumn++, 0);
          myDHO.UserId =  GetInt32(record, currentColumn++, 0);
          myDHO.Width =  GetInt16(record, currentColumn++, 0);
          myDHO.WndName =  GetString(record, currentColumn++, String.Empty);
          // Set after every field is assigned, so the object is flagged unchanged once it holds
          // the row's values.
          myDHO.IsUnchanged = true;          
          break;
        }
        // Any group other than 0 is rejected, as in the other group-based methods.
        default:
          throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
      }
    }

    /// <summary>
    /// Returns the base select fields followed by this table's columns, with a comma only when the
    /// base list is non-empty. A base of "a, b" gives "a, b, nHeight, ...", and a null or empty
    /// base gives the list alone.
    /// </summary>
    protected override string SelectFieldsForGroup(int groupNumber)
    {
      String baseFields = base.SelectFieldsForGroup(groupNumber);
      if(baseFields != null && baseFields.Length > 0)
      {
        baseFields += ", ";
      }
      switch(groupNumber)
      {
        case 0:
        {
          baseFields += "nHeight, lId, nLeft, bMaximized, nTop, lUserId, nWidth, sWndName";
          break;
        }
        default:
          throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
      }
      return baseFields;
    }

    /// <summary>
    /// Appends the insert columns and their ?-prefixed placeholders after whatever the base wrote.
    /// A separator goes into both builders only when the base wrote columns. Placeholder names must
    /// match those bound in AddInsertCommandParametersForDHO.
    /// </summary>
    protected override void GetInsertColumns(System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr)
    {
      base.GetInsertColumns(columnNames, paramStr);
      if(columnNames.Length > 0)
      {
        columnNames.Append(", ");
        paramStr.Append(", ");
      }
      columnNames.Append("lId, lUserId, sWndName, nTop, nLeft, nWidth, nHeight, bMaximized");
      paramStr.Append("?lId, ?lUserId, ?sWndName, ?nTop, ?nLeft, ?nWidth, ?nHeight, ?bMaximized");
      return;
    }

    /// <summary>
    /// Binds one parameter for each insert placeholder after the base parameters, passing
    /// isReusingCmd through unchanged to AddParameter.
    /// </summary>
    protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, 
      DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
      UserWindowMetricDHO myDHO = (UserWindowMetricDHO)baseDHO;
      AddParameter(command, isReusingCmd, "?lId", DbType.Int32, myDHO.ID);
      AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, myDHO.UserId);
      AddParameter(command, isReusingCmd, "?sWndName", DbType.String, myDHO.WndName);
      AddParameter(command, isReusingCmd, "?nTop", DbType.Int16, myDHO.Top);
      AddParameter(command, isReusingCmd, "?nLeft", DbType.Int16, myDHO.Left);
      AddParameter(command, isReusingCmd, "?nWidth", DbType.Int16, myDHO.Width);
      AddParameter(command, isReusingCmd, "?nHeight", DbType.Int16, myDHO.Height);
      AddParameter(command, isReusingCmd, "?bMaximized", DbType.Byte, myDHO.Maximized);      
      return;
    }

    /// <summary>
    /// Binds the values for the group 0 SET list built in GetUpdateColumnsForGroup, including ?lId,
    /// so an update also writes the id column.
    /// </summary>
    protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, 
      DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
      UserWindowMetricDHO myDHO = (UserWindowMetricDHO)baseDHO;
      switch(groupNumber)
      {
        case 0:
        {
          AddParameter(command, isReusingCmd, "?lId", DbType.Int32, myDHO.ID);
          AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, myDHO.UserId);
          AddParameter(command, isReusingCmd, "?sWndName", DbType.String, myDHO.WndName);
          AddParameter(command, isReusingCmd, "?nTop", DbType.Int16, myDHO.Top);
          AddParameter(command, isReusingCmd, "?nLeft", DbType.Int16, myDHO.Left);
          AddParameter(command, isReusingCmd, "?nWidth", DbType.Int16, myDHO.Width);
          AddParameter(command, isReusingCmd, "?nHeight", DbType.Int16, myDHO.Height);
          AddParameter(command, isReusingCmd, "?bMaximized", DbType.Byte, myDHO.Maximized);          
          break;
        }
        default:
          throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
      }
      return;
    }
    
    /// <summary>
    /// Binds the row's id under the separate name ?WhlId, so the WHERE value stays distinct from
    /// the ?lId used in the SET list.
    /// </summary>
    protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, 
      DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
      UserWindowMetricDHO myDHO = (UserWindowMetricDHO)baseDHO;
      AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, myDHO.ID);
    }

    /// <summary>
    /// Builds the group 0 SET list after any base assignments. Every column, the key included, is
    /// assigned from the parameter of the same name.
    /// </summary>
    protected override string GetUpdateColumnsForGroup(int groupNumber)
    {
      String baseFields = base.GetUpdateColumnsForGroup(groupNumber);
      if(baseFields != null && baseFields.Length > 0)
      {
        baseFields += ", ";
      }
      switch(groupNumber)
      {
        case 0:
        {
          baseFields += "lId = ?lId, lUserId = ?lUserId, sWndName = ?sWndName, nTop = ?nTop, nLeft = ?nLeft, nWidth = ?nWidth, nHeight = ?nHeight, bMaximized = ?bMaximized";
          break;
        }
        default:
          throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
      }
      return baseFields;
    }


    /// <summary>
    /// Limits updates to the row whose lId equals ?WhlId. With a base clause such as "x = ?a" the
    /// result is "(x = ?a) AND (lId = ?WhlId)", and without one it is just "lId = ?WhlId".
    /// </summary>
    protected override string GetWhereClause()
    {
      string baseFields = base.GetWhereClause();
      string myWhere = "lId = ?WhlId";
      if(baseFields == null || baseFields.Length < 1)
      {
        baseFields = myWhere;
      }
      else
      {
        baseFields = String.Format("({0}) AND ({1})", baseFields, myWhere);
      }

      return baseFields;
    }

    #endregion
  }
}
