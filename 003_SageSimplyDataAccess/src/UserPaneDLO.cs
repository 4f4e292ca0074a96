using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
  /// <summary>
  /// Public facing Data Logic Object for UserPane.
  /// </summary>
  public class UserPaneDLO : SimplyDLO
  {
      /// <summary>The column groups: only Group1 (all fields).</summary>
      private enum CoreGroups
      {
          Group1 = 0
      }

    /// <summary>
    /// Initializes a new instance of the <see cref="UserPaneDLO"/> class.
    /// </summary>
    protected UserPaneDLO()
      : base()
    { }

    /// <summary>
    /// Gets the name of the table this DLO operates on.
    /// </summary>
    public override string TableName
    {
      get { return "tUsrPane"; }
    }

    /// <summary>
    /// Gets a comma-separated list of the columns that make up the primary
    /// key.
    /// </summary>
    public override string PrimaryKeyColumnNames
    {
      get
      {
        return "lUserId, lPaneId";
      }
    }

    /// <summary>
    /// Gets a comma-separated list of the columns that are used to perform
    /// optimistic concurrency checks on updates.
    /// </summary>
    public override string RevisionColumnNames
    {
      get
      {
        // An empty list means updates carry no revision column for optimistic concurrency checks.
        return "";
      }
    }

    /// <summary>
    /// Creates and returns a data-holder object for storing UserPane data.
    /// </summary>
    /// <returns>A new <see cref="UserPaneDHO"/> instance.</returns>
    public override EntityDHO CreateDHO()
    {
      return new UserPaneDHO();
    }

    /// <summary>
    /// Gets a wrapped KeyInfo instance from the current record of the data
    /// reader provided.
    /// </summary>
    /// <param name="reader">The data reader to retrieve values from.</param>
    /// <returns>A <see cref="Sage.DALRONO.ACS.Framework.DataAccess.KeyInfo"/> instance
    /// containing the specific key type for this entity.</returns>
    public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
    {
      // Key columns are read by fixed position, so the select list must begin with lUserId then
      // lPaneId, as the Group1 field list does.
      int userId = GetInt32(reader, 0);
      int paneId = GetInt32(reader, 1);
      return new KeyInfo<KeyInfoWrapper.UserPaneKey>(
        new KeyInfoWrapper.UserPaneKey(userId, paneId));
    }

    /// <summary>
    /// Gets a database column name from the property provided.
    /// </summary>
    /// <param name="value">Property to use to look up the column name.</param>
    /// <returns>String name of the database column.</returns>
    protected override string ColumnNameFromEnum(Enum value)
    {
      string columnName = null;
      // The cast assumes every caller passes a UserPaneProperty; any other enum type throws
      // InvalidCastException here.
      UserPaneProperty prop = (UserPaneProperty)value;
      switch (prop)
      {
        case Sage.Simply.DataTypes.PropertyEnums.UserPaneProperty.UserId:
          columnName = "lUserId";
          break;
        case Sage.Simply.DataTypes.PropertyEnums.UserPaneProperty.PaneId:
          columnName = "lPaneId";
          break;
        case Sage.Simply.DataTypes.PropertyEnums.UserPaneProperty.Minimized:
          columnName = "bMinimized";
          break;
      }

      // Returns null for a UserPaneProperty value not handled above, so callers must cope with a
      // missing column name.
      return columnName;
    }

    protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName,
      Sage.DALRONO.RALNONO.Framework.Common.PropertySortOrder sortOrder, EntityDHO dho)
    {
      UserPaneDHO specificDHO = (UserPaneDHO)dho;
      IDbDataParameter parameter = command.CreateParameter();

      // The sort order is cast to PropertySortOrder only to reach its Property, which must be a
      // UserPaneProperty.
      UserPaneProperty prop =
        (UserPaneProperty)sortOrder.Property;
      switch (prop)
      {
        case Sage.Simply.DataTypes.PropertyEnums.UserPaneProperty.UserId:
          parameter.Value = specificDHO.UserId;
          parameter.DbType = DbType.Int32;
          break;
        case Sage.Simply.DataTypes.PropertyEnums.UserPaneProperty.PaneId:
          parameter.Value = specificDHO.PaneId;
          parameter.DbType = DbType.Int32;
          break;
        case Sage.Simply.DataTypes.PropertyEnums.UserPaneProperty.Minimized:
          parameter.Value = specificDHO.Minimized;
          // Minimized is a bool but is bound as Int16, matching the small integer column that
          // FillDHOFromReader reads back with GetInt16.
          parameter.DbType = DbType.Int16;
          break;
        default:
          // Any property outside the three columns of tUsrPane is rejected rather than bound with
          // no value or type.
          throw new InvalidCastException("Unknown property given.");
      }

      parameter.ParameterName = parameterName;
      command.Parameters.Add(parameter);
      return parameter;
    }

    /// <summary>
    /// Gets the names of the key columns when considering LookupDataByKey().
    /// </summary>
    /// <param name="key">The key value that will be sent in to
    /// LookupDataByKey().</param>
    protected override string[] LookupKeyColumnNames(KeyInfoBase key)
    {
      string[] names = null;
      // Only the composite user and pane key is accepted; a single-value key such as KeyInfo<int>
      // falls to the error branch.
      if (key is KeyInfo<KeyInfoWrapper.UserPaneKey>)
      {
        // The order must match the UserPaneKey constructor and GetKeyFromReader: user id first,
        // then pane id.
        names = new string[]
        {
          "lUserId",
          "lPaneId"
        };
      }
      else
      {
        Log.Error(LogCategory.Database, "Bad key type given for UserPane");
        throw new ArgumentException("Unknown key type", "key");
      }

      return names;
    }

    /// <summary>
    /// Fills the DHO portion of the provided data object with the data from
    /// the record given based on the key provided.
    /// </summary>
    /// <param name="groupNumber">The group number of columns to retrieve
    /// from the DB.</param>
    /// <param name="record">A populated reader object too fill from.</param>
    /// <param name="baseDHO">The DHO object to fill.</param>
    /// <param name="currentColumn">The current column number to start
    /// retrieving data from <paramref cref="record"/>.  If this method
    /// contains overrides of this method, they must start with this column
    /// number and increment it accordingly (via passing it down to their
    /// base implementation when called and incrementing for any field
    /// retrieved).  This is used for faster data retrieval of multiple
    /// columns per field.
    ///
    /// E.g. - 
    /// Grand-DLO
    /// FillDHO(record, dho) {
    ///   // stuff for grand-dlo (if any)
    /// 
    ///   // call base class FillDHO(record, dho) <-- increments and tracks
    ///     // currentColumn then appropriately
    /// }
    /// </param>
    protected override void FillDHOFromReader(int groupNumber, IDataRecord record,
      EntityDHO baseDHO, ref int currentColumn)
    {
      // The base class reads its columns first and advances currentColumn, so this class's three
      // reads start where the base stopped.
      base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
      UserPaneDHO userPaneDHO = (UserPaneDHO)baseDHO;
      switch (groupNumber)
      {
        case (int)CoreGroups.Group1:
          // These three reads must stay in the same order as the Group1 list in
          // SelectFieldsForGroup, or values land in the wrong properties.
          userPaneDHO.UserId = GetInt32(record, currentColumn++);
          userPaneDHO.PaneId = GetInt32(record, currentColumn++);
          // Any nonzero value counts as minimized, so both 1 and -1 become true.
          userPaneDHO.Minimized = (0 != GetInt16(record, currentColumn++));
          // Marked unchanged after loading so that a freshly read record is not treated as an edit
          // that needs saving.
          userPaneDHO.IsUnchanged = true;
          break;
        default :
          throw new ApplicationException(string.Format(
            "Group {0} is not supported by {1}.", 
            groupNumber.ToString(), 
            this.GetType().Name));
      }
    }

    /// <summary>
    /// Gets the comma-separated list of columns to select for the provided
    /// group number.
    /// </summary>
    /// <param name="groupNumber">The group number of columns to retrieve
    /// from the DB.</param>
    /// <returns>The select fields of the base class followed by the fields
    /// of this entity.</returns>
    protected override string SelectFieldsForGroup(int groupNumber)
    {
      // The base fields come first and this entity's fields follow, which is the same order
      // FillDHOFromReader consumes them in.
      string fieldsString = base.SelectFieldsForGroup(groupNumber);
      // The separator is added only when the base returned fields, so an empty base list does not
      // yield a leading comma.
      if (fieldsString != null && fieldsString.Length != 0)
      {
        fieldsString += ", ";
      }

      switch (groupNumber)
      {
        case (int)CoreGroups.Group1:
          fieldsString += "lUserId, lPaneId, bMinimized";
          break;
        default :
          throw new ApplicationException(string.Format(
            "Group {0} is not supported by {1}.", 
            groupNumber.ToString(), 
            this.GetType().Name));
      }

      return fieldsString;
    }

    /// <summary>
    /// Generates the column names and paramater strings and adds them to
    /// the provided objects that will be used to execute a Insert
    /// statement that also already has the added with a call to
    /// <see cref="Sage.DALRONO.ACS.Framework.DataAccess.EntityDLO.GetInsertColumns" />.
    /// </summary>
    /// <param name="columnNames">The column names.</param>
    /// <param name="paramStr">The SQL parameter string.</param>
    protected override void GetInsertColumns(StringBuilder columnNames,
      StringBuilder paramStr)
    {
      // Base insert columns go first; the comma is added only when the base added some, keeping
      // the column and parameter lists in step.
      base.GetInsertColumns(columnNames, paramStr);
      if (columnNames.Length != 0)
      {
        columnNames.Append(", ");
        paramStr.Append(", ");
      }
      columnNames.Append("lUserId, lPaneId, bMinimized");
      // Each placeholder here must match a parameter name added in
      // AddInsertCommandParametersForDHO.
      paramStr.Append("?lUserId, ?lPaneId, ?bMinimized");
    }

    /// <summary>
    /// Fills the command with the parameter values from the DTO.
    /// </summary>
    /// <param name="baseDHO">The TDO to fill from.</param>
    /// <param name="command">The command to fill.</param>
    protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command,
      DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
      UserPaneDHO userPaneDHO = (UserPaneDHO)baseDHO;
      // When isReusingCmd is true the same command is filled again for another record, so the
      // names must stay fixed across calls.
      AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, userPaneDHO.UserId);
      AddParameter(command, isReusingCmd, "?lPaneId", DbType.Int32, userPaneDHO.PaneId);
      AddParameter(command, isReusingCmd, "?bMinimized", DbType.Int16, userPaneDHO.Minimized);
    }

    /// <summary>
    /// Fills the command with the parameter values from the provided
    /// DHO.
    /// </summary>
    /// <param name="groupNumber">The group number.</param>
    /// <param name="baseDHO">The DHO to fill from.</param>
    /// <param name="command">The command being filled.</param>
    protected override void AddUpdateCommandParametersForDHO(int groupNumber,
      EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation,
      bool isReusingCmd)
    {
      base.AddUpdateCommandParametersForDHO(
        groupNumber, baseDHO, command, dbOperation, isReusingCmd);

      UserPaneDHO userPaneDHO = (UserPaneDHO)baseDHO;
      switch (groupNumber)
      {
        case (int)CoreGroups.Group1:
          // Group1 updates rewrite the key columns as well; the row itself is located by the
          // separate ?Wh parameters.
          AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, userPaneDHO.UserId);
          AddParameter(command, isReusingCmd, "?lPaneId", DbType.Int32, userPaneDHO.PaneId);
          AddParameter(command, isReusingCmd, "?bMinimized", DbType.Int16, userPaneDHO.Minimized);
          break;
        default :
          throw new ApplicationException(string.Format(
            "Group {0} is not supported by {1}.", 
            groupNumber.ToString(), 
            this.GetType().Name));
      }
    }

    /// <summary>
    /// Fills the parameters in the update command necessary for the
    /// key with the values from the provided DHO.
    /// </summary>
    /// <param name="groupNumber">The group number.</param>
    /// <param name="baseDHO">The DHO to fill from.</param>
    /// <param name="command">The command being filled.</param>
    protected override void AddUpdateWhereParametersForDHO(int groupNumber,
      EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation,
      bool isReusingCmd)
    {
      base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
      UserPaneDHO userPaneDHO = (UserPaneDHO)baseDHO;
      // The ?Wh prefix keeps the where-clause values apart from the ?lUserId and ?lPaneId values
      // in the SET list, both taken from the same DHO.
      AddParameter(command, isReusingCmd, "?WhlUserId", DbType.Int32, userPaneDHO.UserId);
      AddParameter(command, isReusingCmd, "?WhlPaneId", DbType.Int32, userPaneDHO.PaneId);
    }

    /// <summary>
    /// Gets the column names and parameter strings for the update
    /// statement of the provided group number.
    /// </summary>
    /// <param name="groupNumber">The group to use.</param>
    /// <returns>The update columns of the base class followed by the
    /// update columns of this entity.</returns>
    protected override string GetUpdateColumnsForGroup(int groupNumber)
    {
      string fieldsString = base.GetUpdateColumnsForGroup(groupNumber);
      if (fieldsString != null && fieldsString.Length != 0)
      {
        fieldsString += ", ";
      }

      switch (groupNumber)
      {
        case (int)CoreGroups.Group1:
          // Each placeholder must match a name added in AddUpdateCommandParametersForDHO for the
          // same group.
          fieldsString += "lUserId = ?lUserId, lPaneId = ?lPaneId, bMinimized = ?bMinimized";
          break;
        default :
          throw new ApplicationException(string.Format(
            "Group {0} is not supported by {1}.", 
            groupNumber.ToString(), 
            this.GetType().Name));
      }

      return fieldsString;
    }

    /// <summary>
    /// Gets the SQL that is put into the Where clause to identify the
    /// record by its key, combined with that of the base class.
    /// </summary>
    protected override string GetWhereClause()
    {
      string baseWhere = base.GetWhereClause();
      // Matches rows on both key columns using the parameters added in
      // AddUpdateWhereParametersForDHO.
      string fieldWhere = "lUserId = ?WhlUserId AND lPaneId = ?WhlPaneId";
      if (baseWhere == null || baseWhere.Length == 0)
      {
        baseWhere = fieldWhere;
      }
      else
      {
        // Both parts are wrapped in parentheses so that an OR inside the base condition cannot
        // bind across the AND.
        baseWhere = string.Format("({0}) AND ({1})", baseWhere, fieldWhere);
      }

      return baseWhere;
    }

    /// <summary>
    /// Gets this DLO's singleton object.
    /// </summary>
    /// <value>The this DLO.</value>
    public static UserPaneDLO Instance
    {
      get
      {
        // Lazy creation with no lock; two threads reaching this at once could each build an
        // instance, and the last one assigned is kept.
        if (s_DLO == null)
        {
          s_DLO = new UserPaneDLO();
        }

        return s_DLO;
      }
    }

    // singleton instance
    private static UserPaneDLO s_DLO;
  }
}
