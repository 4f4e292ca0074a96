/*
 * Maps JobCategoryDHO objects to the tJobCat table for the shared data-layer base class, which
 * calls these overrides to build select, insert and update statements. Reads pair
 * SelectFieldsForGroup with FillDHOFromReader, which must list and consume the same columns in the
 * same order. Inserts pair GetInsertColumns with AddInsertCommandParametersForDHO through
 * parameter names. Updates combine GetUpdateColumnsForGroup and GetWhereClause with the two
 * update-parameter methods, and the where clause matches a row only while its stored audit stamp
 * still equals the object's previous stamp. Only column group 0 is supported, and one shared
 * instance is reached through Instance.
 */
namespace Sage.Simply.DataAccess
{
   using System;
   using System.Data;
   using System.Text;
   using Sage.Simply.DataTypes.PropertyEnums;
   using Sage.DALRONO.RALNONO.Framework.Common;
   using Sage.DALRONO.RALNONO.Framework.DataAccess;

   public class JobCategoryDLO : SimplyDLO
   {
      /// <summary>
      /// Protected so that callers go through the shared Instance.
      /// </summary>
      protected JobCategoryDLO()
      {
      }

      /// <summary>Returns true if underlying table contains audit stamp fields</summary>
      public override bool HasAuditStamp
      {
         get { return true; }
      }

      /// <summary>Full table name</summary>
      public override string TableName
      {
         get { return "tJobCat"; }
      }

      /// <summary>List of primary key column names separated by comma</summary>
      public override string PrimaryKeyColumnNames
      {
         get { return "lId"; }
      }

      /// <summary>
      /// List of columns used to obtain current revision in format 'Revision, Timestamp'
      /// </summary>
      public override string RevisionColumnNames
      {
         // The same four audit-stamp columns appear in every select, insert, update and where list
         // below.
         get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
      }

      /// <summary>
      /// Create a new instance of the DHO that uses this DLO.
      /// </summary>
      /// <returns></returns>
      public override EntityDHO CreateDHO()
      {
         return new JobCategoryDHO();
      }

      public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
      {
         // Takes the key from the record's first column, so any query feeding this method must
         // select lId first.
         int id = GetInt32(reader, 0, 0);
         return new KeyInfo<int>(id);
      }

      /// <summary>
      /// Assigns the Next available group PID to a new DHO.  Used
      /// by the DLO Insert() method to set the PID of a new DHO.
      /// </summary>
      protected override void AssignNextPID(EntityDHO dho, int nextID)
      {
         // Throws InvalidCastException for any other DHO type; the ID set here becomes the key
         // that JobCategoryDHO.Key returns.
         JobCategoryDHO jobCategory = (JobCategoryDHO)dho ;
         jobCategory.ID = nextID;
      }

      /// <summary>
      /// Map the given enum to the corresponding columnname.
      /// </summary>
      protected override string ColumnNameFromEnum(Enum value)
      {
         // An enum value with no case leaves ret null, so an unknown property maps to no column
         // instead of throwing.
         string ret = null;
         JobCategoryProperty enumVal = (JobCategoryProperty)value;
         switch (enumVal)
         {
            case JobCategoryProperty.Active: ret = "bActive"; break;
            case JobCategoryProperty.AuditStamp_Date: ret = "dtASDate"; break;
            case JobCategoryProperty.AuditStamp_Time: ret = "tmASTime"; break;
            case JobCategoryProperty.AuditStamp_UserId: ret = "sASUserId"; break;
            case JobCategoryProperty.AuditStamp_OrgId: ret = "sASOrgId"; break;
            case JobCategoryProperty.Editable: ret = "bEditable"; break;
            case JobCategoryProperty.ID: ret = "lId"; break;
            case JobCategoryProperty.InTimeSlips: ret = "bInTS"; break;
            case JobCategoryProperty.IsSales: ret = "bIsSales"; break;
            case JobCategoryProperty.Name: ret = "sName"; break;
            case JobCategoryProperty.NameF: ret = "sNameF"; break;
            default:
               break;
      }
      return ret;
   }

