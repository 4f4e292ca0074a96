/*
 * Maps JournalEntryCashDHO entities to the tJEntCsh table, keyed by lId and lCompId, by supplying
 * the table, column, parameter and SQL fragments that the SimplyDLO base class combines into
 * select, insert and update commands. Each override calls the base first and appends its own text
 * or parameters after what the base produced, so base columns always come first. Reading depends
 * on SelectFieldsForGroup and FillDHOFromReader agreeing on column order. Writing depends on the
 * placeholder names in GetInsertColumns, GetUpdateColumnsForGroup and GetWhereClause matching the
 * names passed to AddParameter. Updates are matched on key plus the previous audit stamp. Only
 * column group 0 exists; every group-based method throws for any other group. Objects are reached
 * only through the lazily created Instance singleton.
 */
using System;
using System.Text;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// The Data Layer Object for a JournalEntryCash.
    /// </summary>
    public class JournalEntryCashDLO : SimplyDLO
    {
        #region Constructors

        /// <summary>
        /// This constructor is marked protected to ensure that object references
        /// are only obtained through the Instance accessor.
        /// </summary>
        protected JournalEntryCashDLO() { }

        #endregion

        #region Public Read-Only Properties for EntityDLO and SQLDLO
        /// <summary>
        /// Always true, marking tJEntCsh rows as carrying the four audit stamp columns that the
        /// update where clause checks.
        /// </summary>
        public override bool HasAuditStamp
        {
            get { return true; }
        }

        public override string TableName
        {
            get { return "tJEntCsh"; }
        }

        /// <summary>
        /// Comma-separated in the same order, lId then lCompId, that GetKeyFromReader and
        /// LookupKeyColumnNames use.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return "lId, lCompId"; }
        }

        /// <summary>
        /// The same four audit columns that GetWhereClause compares against the previous audit
        /// stamp on update.
        /// </summary>
        public override string RevisionColumnNames
        {
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        /// <summary>
        /// Returns an empty JournalEntryCashDHO; its values are assigned by other methods such as
        /// FillDHOFromReader or AssignNextPID.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new JournalEntryCashDHO();
        }

        /// <summary>
        /// Assumes the record's first two columns are the primary key in PrimaryKeyColumnNames
        /// order: ordinal 0 is lId and ordinal 1 is lCompId.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int Id = EntityDLO.GetInt32(reader, 0, 0);
            int CompId = EntityDLO.GetInt32(reader, 1, 0);

            // The key type built here is the only one LookupKeyColumnNames accepts.
            return new KeyInfo<KeyInfoWrapper.JEntCshKey>(
                new KeyInfoWrapper.JEntCshKey(Id, CompId));
        }

        /// <summary>
        /// Sets only ID from the generated number; CompId keeps whatever value the entity already
        /// has.
        /// </summary>
        protected override void AssignNextPID(EntityDHO dho, int nextID)
        {
            JournalEntryCashDHO jEntCshDHO = (JournalEntryCashDHO)dho;
            jEntCshDHO.ID = nextID;
        }

        #endregion Public Read-Only Properties for EntityDLO and SQLDLO

        #region Protected Methods for SQLDLO

        /// <summary>
        /// Translates a JournalEntryCashProperty into its tJEntCsh column name. Any property value
        /// without a case below leaves columnName null, and null is returned rather than an
        /// exception thrown.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string columnName = null;
            // Casting to JournalEntryCashProperty assumes the caller passes that enum; another
            // enum type makes the cast throw InvalidCastException.
            JournalEntryCashProperty prperty = (JournalEntryCashProperty)value;
            switch (prperty)
            {
                case JournalEntryCashProperty.ID:
                    columnName = "lId";
                    break;
                case JournalEntryCashProperty.Date:
                    columnName = "dtJourDate";
                    break;
                case JournalEntryCashProperty.Module:
                    columnName = "nModule";
                    break;
                case JournalEntryCashProperty.Type:
                    columnName = "nType";
                    break;
                case JournalEntryCashProperty.Source:
                    columnName = "sSource";
                    break;
                case JournalEntryCashProperty.Comment:
                    columnName = "sComment";
                    break;
                case JournalEntryCashProperty.Paid:
                    columnName = "fPaid";
                    break;
                case JournalEntryCashProperty.Currency:
                    columnName = "lCurrncyId";
                    break;
                case JournalEntryCashProperty.ExchRate:
                    columnName = "dExchRate";
                    break;
                case JournalEntryCashProperty.RecId:
                    columnName = "lRecId";
                    break;
                case JournalEntryCashProperty.PymtClass:
                    columnName = "nPymtClass";
                    break;
                case JournalEntryCashProperty.Comment2:
                    columnName = "sComment2";
                    break;
                case JournalEntryCashProperty.Cmt2Date:
                    columnName = "dtCmt2Date";
                    break;
                case JournalEntryCashProperty.CompId:
                    columnName = "lCompId";
                    break;
                case JournalEntryCashProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;
                case JournalEntryCashProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;
                case JournalEntryCashProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;
                case JournalEntryCashProperty.AuditStamp_OrgId:
                    columnName = "sASOrgId";
                    break;

            }

            return columnName;
        }

        /// <summary>
        /// Builds one parameter whose value comes from the entity field that the sort order's
        /// property names, sets its DbType, names it parameterName, and adds it to the command
        /// before returning it.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName,
            PropertySortOrder sortOrder, EntityDHO dho)
        {
            JournalEntryCashDHO jEntCshDHO = (JournalEntryCashDHO)dho;
            // The parameter is created by the command itself, so its provider-specific type
            // matches the command's connection.
            IDbDataParameter parameter = command.CreateParameter();
            JournalEntryCashProperty prperty = (JournalEntryCashProperty)sortOrder.Property;
            switch (prperty)
            {
                case JournalEntryCashProperty.ID:
                    parameter.Value = jEntCshDHO.ID;
                    parameter.DbType = DbType.Int32;
                    break;
                case JournalEntryCashProperty.Date:
                    parameter.Value = jEntCshDHO.JourDate;
                    parameter.DbType = DbType.DateTime;
                    break;
                case JournalEntryCashProperty.Module:
                    parameter.Value = jEntCshDHO.Module;
                    parameter.DbType = DbType.Int16;
                    break;
                case JournalEntryCashProperty.Type:
                    parameter.Value = jEntCshDHO.Type;
                    parameter.DbType = DbType.Int16;
                    break;
                case JournalEntryCashProperty.Source:
                    parameter.Value = jEntCshDHO.Source;
                    parameter.DbType = DbType.String;
                    // Size equals the current string length, so a Source of "AP" gives Size 2. The
                    // same rule applies to the other string cases.
                    parameter.Size = jEntCshDHO.Source.Length;
                    break;
                case JournalEntryCashProperty.Comment:
                    parameter.Value = jEntCshDHO.Comment;
                    parameter.DbType = DbType.String;
                    parameter.Size = jEntCshDHO.Comment.Length;
                    break;
                case JournalEntryCashProperty.Paid:
                    parameter.Value = jEntCshDHO.Paid;
                    parameter.DbType = DbType.Double;
                    break;
                case JournalEntryCashProperty.Currency:
                    parameter.Value = jEntCshDHO.Currency;
                    parameter.DbType = DbType.Int32;
                    break;
                case JournalEntryCashProperty.ExchRate:
                    parameter.Value = jEntCshDHO.ExchRate;
                    parameter.DbType = DbType.Double;
                    break;
                case JournalEntryCashProperty.RecId:
                    parameter.Value = jEntCshDHO.RecId;
                    parameter.DbType = DbType.Int32;
                    break;
                case JournalEntryCashProperty.PymtClass:
                    parameter.Value = jEntCshDHO.PymtClass;
                    parameter.DbType = DbType.Int16;
                    break;
                case JournalEntryCashProperty.Comment2:
                    parameter.Value = jEntCshDHO.Comment2;
                    parameter.DbType = DbType.String;
                    parameter.Size = jEntCshDHO.Comment2.Length;
                    break;
                case JournalEntryCashProperty.Cmt2Date:
                    parameter.Value = jEntCshDHO.Cmt2Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case JournalEntryCashProperty.CompId:
                    parameter.Value = jEntCshDHO.CompId;
                    parameter.DbType = DbType.Int32;
                    break;
                case JournalEntryCashProperty.AuditStamp_Date:
                    parameter.Value = jEntCshDHO.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case JournalEntryCashProperty.AuditStamp_Time:
                    parameter.Value = jEntCshDHO.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                case JournalEntryCashProperty.AuditStamp_UserId:
                    parameter.Value = jEntCshDHO.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    parameter.Size = jEntCshDHO.AuditStamp.UserId.Length;
                    break;
                case JournalEntryCashProperty.AuditStamp_OrgId:
                    parameter.Value = jEntCshDHO.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = jEntCshDHO.AuditStamp.OrgId.Length;
                    break;

                // Properties with no case here, unlike ColumnNameFromEnum, throw instead of
                // returning null.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }

            // The name is set and the parameter is added only after the switch, so an unknown
            // property leaves the command unchanged.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Returns the key column names in the same order GetKeyFromReader reads them.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] keyColumns = null;
            // Only keys built as KeyInfo of JEntCshKey, the type GetKeyFromReader returns, are
            // accepted.
            if (key is KeyInfo<KeyInfoWrapper.JEntCshKey>)
            {
                keyColumns = new string[] { "lId", "lCompId" };
            }
            else
            {
                // Any other key type is logged as a programming error and then rejected with an
                // ArgumentException naming the key parameter.
                Log.Error(LogCategory.Programming,
                    "Bad key type given for JournalEntryCash");
                throw new ArgumentException("Unknown key type", "key");
            }

            return keyColumns;
        }

        /// <summary>
        /// Copies one row of group-0 columns into the entity, starting at currentColumn and
        /// advancing it by one per read. The reads follow SelectFieldsForGroup's column order.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber,
            IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base reads its own columns first and moves currentColumn past them by ref. For
            // example, if the base consumes two columns, lId is read from column 2 and
            // currentColumn ends at 22 after the twenty reads below.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            JournalEntryCashDHO jEntCshDHO = (JournalEntryCashDHO)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    // Each read uses currentColumn and then increments it, so reordering, adding
                    // or removing a line shifts every later field onto the wrong column.
                    jEntCshDHO.ID = EntityDLO.GetInt32(record, currentColumn++);
                    jEntCshDHO.JourDate = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    // Module and Type are stored as 16-bit integers and cast back to the MODULES
                    // and JOURNALTYPES enums; the insert and update methods cast them back to
                    // short.
                    jEntCshDHO.Module = (MODULES)EntityDLO.GetInt16(record, currentColumn++);
                    jEntCshDHO.Type = (JOURNALTYPES)EntityDLO.GetInt16(record, currentColumn++);
                    jEntCshDHO.Source = EntityDLO.GetString(record, currentColumn++);
                    jEntCshDHO.Comment = EntityDLO.GetString(record, currentColumn++);
                    jEntCshDHO.Paid = EntityDLO.GetDouble(record, currentColumn++);
                    jEntCshDHO.Currency = EntityDLO.GetInt32(record, currentColumn++);
                    jEntCshDHO.ExchRate = EntityDLO.GetDouble(record, currentColumn++);
                    jEntCshDHO.RecId = EntityDLO.GetInt32(record, currentColumn++);
                    jEntCshDHO.PymtClass = EntityDLO.GetInt16(record, currentColumn++);
                    jEntCshDHO.Comment2 = EntityDLO.GetString(record, currentColumn++);
                    jEntCshDHO.Cmt2Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    jEntCshDHO.BankActId = EntityDLO.GetInt32(record, currentColumn++);
                    jEntCshDHO.BankDptId = EntityDLO.GetInt32(record, currentColumn++);
                    jEntCshDHO.CompId = EntityDLO.GetInt32(record, currentColumn++);
                    jEntCshDHO.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    jEntCshDHO.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    jEntCshDHO.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++);
                    jEntCshDHO.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++);

                    // Set after all field assignments, so the freshly loaded entity reads as
                    // unchanged.
                    jEntCshDHO.IsUnchanged = true;
                    break;

                // Only group 0 exists, so any other group number throws.
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Produces the select column list for a group, with the base columns first, separated by a
        /// comma, then this table's twenty columns.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string columns = base.SelectFieldsForGroup(groupNumber);

            // The separator is added only when the base returned text, so a null or empty base
            // result yields just this table's list.
            if (columns != null && columns.Length > 0)
            {
                columns += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // The column order must match the read order in FillDHOFromReader exactly,
                    // since values are read by position, not by name.
                    columns += "lId, dtJourDate, nModule, nType, sSource, sComment, fPaid, lCurrncyId, dExchRate, lRecId, nPymtClass, " +
                        "sComment2, dtCmt2Date, lBankActId, lBankDptId, lCompId, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;

                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }

            return columns;
        }

        /// <summary>
        /// Appends the insert column list and the matching ?-prefixed placeholder list; the two
        /// lists line up position by position.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            // Only columnNames is checked, on the assumption that the base appended to both
            // builders or to neither.
            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            columnNames.Append("lId, dtJourDate, nModule, nType, sSource, sComment, fPaid, lCurrncyId, dExchRate, " +
                "lRecId, nPymtClass, sComment2, dtCmt2Date, lBankActId, lBankDptId, lCompId, " +
                "dtASDate, tmASTime, sASUserId, sASOrgId");

            // Each placeholder name must equal one passed to EntityDLO.AddParameter in
            // AddInsertCommandParametersForDHO.
            paramStr.Append("?lId, ?dtJourDate, ?nModule, ?nType, ?sSource, ?sComment, ?fPaid, ?lCurrncyId, ?dExchRate, " +
                "?lRecId, ?nPymtClass, ?sComment2, ?dtCmt2Date, ?lBankActId, ?lBankDptId, ?lCompId, " +
                "?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Adds one parameter per placeholder from GetInsertColumns, after any parameters the base
        /// adds. isReusingCmd is passed through to each AddParameter call.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation,
            bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO (baseDHO, command, dbOperation, isReusingCmd);
            JournalEntryCashDHO jEntCshDHO = (JournalEntryCashDHO)baseDHO;
            // The audit stamp is advanced before its four fields are read below, so the inserted
            // row carries the stamp values present after PreIncrement.
            jEntCshDHO.AuditStamp.PreIncrement();

            // Module and Type are cast to short to match DbType.Int16. PymtClass is passed as
            // stored.
            EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, jEntCshDHO.ID);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtJourDate", DbType.DateTime, jEntCshDHO.JourDate);
            EntityDLO.AddParameter(command, isReusingCmd, "?nModule", DbType.Int16, (short)jEntCshDHO.Module);
            EntityDLO.AddParameter(command, isReusingCmd, "?nType", DbType.Int16, (short)jEntCshDHO.Type);
            EntityDLO.AddParameter(command, isReusingCmd, "?sSource", DbType.String, jEntCshDHO.Source);
            EntityDLO.AddParameter(command, isReusingCmd, "?sComment", DbType.String, jEntCshDHO.Comment);
            EntityDLO.AddParameter(command, isReusingCmd, "?fPaid", DbType.Double, jEntCshDHO.Paid);
            EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, jEntCshDHO.Currency);
            EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, jEntCshDHO.ExchRate);
            EntityDLO.AddParameter(command, isReusingCmd, "?lRecId", DbType.Int32, jEntCshDHO.RecId);
            EntityDLO.AddParameter(command, isReusingCmd, "?nPymtClass", DbType.Int16, jEntCshDHO.PymtClass);
            EntityDLO.AddParameter(command, isReusingCmd, "?sComment2", DbType.String, jEntCshDHO.Comment2);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtCmt2Date", DbType.DateTime, jEntCshDHO.Cmt2Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?lBankActId", DbType.Int32, jEntCshDHO.BankActId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lBankDptId", DbType.Int32, jEntCshDHO.BankDptId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, jEntCshDHO.CompId);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, jEntCshDHO.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, jEntCshDHO.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, jEntCshDHO.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, jEntCshDHO.AuditStamp.OrgId);
        }

        /// <summary>
        /// Adds the SET parameters for a group update; the names match the placeholders in
        /// GetUpdateColumnsForGroup.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber,
             EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation,
            bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO (groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            JournalEntryCashDHO jEntCshDHO = (JournalEntryCashDHO)baseDHO;

            // PreIncrement runs only for group 0, before the audit fields are read for the SET
            // values. The where parameters read PrevAuditStamp instead.
            if (groupNumber == 0)
            {
                jEntCshDHO.AuditStamp.PreIncrement();
            }

            // Any group other than 0 throws here after the base parameters were already added.
            switch (groupNumber)
            {
                case 0:
                    EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, jEntCshDHO.ID);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtJourDate", DbType.DateTime, jEntCshDHO.JourDate);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nModule", DbType.Int16, (short)jEntCshDHO.Module);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nType", DbType.Int16, (short)jEntCshDHO.Type);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sSource", DbType.String, jEntCshDHO.Source);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sComment", DbType.String, jEntCshDHO.Comment);
                    EntityDLO.AddParameter(command, isReusingCmd, "?fPaid", DbType.Double, jEntCshDHO.Paid);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, jEntCshDHO.Currency);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, jEntCshDHO.ExchRate);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lRecId", DbType.Int32, jEntCshDHO.RecId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nPymtClass", DbType.Int16, jEntCshDHO.PymtClass);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sComment2", DbType.String, jEntCshDHO.Comment2);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtCmt2Date", DbType.DateTime, jEntCshDHO.Cmt2Date);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lBankActId", DbType.Int32, jEntCshDHO.BankActId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lBankDptId", DbType.Int32, jEntCshDHO.BankDptId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, jEntCshDHO.CompId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, jEntCshDHO.AuditStamp.Date);
                    EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, jEntCshDHO.AuditStamp.Time);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, jEntCshDHO.AuditStamp.UserId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, jEntCshDHO.AuditStamp.OrgId);

                    break;

                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
        }

        #endregion Protected Methods

        #region Protected Methods for Updates

        /// <summary>
        /// Supplies the where-clause parameters for GetWhereClause. The Wh prefix keeps them
        /// distinct from the same columns' SET parameters, such as ?lId versus ?WhlId.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            JournalEntryCashDHO jEntCshDHO = (JournalEntryCashDHO)baseDHO;

            // ID and CompId select the row by its primary key.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, jEntCshDHO.ID);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, jEntCshDHO.CompId);
            // The four audit values come from AuditStamp.PrevAuditStamp, not AuditStamp, so the
            // stored row is compared with the previous stamp while the SET clause writes the
            // current one.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, jEntCshDHO.AuditStamp.PrevAuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, jEntCshDHO.AuditStamp.PrevAuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, jEntCshDHO.AuditStamp.PrevAuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, jEntCshDHO.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Builds the SET fragment for a group update, with the base fragment first, then a comma,
        /// then this table's assignments.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string columns = base.GetUpdateColumnsForGroup(groupNumber);

            if (columns != null && columns.Length > 0)
            {
                columns += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // lId and lCompId are also assigned, from the SET parameters, while the row is
                    // located by the separate ?WhlId and ?WhlCompId in the where clause.
                    columns += "lId = ?lId, dtJourDate = ?dtJourDate, nModule = ?nModule, nType = ?nType, " +
                        "sSource = ?sSource, sComment = ?sComment, fPaid = ?fPaid, lCurrncyId = ?lCurrncyId, " +
                        "dExchRate = ?dExchRate, lRecId = ?lRecId, nPymtClass = ?nPymtClass, sComment2 = ?sComment2, " +
                        "dtCmt2Date = ?dtCmt2Date, lBankActId = ?lBankActId, lBankDptId = ?lBankDptId, lCompId = ?lCompId, " +
                        "dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;

                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }

            return columns;
        }

        /// <summary>
        /// Builds the update where clause. It matches the row by key and requires each stored audit
        /// column either to be NULL or to agree with the previous audit stamp.
        /// </summary>
        protected override string GetWhereClause()
        {
            string where = base.GetWhereClause();

            // TIMESTAMPDIFF returning 0 means less than one whole day, or one whole second, lies
            // between the stored and the given value. A stored NULL in any audit column passes
            // that column's check.
            String JEntCshWhereClause = "lId = ?WhlId AND lCompId = ?WhlCompId AND " +
            "(dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND " +
            "(tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND " +
            "(sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND " +
            "(sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // A null or empty base clause is replaced outright. Otherwise both are parenthesised
            // and joined, so a base "x = ?a" gives "(x = ?a) AND (lId = ?WhlId AND ...)".
            if ((where == null) || (where.Length == 0))
            {
                where = JEntCshWhereClause;
            }
            else
            {
                where = String.Format("({0}) AND ({1})", where, JEntCshWhereClause);
            }

            return where;
        }
        #endregion Protected Methods for Updates

        #region Instance Provider

        /// <summary>
        /// Holds the single JournalEntryCashDLO handed out by Instance; null until the first
        /// access.
        /// </summary>
        private static JournalEntryCashDLO s_DLO;
        /// <summary>
        /// This is the only real way to get a JournalEntryCashDLO.
        /// <para>
        /// This property is never null.
        /// </para>
        /// </summary>
        public static JournalEntryCashDLO Instance
        {
            get
            {
                // Created on first access; later accesses return the same object.
                if (s_DLO == null)
                {
                    s_DLO = new JournalEntryCashDLO();
                }
                return s_DLO;
            }
        }

        #endregion
    }
}
