/*
 * Maps ReportColumnDHO objects to the tRptCols table: it names the table and its four-column
 * primary key, lists the columns used for select, insert and update, binds DHO properties to
 * '?'-prefixed command parameters and reads rows back into DHOs. The column-list, parameter and
 * reader overrides first call their base version and then add their own part, joining with commas
 * or AND. Only column group 0 is supported, and select, insert and update all use the same seven
 * columns in the same order. A single lazily created instance is shared through Instance.
 */
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.Common;

using DHO = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO;
using DLO = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO;

namespace Sage.Simply.DataAccess
{
   public class ReportColumnDLO : SimplyDLO
   {

      #region Private Data

      /// <summary>
      /// Backing field for Instance; stays null until Instance is first read.
      /// </summary>
      private static ReportColumnDLO s_DLO;
      #endregion

      #region Construct/Destruct

      /// <summary>
      /// Protected, so outside code obtains the object through Instance.
      /// </summary>
      protected ReportColumnDLO()
      {
      }
      #endregion
      #region DLO implementation

      public override string TableName
      {
         get { return "tRptCols"; }
      }

      public override string PrimaryKeyColumnNames
      {
         // Same order as the RptColsKey arguments and the reader ordinals that GetKeyFromReader
         // uses.
         get { return "lRptOptId, lUserId, lReportId, lColId"; }
      }
      
      public override string RevisionColumnNames
      {
         get { return ""; }
      }

      public override DHO CreateDHO()
      {
         return new ReportColumnDHO();
      }

      public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
      {
         // Reads ordinals 0 to 3 as the key, so the reader's first four columns must be lRptOptId,
         // lUserId, lReportId and lColId in that order.
         return new KeyInfo<KeyInfoWrapper.RptColsKey>(new KeyInfoWrapper.RptColsKey(
                        DLO.GetInt32(reader, 0, 0)
                        ,DLO.GetInt32(reader, 1, 0)
                        ,DLO.GetInt32(reader, 2, 0)
                        ,DLO.GetInt32(reader, 3, 0)
                     ));
      }

      protected override string ColumnNameFromEnum(System.Enum value)
      {
         string columnName = null;

         // The cast assumes value is a ReportColumnProperty; a member with no case below leaves
         // columnName null, and that null is returned.
         var prop = (ReportColumnProperty)value;

         switch (prop)
         {
            // The None member stands for lRptOptId here, and AppendValueParameter treats it the
            // same way.
            case ReportColumnProperty.None:
               columnName = "lRptOptId";
               break;
            case ReportColumnProperty.UserId:
               columnName = "lUserId";
               break;
            case ReportColumnProperty.ReportId:
               columnName = "lReportId";
               break;
            case ReportColumnProperty.ID:
               columnName = "lColId";
               break;
            case ReportColumnProperty.Selected:
               columnName = "bSelected";
               break;
            case ReportColumnProperty.ColCharWidth:
               columnName = "nColWidth";
               break;
            case ReportColumnProperty.Order:
               columnName = "nColOrder";
               break;
         }

         return columnName;
      }

      protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, DHO dho)
      {
         ReportColumnDHO typedDHO = (ReportColumnDHO)dho;

         // The parameter is created from the command, given a value and DbType for the property
         // named by sortOrder, then named and added to the command.
         IDbDataParameter parameter = command.CreateParameter();

         ReportColumnProperty property = (ReportColumnProperty)sortOrder.Property;

         switch (property)
         {
            case ReportColumnProperty.None:
               parameter.Value = typedDHO.ReportOptionsID;
               parameter.DbType = DbType.Int32;
               break;
            case ReportColumnProperty.UserId:
               parameter.Value = typedDHO.UserId;
               parameter.DbType = DbType.Int32;
               break;
            case ReportColumnProperty.ReportId:
               parameter.Value = typedDHO.ReportId;
               parameter.DbType = DbType.Int32;
               break;
            case ReportColumnProperty.ID:
               parameter.Value = typedDHO.ID;
               parameter.DbType = DbType.Int32;
               break;
            case ReportColumnProperty.Selected:
               parameter.Value = typedDHO.Selected;
               // The bool value goes out as a byte-typed parameter, as bSelected is bound
               // everywhere else in this class.
               parameter.DbType = DbType.Byte;
               break;
            case ReportColumnProperty.ColCharWidth:
               parameter.Value = typedDHO.ColCharWidth;
               parameter.DbType = DbType.Int16;
               break;
            case ReportColumnProperty.Order:
               parameter.Value = typedDHO.Order;
               parameter.DbType = DbType.Int16;
               break;
            // Unlike ColumnNameFromEnum, an unmatched property throws here instead of producing a
            // null result.
            default:
               throw new System.InvalidCastException("Unknown property given.");
         }

         parameter.ParameterName = parameterName;

         command.Parameters.Add(parameter);

         return parameter;
      }