      /// <summary>
        /// Create a new parameter and append it to the given command.
        /// </summary>
        /// <param name="command">IDbCommand to add the new parameter to</param>
        /// <param name="parameterName">Unique name for given parameter</param>
        /// <param name="sortOrder">The current sortedfield</param>
        /// <param name="dho">Dho objectto base the filter value on</param>
        /// <returns>The created parameter</returns>
      protected override IDbDataParameter AppendValueParameter(IDbCommand command,string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
      {
         JobCategoryDHO jobCategory = (JobCategoryDHO)dho;
         IDbDataParameter parameter = command.CreateParameter();

         // Builds one typed parameter from the DHO's current value for the sorted property:
         // booleans are sent as Byte, and strings get Size equal to their current length, so a
         // Name of "Labour" gives Size 6; a null string there would throw NullReferenceException
         // on the Length read.
         JobCategoryProperty jobCategoryProperty = (JobCategoryProperty)sortOrder.Property;
         switch (jobCategoryProperty)
         {
            case JobCategoryProperty.Active:
               parameter.Value = jobCategory.Active;
               parameter.DbType = DbType.Byte;
               break;
            case JobCategoryProperty.AuditStamp_Date:
               parameter.Value = jobCategory.AuditStamp.Date;
               parameter.DbType = DbType.DateTime;
               break;
            case JobCategoryProperty.AuditStamp_Time:
               parameter.Value = jobCategory.AuditStamp.Time;
               parameter.DbType = DbType.DateTime;
               break;
            case JobCategoryProperty.AuditStamp_UserId:
               parameter.Value = jobCategory.AuditStamp.UserId;
               parameter.DbType = DbType.String;
               parameter.Size = jobCategory.AuditStamp.UserId.Length;
               break;
            case JobCategoryProperty.AuditStamp_OrgId:
               parameter.Value = jobCategory.AuditStamp.OrgId;
               parameter.DbType = DbType.String;
               parameter.Size = jobCategory.AuditStamp.OrgId.Length;
               break;
            case JobCategoryProperty.Editable:
               parameter.Value = jobCategory.Editable;
               parameter.DbType = DbType.Byte;
               break;
            case JobCategoryProperty.ID:
               parameter.Value = jobCategory.ID;
               parameter.DbType = DbType.Int32;
               break;
            case JobCategoryProperty.InTimeSlips:
               parameter.Value = jobCategory.InTimeSlips;
               parameter.DbType = DbType.Byte;
               break;
            case JobCategoryProperty.IsSales:
               parameter.Value = jobCategory.IsSales;
               parameter.DbType = DbType.Byte;
               break;
            case JobCategoryProperty.Name:
               parameter.Value = jobCategory.Name;
               parameter.DbType = DbType.String;
               parameter.Size = jobCategory.Name.Length;
               break;
            case JobCategoryProperty.NameF:
               parameter.Value = jobCategory.NameF;
               parameter.DbType = DbType.String;
               parameter.Size = jobCategory.NameF.Length;
               break;
            default:
               // Unknown properties throw here, whereas ColumnNameFromEnum returns null for the
               // same input.
               throw new System.InvalidCastException("Unknown property given.");
         }

         // Naming and adding happen only after a value was chosen, so an unknown property throws
         // before anything is added to the command.
         parameter.ParameterName = parameterName;

         command.Parameters.Add(parameter);
         return parameter;
      }

      /// <summary>
      /// Returns column names that the key will use so that it is unique.
      /// </summary>
      protected override string[] LookupKeyColumnNames(KeyInfoBase key)
      {
         string[] keyColumnNames = null;

         // Only integer keys, the kind built by JobCategoryDHO.Key and GetKeyFromReader, pass; any
         // other key type is logged and rejected with ArgumentException.
         if (key is KeyInfo<int>)
         {
            keyColumnNames = new string[] { "lId" };
         }
         else
         {
            Log.Error(LogCategory.Application, "Bad key type given for JobCategory");
            throw new ArgumentException("Unknown key type", "key");
         }
         return keyColumnNames;
      }

      protected override void FillDHOFromReader(int groupNumber,IDataRecord record,EntityDHO baseDHO, ref int currentColumn)
      {
         // The base class reads its own columns first and advances currentColumn by reference, so
         // the reads below start right after them.
         base.FillDHOFromReader(groupNumber,record, baseDHO,ref currentColumn);

         JobCategoryDHO dho = (JobCategoryDHO)baseDHO;
         switch (groupNumber)
         {
            case 0 :
               // These reads must follow the group 0 column order in SelectFieldsForGroup exactly;
               // moving a line in one place without the other loads values into the wrong
               // properties.
               dho.Active = GetBooleanByte(record, currentColumn++, false) ;
               dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++) ;
               dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++) ;
               dho.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty) ;
               dho.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty) ;
               dho.Editable = GetBooleanByte(record, currentColumn++, false) ;
               dho.ID = GetInt32(record, currentColumn++, 0) ;
               dho.InTimeSlips = GetBooleanByte(record, currentColumn++, false) ;
               dho.IsSales = GetBooleanByte(record, currentColumn++, false) ;
               dho.Name = GetString(record, currentColumn++, string.Empty) ;
               dho.NameF = GetString(record, currentColumn++, string.Empty) ;
               // Flags the object as unchanged once every column has been read, so the freshly
               // loaded values count as its saved state.
               dho.IsUnchanged = true;
               break;
            default :
               // Any group other than 0 is rejected, the same as in the select, update-column and
               // update-parameter methods.
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
      }
   }

      protected override string SelectFieldsForGroup(int groupNumber)
      {
         string fieldList = base.SelectFieldsForGroup(groupNumber);

         // Base columns come first, joined by a comma only when the base returned any: a base list
         // of "x" gives "x, bActive, ...", while a null or empty one gives the job category list
         // alone.
         if (fieldList != null && fieldList.Length > 0)
         {
            fieldList = fieldList + ", ";
         }

         switch (groupNumber)
         {
            case 0 :
               fieldList = fieldList + "bActive, dtASDate, tmASTime, sASUserId, sASOrgId, bEditable, lId, bInTS, bIsSales, sName, sNameF";
               break;
            default :
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }

         return fieldList;
      }

      /// <summary>
        /// Adds names and values (for paramaters) for those database columns
        /// that should be set when inserting new rows to the database.
        /// </summary>
        /// <param name="columnNames"> Includes database column names separated by commas.  Ex: "name1, name2, nameN"</param>
        /// <param name="paramStr">Includes parameters separated by commas.  Ex: "val1, val2, valN"</param>
      protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
      {
         // New names are appended after any base columns; each column in columnNames must sit at
         // the same position as its ?-prefixed parameter in paramStr, and
         // AddInsertCommandParametersForDHO then supplies those parameters by name.
         base.GetInsertColumns(columnNames, paramStr);

         if (columnNames.Length > 0)
         {
            columnNames.Append(", ");
            paramStr.Append(", ");
         }

         columnNames.Append("lId, sName, bInTS, bIsSales, bActive, bEditable, sNameF, dtASDate, tmASTime, sASUserId, sASOrgId");
         paramStr.Append("?lId, ?sName, ?bInTS, ?bIsSales, ?bActive, ?bEditable, ?sNameF, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
      }

      protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

         JobCategoryDHO jobCategory = (JobCategoryDHO)baseDHO ;
         // The stamp is advanced before its values are copied into parameters, so the inserted row
         // carries whatever stamp PreIncrement leaves.
         jobCategory.AuditStamp.PreIncrement();
         AddParameter(command, isReusingCmd, "?lId", DbType.Int32, jobCategory.ID);
         AddParameter(command, isReusingCmd, "?sName", DbType.String, jobCategory.Name);
         AddParameter(command, isReusingCmd, "?bInTS", DbType.Byte, jobCategory.InTimeSlips);
         AddParameter(command, isReusingCmd, "?bIsSales", DbType.Byte, jobCategory.IsSales);
         AddParameter(command, isReusingCmd, "?bActive", DbType.Byte, jobCategory.Active);
         AddParameter(command, isReusingCmd, "?bEditable", DbType.Byte, jobCategory.Editable);
         AddParameter(command, isReusingCmd, "?sNameF", DbType.String, jobCategory.NameF);
         AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, jobCategory.AuditStamp.Date);
         AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, jobCategory.AuditStamp.Time);
         AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, jobCategory.AuditStamp.UserId);
         AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, jobCategory.AuditStamp.OrgId);
      }

      protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
         JobCategoryDHO jobCategory = (JobCategoryDHO)baseDHO;

         // Only group 0 advances the stamp, and it does so before the values are copied, so the
         // set list writes the advanced stamp while the where parameters use PrevAuditStamp.
         if (groupNumber == 0)
         {
            jobCategory.AuditStamp.PreIncrement();
         }

         switch (groupNumber)
         {
            case 0:
               AddParameter(command, isReusingCmd, "?lId", DbType.Int32, jobCategory.ID);
               AddParameter(command, isReusingCmd, "?sName", DbType.String, jobCategory.Name);
               AddParameter(command, isReusingCmd, "?bInTS", DbType.Byte, jobCategory.InTimeSlips);
               AddParameter(command, isReusingCmd, "?bIsSales", DbType.Byte, jobCategory.IsSales);
               AddParameter(command, isReusingCmd, "?bActive", DbType.Byte, jobCategory.Active);
               AddParameter(command, isReusingCmd, "?bEditable", DbType.Byte, jobCategory.Editable);
               AddParameter(command, isReusingCmd, "?sNameF", DbType.String, jobCategory.NameF);
               AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, jobCategory.AuditStamp.Date);
               AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, jobCategory.AuditStamp.Time);
               AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, jobCategory.AuditStamp.UserId);
               AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, jobCategory.AuditStamp.OrgId);
               break;
            default :
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
      }
   }

      protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
         JobCategoryDHO jobCategory = (JobCategoryDHO)baseDHO;

            // These fill the ?Wh parameters used in GetWhereClause: the row key plus the values
            // held in PrevAuditStamp, which the where clause compares with the stored stamp.
            AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, jobCategory.ID);
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, jobCategory.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, jobCategory.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, jobCategory.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, jobCategory.AuditStamp.PrevAuditStamp.OrgId);
      }

      protected override string GetUpdateColumnsForGroup(int groupNumber)
      {
         string columnList = base.GetUpdateColumnsForGroup(groupNumber);

         // Joined to any base columns as in SelectFieldsForGroup; each column is assigned the
         // parameter of the same name that AddUpdateCommandParametersForDHO adds, lId included.
         if (columnList != null && columnList.Length > 0)
         {
            columnList = columnList + ", ";
         }

         switch (groupNumber)
         {
            case 0 :
               columnList = columnList + "lId = ?lId, sName = ?sName, bInTS = ?bInTS, bIsSales = ?bIsSales, bActive = ?bActive, bEditable = ?bEditable, sNameF = ?sNameF, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
               break;
            default :
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }

         return columnList;
      }

      protected override string GetWhereClause()
      {
         string whereClause = base.GetWhereClause();

         // Matches the key, then each audit-stamp column: dtASDate must fall on the same day and
         // tmASTime in the same second as the previous stamp according to TIMESTAMPDIFF, and the
         // user and org ids must be equal, while a NULL stored value passes its test. If the
         // stored tmASTime differs by two seconds, for instance, the update affects no row.
         string extensionClause = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) "
                                    + "AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) "
                                    + "AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

         if (whereClause == null || whereClause.Length == 0)
         {
            whereClause = extensionClause;
         }
         else
         {
            // A non-empty base clause is kept, and both parts are parenthesised, as in "(a OR b)
            // AND (lId = ?WhlId ...)", so an OR in either part cannot spread across the AND.
            whereClause = string.Format("({0}) AND ({1})", whereClause, extensionClause);
         }
         return whereClause;
      }

      #region Singleton Instance
      public static JobCategoryDLO Instance
      {
         get
         {
            // Created on the first read and reused on every later read.
            if (s_DLO == null)
            {
               s_DLO = new JobCategoryDLO();
            }
            return (s_DLO);
         }
      }
      private static JobCategoryDLO s_DLO;
      #endregion
   }
}
