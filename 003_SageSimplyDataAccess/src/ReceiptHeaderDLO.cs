/*
 * Maps receipt header entities (ReceiptHeaderDHO) to rows of the tRcptHdr table by overriding the
 * data-access hooks of SimplyDLO. It supplies the table, key and revision column names, the group
 * 0 column lists for select, insert and update, and the parameter binding that feeds those lists.
 * FillDHOFromReader reads a row back by walking a column cursor through the same column order the
 * select list uses. Updates use optimistic concurrency: the SET clause writes the freshly advanced
 * audit stamp, while the WHERE clause matches the key plus the previous stamp. Only group 0 is
 * supported, and a single lazily created instance is shared through Instance.
 */
using System;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data Layer Object that manages database access for business entities of type ReceiptHeader.
    /// </summary>
    public class ReceiptHeaderDLO : SimplyDLO
    {
        /// <summary>
        /// The single instance of this DLO.
        /// </summary>
        private static ReceiptHeaderDLO s_DLO;

        /// <summary>
        /// Protected, so outside code reaches this DLO through the static Instance property rather
        /// than constructing its own copies.
        /// </summary>
        protected ReceiptHeaderDLO()
            : base()
        {
        }

        /// <summary>
        /// Reports that rows carry the four audit-stamp columns, which this class reads, writes
        /// with fresh values and compares in the update WHERE clause.
        /// </summary>
        public override bool HasAuditStamp
        {
            get { return true; }
        }

        /// <summary>
        /// The name of the table that stores this entity's data.
        /// </summary>
        public override string TableName
        {
            get { return "tRcptHdr"; }
        }

        /// <summary>
        /// The names of the columns for this type's primary key, in a comma-separated list.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            // The single key column; LookupKeyColumnNames returns the same name, and
            // GetKeyFromReader builds an int key from it.
            get { return "lChqId"; }
        }

        /// <summary>
        /// The names of the columns that can be thought of as the entity's last "revision" for the entity's record.
        /// </summary>
        public override string RevisionColumnNames
        {
            // The same four audit columns that GetWhereClause compares against the previous stamp
            // to detect a row changed by someone else since it was read.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        /// <summary>
        /// Every method below casts its EntityDHO argument to ReceiptHeaderDHO, so objects handed
        /// to this DLO must be of that type or the cast throws InvalidCastException.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new ReceiptHeaderDHO();
        }

        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // The key is always read from ordinal 0 whatever the query, so any reader passed here
            // must have lChqId as its first column; 0 is passed as the fallback argument.
            int chqID = EntityDLO.GetInt32(reader, 0, 0);
            // Wrapped as KeyInfo<int>, the only key type LookupKeyColumnNames accepts.
            return new KeyInfo<int>(chqID);
        }

        protected override void AssignNextPID(EntityDHO dho, int nextID)
        {
            ReceiptHeaderDHO rcptHdrDHO = (ReceiptHeaderDHO)dho;
            // The new id must be in ChequeID before the insert parameters are bound, because
            // ?lChqId is taken from this property.
            rcptHdrDHO.ChequeID = nextID;
        }

        /// <summary>
        /// Translates a property enum value to its column name; the argument is cast to
        /// ReceiptHeaderProperty, and any value that has no case below leaves columnName null.
        /// </summary>
        protected override string ColumnNameFromEnum(System.Enum value)
        {
            string columnName = null;
            ReceiptHeaderProperty properties = (ReceiptHeaderProperty)value;
            switch (properties)
            {
                case ReceiptHeaderProperty.ChequeID:
                    columnName = "lChqId";
                    break;

                case ReceiptHeaderProperty.LedgerID:
                    columnName = "lVenCusId";
                    break;

                case ReceiptHeaderProperty.PaymentType:
                    columnName = "lPmtType";
                    break;

                case ReceiptHeaderProperty.Date:
                    columnName = "dtDate";
                    break;

                case ReceiptHeaderProperty.Source:
                    columnName = "sSource";
                    break;

                case ReceiptHeaderProperty.Name:
                    columnName = "sName";
                    break;

                case ReceiptHeaderProperty.Address1:
                    columnName = "sAddr1";
                    break;

                case ReceiptHeaderProperty.Address2:
                    columnName = "sAddr2";
                    break;

                case ReceiptHeaderProperty.Address3:
                    columnName = "sAddr3";
                    break;

                case ReceiptHeaderProperty.Address4:
                    columnName = "sAddr4";
                    break;

                case ReceiptHeaderProperty.Address5:
                    columnName = "sAddr5";
                    break;

                case ReceiptHeaderProperty.Comment:
                    columnName = "sComment";
                    break;

                case ReceiptHeaderProperty.CurrencyID:
                    columnName = "lCurrId";
                    break;

                case ReceiptHeaderProperty.AmountHome:
                    columnName = "dHomeAmt";
                    break;

                case ReceiptHeaderProperty.IsPrinted:
                    columnName = "bPrinted";
                    break;

                case ReceiptHeaderProperty.IsEmailed:
                    columnName = "bEmailed";
                    break;

                case ReceiptHeaderProperty.IsReversed:
                    columnName = "bReversed";
                    break;

                case ReceiptHeaderProperty.User:
                    columnName = "sUser";
                    break;

                case ReceiptHeaderProperty.Printed1:
                    columnName = "nPrinted";
                    break;

                case ReceiptHeaderProperty.IsEntered:
                    columnName = "bEntered";
                    break;

                case ReceiptHeaderProperty.JourEntID:
                    columnName = "lJEntId";
                    break;

                case ReceiptHeaderProperty.ExchRate:
                    columnName = "dExchRate";
                    break;

                case ReceiptHeaderProperty.PaidType:
                    columnName = "nPdType";
                    break;

               case ReceiptHeaderProperty.CreditCardName:
                    columnName = "sCrdName";
                    break;

                case ReceiptHeaderProperty.IsForDeposit:
                    columnName = "bForDposit";
                    break;

                case ReceiptHeaderProperty.Deposited:
                    columnName = "dtDposited";
                    break;

               case ReceiptHeaderProperty.Version:
                    columnName = "nVersion";
                    break;

                case ReceiptHeaderProperty.IsReversal:
                    columnName = "bReversal";
                    break;

                case ReceiptHeaderProperty.JournalType:
                    columnName = "nJournal";
                    break;

               case ReceiptHeaderProperty.IsInvReversed:
                    columnName = "bInvRev";
                    break;

                case ReceiptHeaderProperty.ChequeNumber:
                    columnName = "sChqNum";
                    break;

                case ReceiptHeaderProperty.IsDSlipProcessed:
                    columnName = "bDSProc";
                    break;

                case ReceiptHeaderProperty.DSlipID:
                    columnName = "lDSId";
                    break;

                case ReceiptHeaderProperty.IsSalOrder:
                    columnName = "bSalOrder";
                    break;

                case ReceiptHeaderProperty.RemovedFromBatchPrinting:
                    columnName = "bRmBPLst";
                    break;

                case ReceiptHeaderProperty.IsInvAdjusted:
                    columnName = "bInvAdj";
                    break;


                // The audit-stamp members map to the four columns named in RevisionColumnNames.
                case ReceiptHeaderProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;

                case ReceiptHeaderProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;

                case ReceiptHeaderProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;

                case ReceiptHeaderProperty.AuditStamp_OrgId:
                    columnName = "sASOrgId";
                    break;
            }

            // Null when no case matched, so callers receive no column rather than an exception.
            return columnName;
        }

        /// <summary>
        /// Appends the specified sort order column onto the command's parameter collection.
        /// </summary>
        /// <param name="command">command that should get the parameter for the sort order value.</param>
        /// <param name="parameterName">name that is being used for the command parameter that represents the sort order column.</param>
        /// <param name="sortOrder">sort order that has a value that should be appended to the command's parameter collection.</param>
        /// <param name="dho">object currently being processed.</param>
        /// <returns>The parameter that was created and added to the collection</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // Builds one typed parameter holding the DHO's current value for the property named by
            // the sort order, then adds it to the command under the given name.
            ReceiptHeaderDHO rcptHdrDHO = (ReceiptHeaderDHO)dho;

            // Created from the command itself so the parameter object belongs to the same provider
            // as the command.
            IDbDataParameter param = command.CreateParameter();

            // Only the property of the sort order is used; its direction plays no part in building
            // the value.
            ReceiptHeaderProperty reciHeaderProperty = (ReceiptHeaderProperty)sortOrder.Property;
            switch (reciHeaderProperty)
            {
                case ReceiptHeaderProperty.ChequeID:
                    param.Value = rcptHdrDHO.ChequeID;
                    param.DbType = DbType.Int32;
                    break;

                case ReceiptHeaderProperty.LedgerID:
                    param.Value = rcptHdrDHO.LedgerID;
                    param.DbType = DbType.Int32;
                    break;

                case ReceiptHeaderProperty.PaymentType:
                    param.Value = rcptHdrDHO.PaymentType;
                    param.DbType = DbType.Int32;
                    break;

                case ReceiptHeaderProperty.Date:
                    // Date is bound as DbType.DateTime; FillDHOFromReader reads it back with
                    // GetNullableDateTime.
                    param.Value = rcptHdrDHO.Date;
                    param.DbType = DbType.DateTime;
                    break;

                case ReceiptHeaderProperty.Source:
                    param.Value = rcptHdrDHO.Source;
                    param.DbType = DbType.String;
                    // String parameters are sized to the current value's length, so a Source of
                    // "ABC" gives Size 3; the property must be non-null here or reading Length
                    // throws NullReferenceException.
                    param.Size = rcptHdrDHO.Source.Length;
                    break;

                case ReceiptHeaderProperty.Name:
                    param.Value = rcptHdrDHO.Name;
                    param.DbType = DbType.String;
                    param.Size = rcptHdrDHO.Name.Length;
                    break;

                case ReceiptHeaderProperty.Address1:
                    param.Value = rcptHdrDHO.Address1;
                    param.DbType = DbType.String;
                    param.Size = rcptHdrDHO.Address1.Length;
                    break;

                case ReceiptHeaderProperty.Address2:
                    param.Value = rcptHdrDHO.Address2;
                    param.DbType = DbType.String;
                    param.Size = rcptHdrDHO.Address2.Length;
                    break;

                case ReceiptHeaderProperty.Address3:
                    param.Value = rcptHdrDHO.Address3;
                    param.DbType = DbType.String;
                    param.Size = rcptHdrDHO.Address3.Length;
                    break;

                case ReceiptHeaderProperty.Address4:
                    param.Value = rcptHdrDHO.Address4;
                    param.DbType = DbType.String;
                    param.Size = rcptHdrDHO.Address4.Length;
                    break;

                case ReceiptHeaderProperty.Address5:
                    param.Value = rcptHdrDHO.Address5;
                    param.DbType = DbType.String;
                    param.Size = rcptHdrDHO.Address5.Length;
                    break;

                case ReceiptHeaderProperty.Comment:
                    param.Value = rcptHdrDHO.Comment;
                    param.DbType = DbType.String;
                    param.Size = rcptHdrDHO.Comment.Length;
                    break;

                case ReceiptHeaderProperty.CurrencyID:
                    param.Value = rcptHdrDHO.CurrencyID;
                    param.DbType = DbType.Int32;
                    break;

                case ReceiptHeaderProperty.AmountHome:
                    param.Value = rcptHdrDHO.AmountHome;
                    // Amounts and exchange rates use DbType.Double, matching the GetDouble reads
                    // in FillDHOFromReader.
                    param.DbType = DbType.Double;
                    break;

                case ReceiptHeaderProperty.IsPrinted:
                    param.Value = rcptHdrDHO.IsPrinted;
                    // Flags are bound as DbType.Byte, the same byte representation that
                    // FillDHOFromReader reads back through GetBooleanByte.
                    param.DbType = DbType.Byte;
                    break;

                case ReceiptHeaderProperty.IsEmailed:
                    param.Value = rcptHdrDHO.IsEmailed;
                    param.DbType = DbType.Byte;
                    break;

                case ReceiptHeaderProperty.IsReversed:
                    param.Value = rcptHdrDHO.IsReversed;
                    param.DbType = DbType.Byte;
                    break;

                case ReceiptHeaderProperty.User:
                    param.Value = rcptHdrDHO.User;
                    param.DbType = DbType.String;
                    param.Size = rcptHdrDHO.User.Length;
                    break;

                case ReceiptHeaderProperty.Printed1:
                    param.Value = rcptHdrDHO.Printed1;
                    // Printed1, PaidType and JournalType are bound as Int16, matching their
                    // GetInt16 reads.
                    param.DbType = DbType.Int16;
                    break;

                case ReceiptHeaderProperty.IsEntered:
                    param.Value = rcptHdrDHO.IsEntered;
                    param.DbType = DbType.Byte;
                    break;

                case ReceiptHeaderProperty.JourEntID:
                    param.Value = rcptHdrDHO.JourEntID;
                    param.DbType = DbType.Int32;
                    break;

                case ReceiptHeaderProperty.ExchRate:
                    param.Value = rcptHdrDHO.ExchRate;
                    param.DbType = DbType.Double;
                    break;

                case ReceiptHeaderProperty.PaidType:
                    param.Value = rcptHdrDHO.PaidType;
                    param.DbType = DbType.Int16;
                    break;

                case ReceiptHeaderProperty.CreditCardName:
                        param.Value = rcptHdrDHO.CreditCardName;
                        param.DbType = DbType.String;
                        param.Size = rcptHdrDHO.CreditCardName.Length;
                    break;

                case ReceiptHeaderProperty.IsForDeposit:
                    param.Value = rcptHdrDHO.IsForDeposit;
                    param.DbType = DbType.Byte;
                    break;

                case ReceiptHeaderProperty.Deposited:
                    // Deposited is read as a nullable DateTime, so the value bound here may be
                    // null.
                    param.Value = rcptHdrDHO.Deposited;
                    param.DbType = DbType.DateTime;
                    break;

                case ReceiptHeaderProperty.Version:
                    param.Value = rcptHdrDHO.Version;
                    param.DbType = DbType.Int32;
                    break;

                case ReceiptHeaderProperty.IsReversal:
                    param.Value = rcptHdrDHO.IsReversal;
                    param.DbType = DbType.Byte;
                    break;

                case ReceiptHeaderProperty.JournalType:
                    param.Value = rcptHdrDHO.JournalType;
                    param.DbType = DbType.Int16;
                    break;

                case ReceiptHeaderProperty.IsInvReversed:
                    param.Value = rcptHdrDHO.IsInvReversed;
                    param.DbType = DbType.Byte;
                    break;

                case ReceiptHeaderProperty.ChequeNumber:
                    param.Value = rcptHdrDHO.ChequeNumber;
                    param.DbType = DbType.String;
                    param.Size = rcptHdrDHO.ChequeNumber.Length;
                    break;

                case ReceiptHeaderProperty.IsDSlipProcessed:
                    param.Value = rcptHdrDHO.IsDSlipProcessed;
                    param.DbType = DbType.Byte;
                    break;

                case ReceiptHeaderProperty.DSlipID:
                    param.Value = rcptHdrDHO.DSlipID;
                    param.DbType = DbType.Int32;
                    break;

                case ReceiptHeaderProperty.IsSalOrder:
                    param.Value = rcptHdrDHO.IsSalOrder;
                    param.DbType = DbType.Byte;
                    break;

                case ReceiptHeaderProperty.RemovedFromBatchPrinting:
                    param.Value = rcptHdrDHO.RemovedFromBatchPrinting;
                    param.DbType = DbType.Byte;
                    break;

                case ReceiptHeaderProperty.IsInvAdjusted:
                    param.Value = rcptHdrDHO.IsInvAdjusted;
                    param.DbType = DbType.Byte;
                    break;


                 case ReceiptHeaderProperty.AuditStamp_Date:
                    // Audit-stamp members take their values from the nested AuditStamp object
                    // rather than from direct DHO properties.
                    param.Value = rcptHdrDHO.AuditStamp.Date;
                    param.DbType = DbType.DateTime;
                    break;

                case ReceiptHeaderProperty.AuditStamp_Time:
                    param.Value = rcptHdrDHO.AuditStamp.Time;
                    param.DbType = DbType.DateTime;
                    break;

                case ReceiptHeaderProperty.AuditStamp_UserId:
                    param.Value = rcptHdrDHO.AuditStamp.UserId;
                    param.DbType = DbType.String;
                    // Same sizing rule as the other strings: an AuditStamp.UserId of length 8
                    // gives Size 8.
                    param.Size = rcptHdrDHO.AuditStamp.UserId.Length;
                    break;

                case ReceiptHeaderProperty.AuditStamp_OrgId:
                    param.Value = rcptHdrDHO.AuditStamp.OrgId;
                    param.DbType = DbType.String;
                    param.Size = rcptHdrDHO.AuditStamp.OrgId.Length;
                    break;

                // The throw happens before the parameter is named or added, so the command's
                // parameter collection is left as it was.
                default:
                    //we want to keep these synced with the enum, so we aren't using the defaultproperty or otherproperty.
                    throw new InvalidCastException("Unknown property given.");
            }

            // The name is set only after a value and type were chosen, and the parameter is
            // returned so the caller can refer to it when composing the clause.
            param.ParameterName = parameterName;
            command.Parameters.Add(param);
            return param;
        }

        /// <summary>
        /// Accepts only KeyInfo&lt;int&gt; and returns the single key column for it; any other key
        /// type is logged and rejected.
        /// </summary>
        protected override String[] LookupKeyColumnNames(KeyInfoBase key)
        {
            String[] colNames = null;
            if (key is KeyInfo<int>)
            {
                // One name for the one int in the key, in the same order as PrimaryKeyColumnNames.
                colNames = new string[] { "lChqId" };
            }
            else
            {
                // Logged before the throw so the failure is recorded even if a caller swallows the
                // ArgumentException, which names "key" as the bad parameter.
                Log.Error(LogCategory.CatchAll, "Bad key type given for ReceiptHeader");
                throw new ArgumentException("Unknown key type", "key");
            }
            return colNames;
        }

        /// <summary>
        /// Fills the DHO from one row using a shared column cursor; the base class consumes its
        /// columns first and this method then reads 44 more in exactly the order
        /// SelectFieldsForGroup lists them.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
 	         // Must run first, because the base select fields come before this class's columns and
 	         // the base call advances currentColumn past them.
 	         base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            ReceiptHeaderDHO rcptHdrDHO = (ReceiptHeaderDHO)baseDHO;
            // Only group 0 exists; its reads must stay aligned one-for-one with the group 0 select
            // list.
            switch (groupNumber)
            {
                case 0: 
					// Each read uses the cursor and then advances it, so if currentColumn is 2 on
					// entry, ChequeID comes from ordinal 2, LedgerID from 3, and the cursor ends
					// at 46; adding, removing or reordering one read shifts every later field.
					rcptHdrDHO.ChequeID = ReceiptHeaderDLO.GetInt32(record, currentColumn++, 0);
					rcptHdrDHO.LedgerID = ReceiptHeaderDLO.GetInt32(record, currentColumn++, 0);
					rcptHdrDHO.PaymentType = ReceiptHeaderDLO.GetInt32(record, currentColumn++, 0);
					// The date is read as nullable, so a NULL dtDate leaves Date without a value
					// instead of failing.
					rcptHdrDHO.Date = ReceiptHeaderDLO.GetNullableDateTime(record, currentColumn++);
					rcptHdrDHO.Source = ReceiptHeaderDLO.GetString(record, currentColumn++);
					rcptHdrDHO.Name = ReceiptHeaderDLO.GetString(record, currentColumn++);
					rcptHdrDHO.Address1 = ReceiptHeaderDLO.GetString(record, currentColumn++);
					rcptHdrDHO.Address2 = ReceiptHeaderDLO.GetString(record, currentColumn++);
					rcptHdrDHO.Address3 = ReceiptHeaderDLO.GetString(record, currentColumn++);
					rcptHdrDHO.Address4 = ReceiptHeaderDLO.GetString(record, currentColumn++);
					rcptHdrDHO.Address5 = ReceiptHeaderDLO.GetString(record, currentColumn++);
					rcptHdrDHO.Comment = ReceiptHeaderDLO.GetString(record, currentColumn++);
					// BankAcct, Amount, BankDptID and UseClicRev are loaded and written here but
					// have no case in ColumnNameFromEnum or AppendValueParameter.
					rcptHdrDHO.BankAcct = ReceiptHeaderDLO.GetInt32(record, currentColumn++, 0);
					rcptHdrDHO.CurrencyID = ReceiptHeaderDLO.GetInt32(record, currentColumn++, 0);
					rcptHdrDHO.Amount = ReceiptHeaderDLO.GetDouble(record, currentColumn++, 0);
					rcptHdrDHO.AmountHome = ReceiptHeaderDLO.GetDouble(record, currentColumn++, 0);
					// Flags are stored as bytes and converted to bool, with false passed as the
					// fallback argument.
					rcptHdrDHO.IsPrinted = ReceiptHeaderDLO.GetBooleanByte(record, currentColumn++, false);
					rcptHdrDHO.IsEmailed = ReceiptHeaderDLO.GetBooleanByte(record, currentColumn++, false);
					rcptHdrDHO.IsReversed = ReceiptHeaderDLO.GetBooleanByte(record, currentColumn++, false);
					rcptHdrDHO.User = ReceiptHeaderDLO.GetString(record, currentColumn++);
					rcptHdrDHO.Printed1 = ReceiptHeaderDLO.GetInt16(record, currentColumn++, 0);
					rcptHdrDHO.IsEntered = ReceiptHeaderDLO.GetBooleanByte(record, currentColumn++, false);
					rcptHdrDHO.JourEntID = ReceiptHeaderDLO.GetInt32(record, currentColumn++, 0);
					rcptHdrDHO.BankDptID = ReceiptHeaderDLO.GetInt32(record, currentColumn++, 0);
					rcptHdrDHO.ExchRate = ReceiptHeaderDLO.GetDouble(record, currentColumn++, 0);
					rcptHdrDHO.PaidType = ReceiptHeaderDLO.GetInt16(record, currentColumn++, 0);
					rcptHdrDHO.CreditCardName = ReceiptHeaderDLO.GetString(record, currentColumn++);
					rcptHdrDHO.IsForDeposit = ReceiptHeaderDLO.GetBooleanByte(record, currentColumn++, false);
					rcptHdrDHO.Deposited = ReceiptHeaderDLO.GetNullableDateTime(record, currentColumn++);
					rcptHdrDHO.Version = ReceiptHeaderDLO.GetInt32(record, currentColumn++, 0);
					rcptHdrDHO.IsReversal = ReceiptHeaderDLO.GetBooleanByte(record, currentColumn++, false);
					rcptHdrDHO.JournalType = ReceiptHeaderDLO.GetInt16(record, currentColumn++, 0);
					rcptHdrDHO.IsInvReversed = ReceiptHeaderDLO.GetBooleanByte(record, currentColumn++, false);
					rcptHdrDHO.ChequeNumber = ReceiptHeaderDLO.GetString(record, currentColumn++);
					rcptHdrDHO.IsDSlipProcessed = ReceiptHeaderDLO.GetBooleanByte(record, currentColumn++, false);
					rcptHdrDHO.DSlipID = ReceiptHeaderDLO.GetInt32(record, currentColumn++, 0);
					rcptHdrDHO.IsSalOrder = ReceiptHeaderDLO.GetBooleanByte(record, currentColumn++, false);
					rcptHdrDHO.UseClicRev = ReceiptHeaderDLO.GetBooleanByte(record, currentColumn++, false);
					rcptHdrDHO.RemovedFromBatchPrinting = ReceiptHeaderDLO.GetBooleanByte(record, currentColumn++, false);
					rcptHdrDHO.IsInvAdjusted = ReceiptHeaderDLO.GetBooleanByte(record, currentColumn++, false);
					// The audit stamp is read last, matching the tail of the select list; these
					// values later become the previous stamp that the update WHERE clause
					// compares.
					rcptHdrDHO.AuditStamp.Date = ReceiptHeaderDLO.GetNullableDateTime(record, currentColumn++);
					rcptHdrDHO.AuditStamp.Time = ReceiptHeaderDLO.GetNullableDateTime(record, currentColumn++);
					rcptHdrDHO.AuditStamp.UserId = ReceiptHeaderDLO.GetString(record, currentColumn++);
					rcptHdrDHO.AuditStamp.OrgId = ReceiptHeaderDLO.GetString(record, currentColumn++);

					// Set after every field is assigned, flagging the freshly loaded object as
					// unchanged.
					rcptHdrDHO.IsUnchanged = true;
                break;
                default:
                    // GetType().Name names the runtime type, so group 1 gives "Group 1 is not
                    // supported by ReceiptHeaderDLO."
                    throw new ApplicationException("Group " + groupNumber.ToString() + " is not supported by " + this.GetType().Name + ".");
            }
        }

        /// <summary>
        /// Returns the base class's select fields followed by this class's columns, with a comma
        /// between them only when the base returned something.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string columnNames = base.SelectFieldsForGroup(groupNumber);

            // Keeps the list from starting with a stray comma: a base result of "a" becomes "a,
            // lChqId, ..." while an empty one leaves just "lChqId, ...".
            if (columnNames != null && columnNames.Length > 0)
            {
                columnNames += ", ";
            }

            switch (groupNumber)
            {
                // The verbatim string includes line breaks and indentation, which SQL treats as
                // ordinary whitespace; the 44 names here are the exact order FillDHOFromReader
                // expects.
                case 0: columnNames += @"lChqId, lVenCusId, lPmtType, dtDate, sSource, sName, sAddr1, sAddr2, sAddr3, sAddr4, sAddr5, 
                        sComment, lBankAcct, lCurrId, dAmount, dHomeAmt, bPrinted, bEmailed, bReversed, sUser, nPrinted, bEntered, 
                        lJEntId, lBankDptId, dExchRate, nPdType, sCrdName, bForDposit, dtDposited, nVersion, bReversal, nJournal, bInvRev, 
                        sChqNum, bDSProc, lDSId, bSalOrder, bUseClicRV, bRmBPLst, bInvAdj, dtASDate, tmASTime, sASUserId, sASOrgId";
                break;

                default:
                    throw new ApplicationException("Group " + groupNumber.ToString() + " is not supported by " + this.GetType().Name + ".");
            }

            return columnNames;
        }

        /// <summary>
        /// Builds the column list and the matching placeholder list in parallel, so the nth column
        /// name pairs with the nth parameter name.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            // Only columnNames is tested; the separator goes on both builders so the two lists
            // keep the same number of entries.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            // Same 44 columns as the select list, including the key column, which AssignNextPID
            // fills before insertion.
            columnNames.Append(@"lChqId, lVenCusId, lPmtType, dtDate, sSource, sName, sAddr1, sAddr2, sAddr3, sAddr4, sAddr5, sComment, lBankAcct, lCurrId, dAmount, dHomeAmt, bPrinted, bEmailed, bReversed, sUser, nPrinted, bEntered, lJEntId, lBankDptId, dExchRate, nPdType, sCrdName, bForDposit, dtDposited, nVersion, bReversal, nJournal, bInvRev, sChqNum, bDSProc, lDSId, bSalOrder, bUseClicRV, bRmBPLst, bInvAdj, dtASDate, tmASTime, sASUserId, sASOrgId");
            // Each placeholder is the column name prefixed with ?, and must match a name bound in
            // AddInsertCommandParametersForDHO or the command will have an unbound placeholder.
            paramStr.Append(@"?lChqId, ?lVenCusId, ?lPmtType, ?dtDate, ?sSource, ?sName, ?sAddr1, ?sAddr2, ?sAddr3, ?sAddr4, ?sAddr5, ?sComment, ?lBankAcct, ?lCurrId, ?dAmount, ?dHomeAmt, ?bPrinted, ?bEmailed, ?bReversed, ?sUser, ?nPrinted, ?bEntered, ?lJEntId, ?lBankDptId, ?dExchRate, ?nPdType, ?sCrdName, ?bForDposit, ?dtDposited, ?nVersion, ?bReversal, ?nJournal, ?bInvRev, ?sChqNum, ?bDSProc, ?lDSId, ?bSalOrder, ?bUseClicRV, ?bRmBPLst, ?bInvAdj, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Binds one value for each placeholder listed in GetInsertColumns, after the base class
        /// binds its own.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            ReceiptHeaderDHO rcptHdrDHO = (ReceiptHeaderDHO)baseDHO;
            // PreIncrement is called before the audit-stamp parameters are bound, so the row is
            // written with the stamp as it stands after that call.
            rcptHdrDHO.AuditStamp.PreIncrement();
            // Parameter names and DbTypes mirror those used by the update binding, so the two
            // lists must change together.
            EntityDLO.AddParameter(command, isReusingCmd, "?lChqId", DbType.Int32, rcptHdrDHO.ChequeID);
            EntityDLO.AddParameter(command, isReusingCmd, "?lVenCusId", DbType.Int32, rcptHdrDHO.LedgerID);
            EntityDLO.AddParameter(command, isReusingCmd, "?lPmtType", DbType.Int32, rcptHdrDHO.PaymentType);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, rcptHdrDHO.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?sSource", DbType.String, rcptHdrDHO.Source);
            EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String, rcptHdrDHO.Name);
            EntityDLO.AddParameter(command, isReusingCmd, "?sAddr1", DbType.String, rcptHdrDHO.Address1);
            EntityDLO.AddParameter(command, isReusingCmd, "?sAddr2", DbType.String, rcptHdrDHO.Address2);
            EntityDLO.AddParameter(command, isReusingCmd, "?sAddr3", DbType.String, rcptHdrDHO.Address3);
            EntityDLO.AddParameter(command, isReusingCmd, "?sAddr4", DbType.String, rcptHdrDHO.Address4);
            EntityDLO.AddParameter(command, isReusingCmd, "?sAddr5", DbType.String, rcptHdrDHO.Address5);
            EntityDLO.AddParameter(command, isReusingCmd, "?sComment", DbType.String, rcptHdrDHO.Comment);
            EntityDLO.AddParameter(command, isReusingCmd, "?lBankAcct", DbType.Int32, rcptHdrDHO.BankAcct);
            EntityDLO.AddParameter(command, isReusingCmd, "?lCurrId", DbType.Int32, rcptHdrDHO.CurrencyID);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, rcptHdrDHO.Amount);
            EntityDLO.AddParameter(command, isReusingCmd, "?dHomeAmt", DbType.Double, rcptHdrDHO.AmountHome);
            EntityDLO.AddParameter(command, isReusingCmd, "?bPrinted", DbType.Byte, rcptHdrDHO.IsPrinted);
            EntityDLO.AddParameter(command, isReusingCmd, "?bEmailed", DbType.Byte, rcptHdrDHO.IsEmailed);
            EntityDLO.AddParameter(command, isReusingCmd, "?bReversed", DbType.Byte, rcptHdrDHO.IsReversed);
            EntityDLO.AddParameter(command, isReusingCmd, "?sUser", DbType.String, rcptHdrDHO.User);
            EntityDLO.AddParameter(command, isReusingCmd, "?nPrinted", DbType.Int16, rcptHdrDHO.Printed1);
            EntityDLO.AddParameter(command, isReusingCmd, "?bEntered", DbType.Byte, rcptHdrDHO.IsEntered);
            EntityDLO.AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, rcptHdrDHO.JourEntID);
            EntityDLO.AddParameter(command, isReusingCmd, "?lBankDptId", DbType.Int32, rcptHdrDHO.BankDptID);
            EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, rcptHdrDHO.ExchRate);
            EntityDLO.AddParameter(command, isReusingCmd, "?nPdType", DbType.Int16, rcptHdrDHO.PaidType);
            EntityDLO.AddParameter(command, isReusingCmd, "?sCrdName", DbType.String, rcptHdrDHO.CreditCardName);
            EntityDLO.AddParameter(command, isReusingCmd, "?bForDposit", DbType.Byte, rcptHdrDHO.IsForDeposit);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtDposited", DbType.DateTime, rcptHdrDHO.Deposited);
            EntityDLO.AddParameter(command, isReusingCmd, "?nVersion", DbType.Int32, rcptHdrDHO.Version);
            EntityDLO.AddParameter(command, isReusingCmd, "?bReversal", DbType.Byte, rcptHdrDHO.IsReversal);
            EntityDLO.AddParameter(command, isReusingCmd, "?nJournal", DbType.Int16, rcptHdrDHO.JournalType);
            EntityDLO.AddParameter(command, isReusingCmd, "?bInvRev", DbType.Byte, rcptHdrDHO.IsInvReversed);
            EntityDLO.AddParameter(command, isReusingCmd, "?sChqNum", DbType.String, rcptHdrDHO.ChequeNumber);
            EntityDLO.AddParameter(command, isReusingCmd, "?bDSProc", DbType.Byte, rcptHdrDHO.IsDSlipProcessed);
            EntityDLO.AddParameter(command, isReusingCmd, "?lDSId", DbType.Int32, rcptHdrDHO.DSlipID);
            EntityDLO.AddParameter(command, isReusingCmd, "?bSalOrder", DbType.Byte, rcptHdrDHO.IsSalOrder);
            EntityDLO.AddParameter(command, isReusingCmd, "?bUseClicRV", DbType.Byte, rcptHdrDHO.UseClicRev);
            EntityDLO.AddParameter(command, isReusingCmd, "?bRmBPLst", DbType.Byte, rcptHdrDHO.RemovedFromBatchPrinting);
            EntityDLO.AddParameter(command, isReusingCmd, "?bInvAdj", DbType.Byte, rcptHdrDHO.IsInvAdjusted);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, rcptHdrDHO.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, rcptHdrDHO.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, rcptHdrDHO.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, rcptHdrDHO.AuditStamp.OrgId);
        }

        /// <summary>
        /// Binds the SET values for the update; the names must match the ?-placeholders produced by
        /// GetUpdateColumnsForGroup for the same group.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			ReceiptHeaderDHO rcptHdrDHO = (ReceiptHeaderDHO)baseDHO;

			// The stamp is advanced only for group 0, and before binding, so the SET clause writes
			// the new stamp while PrevAuditStamp still holds the one the WHERE clause checks.
			if(groupNumber == 0) rcptHdrDHO.AuditStamp.PreIncrement();

            switch (groupNumber)
            {
                case 0: 
					// Binds the same 44 values as an insert, so the SET list also writes lChqId
					// back with its current value.
					EntityDLO.AddParameter(command, isReusingCmd, "?lChqId", DbType.Int32, rcptHdrDHO.ChequeID);
					EntityDLO.AddParameter(command, isReusingCmd, "?lVenCusId", DbType.Int32, rcptHdrDHO.LedgerID);
					EntityDLO.AddParameter(command, isReusingCmd, "?lPmtType", DbType.Int32, rcptHdrDHO.PaymentType);
					EntityDLO.AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, rcptHdrDHO.Date);
					EntityDLO.AddParameter(command, isReusingCmd, "?sSource", DbType.String, rcptHdrDHO.Source);
					EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String, rcptHdrDHO.Name);
					EntityDLO.AddParameter(command, isReusingCmd, "?sAddr1", DbType.String, rcptHdrDHO.Address1);
					EntityDLO.AddParameter(command, isReusingCmd, "?sAddr2", DbType.String, rcptHdrDHO.Address2);
					EntityDLO.AddParameter(command, isReusingCmd, "?sAddr3", DbType.String, rcptHdrDHO.Address3);
					EntityDLO.AddParameter(command, isReusingCmd, "?sAddr4", DbType.String, rcptHdrDHO.Address4);
					EntityDLO.AddParameter(command, isReusingCmd, "?sAddr5", DbType.String, rcptHdrDHO.Address5);
					EntityDLO.AddParameter(command, isReusingCmd, "?sComment", DbType.String, rcptHdrDHO.Comment);
					EntityDLO.AddParameter(command, isReusingCmd, "?lBankAcct", DbType.Int32, rcptHdrDHO.BankAcct);
					EntityDLO.AddParameter(command, isReusingCmd, "?lCurrId", DbType.Int32, rcptHdrDHO.CurrencyID);
					EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, rcptHdrDHO.Amount);
					EntityDLO.AddParameter(command, isReusingCmd, "?dHomeAmt", DbType.Double, rcptHdrDHO.AmountHome);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPrinted", DbType.Byte, rcptHdrDHO.IsPrinted);
					EntityDLO.AddParameter(command, isReusingCmd, "?bEmailed", DbType.Byte, rcptHdrDHO.IsEmailed);
					EntityDLO.AddParameter(command, isReusingCmd, "?bReversed", DbType.Byte, rcptHdrDHO.IsReversed);
					EntityDLO.AddParameter(command, isReusingCmd, "?sUser", DbType.String, rcptHdrDHO.User);
					EntityDLO.AddParameter(command, isReusingCmd, "?nPrinted", DbType.Int16, rcptHdrDHO.Printed1);
					EntityDLO.AddParameter(command, isReusingCmd, "?bEntered", DbType.Byte, rcptHdrDHO.IsEntered);
					EntityDLO.AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, rcptHdrDHO.JourEntID);
					EntityDLO.AddParameter(command, isReusingCmd, "?lBankDptId", DbType.Int32, rcptHdrDHO.BankDptID);
					EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, rcptHdrDHO.ExchRate);
					EntityDLO.AddParameter(command, isReusingCmd, "?nPdType", DbType.Int16, rcptHdrDHO.PaidType);
					EntityDLO.AddParameter(command, isReusingCmd, "?sCrdName", DbType.String, rcptHdrDHO.CreditCardName);
					EntityDLO.AddParameter(command, isReusingCmd, "?bForDposit", DbType.Byte, rcptHdrDHO.IsForDeposit);
					EntityDLO.AddParameter(command, isReusingCmd, "?dtDposited", DbType.DateTime, rcptHdrDHO.Deposited);
					EntityDLO.AddParameter(command, isReusingCmd, "?nVersion", DbType.Int32, rcptHdrDHO.Version);
					EntityDLO.AddParameter(command, isReusingCmd, "?bReversal", DbType.Byte, rcptHdrDHO.IsReversal);
					EntityDLO.AddParameter(command, isReusingCmd, "?nJournal", DbType.Int16, rcptHdrDHO.JournalType);
					EntityDLO.AddParameter(command, isReusingCmd, "?bInvRev", DbType.Byte, rcptHdrDHO.IsInvReversed);
					EntityDLO.AddParameter(command, isReusingCmd, "?sChqNum", DbType.String, rcptHdrDHO.ChequeNumber);
					EntityDLO.AddParameter(command, isReusingCmd, "?bDSProc", DbType.Byte, rcptHdrDHO.IsDSlipProcessed);
					EntityDLO.AddParameter(command, isReusingCmd, "?lDSId", DbType.Int32, rcptHdrDHO.DSlipID);
					EntityDLO.AddParameter(command, isReusingCmd, "?bSalOrder", DbType.Byte, rcptHdrDHO.IsSalOrder);
					EntityDLO.AddParameter(command, isReusingCmd, "?bUseClicRV", DbType.Byte, rcptHdrDHO.UseClicRev);
					EntityDLO.AddParameter(command, isReusingCmd, "?bRmBPLst", DbType.Byte, rcptHdrDHO.RemovedFromBatchPrinting);
					EntityDLO.AddParameter(command, isReusingCmd, "?bInvAdj", DbType.Byte, rcptHdrDHO.IsInvAdjusted);
					EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, rcptHdrDHO.AuditStamp.Date);
					EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, rcptHdrDHO.AuditStamp.Time);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, rcptHdrDHO.AuditStamp.UserId);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, rcptHdrDHO.AuditStamp.OrgId);

                break;
                default:
                    // Reached only for groups other than 0, which skipped the PreIncrement above,
                    // so an unsupported group leaves the audit stamp untouched.
                    throw new ApplicationException("Group " + groupNumber.ToString() + " is not supported by " + this.GetType().Name + ".");
            }
        }

        /// <summary>
        /// Binds the WHERE values: the key plus the previous audit stamp, so the update touches the
        /// row only if its stamp still matches the one loaded.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            ReceiptHeaderDHO rcptHdrDHO = (ReceiptHeaderDHO)baseDHO;
			// The Wh prefix keeps these names distinct from the SET parameters; ?dtASDate carries
			// the new stamp while ?WhdtASDate carries the previous one.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlChqId", DbType.Int32, rcptHdrDHO.ChequeID); 	
			// Uses PrevAuditStamp, not AuditStamp, because AddUpdateCommandParametersForDHO has
			// already advanced the current stamp by the time the command runs.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, rcptHdrDHO.AuditStamp.PrevAuditStamp.Date); 	
			EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, rcptHdrDHO.AuditStamp.PrevAuditStamp.Time); 	
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, rcptHdrDHO.AuditStamp.PrevAuditStamp.UserId); 	
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, rcptHdrDHO.AuditStamp.PrevAuditStamp.OrgId); 	
        }

        /// <summary>
        /// Returns the SET list for the update, with base columns first and a separating comma only
        /// when the base supplied any.
        /// </summary>
        protected override String GetUpdateColumnsForGroup(int groupNumber)
        {
            String colNames = base.GetUpdateColumnsForGroup(groupNumber);

            if (colNames != null && colNames.Length > 0)
            {
                colNames += ", ";
            }

            switch(groupNumber) {
                case 0:
                    // Each entry assigns a column from the parameter of the same name, so every
                    // placeholder here must be bound in AddUpdateCommandParametersForDHO.
                    colNames += @"lChqId = ?lChqId, lVenCusId = ?lVenCusId, lPmtType = ?lPmtType, dtDate = ?dtDate, sSource = ?sSource, sName = ?sName, sAddr1 = ?sAddr1, sAddr2 = ?sAddr2, sAddr3 = ?sAddr3, sAddr4 = ?sAddr4, sAddr5 = ?sAddr5, sComment = ?sComment, lBankAcct = ?lBankAcct, lCurrId = ?lCurrId, dAmount = ?dAmount, dHomeAmt = ?dHomeAmt, bPrinted = ?bPrinted, bEmailed = ?bEmailed, bReversed = ?bReversed, sUser = ?sUser, nPrinted = ?nPrinted, bEntered = ?bEntered, lJEntId = ?lJEntId, lBankDptId = ?lBankDptId, dExchRate = ?dExchRate, nPdType = ?nPdType, sCrdName = ?sCrdName, bForDposit = ?bForDposit, dtDposited = ?dtDposited, nVersion = ?nVersion, bReversal = ?bReversal, nJournal = ?nJournal, bInvRev = ?bInvRev, sChqNum = ?sChqNum, bDSProc = ?bDSProc, lDSId = ?lDSId, bSalOrder = ?bSalOrder, bUseClicRV = ?bUseClicRV, bRmBPLst = ?bRmBPLst, bInvAdj = ?bInvAdj, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException("Group " + groupNumber.ToString() + " is not supported by " + this.GetType().Name + ".");
            }

			return colNames;
        }

        /// <summary>
        /// Combines the base WHERE clause with this class's key-and-stamp check, parenthesising
        /// each side so operator precedence cannot mix them.
        /// </summary>
        protected override String GetWhereClause()
        {
            string whereStr = base.GetWhereClause();

            // TIMESTAMPDIFF counts whole units, so a stored time of 09:15:30 matches a parameter
            // of 09:15:30 (0 seconds) but not 09:15:31 (1); a NULL stored in any audit column
            // matches whatever value is passed.
            string thisWhereStr = @"lChqId = ?WhlChqId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            if (whereStr == null || whereStr.Length == 0)
            {
                // With no base clause, the key-and-stamp check stands alone.
                whereStr = thisWhereStr;
            }
            else
            {
                // A base clause "x = ?x" yields "(x = ?x) AND (lChqId = ?WhlChqId AND ...)".
                whereStr = string.Format("({0}) AND ({1})", whereStr, thisWhereStr);
            }

            return whereStr;
        }

        /// <summary>
        /// Gets the singleton instance of this DLO.
        /// </summary>
        public static ReceiptHeaderDLO Instance
        {
            get
            {
                // Created on first access and then reused, so every caller of Instance shares this
                // one object.
                if (s_DLO == null)
                {
                    s_DLO = new ReceiptHeaderDLO();
                }

                return s_DLO;
            }
        }

    }
}
