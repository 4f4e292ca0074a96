/*
 * Maps payment header records between the tPmtHdr table and PaymentHeaderDHO objects by overriding
 * the hooks of the SimplyDLO base class. Reads go through SelectFieldsForGroup, which builds the
 * column list, and FillDHOFromReader, which takes those same 44 columns by position and advances a
 * column cursor it shares with the base class. Writes pair SQL text with ?-prefixed placeholders
 * (GetInsertColumns or GetUpdateColumnsForGroup) with the AddParameter calls that bind a value to
 * each placeholder name, so the names and counts on both sides must stay in step. Updates carry an
 * audit-stamp check in GetWhereClause that matches the row only while its stored stamp equals the
 * object's PrevAuditStamp. Only column group 0 is supported, and a single shared instance is
 * reached through Instance.
 */
using System;
using System.Text;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using PaymentHeaderProperty = Sage.Simply.DataTypes.PropertyEnums.PaymentHeaderProperty;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data Access Layer Object class for the 'PaymentHeader DHO.' Treats the underlying
    /// table or view as a single logical entity described by the
    /// PaymentHeaderDHO class.
    /// </summary>
    public class PaymentHeaderDLO : SimplyDLO
    {
        /// <summary>
        /// Holds the one shared instance; it stays null until Instance is first read, and that
        /// object is then reused for the life of the process.
        /// </summary>
        private static PaymentHeaderDLO s_DLO;
        #region Constructors
        /// <summary>
        /// Protected, so other code gets the object through Instance rather than with new; only
        /// subclasses can construct it directly.
        /// </summary>
        protected PaymentHeaderDLO()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Reports that this table carries the audit-stamp columns listed in RevisionColumnNames;
        /// every write path below fills them from the DHO's AuditStamp.
        /// </summary>
        public override bool HasAuditStamp { get { return true; } }

        /// <summary>
        /// Name of the table whose rows this class reads and writes; every column name hard-coded
        /// below belongs to it.
        /// </summary>
        public override string TableName
        {
            get
            {
                return "tPmtHdr";
            }
        }

        /// <summary>
        /// Single-column key; the same lChqId name is returned by LookupKeyColumnNames and is the
        /// first column of the select list, the insert list and the update WHERE test.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                return "lChqId";
            }
        }

        /// <summary>
        /// The four audit-stamp columns, in the same order they take at the end of the select,
        /// insert and update lists and in the checks of GetWhereClause.
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Supplies the object type that FillDHOFromReader and the write methods cast to
        /// PaymentHeaderDHO; returning any other type would make those casts throw
        /// InvalidCastException.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new PaymentHeaderDHO();
        }

        /// <summary>
        /// Builds the key from ordinal 0 of the record, which holds lChqId when the row came from a
        /// select list that starts with that column, as group 0 does when the base adds no columns
        /// ahead of it.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int id = GetInt32(reader, 0);
            return new KeyInfo<int>(id);
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Writes a newly allocated identifier into ChequeID, the property bound to ?lChqId on
        /// insert, so the new row's primary key is the value passed in.
        /// </summary>
        protected override void AssignNextPID(EntityDHO dho, int nextID)
        {
            PaymentHeaderDHO po = (PaymentHeaderDHO)dho;
            po.ChequeID = nextID;
        }
        /// <summary>
        /// Translates a PaymentHeaderProperty value to its column name through a plain switch with
        /// no default; a value without a case falls through and null is returned.
        /// </summary>
        protected override String ColumnNameFromEnum(Enum value)
        {
            string columnName = null;
            PaymentHeaderProperty propEnum = (PaymentHeaderProperty)value;

            switch (propEnum)
            {
                case PaymentHeaderProperty.ChequeID:
                    columnName = "lChqId";
                    break;
                case PaymentHeaderProperty.LedgerID:
                    columnName = "lVenCusId";
                    break;
                case PaymentHeaderProperty.PaymentType:
                    columnName = "lPmtType";
                    break;
                case PaymentHeaderProperty.Date:
                    columnName = "dtDate";
                    break;
                case PaymentHeaderProperty.Source:
                    columnName = "sSource";
                    break;
                case PaymentHeaderProperty.Name:
                    columnName = "sName";
                    break;
                case PaymentHeaderProperty.Address1:
                    columnName = "sAddr1";
                    break;
                case PaymentHeaderProperty.Address2:
                    columnName = "sAddr2";
                    break;
                case PaymentHeaderProperty.Address3:
                    columnName = "sAddr3";
                    break;
                case PaymentHeaderProperty.Address4:
                    columnName = "sAddr4";
                    break;
                case PaymentHeaderProperty.Address5:
                    columnName = "sAddr5";
                    break;
                case PaymentHeaderProperty.Comment:
                    columnName = "sComment";
                    break;
                case PaymentHeaderProperty.CurrencyID:
                    columnName = "lCurrId";
                    break;
                case PaymentHeaderProperty.AmountHome:
                    columnName = "dHomeAmt";
                    break;
                case PaymentHeaderProperty.IsPrinted:
                    columnName = "bPrinted";
                    break;
                case PaymentHeaderProperty.IsEmailed:
                    columnName = "bEmailed";
                    break;
                case PaymentHeaderProperty.IsReversed:
                    columnName = "bReversed";
                    break;
                case PaymentHeaderProperty.User:
                    columnName = "sUser";
                    break;
                case PaymentHeaderProperty.Printed1:
                    columnName = "nPrinted";
                    break;
                case PaymentHeaderProperty.IsEntered:
                    columnName = "bEntered";
                    break;
                case PaymentHeaderProperty.JourEntID:
                    columnName = "lJEntId";
                    break;
                case PaymentHeaderProperty.ExchRate:
                    columnName = "dExchRate";
                    break;
                case PaymentHeaderProperty.PaidType:
                    columnName = "nPdType";
                    break;
                case PaymentHeaderProperty.CreditCardName:
                    columnName = "sCrdName";
                    break;
                case PaymentHeaderProperty.IsForDeposit:
                    columnName = "bForDposit";
                    break;
                case PaymentHeaderProperty.Deposited:
                    columnName = "dtDposited";
                    break;
                case PaymentHeaderProperty.Version:
                    columnName = "nVersion";
                    break;
                case PaymentHeaderProperty.IsReversal:
                    columnName = "bReversal";
                    break;
                case PaymentHeaderProperty.JournalType:
                    columnName = "nJournal";
                    break;
                case PaymentHeaderProperty.IsInvReversed:
                    columnName = "bInvRev";
                    break;
                case PaymentHeaderProperty.ChequeNumber:
                    columnName = "sChqNum";
                    break;
                case PaymentHeaderProperty.IsDSlipProcessed:
                    columnName = "bDSProc";
                    break;
                case PaymentHeaderProperty.DSlipID:
                    columnName = "lDSId";
                    break;
                case PaymentHeaderProperty.IsSalOrder:
                    columnName = "bSalOrder";
                    break;
                case PaymentHeaderProperty.RemovedFromBatchPrinting:
                    columnName = "bRmBPLst";
                    break;
                case PaymentHeaderProperty.IsInvAdjusted:
                    columnName = "bInvAdj";
                    break;
                // The four LastChange values map onto the audit-stamp columns, in the same order
                // as RevisionColumnNames, so audit fields can be addressed by property like any
                // other.
                case PaymentHeaderProperty.LastChange:
                    columnName = "dtASDate";
                    break;
                case PaymentHeaderProperty.LastChangeTime:
                    columnName = "tmASTime";
                    break;
                case PaymentHeaderProperty.LastChangeUserId:
                    columnName = "sASUserId";
                    break;
                case PaymentHeaderProperty.LastChangeOrgId:
                    columnName = "sASOrgId";
                    break;
            }

            return columnName;
        }

        /// <summary>
        /// Creates one parameter that holds the DHO's current value for the property in
        /// sortOrder.Property, sets a DbType to match the column, then names it and adds it to the
        /// command. Unlike ColumnNameFromEnum, which returns null for an unlisted value, this
        /// method throws for any property without a case.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            PaymentHeaderDHO po = (PaymentHeaderDHO)dho;
            IDbDataParameter parameter = command.CreateParameter();
            // Only the Property of sortOrder is read here; nothing else on it affects the
            // parameter produced.
            PaymentHeaderProperty propEnum = (PaymentHeaderProperty)sortOrder.Property;

            switch (propEnum)
            {
                case PaymentHeaderProperty.ChequeID:
                    parameter.Value = po.ChequeID;
                    parameter.DbType = DbType.Int32;
                    break;
                case PaymentHeaderProperty.LedgerID:
                    parameter.Value = po.LedgerID;
                    parameter.DbType = DbType.Int32;
                    break;
                case PaymentHeaderProperty.PaymentType:
                    parameter.Value = po.PaymentType;
                    parameter.DbType = DbType.Int32;
                    break;
                case PaymentHeaderProperty.Date:
                    parameter.Value = po.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case PaymentHeaderProperty.Source:
                    parameter.Value = po.Source;
                    parameter.DbType = DbType.String;
                    // String parameters take their Size from the current value's length, so a
                    // Source of "abcd" gives Size 4; every other string case below follows the
                    // same rule.
                    parameter.Size = po.Source.Length;
                    break;
                case PaymentHeaderProperty.Name:
                    parameter.Value = po.Name;
                    parameter.DbType = DbType.String;
                    parameter.Size = po.Name.Length;
                    break;
                case PaymentHeaderProperty.Address1:
                    parameter.Value = po.Address1;
                    parameter.DbType = DbType.String;
                    parameter.Size = po.Address1.Length;
                    break;
                case PaymentHeaderProperty.Address2:
                    parameter.Value = po.Address2;
                    parameter.DbType = DbType.String;
                    parameter.Size = po.Address2.Length;
                    break;
                case PaymentHeaderProperty.Address3:
                    parameter.Value = po.Address3;
                    parameter.DbType = DbType.String;
                    parameter.Size = po.Address3.Length;
                    break;
                case PaymentHeaderProperty.Address4:
                    parameter.Value = po.Address4;
                    parameter.DbType = DbType.String;
                    parameter.Size = po.Address4.Length;
                    break;
                case PaymentHeaderProperty.Address5:
                    parameter.Value = po.Address5;
                    parameter.DbType = DbType.String;
                    parameter.Size = po.Address5.Length;
                    break;
                case PaymentHeaderProperty.Comment:
                    parameter.Value = po.Comment;
                    parameter.DbType = DbType.String;
                    parameter.Size = po.Comment.Length;
                    break;
                case PaymentHeaderProperty.CurrencyID:
                    parameter.Value = po.CurrencyID;
                    parameter.DbType = DbType.Int32;
                    break;
                case PaymentHeaderProperty.AmountHome:
                    parameter.Value = po.AmountHome;
                    parameter.DbType = DbType.Double;
                    break;
                case PaymentHeaderProperty.IsPrinted:
                    parameter.Value = po.IsPrinted;
                    // Boolean properties go out as DbType.Byte, matching the GetBooleanByte reads
                    // in FillDHOFromReader.
                    parameter.DbType = DbType.Byte;
                    break;
                case PaymentHeaderProperty.IsEmailed:
                    parameter.Value = po.IsEmailed;
                    parameter.DbType = DbType.Byte;
                    break;
                case PaymentHeaderProperty.IsReversed:
                    parameter.Value = po.IsReversed;
                    parameter.DbType = DbType.Byte;
                    break;
                case PaymentHeaderProperty.User:
                    parameter.Value = po.User;
                    parameter.DbType = DbType.String;
                    parameter.Size = po.User.Length;
                    break;
                case PaymentHeaderProperty.Printed1:
                    parameter.Value = po.Printed1;
                    parameter.DbType = DbType.Int16;
                    break;
                case PaymentHeaderProperty.IsEntered:
                    parameter.Value = po.IsEntered;
                    parameter.DbType = DbType.Byte;
                    break;
                case PaymentHeaderProperty.JourEntID:
                    parameter.Value = po.JourEntID;
                    parameter.DbType = DbType.Int32;
                    break;
                case PaymentHeaderProperty.ExchRate:
                    parameter.Value = po.ExchRate;
                    parameter.DbType = DbType.Double;
                    break;
                case PaymentHeaderProperty.PaidType:
                    parameter.Value = po.PaidType;
                    parameter.DbType = DbType.Int16;
                    break;
                case PaymentHeaderProperty.CreditCardName:
                    parameter.Value = po.CreditCardName;
                    parameter.DbType = DbType.String;
                    parameter.Size = po.CreditCardName.Length;
                    break;
                case PaymentHeaderProperty.IsForDeposit:
                    parameter.Value = po.IsForDeposit;
                    parameter.DbType = DbType.Byte;
                    break;
                case PaymentHeaderProperty.Deposited:
                    parameter.Value = po.Deposited;
                    parameter.DbType = DbType.DateTime;
                    break;
                case PaymentHeaderProperty.Version:
                    parameter.Value = po.Version;
                    parameter.DbType = DbType.Int32;
                    break;
                case PaymentHeaderProperty.IsReversal:
                    parameter.Value = po.IsReversal;
                    parameter.DbType = DbType.Byte;
                    break;
                case PaymentHeaderProperty.JournalType:
                    parameter.Value = po.JournalType;
                    parameter.DbType = DbType.Int16;
                    break;
                case PaymentHeaderProperty.IsInvReversed:
                    parameter.Value = po.IsInvReversed;
                    parameter.DbType = DbType.Byte;
                    break;
                case PaymentHeaderProperty.ChequeNumber:
                    parameter.Value = po.ChequeNumber;
                    parameter.DbType = DbType.String;
                    parameter.Size = po.ChequeNumber.Length;
                    break;
                case PaymentHeaderProperty.IsDSlipProcessed:
                    parameter.Value = po.IsDSlipProcessed;
                    parameter.DbType = DbType.Byte;
                    break;
                case PaymentHeaderProperty.DSlipID:
                    parameter.Value = po.DSlipID;
                    parameter.DbType = DbType.Int32;
                    break;
                case PaymentHeaderProperty.IsSalOrder:
                    parameter.Value = po.IsSalOrder;
                    parameter.DbType = DbType.Byte;
                    break;
                case PaymentHeaderProperty.RemovedFromBatchPrinting:
                    parameter.Value = po.RemovedFromBatchPrinting;
                    parameter.DbType = DbType.Byte;
                    break;
                case PaymentHeaderProperty.IsInvAdjusted:
                    parameter.Value = po.IsInvAdjusted;
                    parameter.DbType = DbType.Byte;
                    break;
                // The audit columns draw from the AuditStamp sub-object rather than plain
                // properties; Time is sent as DateTime like Date, the same way the write paths
                // bind tmASTime.
                case PaymentHeaderProperty.LastChange:
                    parameter.Value = po.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case PaymentHeaderProperty.LastChangeTime:
                    parameter.Value = po.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                case PaymentHeaderProperty.LastChangeUserId:
                    parameter.Value = po.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    parameter.Size = po.AuditStamp.UserId.Length;
                    break;
                case PaymentHeaderProperty.LastChangeOrgId:
                    parameter.Value = po.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = po.AuditStamp.OrgId.Length;
                    break;
                // Reached by any property without a case above; the parameter already created is
                // dropped and nothing is added to the command.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }

            // Naming and adding happen only after the switch succeeds, so a parameter reaches the
            // command only once its value and DbType are set.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);

            return parameter;
        }

        /// <summary>
        /// Maps a key to the columns it covers; only KeyInfo&lt;int&gt;, the type GetKeyFromReader
        /// produces, is recognized, and it maps to lChqId alone.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] names = null;

            // The is test is also false for null, so a null key takes the error branch and raises
            // ArgumentException.
            if (key is KeyInfo<int>)
            {
                names = new string[] { "lChqId" };
            }
            else
            {
                // The log entry is written before the throw, so it is recorded whatever the caller
                // does with the exception.
                Log.Error(LogCategory.Application, "Bad key type given for PaymentHeader");
                throw new ArgumentException("Unknown key type", "key");
            }

            return names;
        }

        /// <summary>
        /// Fills a PaymentHeaderDHO from one record, starting at currentColumn and advancing it by
        /// one for each value read; the cursor is passed by ref so the base class and this override
        /// share it. The reads must follow the exact order of SelectFieldsForGroup, because each
        /// Get call takes the next ordinal, not a column name.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base runs first and consumes whatever leading columns its own select list added,
            // leaving currentColumn at this class's first column.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            PaymentHeaderDHO dho = (PaymentHeaderDHO)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    // Trace: with currentColumn at 0 on entry, ChequeID reads ordinal 0 and the
                    // audit OrgId reads ordinal 43, leaving currentColumn at 44, one past the last
                    // of the 44 group-0 columns.
                    dho.ChequeID = GetInt32(record, currentColumn++);
                    dho.LedgerID = GetInt32(record, currentColumn++);
                    dho.PaymentType = GetInt32(record, currentColumn++);
                    dho.Date = GetNullableDateTime(record, currentColumn++);
                    // String reads pass string.Empty as their fallback value, while Date and
                    // Deposited use the nullable date read.
                    dho.Source = GetString(record, currentColumn++, string.Empty);
                    dho.Name = GetString(record, currentColumn++, string.Empty);
                    dho.Address1 = GetString(record, currentColumn++, string.Empty);
                    dho.Address2 = GetString(record, currentColumn++, string.Empty);
                    dho.Address3 = GetString(record, currentColumn++, string.Empty);
                    dho.Address4 = GetString(record, currentColumn++, string.Empty);
                    dho.Address5 = GetString(record, currentColumn++, string.Empty);
                    dho.Comment = GetString(record, currentColumn++, string.Empty);
                    dho.BankAcct = GetInt32(record, currentColumn++);
                    dho.CurrencyID = GetInt32(record, currentColumn++);
                    dho.Amount = GetDouble(record, currentColumn++);
                    dho.AmountHome = GetDouble(record, currentColumn++);
                    dho.IsPrinted = GetBooleanByte(record, currentColumn++);
                    dho.IsEmailed = GetBooleanByte(record, currentColumn++);
                    dho.IsReversed = GetBooleanByte(record, currentColumn++);
                    dho.User = GetString(record, currentColumn++, string.Empty);
                    dho.Printed1 = GetInt16(record, currentColumn++);
                    dho.IsEntered = GetBooleanByte(record, currentColumn++);
                    dho.JourEntID = GetInt32(record, currentColumn++);
                    dho.BankDptID = GetInt32(record, currentColumn++);
                    dho.ExchRate = GetDouble(record, currentColumn++);
                    dho.PaidType = GetInt16(record, currentColumn++);
                    dho.CreditCardName = GetString(record, currentColumn++, string.Empty);
                    dho.IsForDeposit = GetBooleanByte(record, currentColumn++);
                    dho.Deposited = GetNullableDateTime(record, currentColumn++);
                    dho.Version = GetInt32(record, currentColumn++);
                    dho.IsReversal = GetBooleanByte(record, currentColumn++);
                    dho.JournalType = GetInt16(record, currentColumn++);
                    dho.IsInvReversed = GetBooleanByte(record, currentColumn++);
                    dho.ChequeNumber = GetString(record, currentColumn++, string.Empty);
                    dho.IsDSlipProcessed = GetBooleanByte(record, currentColumn++);
                    dho.DSlipID = GetInt32(record, currentColumn++);
                    dho.IsSalOrder = GetBooleanByte(record, currentColumn++);
                    dho.UseClicRev = GetBooleanByte(record, currentColumn++);
                    dho.RemovedFromBatchPrinting = GetBooleanByte(record, currentColumn++);
                    dho.IsInvAdjusted = GetBooleanByte(record, currentColumn++);
                    // The last four columns fill AuditStamp, the stamp that the write paths
                    // pre-increment and that the concurrency check compares against.
                    dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
                    dho.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
                    // Set after every property assignment, so the loaded object ends in the
                    // unchanged state whatever the assignments above did.
                    dho.IsUnchanged = true;
                    break;
                // Any group other than 0 is rejected, but the base call at the top has already run
                // by this point.
                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Builds the select list for a group by appending this table's columns to whatever the
        /// base returns, with a comma only when the base list is non-empty.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string colList = base.SelectFieldsForGroup(groupNumber);

            // Example: a base result of null or "" leaves the list starting at lChqId, because in
            // C# appending to a null string yields only the appended text; a base result of "x"
            // gives "x, lChqId, ...".
            if (colList != null && colList.Length > 0)
            {
                colList += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // These 44 columns fix the ordinals that FillDHOFromReader reads, so adding,
                    // removing or reordering one needs the same change there; the line breaks
                    // inside the verbatim string reach the SQL as plain whitespace.
                    colList += @"lChqId, lVenCusId, lPmtType, dtDate, sSource, sName, sAddr1, sAddr2, sAddr3, sAddr4, sAddr5, 
                        sComment, lBankAcct, lCurrId, dAmount, dHomeAmt, bPrinted, bEmailed, bReversed, sUser, nPrinted, bEntered, 
                        lJEntId, lBankDptId, dExchRate, nPdType, sCrdName, bForDposit, dtDposited, nVersion, bReversal, nJournal, bInvRev, 
                        sChqNum, bDSProc, lDSId, bSalOrder, bUseClicRV, bRmBPLst, bInvAdj, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }

            return colList;
        }

        /// <summary>
        /// Appends the insert column list and the matching placeholder list onto builders the base
        /// has already filled; the two lists must keep the same count and order, here 44 each.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            // Only columnNames is tested, and the separator goes onto both builders together so
            // the column and placeholder lists stay aligned.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            columnNames.Append(@"lChqId, lVenCusId, lPmtType, dtDate, sSource, sName, sAddr1, sAddr2, sAddr3, sAddr4, sAddr5, sComment, lBankAcct, lCurrId, dAmount, dHomeAmt, bPrinted, bEmailed, bReversed, sUser, nPrinted, bEntered, lJEntId, lBankDptId, dExchRate, nPdType, sCrdName, bForDposit, dtDposited, nVersion, bReversal, nJournal, bInvRev, sChqNum, bDSProc, lDSId, bSalOrder, bUseClicRV, bRmBPLst, bInvAdj, dtASDate, tmASTime, sASUserId, sASOrgId");
            // Each placeholder here must equal a name passed to AddParameter in
            // AddInsertCommandParametersForDHO; for example, ?lBankAcct is bound from BankAcct.
            paramStr.Append("?lChqId, ?lVenCusId, ?lPmtType, ?dtDate, ?sSource, ?sName, ?sAddr1, ?sAddr2, ?sAddr3, ?sAddr4, ?sAddr5, ?sComment, ?lBankAcct, ?lCurrId, ?dAmount, ?dHomeAmt, ?bPrinted, ?bEmailed, ?bReversed, ?sUser, ?nPrinted, ?bEntered, ?lJEntId, ?lBankDptId, ?dExchRate, ?nPdType, ?sCrdName, ?bForDposit, ?dtDposited, ?nVersion, ?bReversal, ?nJournal, ?bInvRev, ?sChqNum, ?bDSProc, ?lDSId, ?bSalOrder, ?bUseClicRV, ?bRmBPLst, ?bInvAdj, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Binds a value for every placeholder in GetInsertColumns. The stamp is pre-incremented
        /// before any binding, so the four audit parameters at the end carry the incremented stamp
        /// rather than the loaded one.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            PaymentHeaderDHO dho = (PaymentHeaderDHO)baseDHO;

            // Prepare concurrency stamping by pre-incrementing the AuditStamp now.
            // Concurrency stamp columns are modified via their own DbType.DateTime parameter
            // to allow the database to handle timezone adjustments.
            dho.AuditStamp.PreIncrement();

            // Each name here matches a placeholder in GetInsertColumns; renaming one side alone
            // leaves that placeholder without its value.
            AddParameter(command, isReusingCmd, "?lChqId", DbType.Int32, dho.ChequeID);
            AddParameter(command, isReusingCmd, "?lVenCusId", DbType.Int32, dho.LedgerID);
            AddParameter(command, isReusingCmd, "?lPmtType", DbType.Int32, dho.PaymentType);
            AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, dho.Date);
            AddParameter(command, isReusingCmd, "?sSource", DbType.String, dho.Source);
            AddParameter(command, isReusingCmd, "?sName", DbType.String, dho.Name);
            AddParameter(command, isReusingCmd, "?sAddr1", DbType.String, dho.Address1);
            AddParameter(command, isReusingCmd, "?sAddr2", DbType.String, dho.Address2);
            AddParameter(command, isReusingCmd, "?sAddr3", DbType.String, dho.Address3);
            AddParameter(command, isReusingCmd, "?sAddr4", DbType.String, dho.Address4);
            AddParameter(command, isReusingCmd, "?sAddr5", DbType.String, dho.Address5);
            AddParameter(command, isReusingCmd, "?sComment", DbType.String, dho.Comment);
            AddParameter(command, isReusingCmd, "?lBankAcct", DbType.Int32, dho.BankAcct);
            AddParameter(command, isReusingCmd, "?lCurrId", DbType.Int32, dho.CurrencyID);
            // dAmount and dHomeAmt are bound from separate properties, Amount and AmountHome;
            // neither is computed from the other here.
            AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, dho.Amount);
            AddParameter(command, isReusingCmd, "?dHomeAmt", DbType.Double, dho.AmountHome);
            AddParameter(command, isReusingCmd, "?bPrinted", DbType.Byte, dho.IsPrinted);
            AddParameter(command, isReusingCmd, "?bEmailed", DbType.Byte, dho.IsEmailed);
            AddParameter(command, isReusingCmd, "?bReversed", DbType.Byte, dho.IsReversed);
            AddParameter(command, isReusingCmd, "?sUser", DbType.String, dho.User);
            AddParameter(command, isReusingCmd, "?nPrinted", DbType.Int16, dho.Printed1);
            AddParameter(command, isReusingCmd, "?bEntered", DbType.Byte, dho.IsEntered);
            AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, dho.JourEntID);
            AddParameter(command, isReusingCmd, "?lBankDptId", DbType.Int32, dho.BankDptID);
            AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, dho.ExchRate);
            AddParameter(command, isReusingCmd, "?nPdType", DbType.Int16, dho.PaidType);
            AddParameter(command, isReusingCmd, "?sCrdName", DbType.String, dho.CreditCardName);
            AddParameter(command, isReusingCmd, "?bForDposit", DbType.Byte, dho.IsForDeposit);
            AddParameter(command, isReusingCmd, "?dtDposited", DbType.DateTime, dho.Deposited);
            AddParameter(command, isReusingCmd, "?nVersion", DbType.Int32, dho.Version);
            AddParameter(command, isReusingCmd, "?bReversal", DbType.Byte, dho.IsReversal);
            AddParameter(command, isReusingCmd, "?nJournal", DbType.Int16, dho.JournalType);
            AddParameter(command, isReusingCmd, "?bInvRev", DbType.Byte, dho.IsInvReversed);
            AddParameter(command, isReusingCmd, "?sChqNum", DbType.String, dho.ChequeNumber);
            AddParameter(command, isReusingCmd, "?bDSProc", DbType.Byte, dho.IsDSlipProcessed);
            AddParameter(command, isReusingCmd, "?lDSId", DbType.Int32, dho.DSlipID);
            AddParameter(command, isReusingCmd, "?bSalOrder", DbType.Byte, dho.IsSalOrder);
            AddParameter(command, isReusingCmd, "?bUseClicRV", DbType.Byte, dho.UseClicRev);
            AddParameter(command, isReusingCmd, "?bRmBPLst", DbType.Byte, dho.RemovedFromBatchPrinting);
            AddParameter(command, isReusingCmd, "?bInvAdj", DbType.Byte, dho.IsInvAdjusted);
            // These four read AuditStamp after the PreIncrement call above, so the row is written
            // with the incremented stamp.
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        /// <summary>
        /// Binds the SET values for an update of one group. Group 0, the only one, rewrites all 44
        /// columns, including the key and the audit stamp, under names that match
        /// GetUpdateColumnsForGroup.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            PaymentHeaderDHO dho = (PaymentHeaderDHO)baseDHO;

            // If all columns are part of this group 
            if (groupNumber == 0)
            {
                // Prepare concurrency stamping by pre-incrementing the AuditStamp now.
                // Concurrency stamp columns are modified via their own DbType.DateTime parameter
                // to allow the database to handle timezone adjustments.
                dho.AuditStamp.PreIncrement();
            }

            // The stamp is incremented only for group 0 and before the binding below, so the audit
            // parameters carry the new stamp; any other group throws here before any value is
            // bound.
            switch (groupNumber)
            {
                case 0:
                    AddParameter(command, isReusingCmd, "?lChqId", DbType.Int32, dho.ChequeID);
                    AddParameter(command, isReusingCmd, "?lVenCusId", DbType.Int32, dho.LedgerID);
                    AddParameter(command, isReusingCmd, "?lPmtType", DbType.Int32, dho.PaymentType);
                    AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, dho.Date);
                    AddParameter(command, isReusingCmd, "?sSource", DbType.String, dho.Source);
                    AddParameter(command, isReusingCmd, "?sName", DbType.String, dho.Name);
                    AddParameter(command, isReusingCmd, "?sAddr1", DbType.String, dho.Address1);
                    AddParameter(command, isReusingCmd, "?sAddr2", DbType.String, dho.Address2);
                    AddParameter(command, isReusingCmd, "?sAddr3", DbType.String, dho.Address3);
                    AddParameter(command, isReusingCmd, "?sAddr4", DbType.String, dho.Address4);
                    AddParameter(command, isReusingCmd, "?sAddr5", DbType.String, dho.Address5);
                    AddParameter(command, isReusingCmd, "?sComment", DbType.String, dho.Comment);
                    AddParameter(command, isReusingCmd, "?lBankAcct", DbType.Int32, dho.BankAcct);
                    AddParameter(command, isReusingCmd, "?lCurrId", DbType.Int32, dho.CurrencyID);
                    AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, dho.Amount);
                    AddParameter(command, isReusingCmd, "?dHomeAmt", DbType.Double, dho.AmountHome);
                    AddParameter(command, isReusingCmd, "?bPrinted", DbType.Byte, dho.IsPrinted);
                    AddParameter(command, isReusingCmd, "?bEmailed", DbType.Byte, dho.IsEmailed);
                    AddParameter(command, isReusingCmd, "?bReversed", DbType.Byte, dho.IsReversed);
                    AddParameter(command, isReusingCmd, "?sUser", DbType.String, dho.User);
                    AddParameter(command, isReusingCmd, "?nPrinted", DbType.Int16, dho.Printed1);
                    AddParameter(command, isReusingCmd, "?bEntered", DbType.Byte, dho.IsEntered);
                    AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, dho.JourEntID);
                    AddParameter(command, isReusingCmd, "?lBankDptId", DbType.Int32, dho.BankDptID);
                    AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, dho.ExchRate);
                    AddParameter(command, isReusingCmd, "?nPdType", DbType.Int16, dho.PaidType);
                    AddParameter(command, isReusingCmd, "?sCrdName", DbType.String, dho.CreditCardName);
                    AddParameter(command, isReusingCmd, "?bForDposit", DbType.Byte, dho.IsForDeposit);
                    AddParameter(command, isReusingCmd, "?dtDposited", DbType.DateTime, dho.Deposited);
                    AddParameter(command, isReusingCmd, "?nVersion", DbType.Int32, dho.Version);
                    AddParameter(command, isReusingCmd, "?bReversal", DbType.Byte, dho.IsReversal);
                    AddParameter(command, isReusingCmd, "?nJournal", DbType.Int16, dho.JournalType);
                    AddParameter(command, isReusingCmd, "?bInvRev", DbType.Byte, dho.IsInvReversed);
                    AddParameter(command, isReusingCmd, "?sChqNum", DbType.String, dho.ChequeNumber);
                    AddParameter(command, isReusingCmd, "?bDSProc", DbType.Byte, dho.IsDSlipProcessed);
                    AddParameter(command, isReusingCmd, "?lDSId", DbType.Int32, dho.DSlipID);
                    AddParameter(command, isReusingCmd, "?bSalOrder", DbType.Byte, dho.IsSalOrder);
                    AddParameter(command, isReusingCmd, "?bUseClicRV", DbType.Byte, dho.UseClicRev);
                    AddParameter(command, isReusingCmd, "?bRmBPLst", DbType.Byte, dho.RemovedFromBatchPrinting);
                    AddParameter(command, isReusingCmd, "?bInvAdj", DbType.Byte, dho.IsInvAdjusted);
                    // These bind the incremented stamp as the new values; the WHERE check binds
                    // PrevAuditStamp instead, under separate ?Wh names so both sets can sit in one
                    // command.
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                    break;
                // The base call at the top has already run before an unsupported group is rejected
                // here.
                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Binds the parameters that GetWhereClause refers to: the key under ?WhlChqId and the
        /// prior stamp under the four ?Wh audit names. The Wh prefix keeps them distinct from the
        /// SET parameters for the same columns in the same command.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            PaymentHeaderDHO dho = (PaymentHeaderDHO)baseDHO;

            // Add 'where' parameters 
            AddParameter(command, isReusingCmd, "?WhlChqId", DbType.Int32, dho.ChequeID);

            // These read PrevAuditStamp, not AuditStamp, so the comparison targets the stamp the
            // row is expected to hold now rather than the incremented one being written.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Builds the SET list for a group by appending to the base list, with a comma only when
        /// the base list is non-empty, the same pattern SelectFieldsForGroup uses.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string colList = base.GetUpdateColumnsForGroup(groupNumber);

            if (colList != null && colList.Length > 0)
            {
                colList += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // Each ?name on the right must be bound by AddUpdateCommandParametersForDHO;
                    // lChqId is included, so an update writes ChequeID back into the key column.
                    colList += @"lChqId = ?lChqId, lVenCusId = ?lVenCusId, lPmtType = ?lPmtType, dtDate = ?dtDate, sSource = ?sSource, sName = ?sName, sAddr1 = ?sAddr1, sAddr2 = ?sAddr2, sAddr3 = ?sAddr3, sAddr4 = ?sAddr4, sAddr5 = ?sAddr5, sComment = ?sComment, lBankAcct = ?lBankAcct, lCurrId = ?lCurrId, dAmount = ?dAmount, dHomeAmt = ?dHomeAmt, bPrinted = ?bPrinted, bEmailed = ?bEmailed, bReversed = ?bReversed, sUser = ?sUser, nPrinted = ?nPrinted, bEntered = ?bEntered, lJEntId = ?lJEntId, lBankDptId = ?lBankDptId, dExchRate = ?dExchRate, nPdType = ?nPdType, sCrdName = ?sCrdName, bForDposit = ?bForDposit, dtDposited = ?dtDposited, nVersion = ?nVersion, bReversal = ?bReversal, nJournal = ?nJournal, bInvRev = ?bInvRev, sChqNum = ?sChqNum, bDSProc = ?bDSProc, lDSId = ?lDSId, bSalOrder = ?bSalOrder, bUseClicRV = ?bUseClicRV, bRmBPLst = ?bRmBPLst, bInvAdj = ?bInvAdj, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }

            return colList;
        }

        /// <summary>
        /// Returns the update WHERE clause: the key test plus an audit-stamp test, combined with
        /// any clause the base supplies.
        /// </summary>
        protected override String GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            // The row matches only when each stored audit column is null or equals the prior
            // stamp: the date is compared in whole days and the time in whole seconds through
            // TIMESTAMPDIFF, and the ids by equality. Example: if the stored time is 10 seconds
            // later than ?WhtmASTime, TIMESTAMPDIFF returns 10, the test fails and the update
            // touches no row.
            string auditStampWhere = @"lChqId = ?WhlChqId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // With no base clause, the audit clause is used alone.
            if (whereClause == null || whereClause.Length == 0)
            {
                whereClause = auditStampWhere;
            }
            else
            {
                // Wrapping each side in parentheses stops an OR in the base clause from binding
                // across the AND; a base of "a OR b" yields "(a OR b) AND (lChqId = ...)".
                whereClause = string.Format("({0}) AND ({1})", whereClause, auditStampWhere);
            }

            return whereClause;
        }
        #endregion

        #region Instance
        /// <summary>
        /// Creates the shared instance on the first read and returns that same object on every
        /// later read.
        /// </summary>
        public static PaymentHeaderDLO Instance
        {
            get
            {
                if (s_DLO == null)
                {
                    s_DLO = new PaymentHeaderDLO();
                }

                return s_DLO;
            }
        }
        #endregion
    }
}