      protected override string[] LookupKeyColumnNames(KeyInfoBase key)
      {
         string[] columns = null;

         // Look up the key type in the DHO and tell it which columns to
         // return and to construct the key from.
         if (key is KeyInfo<KeyInfoWrapper.RptColsKey>)
         {
            // Only the composite RptColsKey is accepted, and its columns follow primary key order.
            columns = new string[4];
            columns[0] = "lRptOptId";
            columns[1] = "lUserId";
            columns[2] = "lReportId";
            columns[3] = "lColId";
         }
         else
         {
            // Any other key type is logged and then rejected with ArgumentException.
            Log.Error(LogCategory.Application, "Bad key type given for ReportColumn");
            throw new System.ArgumentException("Unknown key type", "key");
         }

         return columns;
      }

      /// <summary>
      /// Take the reader and read the data into the object given. Note that the column defines what
      /// set of columns / reader fields is involved. Allow for auto-translation of column numbers.
      /// </summary>
      /// <param name="groupNumber">Group of columns to read.</param>
      /// <param name="record">Data containing the new values for the object.</param>
      /// <param name="baseDHO">Object to read the values into.</param>
      /// <param name="currentColumn">Column number to start from in the reader/rowset.</param>
      protected override void FillDHOFromReader(int groupNumber, IDataRecord record, DHO baseDHO, ref int currentColumn)
      {
         // The base runs first with the same ref counter, so any columns it reads come before
         // these seven, as SelectFieldsForGroup puts the base fields first.
         base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

         ReportColumnDHO dho = (ReportColumnDHO)baseDHO;

         switch (groupNumber)
         {
            case 0:
               // Each read post-increments currentColumn; starting at 0, lRptOptId is ordinal 0
               // and nColOrder ordinal 6, leaving currentColumn at 7 for the caller.
               dho.ReportOptionsID = DLO.GetInt32(record, currentColumn++, 0);
               dho.UserId = DLO.GetInt32(record, currentColumn++, 0);
               dho.ReportId = DLO.GetInt32(record, currentColumn++, 0);
               dho.ID = DLO.GetInt32(record, currentColumn++, 0);
               dho.Selected = DLO.GetBooleanByte(record, currentColumn++);
               dho.ColCharWidth = DLO.GetInt16(record, currentColumn++, 0);
               dho.Order = DLO.GetInt16(record, currentColumn++, 0);
               // Set after all seven assignments so the object just loaded from the row is flagged
               // unchanged.
               dho.IsUnchanged = true;
               break;
            default:
               // Group 0 is the only group, matching SelectFieldsForGroup,
               // GetUpdateColumnsForGroup and AddUpdateCommandParametersForDHO.
               throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.",
                                    groupNumber.ToString(), this.GetType().Name));
         }
      }

      protected override string SelectFieldsForGroup(int groupNumber)
      {
         string columnNames = base.SelectFieldsForGroup(groupNumber);
         // A comma goes in only when the base returned columns: base "a" gives "a, lRptOptId, …",
         // while null or empty gives just this list.
         if (columnNames != null && columnNames.Length > 0)
         {
            columnNames += ", ";
         } 

         switch (groupNumber)
         {
            case 0:
               // Order must match the reads in FillDHOFromReader and the first four ordinals in
               // GetKeyFromReader.
               columnNames += "lRptOptId, lUserId, lReportId, lColId, bSelected, nColWidth, nColOrder";
               break;
            default:
               throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.",
                                    groupNumber.ToString(), this.GetType().Name));
         }

         return columnNames;
      }

      protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
      {
         base.GetInsertColumns(columnNames, paramStr);
         // Both builders get a separator together, so column names and placeholders stay paired
         // one to one.
         if (columnNames.Length != 0)
         {
            columnNames.Append(", ");
            paramStr.Append(", ");
         }
         columnNames.Append("lRptOptId, lUserId, lReportId, lColId, bSelected, nColWidth, nColOrder");
         // Each placeholder is '?' plus the column name; AddInsertCommandParametersForDHO must add
         // parameters with exactly these names.
         paramStr.Append("?lRptOptId, ?lUserId, ?lReportId, ?lColId, ?bSelected, ?nColWidth, ?nColOrder");
      }

      protected override void AddInsertCommandParametersForDHO(DHO baseDHO, IDbCommand command,
                                                               DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

         ReportColumnDHO dho = (ReportColumnDHO)baseDHO;

         // Bound in the same order as GetInsertColumns lists them; isReusingCmd is passed through
         // unchanged to each AddParameter call.
         DLO.AddParameter(command, isReusingCmd, "?lRptOptId", DbType.Int32, dho.ReportOptionsID);
         DLO.AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, dho.UserId);
         DLO.AddParameter(command, isReusingCmd, "?lReportId", DbType.Int32, dho.ReportId);
         DLO.AddParameter(command, isReusingCmd, "?lColId", DbType.Int32, dho.ID);
         DLO.AddParameter(command, isReusingCmd, "?bSelected", DbType.Byte, dho.Selected);
         DLO.AddParameter(command, isReusingCmd, "?nColWidth", DbType.Int16, dho.ColCharWidth);
         DLO.AddParameter(command, isReusingCmd, "?nColOrder", DbType.Int16, dho.Order);
      }

      protected override void AddUpdateCommandParametersForDHO(int groupNumber, DHO baseDHO,
                                    IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

         ReportColumnDHO dho = (ReportColumnDHO)baseDHO;

         switch (groupNumber)
         {
            case 0:
               // Key columns are written back with the same current values that
               // AddUpdateWhereParametersForDHO binds to the Wh-prefixed WHERE parameters.
               DLO.AddParameter(command, isReusingCmd, "?lRptOptId", DbType.Int32, dho.ReportOptionsID);
               DLO.AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, dho.UserId);
               DLO.AddParameter(command, isReusingCmd, "?lReportId", DbType.Int32, dho.ReportId);
               DLO.AddParameter(command, isReusingCmd, "?lColId", DbType.Int32, dho.ID);
               DLO.AddParameter(command, isReusingCmd, "?bSelected", DbType.Byte, dho.Selected);
               DLO.AddParameter(command, isReusingCmd, "?nColWidth", DbType.Int16, dho.ColCharWidth);
               DLO.AddParameter(command, isReusingCmd, "?nColOrder", DbType.Int16, dho.Order);
               break;
            default:
               throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.",
                                     groupNumber.ToString(), this.GetType().Name));
         }
      }

      protected override void AddUpdateWhereParametersForDHO(int groupNumber, DHO baseDHO,
                                    IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

         ReportColumnDHO dho = (ReportColumnDHO)baseDHO;

         // The Wh prefix keeps these names apart from the SET parameters for the same columns;
         // they must match GetWhereClause, and they are added whatever groupNumber is.
         DLO.AddParameter(command, isReusingCmd, "?WhlRptOptId", DbType.Int32, dho.ReportOptionsID);
         DLO.AddParameter(command, isReusingCmd, "?WhlUserId", DbType.Int32, dho.UserId);
         DLO.AddParameter(command, isReusingCmd, "?WhlReportId", DbType.Int32, dho.ReportId);
         DLO.AddParameter(command, isReusingCmd, "?WhlColId", DbType.Int32, dho.ID);
      }

      protected override string GetUpdateColumnsForGroup(int groupNumber)
      {
         string columnNames = base.GetUpdateColumnsForGroup(groupNumber);
         // Same comma rule as SelectFieldsForGroup: a separator only when the base returned
         // assignments.
         if (columnNames != null && columnNames.Length > 0)
         {
            columnNames += ", ";
         }

         switch (groupNumber)
         {
            case 0:
               // Parameter names here must match those bound in AddUpdateCommandParametersForDHO.
               columnNames += "lRptOptId = ?lRptOptId, lUserId = ?lUserId, lReportId = ?lReportId, lColId = ?lColId, " +
                              "bSelected = ?bSelected, nColWidth = ?nColWidth, nColOrder = ?nColOrder";
               break;
            default:
               throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.",
                                    groupNumber.ToString(), this.GetType().Name));
         }

         return columnNames;
      }

      protected override string GetWhereClause()
      {
         string whereClause = base.GetWhereClause();

         // Matches exactly one row by the full four-part primary key.
         string myClause = "lRptOptId = ?WhlRptOptId AND lUserId = ?WhlUserId AND lReportId = ?WhlReportId AND lColId = ?WhlColId";
         // With no base clause this one is used alone; otherwise both are parenthesised and ANDed,
         // so base "x = 1" gives "(x = 1) AND (lRptOptId = …)".
         if (whereClause == null || whereClause.Length == 0)
         {
            whereClause = myClause;
         }
         else
         {
            whereClause = string.Format("({0}) AND ({1})", whereClause, myClause);
         }

         return whereClause;
      }

      //---------------------------------------------------------------------------------------
      public static ReportColumnDLO Instance
      {
         get
         {
            // Created on first access and then returned to every caller, including
            // ReportColumnDHODataSource.
            if (s_DLO == null)
            {
               s_DLO = new ReportColumnDLO();
            }

            return s_DLO;
         }
      }

      #endregion
   }
}
