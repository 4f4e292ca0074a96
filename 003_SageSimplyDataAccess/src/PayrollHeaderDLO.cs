/*
 * Maps payroll header rows in table tPrlHdr, keyed by the integer cheque id lChqId, to and from
 * PayrollHeaderDHO objects by overriding the SimplyDLO hooks. Reads pair SelectFieldsForGroup with
 * FillDHOFromReader, and both must list the same columns in the same order. Inserts pair
 * GetInsertColumns with AddInsertCommandParametersForDHO. Updates combine
 * GetUpdateColumnsForGroup, AddUpdateCommandParametersForDHO, GetWhereClause and
 * AddUpdateWhereParametersForDHO, and the WHERE clause matches the row only if its audit-stamp
 * columns still hold the object's previous stamp or are NULL. Only column group 0 is supported,
 * and a single shared instance is reached through Instance.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.Common;


namespace Sage.Simply.DataAccess {
   /// <summary>
   /// Data-layer object for one table; it holds no per-record state, so a single instance built by
   /// Instance serves every PayrollHeaderDHO.
   /// </summary>
   public class PayrollHeaderDLO : SimplyDLO {
      /// <summary>
      /// Cached shared instance; it stays null until Instance is first read.
      /// </summary>
      static private PayrollHeaderDLO s_DLO;

      /// <summary>
      /// Protected, so code outside this class and its subclasses cannot call new and has to use
      /// Instance.
      /// </summary>
      protected PayrollHeaderDLO() {
      }

      /// <summary>
      /// Returns true because the table carries the four audit-stamp columns dtASDate, tmASTime,
      /// sASUserId and sASOrgId, which the insert, update and WHERE code below all read or write.
      /// </summary>
      public override bool HasAuditStamp {
         get {
            return true;
         }
      }

      /// <summary>
      /// Physical table name that the base class is given for the SQL it builds.
      /// </summary>
      public override string TableName {
         get {
            return "tPrlHdr";
         }
      }

      /// <summary>
      /// The single key column. It must match the column in LookupKeyColumnNames and the ?WhlChqId
      /// test in GetWhereClause.
      /// </summary>
      public override string PrimaryKeyColumnNames {
         get {
            return "lChqId";
         }
      }

      /// <summary>
      /// The four audit-stamp columns, comma-separated in one string. They are the same columns
      /// that GetWhereClause compares against the previous stamp.
      /// </summary>
      public override string RevisionColumnNames {
         get {
            return @"dtASDate, tmASTime, sASUserId, sASOrgId";
         }
      }

      /// <summary>
      /// Factory the base class calls for an empty object to fill. It returns the concrete type
      /// that every cast in this class expects.
      /// </summary>
      override public EntityDHO CreateDHO() {
         return new PayrollHeaderDHO();
      }

      /// <summary>
      /// Builds the key from a reader positioned on a row. It needs lChqId to be the first column,
      /// index 0, of that reader.
      /// </summary>
      public override KeyInfoBase GetKeyFromReader(IDataRecord reader) {
         int key0;

         // The last argument is the fallback used when the column holds no value, so a NULL key
         // comes back as 0.
         key0 = EntityDLO.GetInt32(reader, 0, 0);
         return new KeyInfo<Int32>(key0);
      }

      //AssignNextPID
      protected override void AssignNextPID(EntityDHO dho, int nextID) {
         // The base class passes the newly allocated id, and it is stored as ChequeID, the
         // property that maps to primary key lChqId. The cast fails for any DHO of another type.
         PayrollHeaderDHO theDHO = (PayrollHeaderDHO)dho;
         theDHO.ChequeID = nextID;
      }

      /// <summary>
      /// Turns a PayrollHeaderProperty value into its column name, for example Address3 gives
      /// "sAddr3". Any property with no case here, such as BankAcct, Amount, BankDptID or
      /// UseClicRev, falls through the switch and returns null.
      /// </summary>
      protected override string ColumnNameFromEnum(Enum value) {
         string columnName = null;
         // The cast assumes the Enum passed in is a PayrollHeaderProperty; a value of another enum
         // type makes it throw.
         PayrollHeaderProperty myEnum = (PayrollHeaderProperty)value;

         switch (myEnum) {
            case PayrollHeaderProperty.ChequeID:
               columnName = "lChqId";
               break;
            case PayrollHeaderProperty.LedgerID:
               columnName = "lEmpId";
               break;
            case PayrollHeaderProperty.PaymentType:
               columnName = "lPmtType";
               break;
            case PayrollHeaderProperty.Date:
               columnName = "dtDate";
               break;
            case PayrollHeaderProperty.Source:
               columnName = "sSource";
               break;
            case PayrollHeaderProperty.Name:
               columnName = "sName";
               break;
            case PayrollHeaderProperty.Address1:
               columnName = "sAddr1";
               break;
            case PayrollHeaderProperty.Address2:
               columnName = "sAddr2";
               break;
            case PayrollHeaderProperty.Address3:
               columnName = "sAddr3";
               break;
            case PayrollHeaderProperty.Address4:
               columnName = "sAddr4";
               break;
            case PayrollHeaderProperty.Address5:
               columnName = "sAddr5";
               break;
            case PayrollHeaderProperty.Comment:
               columnName = "sComment";
               break;
            case PayrollHeaderProperty.CurrencyID:
               columnName = "lCurrId";
               break;
            case PayrollHeaderProperty.AmountHome:
               columnName = "dHomeAmt";
               break;
            case PayrollHeaderProperty.IsPrinted:
               columnName = "bPrinted";
               break;
            case PayrollHeaderProperty.IsEmailed:
               columnName = "bEmailed";
               break;
            case PayrollHeaderProperty.IsReversed:
               columnName = "bReversed";
               break;
            case PayrollHeaderProperty.User:
               columnName = "sUser";
               break;
            case PayrollHeaderProperty.Printed1:
               columnName = "nPrinted";
               break;
            case PayrollHeaderProperty.IsEntered:
               columnName = "bEntered";
               break;
            case PayrollHeaderProperty.JourEntID:
               columnName = "lJEntId";
               break;
            case PayrollHeaderProperty.ExchRate:
               columnName = "dExchRate";
               break;
            case PayrollHeaderProperty.PaidType:
               columnName = "nPdType";
               break;
            case PayrollHeaderProperty.CreditCardName:
               columnName = "sCrdName";
               break;
            case PayrollHeaderProperty.IsForDeposit:
               columnName = "bForDposit";
               break;
            case PayrollHeaderProperty.Deposited:
               columnName = "dtDposited";
               break;
            case PayrollHeaderProperty.Version:
               columnName = "nVersion";
               break;
            case PayrollHeaderProperty.IsReversal:
               columnName = "bReversal";
               break;
            case PayrollHeaderProperty.JournalType:
               columnName = "nJournal";
               break;
            case PayrollHeaderProperty.IsInvReversed:
               columnName = "bInvRev";
               break;
            case PayrollHeaderProperty.ChequeNumber:
               columnName = "sChqNum";
               break;
            case PayrollHeaderProperty.IsDSlipProcessed:
               columnName = "bDSProc";
               break;
            case PayrollHeaderProperty.DSlipID:
               columnName = "lDSId";
               break;
            case PayrollHeaderProperty.IsSalOrder:
               columnName = "bSalOrder";
               break;
            case PayrollHeaderProperty.RemovedFromBatchPrinting:
               columnName = "bRmBPLst";
               break;
            // The four AuditStamp_ properties map to the same columns listed in
            // RevisionColumnNames.
            case PayrollHeaderProperty.AuditStamp_Date:
               columnName = "dtASDate";
               break;
            case PayrollHeaderProperty.AuditStamp_Time:
               columnName = "tmASTime";
               break;
            case PayrollHeaderProperty.AuditStamp_UserId:
               columnName = "sASUserId";
               break;
            case PayrollHeaderProperty.AuditStamp_OrgId:
               columnName = "sASOrgId";
               break;
         }
         // Still null here when no case matched, and callers get that null rather than an
         // exception.
         return columnName;
      }

      /// <summary>
      /// Creates one typed parameter holding the DHO's current value for the property named in
      /// sortOrder, adds it to the command under parameterName and returns it. Each case sets both
      /// Value and DbType, and string cases also set Size.
      /// </summary>
      protected override IDbDataParameter AppendValueParameter(IDbCommand command, String parameterName, PropertySortOrder sortOrder, EntityDHO dho) {
         PayrollHeaderDHO theDHO = (PayrollHeaderDHO)dho;
         IDbDataParameter parameter = command.CreateParameter();
         // The property comes from sortOrder.Property and must be a PayrollHeaderProperty, or the
         // cast throws.
         PayrollHeaderProperty myEnum = (PayrollHeaderProperty)sortOrder.Property;

         // The set of cases is narrower than the column list. BankAcct, Amount, BankDptID and
         // UseClicRev have no case here, so they reach the default branch.
         switch (myEnum) {
            case PayrollHeaderProperty.ChequeID:
               parameter.Value = theDHO.ChequeID;
               parameter.DbType = DbType.Int32;
               break;
            case PayrollHeaderProperty.LedgerID:
               parameter.Value = theDHO.LedgerID;
               parameter.DbType = DbType.Int32;
               break;
            case PayrollHeaderProperty.PaymentType:
               parameter.Value = theDHO.PaymentType;
               parameter.DbType = DbType.Int32;
               break;
            case PayrollHeaderProperty.Date:
               parameter.Value = theDHO.Date;
               parameter.DbType = DbType.DateTime;
               break;
            case PayrollHeaderProperty.Source:
               parameter.Value = theDHO.Source;
               parameter.DbType = DbType.String;
               // Size is read from the string's Length, so the string property must be non-null at
               // this point. An empty string gives Size 0.
               parameter.Size = theDHO.Source.Length;
               break;
            case PayrollHeaderProperty.Name:
               parameter.Value = theDHO.Name;
               parameter.DbType = DbType.String;
               parameter.Size = theDHO.Name.Length;
               break;
            case PayrollHeaderProperty.Address1:
               parameter.Value = theDHO.Address1;
               parameter.DbType = DbType.String;
               parameter.Size = theDHO.Address1.Length;
               break;
            case PayrollHeaderProperty.Address2:
               parameter.Value = theDHO.Address2;
               parameter.DbType = DbType.String;
               parameter.Size = theDHO.Address2.Length;
               break;
            case PayrollHeaderProperty.Address3:
               parameter.Value = theDHO.Address3;
               parameter.DbType = DbType.String;
               parameter.Size = theDHO.Address3.Length;
               break;
            case PayrollHeaderProperty.Address4:
               parameter.Value = theDHO.Address4;
               parameter.DbType = DbType.String;
               parameter.Size = theDHO.Address4.Length;
               break;
            case PayrollHeaderProperty.Address5:
               parameter.Value = theDHO.Address5;
               parameter.DbType = DbType.String;
               parameter.Size = theDHO.Address5.Length;
               break;
            case PayrollHeaderProperty.Comment:
               parameter.Value = theDHO.Comment;
               parameter.DbType = DbType.String;
               parameter.Size = theDHO.Comment.Length;
               break;
            case PayrollHeaderProperty.CurrencyID:
               parameter.Value = theDHO.CurrencyID;
               parameter.DbType = DbType.Int32;
               break;
            case PayrollHeaderProperty.AmountHome:
               parameter.Value = theDHO.AmountHome;
               parameter.DbType = DbType.Double;
               break;
            case PayrollHeaderProperty.IsPrinted:
               // Flag properties are sent with DbType.Byte, which matches the b-prefixed columns
               // that FillDHOFromReader reads back with GetBooleanByte.
               parameter.Value = theDHO.IsPrinted;
               parameter.DbType = DbType.Byte;
               break;
            case PayrollHeaderProperty.IsEmailed:
               parameter.Value = theDHO.IsEmailed;
               parameter.DbType = DbType.Byte;
               break;
            case PayrollHeaderProperty.IsReversed:
               parameter.Value = theDHO.IsReversed;
               parameter.DbType = DbType.Byte;
               break;
            case PayrollHeaderProperty.User:
               parameter.Value = theDHO.User;
               parameter.DbType = DbType.String;
               parameter.Size = theDHO.User.Length;
               break;
            case PayrollHeaderProperty.Printed1:
               parameter.Value = theDHO.Printed1;
               parameter.DbType = DbType.Int16;
               break;
            case PayrollHeaderProperty.IsEntered:
               parameter.Value = theDHO.IsEntered;
               parameter.DbType = DbType.Byte;
               break;
            case PayrollHeaderProperty.JourEntID:
               parameter.Value = theDHO.JourEntID;
               parameter.DbType = DbType.Int32;
               break;
            case PayrollHeaderProperty.ExchRate:
               parameter.Value = theDHO.ExchRate;
               parameter.DbType = DbType.Double;
               break;
            case PayrollHeaderProperty.PaidType:
               parameter.Value = theDHO.PaidType;
               parameter.DbType = DbType.Int16;
               break;
            case PayrollHeaderProperty.CreditCardName:
               parameter.Value = theDHO.CreditCardName;
               parameter.DbType = DbType.String;
               parameter.Size = theDHO.CreditCardName.Length;
               break;
            case PayrollHeaderProperty.IsForDeposit:
               parameter.Value = theDHO.IsForDeposit;
               parameter.DbType = DbType.Byte;
               break;
            case PayrollHeaderProperty.Deposited:
               parameter.Value = theDHO.Deposited;
               parameter.DbType = DbType.DateTime;
               break;
            case PayrollHeaderProperty.Version:
               parameter.Value = theDHO.Version;
               parameter.DbType = DbType.Int32;
               break;
            case PayrollHeaderProperty.IsReversal:
               parameter.Value = theDHO.IsReversal;
               parameter.DbType = DbType.Byte;
               break;
            case PayrollHeaderProperty.JournalType:
               parameter.Value = theDHO.JournalType;
               parameter.DbType = DbType.Int16;
               break;
            case PayrollHeaderProperty.IsInvReversed:
               parameter.Value = theDHO.IsInvReversed;
               parameter.DbType = DbType.Byte;
               break;
            case PayrollHeaderProperty.ChequeNumber:
               parameter.Value = theDHO.ChequeNumber;
               parameter.DbType = DbType.String;
               parameter.Size = theDHO.ChequeNumber.Length;
               break;
            case PayrollHeaderProperty.IsDSlipProcessed:
               parameter.Value = theDHO.IsDSlipProcessed;
               parameter.DbType = DbType.Byte;
               break;
            case PayrollHeaderProperty.DSlipID:
               parameter.Value = theDHO.DSlipID;
               parameter.DbType = DbType.Int32;
               break;
            case PayrollHeaderProperty.IsSalOrder:
               parameter.Value = theDHO.IsSalOrder;
               parameter.DbType = DbType.Byte;
               break;
            case PayrollHeaderProperty.RemovedFromBatchPrinting:
               parameter.Value = theDHO.RemovedFromBatchPrinting;
               parameter.DbType = DbType.Byte;
               break;
            case PayrollHeaderProperty.AuditStamp_Date:
               // Audit-stamp cases read the current AuditStamp, not PrevAuditStamp. The WHERE
               // parameters use PrevAuditStamp instead.
               parameter.Value = theDHO.AuditStamp.Date;
               parameter.DbType = DbType.DateTime;
               break;
            case PayrollHeaderProperty.AuditStamp_Time:
               parameter.Value = theDHO.AuditStamp.Time;
               parameter.DbType = DbType.DateTime;
               break;
            case PayrollHeaderProperty.AuditStamp_UserId:
               parameter.Value = theDHO.AuditStamp.UserId;
               parameter.DbType = DbType.String;
               parameter.Size = theDHO.AuditStamp.UserId.Length;
               break;
            case PayrollHeaderProperty.AuditStamp_OrgId:
               parameter.Value = theDHO.AuditStamp.OrgId;
               parameter.DbType = DbType.String;
               parameter.Size = theDHO.AuditStamp.OrgId.Length;
               break;

            // Any property without a case stops here with an exception, unlike ColumnNameFromEnum,
            // which returns null.
            default:
               throw new InvalidCastException("Unknown property given.");
         }

         // The name is set only after the switch has succeeded, so an unknown property never adds
         // a parameter to the command.
         parameter.ParameterName = parameterName;
         command.Parameters.Add(parameter);
         return parameter;
      }

      /// <summary>
      /// Gives the column names that make up a key. Only an Int32 key is accepted, the same type
      /// GetKeyFromReader creates, and it maps to the one column lChqId.
      /// </summary>
      protected override String[] LookupKeyColumnNames(KeyInfoBase key) {
         String[] keyFields = null;
         // The test uses the exact generic type KeyInfo<Int32>, so a key of any other type, even
         // another integer width, goes to the error branch.
         if (key is KeyInfo<Int32>) {
            keyFields = new String[] { "lChqId" };
         }
         else {
            // The error is logged before the ArgumentException, so the bad call is recorded even
            // if a caller catches the exception.
            Log.Error(LogCategory.Internal, "Bad key type given for PayrollHeader");
            throw new ArgumentException("Unknown key type", "key");
         }
         return keyFields;
      }

      /// <summary>
      /// Copies one reader row into the DHO. currentColumn is shared with the base class and
      /// advanced here once per column, so the order below must match the order in
      /// SelectFieldsForGroup exactly.
      /// </summary>
      protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn) {
         // The base class reads its own columns first and leaves currentColumn on the first
         // payroll column. That is why SelectFieldsForGroup also puts the base columns first.
         base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
         PayrollHeaderDHO myDHO = (PayrollHeaderDHO)baseDHO;

         // Only group 0 exists. It reads 43 columns, from lChqId to sASOrgId; if the base read
         // none, currentColumn goes from 0 to 43.
         switch (groupNumber) {
            case 0:
               // Each read passes currentColumn++ and so moves one column on. Adding, removing or
               // reordering a line shifts every later field onto the wrong column.
               myDHO.ChequeID = EntityDLO.GetInt32(record, currentColumn++, 0);
               myDHO.LedgerID = EntityDLO.GetInt32(record, currentColumn++, 0);
               myDHO.PaymentType = EntityDLO.GetInt32(record, currentColumn++, 0);
               // Dates use the nullable reader with no fallback value, so a NULL date is left as
               // no value rather than being turned into a default.
               myDHO.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
               // NULL text columns come back as empty strings. This keeps the Length reads in
               // AppendValueParameter from meeting a null after a load.
               myDHO.Source = EntityDLO.GetString(record, currentColumn++, string.Empty);
               myDHO.Name = EntityDLO.GetString(record, currentColumn++, string.Empty);
               myDHO.Address1 = EntityDLO.GetString(record, currentColumn++, string.Empty);
               myDHO.Address2 = EntityDLO.GetString(record, currentColumn++, string.Empty);
               myDHO.Address3 = EntityDLO.GetString(record, currentColumn++, string.Empty);
               myDHO.Address4 = EntityDLO.GetString(record, currentColumn++, string.Empty);
               myDHO.Address5 = EntityDLO.GetString(record, currentColumn++, string.Empty);
               myDHO.Comment = EntityDLO.GetString(record, currentColumn++, string.Empty);
               // BankAcct is read and written through the SQL lists and the insert and update
               // parameters, but it has no PayrollHeaderProperty case in the two mapping switches
               // above.
               myDHO.BankAcct = EntityDLO.GetInt32(record, currentColumn++, 0);
               myDHO.CurrencyID = EntityDLO.GetInt32(record, currentColumn++, 0);
               myDHO.Amount = EntityDLO.GetDouble(record, currentColumn++, 0.0);
               myDHO.AmountHome = EntityDLO.GetDouble(record, currentColumn++, 0.0);
               // Byte-backed flag columns are converted to bool, and a NULL value gives false.
               myDHO.IsPrinted = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               myDHO.IsEmailed = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               myDHO.IsReversed = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               myDHO.User = EntityDLO.GetString(record, currentColumn++, string.Empty);
               myDHO.Printed1 = EntityDLO.GetInt16(record, currentColumn++, 0);
               myDHO.IsEntered = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               myDHO.JourEntID = EntityDLO.GetInt32(record, currentColumn++, 0);
               myDHO.BankDptID = EntityDLO.GetInt32(record, currentColumn++, 0);
               myDHO.ExchRate = EntityDLO.GetDouble(record, currentColumn++, 0.0);
               myDHO.PaidType = EntityDLO.GetInt16(record, currentColumn++, 0);
               myDHO.CreditCardName = EntityDLO.GetString(record, currentColumn++, string.Empty);
               myDHO.IsForDeposit = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               myDHO.Deposited = EntityDLO.GetNullableDateTime(record, currentColumn++);
               myDHO.Version = EntityDLO.GetInt32(record, currentColumn++, 0);
               myDHO.IsReversal = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               myDHO.JournalType = EntityDLO.GetInt16(record, currentColumn++, 0);
               myDHO.IsInvReversed = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               myDHO.ChequeNumber = EntityDLO.GetString(record, currentColumn++, string.Empty);
               myDHO.IsDSlipProcessed = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               myDHO.DSlipID = EntityDLO.GetInt32(record, currentColumn++, 0);
               myDHO.IsSalOrder = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               // UseClicRev reads column bUseClicRV; the property and column names differ in case
               // and spelling.
               myDHO.UseClicRev = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               myDHO.RemovedFromBatchPrinting = EntityDLO.GetBooleanByte(record, currentColumn++, false);
               // The loaded stamp fills the DHO's AuditStamp. The update path later compares this
               // stamp against the row through PrevAuditStamp.
               myDHO.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
               myDHO.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
               myDHO.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, string.Empty);
               myDHO.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, string.Empty);
               // Set after every column has been copied in, so the object is flagged unchanged
               // only once it is fully loaded.
               myDHO.IsUnchanged = true;
               break;

            // Any group other than 0 throws, and the message names the group and the concrete
            // class.
            default:
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }
      }

      /// <summary>
      /// Builds the SELECT column list for a group. The base class's columns come first and the
      /// payroll columns follow, in the same order that FillDHOFromReader reads them.
      /// </summary>
      protected override string SelectFieldsForGroup(int groupNumber) {
         // The base list can be null or empty; a comma is added only when it has content, so the
         // result never starts with ", ".
         string columns = base.SelectFieldsForGroup(groupNumber);

         if (columns != null && columns.Length > 0) {
            columns += ", ";
         }

         switch (groupNumber) {
            case 0:
               // A verbatim string, so the line breaks and leading spaces are sent as part of the
               // SQL, which reads them as whitespace between names. It lists 43 columns and must
               // stay in step with FillDHOFromReader.
               columns += @"lChqId, lEmpId, lPmtType, dtDate, sSource, sName, sAddr1, sAddr2, sAddr3, sAddr4, sAddr5, 
                        sComment, lBankAcct, lCurrId, dAmount, dHomeAmt, bPrinted, bEmailed, bReversed, sUser, nPrinted, bEntered, 
                        lJEntId, lBankDptId, dExchRate, nPdType, sCrdName, bForDposit, dtDposited, nVersion, bReversal, nJournal, bInvRev, 
                        sChqNum, bDSProc, lDSId, bSalOrder, bUseClicRV, bRmBPLst, dtASDate, tmASTime, sASUserId, sASOrgId";
               break;

            // The group check here matches the one in FillDHOFromReader, so an unsupported group
            // fails before any query is built.
            default:
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }
         return columns;
      }

      /// <summary>
      /// Appends the INSERT column names and their matching ?-prefixed placeholders. The two lists
      /// must keep the same count and order, and every placeholder name must match one added in
      /// AddInsertCommandParametersForDHO.
      /// </summary>
      protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr) {
         // The base class may have already written its own columns and placeholders into both
         // builders.
         base.GetInsertColumns(columnNames, paramStr);
         // Only columnNames is checked, but the separator is appended to both builders, which
         // assumes the base filled them together.
         if (columnNames.Length > 0) {
            columnNames.Append(", ");
            paramStr.Append(", ");
         }
         // Same 43 columns and order as the SELECT list, including lBankAcct, dAmount, lBankDptId
         // and bUseClicRV.
         columnNames.Append(@"lChqId, lEmpId, lPmtType, dtDate, sSource, sName, sAddr1, sAddr2, sAddr3, sAddr4, sAddr5, sComment, lBankAcct, lCurrId, dAmount, dHomeAmt, bPrinted, bEmailed, bReversed, sUser, nPrinted, bEntered, lJEntId, lBankDptId, dExchRate, nPdType, sCrdName, bForDposit, dtDposited, nVersion, bReversal, nJournal, bInvRev, sChqNum, bDSProc, lDSId, bSalOrder, bUseClicRV, bRmBPLst, dtASDate, tmASTime, sASUserId, sASOrgId");
         // Each placeholder is the column name with ? in front, for example lChqId gives ?lChqId.
         paramStr.Append(@"?lChqId, ?lEmpId, ?lPmtType, ?dtDate, ?sSource, ?sName, ?sAddr1, ?sAddr2, ?sAddr3, ?sAddr4, ?sAddr5, ?sComment, ?lBankAcct, ?lCurrId, ?dAmount, ?dHomeAmt, ?bPrinted, ?bEmailed, ?bReversed, ?sUser, ?nPrinted, ?bEntered, ?lJEntId, ?lBankDptId, ?dExchRate, ?nPdType, ?sCrdName, ?bForDposit, ?dtDposited, ?nVersion, ?bReversal, ?nJournal, ?bInvRev, ?sChqNum, ?bDSProc, ?lDSId, ?bSalOrder, ?bUseClicRV, ?bRmBPLst, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
      }

      /// <summary>
      /// Binds every insert placeholder to a value from the DHO. The parameter names must match
      /// GetInsertColumns, and isReusingCmd is passed through to each AddParameter call.
      /// </summary>
      protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd) {
         // Parameters for the base class's columns are added first, in the same order the base
         // wrote its columns in GetInsertColumns.
         base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
         PayrollHeaderDHO myDHO = (PayrollHeaderDHO)baseDHO;

         // Called before any audit-stamp parameter is read, so the ?dtASDate to ?sASOrgId values
         // below are taken from AuditStamp after this call.
         myDHO.AuditStamp.PreIncrement();
         // The DbType for each parameter matches the width of its column, for example Int32 for
         // l-prefixed, Int16 for n-prefixed and Byte for b-prefixed columns.
         EntityDLO.AddParameter(command, isReusingCmd, "?lChqId", DbType.Int32, myDHO.ChequeID);
         EntityDLO.AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, myDHO.LedgerID);
         EntityDLO.AddParameter(command, isReusingCmd, "?lPmtType", DbType.Int32, myDHO.PaymentType);
         // Date is passed as read from the DHO; if it holds no value, how that is sent is up to
         // AddParameter.
         EntityDLO.AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, myDHO.Date);
         EntityDLO.AddParameter(command, isReusingCmd, "?sSource", DbType.String, myDHO.Source);
         EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String, myDHO.Name);
         EntityDLO.AddParameter(command, isReusingCmd, "?sAddr1", DbType.String, myDHO.Address1);
         EntityDLO.AddParameter(command, isReusingCmd, "?sAddr2", DbType.String, myDHO.Address2);
         EntityDLO.AddParameter(command, isReusingCmd, "?sAddr3", DbType.String, myDHO.Address3);
         EntityDLO.AddParameter(command, isReusingCmd, "?sAddr4", DbType.String, myDHO.Address4);
         EntityDLO.AddParameter(command, isReusingCmd, "?sAddr5", DbType.String, myDHO.Address5);
         EntityDLO.AddParameter(command, isReusingCmd, "?sComment", DbType.String, myDHO.Comment);
         EntityDLO.AddParameter(command, isReusingCmd, "?lBankAcct", DbType.Int32, myDHO.BankAcct);
         EntityDLO.AddParameter(command, isReusingCmd, "?lCurrId", DbType.Int32, myDHO.CurrencyID);
         EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, myDHO.Amount);
         EntityDLO.AddParameter(command, isReusingCmd, "?dHomeAmt", DbType.Double, myDHO.AmountHome);
         EntityDLO.AddParameter(command, isReusingCmd, "?bPrinted", DbType.Byte, myDHO.IsPrinted);
         EntityDLO.AddParameter(command, isReusingCmd, "?bEmailed", DbType.Byte, myDHO.IsEmailed);
         EntityDLO.AddParameter(command, isReusingCmd, "?bReversed", DbType.Byte, myDHO.IsReversed);
         EntityDLO.AddParameter(command, isReusingCmd, "?sUser", DbType.String, myDHO.User);
         EntityDLO.AddParameter(command, isReusingCmd, "?nPrinted", DbType.Int16, myDHO.Printed1);
         EntityDLO.AddParameter(command, isReusingCmd, "?bEntered", DbType.Byte, myDHO.IsEntered);
         EntityDLO.AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, myDHO.JourEntID);
         EntityDLO.AddParameter(command, isReusingCmd, "?lBankDptId", DbType.Int32, myDHO.BankDptID);
         EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, myDHO.ExchRate);
         EntityDLO.AddParameter(command, isReusingCmd, "?nPdType", DbType.Int16, myDHO.PaidType);
         EntityDLO.AddParameter(command, isReusingCmd, "?sCrdName", DbType.String, myDHO.CreditCardName);
         EntityDLO.AddParameter(command, isReusingCmd, "?bForDposit", DbType.Byte, myDHO.IsForDeposit);
         EntityDLO.AddParameter(command, isReusingCmd, "?dtDposited", DbType.DateTime, myDHO.Deposited);
         EntityDLO.AddParameter(command, isReusingCmd, "?nVersion", DbType.Int32, myDHO.Version);
         EntityDLO.AddParameter(command, isReusingCmd, "?bReversal", DbType.Byte, myDHO.IsReversal);
         EntityDLO.AddParameter(command, isReusingCmd, "?nJournal", DbType.Int16, myDHO.JournalType);
         EntityDLO.AddParameter(command, isReusingCmd, "?bInvRev", DbType.Byte, myDHO.IsInvReversed);
         EntityDLO.AddParameter(command, isReusingCmd, "?sChqNum", DbType.String, myDHO.ChequeNumber);
         EntityDLO.AddParameter(command, isReusingCmd, "?bDSProc", DbType.Byte, myDHO.IsDSlipProcessed);
         EntityDLO.AddParameter(command, isReusingCmd, "?lDSId", DbType.Int32, myDHO.DSlipID);
         EntityDLO.AddParameter(command, isReusingCmd, "?bSalOrder", DbType.Byte, myDHO.IsSalOrder);
         // UseClicRev is bound here even though it has no case in AppendValueParameter.
         EntityDLO.AddParameter(command, isReusingCmd, "?bUseClicRV", DbType.Byte, myDHO.UseClicRev);
         EntityDLO.AddParameter(command, isReusingCmd, "?bRmBPLst", DbType.Byte, myDHO.RemovedFromBatchPrinting);
         // These four values are the stamp after PreIncrement, so the inserted row already carries
         // the new stamp.
         EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, myDHO.AuditStamp.Date);
         EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, myDHO.AuditStamp.Time);
         EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, myDHO.AuditStamp.UserId);
         EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, myDHO.AuditStamp.OrgId);
      }

      /// <summary>
      /// Binds the SET parameters for an update. The names must match GetUpdateColumnsForGroup, and
      /// the WHERE values come separately from AddUpdateWhereParametersForDHO.
      /// </summary>
      protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd) {
         base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
         PayrollHeaderDHO myDHO = (PayrollHeaderDHO)baseDHO;

         // The stamp is advanced only for group 0, the one group the switch below accepts. Any
         // other group throws before a parameter is added.
         if (groupNumber == 0) {
            myDHO.AuditStamp.PreIncrement();
         }

         // The 43 names here are the same as on the insert path. The text of
         // GetUpdateColumnsForGroup refers to them, so changing one name means changing both.
         switch (groupNumber) {
            case 0:
               // The key is also written back through its own parameter. The WHERE clause uses the
               // separate name ?WhlChqId, so both can sit on the same command.
               EntityDLO.AddParameter(command, isReusingCmd, "?lChqId", DbType.Int32, myDHO.ChequeID);
               EntityDLO.AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, myDHO.LedgerID);
               EntityDLO.AddParameter(command, isReusingCmd, "?lPmtType", DbType.Int32, myDHO.PaymentType);
               EntityDLO.AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, myDHO.Date);
               EntityDLO.AddParameter(command, isReusingCmd, "?sSource", DbType.String, myDHO.Source);
               EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String, myDHO.Name);
               EntityDLO.AddParameter(command, isReusingCmd, "?sAddr1", DbType.String, myDHO.Address1);
               EntityDLO.AddParameter(command, isReusingCmd, "?sAddr2", DbType.String, myDHO.Address2);
               EntityDLO.AddParameter(command, isReusingCmd, "?sAddr3", DbType.String, myDHO.Address3);
               EntityDLO.AddParameter(command, isReusingCmd, "?sAddr4", DbType.String, myDHO.Address4);
               EntityDLO.AddParameter(command, isReusingCmd, "?sAddr5", DbType.String, myDHO.Address5);
               EntityDLO.AddParameter(command, isReusingCmd, "?sComment", DbType.String, myDHO.Comment);
               EntityDLO.AddParameter(command, isReusingCmd, "?lBankAcct", DbType.Int32, myDHO.BankAcct);
               EntityDLO.AddParameter(command, isReusingCmd, "?lCurrId", DbType.Int32, myDHO.CurrencyID);
               EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, myDHO.Amount);
               EntityDLO.AddParameter(command, isReusingCmd, "?dHomeAmt", DbType.Double, myDHO.AmountHome);
               EntityDLO.AddParameter(command, isReusingCmd, "?bPrinted", DbType.Byte, myDHO.IsPrinted);
               EntityDLO.AddParameter(command, isReusingCmd, "?bEmailed", DbType.Byte, myDHO.IsEmailed);
               EntityDLO.AddParameter(command, isReusingCmd, "?bReversed", DbType.Byte, myDHO.IsReversed);
               EntityDLO.AddParameter(command, isReusingCmd, "?sUser", DbType.String, myDHO.User);
               EntityDLO.AddParameter(command, isReusingCmd, "?nPrinted", DbType.Int16, myDHO.Printed1);
               EntityDLO.AddParameter(command, isReusingCmd, "?bEntered", DbType.Byte, myDHO.IsEntered);
               EntityDLO.AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, myDHO.JourEntID);
               EntityDLO.AddParameter(command, isReusingCmd, "?lBankDptId", DbType.Int32, myDHO.BankDptID);
               EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, myDHO.ExchRate);
               EntityDLO.AddParameter(command, isReusingCmd, "?nPdType", DbType.Int16, myDHO.PaidType);
               EntityDLO.AddParameter(command, isReusingCmd, "?sCrdName", DbType.String, myDHO.CreditCardName);
               EntityDLO.AddParameter(command, isReusingCmd, "?bForDposit", DbType.Byte, myDHO.IsForDeposit);
               EntityDLO.AddParameter(command, isReusingCmd, "?dtDposited", DbType.DateTime, myDHO.Deposited);
               EntityDLO.AddParameter(command, isReusingCmd, "?nVersion", DbType.Int32, myDHO.Version);
               EntityDLO.AddParameter(command, isReusingCmd, "?bReversal", DbType.Byte, myDHO.IsReversal);
               EntityDLO.AddParameter(command, isReusingCmd, "?nJournal", DbType.Int16, myDHO.JournalType);
               EntityDLO.AddParameter(command, isReusingCmd, "?bInvRev", DbType.Byte, myDHO.IsInvReversed);
               EntityDLO.AddParameter(command, isReusingCmd, "?sChqNum", DbType.String, myDHO.ChequeNumber);
               EntityDLO.AddParameter(command, isReusingCmd, "?bDSProc", DbType.Byte, myDHO.IsDSlipProcessed);
               EntityDLO.AddParameter(command, isReusingCmd, "?lDSId", DbType.Int32, myDHO.DSlipID);
               EntityDLO.AddParameter(command, isReusingCmd, "?bSalOrder", DbType.Byte, myDHO.IsSalOrder);
               EntityDLO.AddParameter(command, isReusingCmd, "?bUseClicRV", DbType.Byte, myDHO.UseClicRev);
               EntityDLO.AddParameter(command, isReusingCmd, "?bRmBPLst", DbType.Byte, myDHO.RemovedFromBatchPrinting);
               EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, myDHO.AuditStamp.Date);
               EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, myDHO.AuditStamp.Time);
               EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, myDHO.AuditStamp.UserId);
               EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, myDHO.AuditStamp.OrgId);
               break;

            default:
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }
      }

      /// <summary>
      /// Binds the WHERE parameters for an update. They are the key and the previous audit stamp,
      /// and they use Wh-prefixed names so they cannot clash with the SET parameters of the same
      /// command.
      /// </summary>
      protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd) {
         base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
         PayrollHeaderDHO myDHO = (PayrollHeaderDHO)baseDHO;

         // Matches the lChqId = ?WhlChqId test in GetWhereClause, and uses the same ChequeID value
         // as the SET parameter ?lChqId.
         EntityDLO.AddParameter(command, isReusingCmd, "?WhlChqId", DbType.Int32, myDHO.ChequeID);
         // The stamp values come from PrevAuditStamp, not AuditStamp, so the row matches only if
         // it still holds the stamp the object knew before this update.
         EntityDLO.AddParameter(command,
                           isReusingCmd,
                           "?WhdtASDate",
                           DbType.DateTime,
                           myDHO.AuditStamp.PrevAuditStamp.Date);
         EntityDLO.AddParameter(command,
                           isReusingCmd,
                           "?WhtmASTime",
                           DbType.DateTime,
                           myDHO.AuditStamp.PrevAuditStamp.Time);
         EntityDLO.AddParameter(command,
                           isReusingCmd,
                           "?WhsASUserId",
                           DbType.String,
                           myDHO.AuditStamp.PrevAuditStamp.UserId);
         EntityDLO.AddParameter(command,
                           isReusingCmd,
                           "?WhsASOrgId",
                           DbType.String,
                           myDHO.AuditStamp.PrevAuditStamp.OrgId);
      }

      /// <summary>
      /// Builds the SET clause text for a group. The base class's assignments come first, and the
      /// payroll assignments follow, written as column = ?column.
      /// </summary>
      protected override string GetUpdateColumnsForGroup(int groupNumber) {
         string columns = base.GetUpdateColumnsForGroup(groupNumber);

         // A comma is added only when the base returned text, so an empty base list leaves no
         // leading separator.
         if (columns != null && columns.Length > 0) {
            columns += ", ";
         }

         switch (groupNumber) {
            case 0:
               // Every column, including the key and the four audit-stamp columns, is assigned
               // from the parameter with the same name, as bound in
               // AddUpdateCommandParametersForDHO.
               columns += @"lChqId = ?lChqId, lEmpId = ?lEmpId, lPmtType = ?lPmtType, dtDate = ?dtDate, sSource = ?sSource, sName = ?sName, sAddr1 = ?sAddr1, sAddr2 = ?sAddr2, sAddr3 = ?sAddr3, sAddr4 = ?sAddr4, sAddr5 = ?sAddr5, sComment = ?sComment, lBankAcct = ?lBankAcct, lCurrId = ?lCurrId, dAmount = ?dAmount, dHomeAmt = ?dHomeAmt, bPrinted = ?bPrinted, bEmailed = ?bEmailed, bReversed = ?bReversed, sUser = ?sUser, nPrinted = ?nPrinted, bEntered = ?bEntered, lJEntId = ?lJEntId, lBankDptId = ?lBankDptId, dExchRate = ?dExchRate, nPdType = ?nPdType, sCrdName = ?sCrdName, bForDposit = ?bForDposit, dtDposited = ?dtDposited, nVersion = ?nVersion, bReversal = ?bReversal, nJournal = ?nJournal, bInvRev = ?bInvRev, sChqNum = ?sChqNum, bDSProc = ?bDSProc, lDSId = ?lDSId, bSalOrder = ?bSalOrder, bUseClicRV = ?bUseClicRV, bRmBPLst = ?bRmBPLst, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
               break;

            default:
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }
         return columns;
      }

      /// <summary>
      /// Builds the update WHERE clause. It targets the row by lChqId and checks that its stored
      /// audit stamp still matches the previous stamp, so a row whose stamp has since changed is
      /// not matched.
      /// </summary>
      protected override string GetWhereClause() {
         string whereClause = base.GetWhereClause();
         string restrictionClause;

         // TIMESTAMPDIFF returns whole units, so the date test passes when the two values are less
         // than one full day apart and the time test when they are less than one second apart.
         // Each of the four stamp tests also passes when the column is NULL.
         restrictionClause = "lChqId = ?WhlChqId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
         // With no base clause the restriction is used alone. Otherwise the two are wrapped in
         // parentheses and joined with AND so that an OR in either part cannot spread to the
         // other.
         if (whereClause == null || whereClause.Length == 0) {
            whereClause = restrictionClause;
         }
         else {
            // For example, a base clause X gives "(X) AND (lChqId = ?WhlChqId AND ...)".
            whereClause = string.Format("({0}) AND ({1})", whereClause, restrictionClause);
         }
         return whereClause;
      }

      /// <summary>
      /// Returns the shared instance, creating it on the first read and returning the same object
      /// after that.
      /// </summary>
      static public PayrollHeaderDLO Instance {
         get {
            // The null test and the assignment are not synchronized with any lock.
            if (s_DLO == null) {
               s_DLO = new PayrollHeaderDLO();
            }
            return s_DLO;
         }
      }
   }
}
