/*
 * Supplies the SimplyDLO base with everything needed to store DeductPrlSettingUSDHO objects in
 * table tCompPy8: key and audit columns, column names, select, insert and update column lists, and
 * parameter binding. Reads use a single column group, 0, and the select list from
 * SelectFieldsForGroup must line up position by position with the reads in FillDHOFromReader.
 * Inserts and updates bind ?-prefixed named parameters whose names must match the placeholders
 * written by GetInsertColumns, GetUpdateColumnsForGroup and GetWhereClause. Both call
 * AuditStamp.PreIncrement before binding the stamp. Updates match a row only while its stored
 * audit columns equal PrevAuditStamp or are NULL. One shared instance is handed out by Instance.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;
using System.Diagnostics.CodeAnalysis;
 
namespace Sage.Simply.DataAccess
{
   /// <summary>
   /// DLO for DeductPrlSettingUSDHO rows; outside code reaches it through Instance because the
   /// constructor is protected.
   /// </summary>
   [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "This is a singleton class and the private constructor is used by the Instance property.")]
   public class DeductPrlSettingUSDLO : SimplyDLO
   {
      /// <summary>
      /// Shared instance created on the first read of Instance; it stays null until then.
      /// </summary>
      private static DeductPrlSettingUSDLO s_DLO;

      /// <summary>
      /// Protected, so outside code uses Instance while subclasses can still chain to this
      /// constructor.
      /// </summary>
      protected DeductPrlSettingUSDLO()
         : base()
      {
      }

      ///  <summary>
      ///   An indicator for whether this table contains any audit stamp columns.
      ///  </summary>
      public override bool HasAuditStamp
      {
         // True because tCompPy8 carries dtASDate, tmASTime, sASUserId and sASOrgId, which the
         // insert and update code below writes and the WHERE clause checks.
         get { return true; }
      }

      /// <summary>
      ///   Returns the name of the table that this DLO is used for in the database.
      /// </summary>
      public override string TableName
      {
         get { return "tCompPy8"; }
      }

      /// <summary>
      /// Key columns in the same order that GetKeyFromReader reads them (ordinal 0, then ordinal 1)
      /// and that LookupKeyColumnNames returns them.
      /// </summary>
      public override string PrimaryKeyColumnNames
      {
         get { return "lId, lCompId"; }
      }

      /// <summary>
      /// The four audit stamp columns, the same ones GetWhereClause compares against PrevAuditStamp
      /// during an update.
      /// </summary>
      public override string RevisionColumnNames
      {
         get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
      }

      /// <summary>
      /// CreateDHO() instantiates a new 'empty' DHO. This method is called by the higher-level Factory methods.
      /// </summary>
      /// <returns>A new 'empty' DHO (will not have key property values, etc.)</returns>
      public override EntityDHO CreateDHO()
      {
         return new DeductPrlSettingUSDHO();
      }


      /// <summary>
      /// Builds the composite key from the first two columns of the record, so the reader must
      /// return lId at ordinal 0 and lCompId at ordinal 1; a row with lId 5 and lCompId 2 gives a
      /// key wrapping (5, 2).
      /// </summary>
      public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
      {
         int lId = GetInt32(reader, 0);
         int compId = GetInt32(reader, 1);
         return new KeyInfo<KeyInfoWrapper.CompPy6Key>(new KeyInfoWrapper.CompPy6Key(lId, compId));
      }



      /// <summary>
      ///   Returns the name of the table's column 
      ///   that the provided enum member refers to.
      /// </summary>
      /// <param name="value">&quot;value&quot; MUST either refer to DeductPrlSettingUSProperty'AuditStampDate',DeductPrlSettingUSProperty'AuditStampTime',DeductPrlSettingUSProperty'AuditStampUserId',DeductPrlSettingUSProperty'AuditStampOrgId',DeductPrlSettingUSProperty'BalFwdAmount',DeductPrlSettingUSProperty'BalFwdDate',DeductPrlSettingUSProperty'BalFwdIsUsed',DeductPrlSettingUSProperty'ID',DeductPrlSettingUSProperty'Name',DeductPrlSettingUSProperty'PayAuthId',DeductPrlSettingUSProperty'IsSystemGenerated',DeductPrlSettingUSProperty'SSMed',DeductPrlSettingUSProperty'FIT',DeductPrlSettingUSProperty'SIT',DeductPrlSettingUSProperty'SDI',DeductPrlSettingUSProperty'CompId',DeductPrlSettingUSProperty'ByAmt',DeductPrlSettingUSProperty'SUTA'</param>
      /// <returns>The name of the table column that the enum refers to.</returns>
      protected override string ColumnNameFromEnum(Enum value)
      {
         // Stays null for any enum value without a case below, so an unmapped value returns null
         // rather than throwing.
         string retValue = null;

         DeductPrlSettingUSProperty property = (DeductPrlSettingUSProperty)value;
         switch (property)
         {
            case DeductPrlSettingUSProperty.AuditStamp_Date:
               retValue = "dtASDate";
               break;
            case DeductPrlSettingUSProperty.AuditStamp_Time:
               retValue = "tmASTime";
               break;
            case DeductPrlSettingUSProperty.AuditStamp_UserId:
               retValue = "sASUserId";
               break;
            case DeductPrlSettingUSProperty.AuditStamp_OrgId:
               retValue = "sASOrgId";
               break;
            case DeductPrlSettingUSProperty.BalFwdAmount:
               retValue = "dBalFwd";
               break;
            case DeductPrlSettingUSProperty.BalFwdDate:
               retValue = "dtBalFwd";
               break;
            case DeductPrlSettingUSProperty.BalFwdIsUsed:
               retValue = "bBalFwd";
               break;
            case DeductPrlSettingUSProperty.ID:
               retValue = "lId";
               break;
            case DeductPrlSettingUSProperty.Name:
               retValue = "sName";
               break;
            case DeductPrlSettingUSProperty.PayAuthId:
               retValue = "lPayAuthId";
               break;
            case DeductPrlSettingUSProperty.IsSystemGenerated:
               retValue = "bSystem";
               break;
            case DeductPrlSettingUSProperty.SSMed:
               retValue = "bSSMed";
               break;
            case DeductPrlSettingUSProperty.FIT:
               retValue = "bFIT";
               break;
            case DeductPrlSettingUSProperty.SIT:
               retValue = "bSIT";
               break;
            case DeductPrlSettingUSProperty.SDI:
               retValue = "bSDI";
               break;
            case DeductPrlSettingUSProperty.CompId:
               retValue = "lCompId";
               break;
            case DeductPrlSettingUSProperty.ByAmt:
               retValue = "bByAmt";
               break;
            case DeductPrlSettingUSProperty.SUTA:
               retValue = "bSUTA";
               break;

         }

         return retValue;
      }

      /// <summary>
      ///   Appends a parameter to the passed command object 
      ///   that contains the value of the given property from the given DHO.
      /// </summary>
      ///
      /// <remarks>
      ///   Unlike the other methods in this class, the subclasses must know how 
      ///   to directly access the DHO.
      /// </remarks>
      ///
      /// <param name="command">The command object to add the parameter to.</param>
      /// <param name="parameterName">The name of the new command parameter.</param>
      /// <param name="sortOrder">The PropertySortOrder object to pull the property to retrieve from.</param>
      /// <param name="dho">The DHO to pull the value from.</param>
      ///
      /// <returns>
      ///   The new database parameter object created and appended to the command object.
      ///  </returns>
      protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName,
         PropertySortOrder sortOrder, EntityDHO dho)
      {
         // The cast throws InvalidCastException if dho is not a DeductPrlSettingUSDHO, so only
         // this DLO's objects may be passed in.
         DeductPrlSettingUSDHO deductPrlSettingUSDHO = (DeductPrlSettingUSDHO)dho;

         // The parameter is created by the command but attached only at the end, so an unknown
         // property throws from the switch before the command is changed.
         IDbDataParameter retValue = command.CreateParameter();

         DeductPrlSettingUSProperty property = (DeductPrlSettingUSProperty)sortOrder.Property;
         switch (property)
         {
            // Each case copies one DHO property and sets its DbType: flags go as Byte, money as
            // Double, ids as Int32, and the audit date and time both as DateTime.
            case DeductPrlSettingUSProperty.AuditStamp_Date:
               retValue.Value = deductPrlSettingUSDHO.AuditStamp.Date;
               retValue.DbType = System.Data.DbType.DateTime;
               break;
            case DeductPrlSettingUSProperty.AuditStamp_Time:
               retValue.Value = deductPrlSettingUSDHO.AuditStamp.Time;
               retValue.DbType = System.Data.DbType.DateTime;
               break;
            case DeductPrlSettingUSProperty.AuditStamp_UserId:
               retValue.Value = deductPrlSettingUSDHO.AuditStamp.UserId;
               retValue.DbType = System.Data.DbType.String;
               // Size is the current string length, so UserId must be non-null here; an empty
               // string gives Size 0.
               retValue.Size = deductPrlSettingUSDHO.AuditStamp.UserId.Length;
               break;
            case DeductPrlSettingUSProperty.AuditStamp_OrgId:
               retValue.Value = deductPrlSettingUSDHO.AuditStamp.OrgId;
               retValue.DbType = System.Data.DbType.String;
               // Same length rule as UserId: OrgId must be non-null, and its length becomes the
               // parameter size.
               retValue.Size = deductPrlSettingUSDHO.AuditStamp.OrgId.Length;
               break;
            case DeductPrlSettingUSProperty.BalFwdAmount:
               retValue.Value = deductPrlSettingUSDHO.BalFwdAmount;
               retValue.DbType = System.Data.DbType.Double;
               break;
            case DeductPrlSettingUSProperty.BalFwdDate:
               retValue.Value = deductPrlSettingUSDHO.BalFwdDate;
               retValue.DbType = System.Data.DbType.DateTime;
               break;
            case DeductPrlSettingUSProperty.BalFwdIsUsed:
               retValue.Value = deductPrlSettingUSDHO.BalFwdIsUsed;
               retValue.DbType = System.Data.DbType.Byte;
               break;
            case DeductPrlSettingUSProperty.ID:
               retValue.Value = deductPrlSettingUSDHO.ID;
               retValue.DbType = System.Data.DbType.Int32;
               break;
            case DeductPrlSettingUSProperty.Name:
               retValue.Value = deductPrlSettingUSDHO.Name;
               retValue.DbType = System.Data.DbType.String;
               // Name must be non-null because its Length is read; a 12-character name gives Size
               // 12.
               retValue.Size = deductPrlSettingUSDHO.Name.Length;
               break;
            case DeductPrlSettingUSProperty.PayAuthId:
               retValue.Value = deductPrlSettingUSDHO.PayAuthId;
               retValue.DbType = System.Data.DbType.Int32;
               break;
            case DeductPrlSettingUSProperty.IsSystemGenerated:
               retValue.Value = deductPrlSettingUSDHO.IsSystemGenerated;
               retValue.DbType = System.Data.DbType.Byte;
               break;
            case DeductPrlSettingUSProperty.SSMed:
               retValue.Value = deductPrlSettingUSDHO.SSMed;
               retValue.DbType = System.Data.DbType.Byte;
               break;
            case DeductPrlSettingUSProperty.FIT:
               retValue.Value = deductPrlSettingUSDHO.FIT;
               retValue.DbType = System.Data.DbType.Byte;
               break;
            case DeductPrlSettingUSProperty.SIT:
               retValue.Value = deductPrlSettingUSDHO.SIT;
               retValue.DbType = System.Data.DbType.Byte;
               break;
            case DeductPrlSettingUSProperty.SDI:
               retValue.Value = deductPrlSettingUSDHO.SDI;
               retValue.DbType = System.Data.DbType.Byte;
               break;
            case DeductPrlSettingUSProperty.CompId:
               retValue.Value = deductPrlSettingUSDHO.CompId;
               retValue.DbType = System.Data.DbType.Int32;
               break;
            case DeductPrlSettingUSProperty.ByAmt:
               retValue.Value = deductPrlSettingUSDHO.ByAmt;
               retValue.DbType = System.Data.DbType.Byte;
               break;
            case DeductPrlSettingUSProperty.SUTA:
               retValue.Value = deductPrlSettingUSDHO.SUTA;
               retValue.DbType = System.Data.DbType.Byte;
               break;
            // Any property without a case throws here, before the name is set or the parameter
            // added, so the command keeps its earlier parameters only.
            default:
               throw new System.InvalidCastException("Unknown property given.");
         }

         // The name is set only after a property matched; the parameter is then appended to the
         // command and also returned so the caller can still adjust it.
         retValue.ParameterName = parameterName;

         command.Parameters.Add(retValue);
         return retValue;
      }

      /// <summary>
      /// Builds the WHERE statement for an SQL UPDATE on column-level basis given a key.
      /// </summary>
      ///
      /// <param name="key">The IKeyInfo object that is being used to key a DHO.</param>
      /// <returns>An array of column names that relates to the key.</returns>
      protected override string[] LookupKeyColumnNames(KeyInfoBase key)
      {
         string[] keyColumnNames;
         // Only the composite key type built by GetKeyFromReader is accepted, and the names come
         // back in its lId, lCompId order.
         if (key is KeyInfo<KeyInfoWrapper.CompPy6Key>)
         {
            keyColumnNames = new string[] {
                  "lId",
                  "lCompId"
               };
         }
         else
         {
            // Any other key type is logged and rejected with ArgumentException, so no column list
            // is returned for it.
            Log.Error(LogCategory.StackTrace, "Bad key type given for DeductPrlSettingUS");
            throw new ArgumentException("Unknown key type", "key");
         }
         return keyColumnNames;
      }

 


      protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
      {
         // The base reads first with the same ref index, so the reads below start wherever it
         // stops; this matches SelectFieldsForGroup, which puts the base fields ahead of this
         // class's.
         base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
         DeductPrlSettingUSDHO dho = (DeductPrlSettingUSDHO)baseDHO;

         switch (groupNumber)
         {
            // The 20 reads must follow the group 0 select list exactly. For example, if the base
            // leaves currentColumn at 3, dtASDate is read from 3, bSUTA from 22, and currentColumn
            // ends at 23. Moving a column in one place but not the other shifts every later value.
            case 0:
               // The date and time columns use nullable getters because they may hold NULL, which
               // the WHERE clause also allows for audit stamps.
               dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
               dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
               dho.AuditStamp.UserId = GetString(record, currentColumn++);
               dho.AuditStamp.OrgId = GetString(record, currentColumn++);
               dho.BalFwdAmount = GetDouble(record, currentColumn++);
               dho.BalFwdDate = GetNullableDateTime(record, currentColumn++);
               dho.BalFwdIsUsed = GetBooleanByte(record, currentColumn++);
               dho.ID = GetInt32(record, currentColumn++);
               // lLnkAcAcc and lLnkAcDpt are loaded, inserted and updated through these two
               // properties, although no enum case in this class names them.
               dho.LinkedAcctNumAsID = GetInt32(record, currentColumn++);
               dho.LinkedAcctDeptID = GetInt32(record, currentColumn++);
               dho.Name = GetString(record, currentColumn++);
               dho.PayAuthId = GetInt32(record, currentColumn++);
               dho.IsSystemGenerated = GetBooleanByte(record, currentColumn++);
               dho.SSMed = GetBooleanByte(record, currentColumn++);
               dho.FIT = GetBooleanByte(record, currentColumn++);
               dho.SIT = GetBooleanByte(record, currentColumn++);
               // SDI is read with GetByte rather than GetBooleanByte, so the DHO receives the
               // stored byte value itself.
               dho.SDI = GetByte(record, currentColumn++);
               dho.CompId = GetInt32(record, currentColumn++);
               dho.ByAmt = GetBooleanByte(record, currentColumn++);
               dho.SUTA = GetBooleanByte(record, currentColumn++);

               dho.IsUnchanged = true;  // Leave in an unchanged state.
               break;

            // Only group 0 exists. Any other group number throws, as it does in
            // SelectFieldsForGroup and the update methods.
            default:
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                     groupNumber.ToString(),
                     GetType().Name));
         }
      }

      protected override string SelectFieldsForGroup(int groupNumber)
      {
         // Base fields come first, and a separator is added only when the base returned text; a
         // null result from the base still works because C# concatenation treats null as empty.
         string sql = base.SelectFieldsForGroup(groupNumber);
         if (sql != null && sql.Length > 0)
         {
            sql += ", ";
         }
         switch (groupNumber)
         {
            case 0:
               // The embedded line break and spaces are only whitespace in the SQL list. These 20
               // names must stay in the order FillDHOFromReader reads them.
               sql += "dtASDate, tmASTime, sASUserId, sASOrgId, dBalFwd, dtBalFwd, bBalFwd, lId, lLnkAcAcc, lLnkAcDpt, sName, \r\n                        lPayAuthId, bSystem, bSSMed, bFIT, bSIT, bSDI, lCompId, bByAmt, bSUTA";
               break;
            default:
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                     groupNumber.ToString(),
                     GetType().Name));
         }
         return sql;
      }


      protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
      {
         // Base columns and placeholders come first, and both builders get a comma only when the
         // base wrote columns, so the two lists stay aligned.
         base.GetInsertColumns(columnNames, paramStr);

         if (columnNames.Length > 0)
         {
            columnNames.Append(", ");
            paramStr.Append(", ");
         }
         // Column i here pairs with placeholder i on the next line, and each ?name must be one
         // that AddInsertCommandParametersForDHO adds.
         columnNames.Append("lCompId, lId, bSystem, sName, bSSMed, bSIT, bFIT, bSUTA, bSDI, bByAmt, lPayAuthId, lLnkAcAcc, lLnkAcDpt, dBalFwd, dtBalFwd, bBalFwd, dtASDate, tmASTime, sASUserId, sASOrgId");
         paramStr.Append("?lCompId, ?lId, ?bSystem, ?sName, ?bSSMed, ?bSIT, ?bFIT, ?bSUTA, ?bSDI, ?bByAmt, ?lPayAuthId, ?lLnkAcAcc, ?lLnkAcDpt, ?dBalFwd, ?dtBalFwd, ?bBalFwd, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");

      }

      protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO,
         IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
         DeductPrlSettingUSDHO dho = (DeductPrlSettingUSDHO)baseDHO;
         // PreIncrement runs before the audit stamp parameters are bound, so the inserted row gets
         // whatever stamp it leaves in AuditStamp.
         dho.AuditStamp.PreIncrement();
         // Parameters follow the INSERT column order and use the placeholder names from
         // GetInsertColumns; isReusingCmd is passed through for a command that already holds them.
         AddParameter(command, isReusingCmd, "?lCompId", System.Data.DbType.Int32, dho.CompId);
         AddParameter(command, isReusingCmd, "?lId", System.Data.DbType.Int32, dho.ID);
         AddParameter(command, isReusingCmd, "?bSystem", System.Data.DbType.Byte, dho.IsSystemGenerated);
         AddParameter(command, isReusingCmd, "?sName", System.Data.DbType.String, dho.Name);
         AddParameter(command, isReusingCmd, "?bSSMed", System.Data.DbType.Byte, dho.SSMed);
         AddParameter(command, isReusingCmd, "?bSIT", System.Data.DbType.Byte, dho.SIT);
         AddParameter(command, isReusingCmd, "?bFIT", System.Data.DbType.Byte, dho.FIT);
         AddParameter(command, isReusingCmd, "?bSUTA", System.Data.DbType.Byte, dho.SUTA);
         AddParameter(command, isReusingCmd, "?bSDI", System.Data.DbType.Byte, dho.SDI);
         AddParameter(command, isReusingCmd, "?bByAmt", System.Data.DbType.Byte, dho.ByAmt);
         AddParameter(command, isReusingCmd, "?lPayAuthId", System.Data.DbType.Int32, dho.PayAuthId);
         AddParameter(command, isReusingCmd, "?lLnkAcAcc", System.Data.DbType.Int32, dho.LinkedAcctNumAsID);
         AddParameter(command, isReusingCmd, "?lLnkAcDpt", System.Data.DbType.Int32, dho.LinkedAcctDeptID);
         AddParameter(command, isReusingCmd, "?dBalFwd", System.Data.DbType.Double, dho.BalFwdAmount);
         AddParameter(command, isReusingCmd, "?dtBalFwd", System.Data.DbType.DateTime, dho.BalFwdDate);
         AddParameter(command, isReusingCmd, "?bBalFwd", System.Data.DbType.Byte, dho.BalFwdIsUsed);

         AddParameter(command, isReusingCmd, "?dtASDate", System.Data.DbType.DateTime, dho.AuditStamp.Date);
         AddParameter(command, isReusingCmd, "?tmASTime", System.Data.DbType.DateTime, dho.AuditStamp.Time);
         AddParameter(command, isReusingCmd, "?sASUserId", System.Data.DbType.String, dho.AuditStamp.UserId);
         AddParameter(command, isReusingCmd, "?sASOrgId", System.Data.DbType.String, dho.AuditStamp.OrgId);
      }

      protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO,
         IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
         DeductPrlSettingUSDHO dho = (DeductPrlSettingUSDHO)baseDHO;
         // The stamp is advanced only for group 0, so an unsupported group throws in the switch
         // below without touching AuditStamp.
         if (groupNumber == 0)
         {
            dho.AuditStamp.PreIncrement();
         }

         switch (groupNumber)
         {
            case 0:
               // These are the same names and order as the SET list from GetUpdateColumnsForGroup;
               // the key columns are rewritten with the DHO's current ID and CompId.
               AddParameter(command, isReusingCmd, "?lCompId", System.Data.DbType.Int32, dho.CompId);
               AddParameter(command, isReusingCmd, "?lId", System.Data.DbType.Int32, dho.ID);
               AddParameter(command, isReusingCmd, "?bSystem", System.Data.DbType.Byte, dho.IsSystemGenerated);
               AddParameter(command, isReusingCmd, "?sName", System.Data.DbType.String, dho.Name);
               AddParameter(command, isReusingCmd, "?bSSMed", System.Data.DbType.Byte, dho.SSMed);
               AddParameter(command, isReusingCmd, "?bSIT", System.Data.DbType.Byte, dho.SIT);
               AddParameter(command, isReusingCmd, "?bFIT", System.Data.DbType.Byte, dho.FIT);
               AddParameter(command, isReusingCmd, "?bSUTA", System.Data.DbType.Byte, dho.SUTA);
               AddParameter(command, isReusingCmd, "?bSDI", System.Data.DbType.Byte, dho.SDI);
               AddParameter(command, isReusingCmd, "?bByAmt", System.Data.DbType.Byte, dho.ByAmt);
               AddParameter(command, isReusingCmd, "?lPayAuthId", System.Data.DbType.Int32, dho.PayAuthId);
               AddParameter(command, isReusingCmd, "?lLnkAcAcc", System.Data.DbType.Int32, dho.LinkedAcctNumAsID);
               AddParameter(command, isReusingCmd, "?lLnkAcDpt", System.Data.DbType.Int32, dho.LinkedAcctDeptID);
               AddParameter(command, isReusingCmd, "?dBalFwd", System.Data.DbType.Double, dho.BalFwdAmount);
               AddParameter(command, isReusingCmd, "?dtBalFwd", System.Data.DbType.DateTime, dho.BalFwdDate);
               AddParameter(command, isReusingCmd, "?bBalFwd", System.Data.DbType.Byte, dho.BalFwdIsUsed);

               // These bind the stamp left by PreIncrement, while the WHERE parameters use
               // PrevAuditStamp, so the row is written with the new stamp but matched on the
               // previous one.
               AddParameter(command, isReusingCmd, "?dtASDate", System.Data.DbType.DateTime, dho.AuditStamp.Date);
               AddParameter(command, isReusingCmd, "?tmASTime", System.Data.DbType.DateTime, dho.AuditStamp.Time);
               AddParameter(command, isReusingCmd, "?sASUserId", System.Data.DbType.String, dho.AuditStamp.UserId);
               AddParameter(command, isReusingCmd, "?sASOrgId", System.Data.DbType.String, dho.AuditStamp.OrgId);
               break;
            default:
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                  groupNumber.ToString(),
                  GetType().Name));
         }
      }

      protected override void AddUpdateWhereParametersForDHO(int groupNumber,
         EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
         DeductPrlSettingUSDHO dho = (DeductPrlSettingUSDHO)baseDHO;

         // The Wh prefix keeps WHERE values apart from the SET parameters for the same columns,
         // and these names must match those in GetWhereClause.
         AddParameter(command, isReusingCmd, "?WhlId", System.Data.DbType.Int32, dho.ID);
         AddParameter(command, isReusingCmd, "?WhlCompId", System.Data.DbType.Int32, dho.CompId);

         // The stored row must still hold the stamp in PrevAuditStamp. If a different stamp was
         // saved there in the meantime, the WHERE clause matches no row.
         AddParameter(command, isReusingCmd, "?WhdtASDate", System.Data.DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
         AddParameter(command, isReusingCmd, "?WhtmASTime", System.Data.DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
         AddParameter(command, isReusingCmd, "?WhsASUserId", System.Data.DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
         AddParameter(command, isReusingCmd, "?WhsASOrgId", System.Data.DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
      }

      protected override string GetUpdateColumnsForGroup(int groupNumber)
      {
         // This is built the same way as SelectFieldsForGroup: base assignments, a comma only when
         // the base returned text, then this group's assignments.
         string sql = base.GetUpdateColumnsForGroup(groupNumber);
         if (sql != null && sql.Length > 0)
         {
            sql += ", ";
         }
         switch (groupNumber)
         {
            case 0:
               // Each ?name here must be one added by AddUpdateCommandParametersForDHO for group
               // 0.
               sql += "lCompId = ?lCompId, lId = ?lId, bSystem = ?bSystem, sName = ?sName, bSSMed = ?bSSMed, bSIT = ?bSIT, bFIT = ?bFIT, bSUTA = ?bSUTA, bSDI = ?bSDI, bByAmt = ?bByAmt, lPayAuthId = ?lPayAuthId, lLnkAcAcc = ?lLnkAcAcc, lLnkAcDpt = ?lLnkAcDpt, dBalFwd = ?dBalFwd, dtBalFwd = ?dtBalFwd, bBalFwd = ?bBalFwd, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
               break;
            default:
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                  groupNumber.ToString(),
                  GetType().Name));
         }
         return sql;
      }

      protected override string GetWhereClause()
      {
         string retValue = base.GetWhereClause();
         // Besides the key, each audit column must be NULL or match its ?Wh value. TIMESTAMPDIFF
         // must be 0 days for the date and 0 seconds for the time, so a stored dtASDate one day
         // after ?WhdtASDate gives 1 and the row is not matched.
         string addedClause = "lId = ?WhlId AND lCompId = ?WhlCompId " +
                 "AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) " +
                 "AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) " +
                 "AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) " +
                 "AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

         // A null or empty base clause is simply replaced. Otherwise both clauses are
         // parenthesised and joined, so a base of x = 1 becomes (x = 1) AND (lId = ?WhlId ...).
         if (retValue == null || retValue.Length == 0)
         {
            retValue = addedClause;
         }
         else
         {
            retValue = string.Format("({0}) AND ({1})", retValue, addedClause);
         }
         return retValue;
      }

      ///  <summary>
      ///   Returns the shared instance of this DeductPrlSettingUSDLO class.
      ///  </summary>
      public static DeductPrlSettingUSDLO Instance
      {
         get
         {
            // The instance is created on the first access and the same object is returned
            // afterwards.
            if (s_DLO == null)
            {
               s_DLO = new DeductPrlSettingUSDLO();
            }
            return s_DLO;
         }
      }


   }

}
