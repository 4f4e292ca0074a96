/*
 * Maps VendorUDFDHO objects to rows of the tVenUDF table, keyed on lVenId and carrying a
 * four-column audit stamp of date, time, user id and org id. One shared instance, reached through
 * Instance, supplies the table metadata, the column name for each VendorUDFProperty, and the SQL
 * fragments and parameters for select, insert and update. Only column group 0 exists; the
 * group-aware methods throw for any other number. FillDHOFromReader reads columns in exactly the
 * order SelectFieldsForGroup lists them, and the insert and update parameter names must match the
 * placeholders in the column strings. Updates are guarded by matching the previous audit stamp in
 * the WHERE clause while the SET list writes the newly incremented one.
 */
using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
   public class VendorUDFDLO : SimplyDLO
   {
      #region Singleton
      /// <summary>
      /// Holds the single instance; it stays null until Instance is first read.
      /// </summary>
      private static VendorUDFDLO s_DLO;
      /// <summary>
      /// Protected, so code outside the class hierarchy gets the object through Instance instead of
      /// constructing its own.
      /// </summary>
      protected VendorUDFDLO()
      {
      }
      #endregion //Singletons

      #region Overrides of DLO

      /// <summary>
      /// The audit stamp columns are the four named in RevisionColumnNames.
      /// </summary>
      public override bool      HasAuditStamp         {get {return true;}}
      public override string    TableName             {get {return "tVenUDF";}}
      /// <summary>
      /// A single key column, matching the KeyInfo&lt;int&gt; that VendorUDFDHO.Key builds and that
      /// LookupKeyColumnNames accepts.
      /// </summary>
      public override string    PrimaryKeyColumnNames {get {return "lVenId";}}
      public override string    RevisionColumnNames   {get {return "dtASDate, tmASTime, sASUserId, sASOrgId";}}

      /// <summary>
      /// Gives an empty VendorUDFDHO for FillDHOFromReader to populate.
      /// </summary>
      public override EntityDHO CreateDHO()
      {
         return new VendorUDFDHO();
      }

      public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
      {
         // Reads the key from the record's first column, passing 0 as the fallback value, so it
         // depends on lVenId coming first in the result set.
         KeyInfo<int> key = new KeyInfo<int>(EntityDLO.GetInt32(reader, 0, 0));
         return key;
      }

      /// <summary>
      /// Translates a property enum into its tVenUDF column name; any value not listed in the
      /// switch falls through and yields null.
      /// </summary>
      protected override string ColumnNameFromEnum(Enum value)
      {
         string result = null;
         VendorUDFProperty propertyEnum = (VendorUDFProperty)value;

         // The five UsrDfnd properties map to s-prefixed columns, the five PopInfo properties to
         // b-prefixed columns, and the audit stamp parts to the same four columns named in
         // RevisionColumnNames.
         switch(propertyEnum)
         {
            case VendorUDFProperty.ID:
               result = "lVenId";
               break;

            case VendorUDFProperty.UsrDfnd1:
               result = "sUsrDfnd1";
               break;

            case VendorUDFProperty.UsrDfnd2:
               result = "sUsrDfnd2";
               break;

            case VendorUDFProperty.UsrDfnd3:
               result = "sUsrDfnd3";
               break;

            case VendorUDFProperty.UsrDfnd4:
               result = "sUsrDfnd4";
               break;

            case VendorUDFProperty.UsrDfnd5:
               result = "sUsrDfnd5";
               break;

            case VendorUDFProperty.PopInfo1:
               result = "bPopInfo1";
               break;

            case VendorUDFProperty.PopInfo2:
               result = "bPopInfo2";
               break;

            case VendorUDFProperty.PopInfo3:
               result = "bPopInfo3";
               break;

            case VendorUDFProperty.PopInfo4:
               result = "bPopInfo4";
               break;

            case VendorUDFProperty.PopInfo5:
               result = "bPopInfo5";
               break;

            case VendorUDFProperty.AuditStamp_Date:
               result = "dtASDate";
               break;

            case VendorUDFProperty.AuditStamp_Time:
               result = "tmASTime";
               break;

            case VendorUDFProperty.AuditStamp_UserId:
               result = "sASUserId";
               break;

            case VendorUDFProperty.AuditStamp_OrgId:
               result = "sASOrgId";
               break;
         }

         // Still null here when no case matched.
         return result;
      }

      /// <summary>
      /// Builds one typed parameter holding the DHO's current value for the property named by
      /// sortOrder, names it, adds it to the command and returns it.
      /// </summary>
      protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
      {
         // The casts assume dho is a VendorUDFDHO and sortOrder.Property is a VendorUDFProperty.
         VendorUDFDHO typedDHO = (VendorUDFDHO)dho;
         IDbDataParameter parameter = command.CreateParameter();
         VendorUDFProperty propEnum = (VendorUDFProperty)sortOrder.Property;

         switch(propEnum)
         {
            case VendorUDFProperty.ID:
               parameter.Value = typedDHO.ID;
               parameter.DbType = DbType.Int32;
               break;

            case VendorUDFProperty.UsrDfnd1:
               parameter.Value = typedDHO.UsrDfnd1;
               parameter.DbType = DbType.String;
               // Size is taken from the current value's length, so the string must not be null;
               // for a value "abc" the parameter size is 3.
               parameter.Size = typedDHO.UsrDfnd1.Length;
               break;

            case VendorUDFProperty.UsrDfnd2:
               parameter.Value = typedDHO.UsrDfnd2;
               parameter.DbType = DbType.String;
               parameter.Size = typedDHO.UsrDfnd2.Length;
               break;

            case VendorUDFProperty.UsrDfnd3:
               parameter.Value = typedDHO.UsrDfnd3;
               parameter.DbType = DbType.String;
               parameter.Size = typedDHO.UsrDfnd3.Length;
               break;

            case VendorUDFProperty.UsrDfnd4:
               parameter.Value = typedDHO.UsrDfnd4;
               parameter.DbType = DbType.String;
               parameter.Size = typedDHO.UsrDfnd4.Length;
               break;

            case VendorUDFProperty.UsrDfnd5:
               parameter.Value = typedDHO.UsrDfnd5;
               parameter.DbType = DbType.String;
               parameter.Size = typedDHO.UsrDfnd5.Length;
               break;

            // The PopInfo flags are bound with DbType.Byte, matching how the insert and update
            // parameters bind them.
            case VendorUDFProperty.PopInfo1:
               parameter.Value = typedDHO.PopInfo1;
               parameter.DbType = DbType.Byte;
               break;

            case VendorUDFProperty.PopInfo2:
               parameter.Value = typedDHO.PopInfo2;
               parameter.DbType = DbType.Byte;
               break;

            case VendorUDFProperty.PopInfo3:
               parameter.Value = typedDHO.PopInfo3;
               parameter.DbType = DbType.Byte;
               break;

            case VendorUDFProperty.PopInfo4:
               parameter.Value = typedDHO.PopInfo4;
               parameter.DbType = DbType.Byte;
               break;

            case VendorUDFProperty.PopInfo5:
               parameter.Value = typedDHO.PopInfo5;
               parameter.DbType = DbType.Byte;
               break;

            case VendorUDFProperty.AuditStamp_Date:
               // Date and time parts of the audit stamp are both bound as DateTime, in line with
               // the dtASDate and tmASTime columns.
               parameter.Value = typedDHO.AuditStamp.Date;
               parameter.DbType = DbType.DateTime;
               break;

            case VendorUDFProperty.AuditStamp_Time:
               parameter.Value = typedDHO.AuditStamp.Time;
               parameter.DbType = DbType.DateTime;
               break;

            case VendorUDFProperty.AuditStamp_UserId:
               parameter.Value = typedDHO.AuditStamp.UserId;
               parameter.DbType = DbType.String;
               // As with the user-defined strings, the size follows the value's length, so UserId
               // and OrgId must not be null.
               parameter.Size = typedDHO.AuditStamp.UserId.Length;
               break;

            case VendorUDFProperty.AuditStamp_OrgId:
               parameter.Value = typedDHO.AuditStamp.OrgId;
               parameter.DbType = DbType.String;
               parameter.Size = typedDHO.AuditStamp.OrgId.Length;
               break;

            default:
               // Any property without a case is rejected, so a new enum member needs a case here
               // as well as in ColumnNameFromEnum.
               throw new InvalidCastException("Unknown property given.");
         }

         // Naming is done once after the switch so every case shares it.
         parameter.ParameterName = parameterName;
         command.Parameters.Add(parameter);
         return parameter;
      }

      /// <summary>
      /// Maps a lookup key to its column list; only an int key is accepted, giving the single
      /// column lVenId.
      /// </summary>
      protected override string[] LookupKeyColumnNames(KeyInfoBase key)
      {
         string[] result = null;
         if(key is KeyInfo<int>)
         {
            result = new string[] {"lVenId"};
         }
         else
         {
            // Any other key type is logged under the data tier category and then rejected with an
            // ArgumentException naming the key parameter.
            Log.Error(LogCategory.DataTier, "Bad key type given for VendorUDF");
            throw new ArgumentException("Unknown key type", "key");
         }

         return result;
      }

      /// <summary>
      /// Populates a DHO from one result row, starting where the base left currentColumn.
      /// </summary>
      protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
      {
         // The base runs first and advances currentColumn past its own columns, so the reads below
         // start right after them.
         base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

         VendorUDFDHO dho = (VendorUDFDHO)baseDHO;

         // Group 0 reads fifteen columns in the order SelectFieldsForGroup lists them; if the base
         // used no columns, currentColumn runs from 0 to 14 and ends at 15.
         switch(groupNumber)
         {
            case 0:
               dho.ID = EntityDLO.GetInt32(record, currentColumn++, 0);
               // Null strings come back as empty strings, null flags as false and null audit date
               // and time as nullable values.
               dho.UsrDfnd1 = EntityDLO.GetString(record, currentColumn++, string.Empty);
               dho.UsrDfnd2 = EntityDLO.GetString(record, currentColumn++, string.Empty);
               dho.UsrDfnd3 = EntityDLO.GetString(record, currentColumn++, string.Empty);
               dho.UsrDfnd4 = EntityDLO.GetString(record, currentColumn++, string.Empty);
               dho.UsrDfnd5 = EntityDLO.GetString(record, currentColumn++, string.Empty);
               dho.PopInfo1 = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               dho.PopInfo2 = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               dho.PopInfo3 = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               dho.PopInfo4 = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               dho.PopInfo5 = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               dho.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
               dho.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
               dho.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, string.Empty);
               dho.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, string.Empty);
               // Set only after every field is assigned, so the just-loaded object starts out
               // unchanged.
               dho.IsUnchanged = true;
               break;

            default:
               // Any other group number is an error, in line with the other group-aware methods.
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }
      }

      /// <summary>
      /// Builds the select list for a group, appending this table's columns after whatever the base
      /// returns.
      /// </summary>
      protected override string SelectFieldsForGroup(int groupNumber)
      {
         string result = base.SelectFieldsForGroup(groupNumber);
         // A separator is added only when the base produced something, so an empty base result
         // does not leave a leading comma.
         if(result != null && result.Length > 0)
         {
            result += ", ";
         }

         switch(groupNumber)
         {
            case 0:
               // The literal spans a line break inside a verbatim string; the newline and spaces
               // become part of the SQL, where they act as ordinary whitespace.
               result += @"lVenId, sUsrDfnd1, sUsrDfnd2, sUsrDfnd3, sUsrDfnd4, sUsrDfnd5, bPopInfo1, bPopInfo2, bPopInfo3, bPopInfo4, bPopInfo5, 
                        dtASDate, tmASTime, sASUserId, sASOrgId";
               break;

            default:
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }

         return result;
      }

      /// <summary>
      /// Fills the insert column list and the matching placeholder list side by side; the two
      /// strings must keep the same order and count.
      /// </summary>
      protected override void GetInsertColumns(System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr)
      {
         base.GetInsertColumns(columnNames, paramStr);

         // The comma goes into both builders together so column and placeholder positions stay
         // aligned.
         if(columnNames.Length != 0)
         {
            columnNames.Append(", ");
            paramStr.Append(", ");
         }

         columnNames.Append(@"lVenId, sUsrDfnd1, sUsrDfnd2, sUsrDfnd3, sUsrDfnd4, sUsrDfnd5, bPopInfo1, bPopInfo2, bPopInfo3, bPopInfo4, bPopInfo5, dtASDate, tmASTime, sASUserId, sASOrgId");
         // Each placeholder is the column name with a ? prefix, and these names must match the
         // ones passed to AddParameter in AddInsertCommandParametersForDHO.
         paramStr.Append(@"?lVenId, ?sUsrDfnd1, ?sUsrDfnd2, ?sUsrDfnd3, ?sUsrDfnd4, ?sUsrDfnd5, ?bPopInfo1, ?bPopInfo2, ?bPopInfo3, ?bPopInfo4, ?bPopInfo5, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
      }

      /// <summary>
      /// Binds the insert values for every column listed by GetInsertColumns.
      /// </summary>
      protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

         VendorUDFDHO dho = (VendorUDFDHO)baseDHO;
         // The audit stamp is advanced before its parts are read below, so the inserted row
         // carries the incremented stamp.
         dho.AuditStamp.PreIncrement();

         // isReusingCmd is passed through on each call, so the same code path serves both a fresh
         // command and one being reused.
         EntityDLO.AddParameter(command, isReusingCmd, "?lVenId", DbType.Int32, dho.ID);
         EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd1", DbType.String, dho.UsrDfnd1);
         EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd2", DbType.String, dho.UsrDfnd2);
         EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd3", DbType.String, dho.UsrDfnd3);
         EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd4", DbType.String, dho.UsrDfnd4);
         EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd5", DbType.String, dho.UsrDfnd5);
         EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo1", DbType.Byte, dho.PopInfo1);
         EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo2", DbType.Byte, dho.PopInfo2);
         EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo3", DbType.Byte, dho.PopInfo3);
         EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo4", DbType.Byte, dho.PopInfo4);
         EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo5", DbType.Byte, dho.PopInfo5);
         EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
         EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
         EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
         EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
      }

      /// <summary>
      /// Binds the SET values for one update group; the placeholder names match those in
      /// GetUpdateColumnsForGroup.
      /// </summary>
      protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

         VendorUDFDHO dho = (VendorUDFDHO)baseDHO;

         // only increment ONCE per save, not once per DLO group
         if(groupNumber == 0)
         {
            dho.AuditStamp.PreIncrement();
         }

         // Only group 0 binds values, reading the audit stamp after the increment above so the row
         // receives the new stamp.
         switch(groupNumber)
         {
            case 0:
               EntityDLO.AddParameter(command, isReusingCmd, "?lVenId", DbType.Int32, dho.ID);
               EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd1", DbType.String, dho.UsrDfnd1);
               EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd2", DbType.String, dho.UsrDfnd2);
               EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd3", DbType.String, dho.UsrDfnd3);
               EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd4", DbType.String, dho.UsrDfnd4);
               EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd5", DbType.String, dho.UsrDfnd5);
               EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo1", DbType.Byte, dho.PopInfo1);
               EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo2", DbType.Byte, dho.PopInfo2);
               EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo3", DbType.Byte, dho.PopInfo3);
               EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo4", DbType.Byte, dho.PopInfo4);
               EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo5", DbType.Byte, dho.PopInfo5);
               EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
               EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
               EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
               EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
               break;

            default:
               // Any other group number is an error, in line with the other group-aware methods.
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }
      }

      /// <summary>
      /// Binds the WHERE values used by GetWhereClause; it does not check groupNumber and adds the
      /// same five parameters for every group.
      /// </summary>
      protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

         VendorUDFDHO dho = (VendorUDFDHO)baseDHO;

         //Where Clause

         EntityDLO.AddParameter(command, isReusingCmd, "?WhlVenId", DbType.Int32, dho.ID);
         // The Wh prefix keeps these names distinct from the SET parameters for the same columns,
         // and the values come from the previous audit stamp, so they describe the row as it was
         // last read.
         EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
         EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
         EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
         EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
      }

      /// <summary>
      /// Builds the SET list for a group, appending after the base's part with the same comma rule
      /// as SelectFieldsForGroup.
      /// </summary>
      protected override string GetUpdateColumnsForGroup(int groupNumber)
      {
         string result = base.GetUpdateColumnsForGroup(groupNumber);
         if(result != null && result.Length > 0)
         {
            result += ", ";
         }

         switch(groupNumber)
         {
            case 0:
               // The key column lVenId is itself in the SET list and is rewritten with the DHO's
               // current ID.
               result += @"lVenId = ?lVenId, sUsrDfnd1 = ?sUsrDfnd1, sUsrDfnd2 = ?sUsrDfnd2, sUsrDfnd3 = ?sUsrDfnd3, sUsrDfnd4 = ?sUsrDfnd4, sUsrDfnd5 = ?sUsrDfnd5, bPopInfo1 = ?bPopInfo1, bPopInfo2 = ?bPopInfo2, bPopInfo3 = ?bPopInfo3, bPopInfo4 = ?bPopInfo4, bPopInfo5 = ?bPopInfo5, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
               break;

            default:
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }

         return result;
      }

      /// <summary>
      /// Builds the update guard: the row must have this vendor id and still carry the previous
      /// audit stamp.
      /// </summary>
      protected override string GetWhereClause()
      {
         string result = base.GetWhereClause();
         // Stored date and time match when TIMESTAMPDIFF gives 0, that is, they are less than one
         // whole day or second apart from the previous stamp; a NULL stamp column in the row
         // matches anything, and if another save has changed the stamp since the object was read,
         // no row matches.
         string whereStr = @"lVenId = ?WhlVenId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

         // With no base condition the clause is used alone; otherwise both are wrapped in
         // parentheses and joined with AND so neither side's OR terms leak into the other.
         if(result == null || result.Length == 0)
            result = whereStr;
         else
            result = string.Format("({0}) AND ({1})", result, whereStr);

         return result;
      }

      #endregion //Overrides of DLO

      #region Singleton
      /// <summary>
      /// Creates the instance on first access and returns that same object on every later call.
      /// </summary>
      public static VendorUDFDLO Instance
      {
         get
         {
            if(s_DLO == null)
               s_DLO = new VendorUDFDLO();
            return s_DLO;
         }
      }
      #endregion //Singleton
   }
}
