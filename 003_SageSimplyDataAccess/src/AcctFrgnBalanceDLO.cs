/*
 * Maps one table of balances, keyed by account, currency and department, onto AcctFrgnBalanceDHO
 * objects for the shared data-access base class, which calls these overrides to build SQL text and
 * fill parameters. The same 15 columns appear in one fixed order in the select list, the reader
 * fill, the insert lists and the update set clause, so a column change must touch every one of
 * them together. Writes go through an audit stamp of date, time, user id and org id. Inserts and
 * updates advance the stamp before its values become parameters. The update WHERE clause matches
 * the row on its key and on the stamp read earlier, so an update only lands on a row whose stamp
 * is unchanged.
 */
using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;


namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// One instance is handed out through Instance; the protected constructor leaves creation to
    /// that property and to subclasses.
    /// </summary>
    public class AcctFrgnBalanceDLO : SimplyDLO
    {
        /// <summary>
        /// Holds the instance created lazily by Instance; it stays null until the first read of
        /// that property.
        /// </summary>
        private static AcctFrgnBalanceDLO s_DLO;

        /// <summary>
        /// Takes no arguments and does no work; all behaviour comes from the overrides below.
        /// </summary>
        protected AcctFrgnBalanceDLO() {}

        //
        // Override EntityDLO methods
        //

        public override bool HasAuditStamp { get { return true; } }
        /// <summary>
        /// Table name that the base class places in the SQL it builds for this entity.
        /// </summary>
        public override string TableName { get { return "tActFBal"; } }
        /// <summary>
        /// The order here (account, currency, department) is the same order that GetKeyFromReader
        /// reads and that ActFBalKey receives its three arguments in.
        /// </summary>
        public override string PrimaryKeyColumnNames { get { return "lAcctId, lCurrncyId, lDeptId"; } }
        /// <summary>
        /// These four audit columns are the ones the WHERE clause checks against the previous
        /// stamp, and they are selected and filled last.
        /// </summary>
        public override string RevisionColumnNames { get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; } }

        /// <summary>
        /// Gives the base class an empty AcctFrgnBalanceDHO; every cast to AcctFrgnBalanceDHO below
        /// depends on objects coming from here.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new AcctFrgnBalanceDHO();
        }

        /// <summary>
        /// Builds a key from the first three columns of the current record, in primary-key order; a
        /// NULL in any of them becomes 0 here, unlike FillDHOFromReader, which uses -1.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Advanced after each read, so positions 0, 1 and 2 are consumed in turn.
            int currPosition = 0;

            int Key1 = GetInt32(reader, currPosition++, 0);
            int Key2 = GetInt32(reader, currPosition++, 0);
            int Key3 = GetInt32(reader, currPosition++, 0);

            // Arguments are passed as account, currency, department, matching the column order
            // read above.
            ActFBalKey key = new ActFBalKey(Key1, Key2, Key3);

            // Wrapped in KeyInfo<ActFBalKey>, the only key type LookupKeyColumnNames accepts.
            return new KeyInfo<ActFBalKey>(key);
        }

        //
        // Base class overrides
        //

        protected override string ColumnNameFromEnum(Enum value)
        {
            // Stays null for any property with no case below, so callers get null rather than an
            // exception for an unmapped value.
            string result = null;

            // The base class passes the enum as a plain Enum; it must be an
            // AcctFrgnBalanceProperty value for the switch to map it.
            AcctFrgnBalanceProperty property = (AcctFrgnBalanceProperty)value;

            switch (property)
            {
                case AcctFrgnBalanceProperty.AcctNum:                                   result = "lAcctId";                     break;
                case AcctFrgnBalanceProperty.Currency:                                  result = "lCurrncyId";                  break;
                case AcctFrgnBalanceProperty.DeptId:                                    result = "lDeptId";                     break;
                case AcctFrgnBalanceProperty.StartBalHome:                              result = "dFTSBHm";                     break;
                case AcctFrgnBalanceProperty.CurrentBalHome:                            result = "dFTCBHm";                     break;
                case AcctFrgnBalanceProperty.FTSBHmLY:                                  result = "dFTSBHmLY";                   break;
                case AcctFrgnBalanceProperty.CurrentBalHomeLY:                          result = "dFTCBHmLY";                   break;
                case AcctFrgnBalanceProperty.FTSBSrc:                                   result = "dFTSBSrc";                    break;
                case AcctFrgnBalanceProperty.FTCBSrc:                                   result = "dFTCBSrc";                    break;
                case AcctFrgnBalanceProperty.FTSBSrcLY:                                 result = "dFTSBSrcLY";                  break;
                case AcctFrgnBalanceProperty.FTCBSrcLY:                                 result = "dFTCBSrcLY";                  break;
                // The four audit properties map to the same columns listed in RevisionColumnNames.
                case AcctFrgnBalanceProperty.AuditStamp_Date:                                 result = "dtASDate";                    break;
                case AcctFrgnBalanceProperty.AuditStamp_Time:                                 result = "tmASTime";                    break;
                case AcctFrgnBalanceProperty.AuditStamp_UserId:                               result = "sASUserId";                   break;
                case AcctFrgnBalanceProperty.AuditStamp_OrgId:                                result = "sASOrgId";                    break;
            }

            return result;
        }

        /// <summary>
        /// Creates one typed parameter holding the DHO value for the property named in sortOrder,
        /// gives it parameterName and adds it to the command. Unlike ColumnNameFromEnum, an
        /// unmapped property throws instead of returning null.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            AcctFrgnBalanceDHO acctFBalanceDHO = (AcctFrgnBalanceDHO)dho;
            // The parameter is created by the command itself so its type matches the command's
            // provider.
            IDbDataParameter parameter = command.CreateParameter();

            AcctFrgnBalanceProperty property = (AcctFrgnBalanceProperty)sortOrder.Property;

            switch (property)
            {
                case AcctFrgnBalanceProperty.AcctNum:
                    parameter.Value = acctFBalanceDHO.AcctNum;
                    parameter.DbType = DbType.Int32;
                    break;

                case AcctFrgnBalanceProperty.Currency:
                    parameter.Value = acctFBalanceDHO.Currency;
                    parameter.DbType = DbType.Int32;
                    break;

                case AcctFrgnBalanceProperty.DeptId:
                    parameter.Value = acctFBalanceDHO.DeptId;
                    parameter.DbType = DbType.Int32;
                    break;

                case AcctFrgnBalanceProperty.StartBalHome:
                    parameter.Value = acctFBalanceDHO.StartBalHome;
                    parameter.DbType = DbType.Double;
                    break;

                case AcctFrgnBalanceProperty.CurrentBalHome:
                    parameter.Value = acctFBalanceDHO.CurrentBalHome;
                    parameter.DbType = DbType.Double;
                    break;

                case AcctFrgnBalanceProperty.FTSBHmLY:
                    parameter.Value = acctFBalanceDHO.FTSBHmLY;
                    parameter.DbType = DbType.Double;
                    break;

                case AcctFrgnBalanceProperty.CurrentBalHomeLY:
                    parameter.Value = acctFBalanceDHO.CurrentBalHomeLY;
                    parameter.DbType = DbType.Double;
                    break;

                case AcctFrgnBalanceProperty.FTSBSrc:
                    parameter.Value = acctFBalanceDHO.FTSBSrc;
                    parameter.DbType = DbType.Double;
                    break;

                case AcctFrgnBalanceProperty.FTCBSrc:
                    parameter.Value = acctFBalanceDHO.FTCBSrc;
                    parameter.DbType = DbType.Double;
                    break;

                case AcctFrgnBalanceProperty.FTSBSrcLY:
                    parameter.Value = acctFBalanceDHO.FTSBSrcLY;
                    parameter.DbType = DbType.Double;
                    break;

                case AcctFrgnBalanceProperty.FTCBSrcLY:
                    parameter.Value = acctFBalanceDHO.FTCBSrcLY;
                    parameter.DbType = DbType.Double;
                    break;

                case AcctFrgnBalanceProperty.AuditStamp_Date:
                    // Date and Time of the audit stamp both go out as DbType.DateTime, matching
                    // the DateTime parameters used for them on insert and update.
                    parameter.Value = acctFBalanceDHO.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;

                case AcctFrgnBalanceProperty.AuditStamp_Time:
                    parameter.Value = acctFBalanceDHO.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;

                case AcctFrgnBalanceProperty.AuditStamp_UserId:
                    parameter.Value = acctFBalanceDHO.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    // Size is set to the current string length, so a user id of "ADMIN" gives a
                    // parameter of size 5.
                    parameter.Size = acctFBalanceDHO.AuditStamp.UserId.Length;
                    break;

                case AcctFrgnBalanceProperty.AuditStamp_OrgId:
                    parameter.Value = acctFBalanceDHO.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = acctFBalanceDHO.AuditStamp.OrgId.Length;
                    break;

                default:
                    // Reached for any property without a case, including values that
                    // ColumnNameFromEnum would map to null.
                    throw new InvalidCastException("Unknown property given.");
            }

            // Name and registration happen after the switch, so a thrown exception leaves the
            // command without the half-built parameter.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);

            return parameter;
        }

        // Gets an array of column names used to examine the primary key
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            // Column names returned here match PrimaryKeyColumnNames and the order of the three
            // key columns in GetKeyFromReader.
            string[] result = null;

            if (key is KeyInfo<ActFBalKey>)
            {
                result = new string[] { "lAcctId", "lCurrncyId", "lDeptId" };
            }
            else
            {
                // Any other key type is logged and then rejected, so a mismatched key never turns
                // into a lookup on the wrong columns.
                Log.Error(LogCategory.Application, "Bad key type given for AcctFrgnBalance");
                throw new ArgumentException("Unknown key type", "key");
            }

            return result;
        }

        /// <summary>
        /// Fills the DHO from the record after the base class has read its own columns, continuing
        /// at currentColumn. The reads below must stay in the same order as the group 0 list in
        /// SelectFieldsForGroup, since each one takes the next column position.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // Base columns come first in the select list, so the base class must read them and
            // advance currentColumn before the fields below.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            AcctFrgnBalanceDHO acctFBalanceDHO = (AcctFrgnBalanceDHO)baseDHO;

            switch (groupNumber)
            {
                // Group 0 is the only group; any other number throws, as in SelectFieldsForGroup
                // and the update methods.
                case 0:
                    //required properties
                    acctFBalanceDHO.AcctNum =                   GetInt32(record, currentColumn++, -1);
                    // A NULL key column becomes -1 rather than 0, so it stays apart from a real id
                    // of 0.
                    acctFBalanceDHO.Currency =                  GetInt32(record, currentColumn++, -1);
                    acctFBalanceDHO.DeptId =                    GetInt32(record, currentColumn++, -1);

                    //optional properties
                    acctFBalanceDHO.StartBalHome =              GetDouble(record, currentColumn++, 0);
                    // NULL balance columns read as 0.
                    acctFBalanceDHO.CurrentBalHome =            GetDouble(record, currentColumn++, 0);
                    acctFBalanceDHO.FTSBHmLY =                  GetDouble(record, currentColumn++, 0);
                    acctFBalanceDHO.CurrentBalHomeLY =          GetDouble(record, currentColumn++, 0);
                    acctFBalanceDHO.FTSBSrc =                   GetDouble(record, currentColumn++, 0);
                    acctFBalanceDHO.FTCBSrc =                   GetDouble(record, currentColumn++, 0);
                    acctFBalanceDHO.FTSBSrcLY =                 GetDouble(record, currentColumn++, 0);
                    acctFBalanceDHO.FTCBSrcLY =                 GetDouble(record, currentColumn++, 0);

                    // audit stamp fields always last for concurrency stamp
                    acctFBalanceDHO.AuditStamp.Date =           GetNullableDateTime(record, currentColumn++);
                    // Date and time stay null when the column is NULL, and the WHERE clause
                    // accepts a NULL stored stamp column.
                    acctFBalanceDHO.AuditStamp.Time =           GetNullableDateTime(record, currentColumn++);
                    // NULL user and org ids become empty strings, so later code reading these gets
                    // a string rather than null.
                    acctFBalanceDHO.AuditStamp.UserId =         GetString(record, currentColumn++, string.Empty);
                    acctFBalanceDHO.AuditStamp.OrgId =          GetString(record, currentColumn++, string.Empty);

                    // Internal structure, not a column value itself, but the
                    // concurrency stamp depends on it to operate properly.
                    acctFBalanceDHO.IsUnchanged                 = true;
                    // Ends group 0; nothing else is read for this entity.
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                                                                   groupNumber.ToString(), GetType().Name));
            }
        }

        //
        // Select stuff
        //
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base columns come first; the result may be null or empty when the base class adds
            // none.
            string result = base.SelectFieldsForGroup(groupNumber);

            // The separator is added only when base columns exist, so the list never starts with
            // ", ".
            if (result != null && result.Length > 0) result += ", ";    // Append more fields possibly

            switch (groupNumber)
            {
                case 0:
                    // This verbatim string carries a line break and indentation inside the column
                    // list; SQL reads them as whitespace. The order here is the order
                    // FillDHOFromReader reads in, audit columns last.
                    result +=   @"lAcctId, lCurrncyId, lDeptId, dFTSBHm, dFTCBHm, dFTSBHmLY, dFTCBHmLY, dFTSBSrc, dFTCBSrc, dFTSBSrcLY, dFTCBSrcLY, 
                        dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                                                                   groupNumber.ToString(), GetType().Name));
            }

            // For example, with no base columns, the result is just the 15 columns above.
            return result;
        }

        //
        // Insert stuff
        //

        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // The base class writes its own columns first into both builders.
            base.GetInsertColumns(columnNames, paramStr);

            // Only columnNames is checked, but both builders get a separator, so their lists stay
            // the same length and order.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // Must stay in the same order and count (15) as the placeholder list below, since
            // column and value are paired by position.
            columnNames.Append("lAcctId, lCurrncyId, lDeptId, dFTSBHm, dFTCBHm, dFTSBHmLY, dFTCBHmLY, dFTSBSrc, dFTCBSrc, dFTSBSrcLY, dFTCBSrcLY, dtASDate, tmASTime, sASUserId, sASOrgId");

            // Each placeholder here has a parameter of the same name added in
            // AddInsertCommandParametersForDHO.
            paramStr.Append("?lAcctId, ?lCurrncyId, ?lDeptId, ?dFTSBHm, ?dFTCBHm, ?dFTSBHmLY, ?dFTCBHmLY, ?dFTSBSrc, ?dFTCBSrc, ?dFTSBSrcLY, ?dFTCBSrcLY, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Adds one parameter per placeholder in GetInsertColumns. isReusingCmd is passed to every
        /// AddParameter call so a cached insert command can be reused across rows.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            AcctFrgnBalanceDHO dho = (AcctFrgnBalanceDHO)baseDHO;

            // Need to assign a revision stamp here, as we need some revision info
            // to put in the query when writing the inserted record. Inserted record
            // needs a non-zero revision stamp so future updates can occur.
            dho.AuditStamp.PreIncrement();

            // The balance parameters follow the column order of GetInsertColumns, though binding
            // is by name.
            AddParameter(command, isReusingCmd, "?lAcctId",                 DbType.Int32,       dho.AcctNum);
            AddParameter(command, isReusingCmd, "?lCurrncyId",              DbType.Int32,       dho.Currency);
            AddParameter(command, isReusingCmd, "?lDeptId",                 DbType.Int32,       dho.DeptId);
            AddParameter(command, isReusingCmd, "?dFTSBHm",                 DbType.Double,      dho.StartBalHome);
            AddParameter(command, isReusingCmd, "?dFTCBHm",                 DbType.Double,      dho.CurrentBalHome);
            AddParameter(command, isReusingCmd, "?dFTSBHmLY",               DbType.Double,      dho.FTSBHmLY);
            AddParameter(command, isReusingCmd, "?dFTCBHmLY",               DbType.Double,      dho.CurrentBalHomeLY);
            AddParameter(command, isReusingCmd, "?dFTSBSrc",                DbType.Double,      dho.FTSBSrc);
            AddParameter(command, isReusingCmd, "?dFTCBSrc",                DbType.Double,      dho.FTCBSrc);
            AddParameter(command, isReusingCmd, "?dFTSBSrcLY",              DbType.Double,      dho.FTSBSrcLY);
            AddParameter(command, isReusingCmd, "?dFTCBSrcLY",              DbType.Double,      dho.FTCBSrcLY);

            // These read the audit stamp after PreIncrement, so the inserted row carries the new
            // stamp values.
            AddParameter(command, isReusingCmd, "?dtASDate",                DbType.DateTime,    dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime",                DbType.DateTime,    dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId",               DbType.String,      dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId",                DbType.String,      dho.AuditStamp.OrgId);
        }

        //
        // Update stuff
        //
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Base parameters are added before the ones for this table.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            AcctFrgnBalanceDHO dho = (AcctFrgnBalanceDHO)baseDHO;
            // The stamp is advanced only for group 0, the group that writes the audit columns
            // below.
            if (groupNumber == 0)
            {
                // Need to assign a revision stamp here, as we need some revision info
                // to put in the query when writing the inserted record. Inserted record
                // needs a non-zero revision stamp so future updates can occur.
                dho.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case 0:
                        // Key columns are also in the SET list, so they are written back with the
                        // same values that the WHERE parameters match on.
                        AddParameter(command, isReusingCmd, "?lAcctId",                 DbType.Int32,       dho.AcctNum);
                        AddParameter(command, isReusingCmd, "?lCurrncyId",              DbType.Int32,       dho.Currency);
                        AddParameter(command, isReusingCmd, "?lDeptId",                 DbType.Int32,       dho.DeptId);
                        AddParameter(command, isReusingCmd, "?dFTSBHm",                 DbType.Double,      dho.StartBalHome);
                        AddParameter(command, isReusingCmd, "?dFTCBHm",                 DbType.Double,      dho.CurrentBalHome);
                        AddParameter(command, isReusingCmd, "?dFTSBHmLY",               DbType.Double,      dho.FTSBHmLY);
                        AddParameter(command, isReusingCmd, "?dFTCBHmLY",               DbType.Double,      dho.CurrentBalHomeLY);
                        AddParameter(command, isReusingCmd, "?dFTSBSrc",                DbType.Double,      dho.FTSBSrc);
                        AddParameter(command, isReusingCmd, "?dFTCBSrc",                DbType.Double,      dho.FTCBSrc);
                        AddParameter(command, isReusingCmd, "?dFTSBSrcLY",              DbType.Double,      dho.FTSBSrcLY);
                        AddParameter(command, isReusingCmd, "?dFTCBSrcLY",              DbType.Double,      dho.FTCBSrcLY);

                        // The SET clause takes the current stamp; the WHERE parameters take
                        // PrevAuditStamp, so the row is matched on the old stamp and rewritten
                        // with the new one.
                        AddParameter(command, isReusingCmd, "?dtASDate",                DbType.DateTime,    dho.AuditStamp.Date);
                        AddParameter(command, isReusingCmd, "?tmASTime",                DbType.DateTime,    dho.AuditStamp.Time);
                        AddParameter(command, isReusingCmd, "?sASUserId",               DbType.String,      dho.AuditStamp.UserId);
                        AddParameter(command, isReusingCmd, "?sASOrgId",                DbType.String,      dho.AuditStamp.OrgId);
                        break;

                default:
                    // Any group other than 0 throws, matching GetUpdateColumnsForGroup.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                                                                    groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Fills the ?Wh parameters of GetWhereClause: the three key values and the four fields of
        /// PrevAuditStamp. If the stored stamp no longer matches PrevAuditStamp, the update touches
        /// no row.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            AcctFrgnBalanceDHO dho = (AcctFrgnBalanceDHO)baseDHO;

            // The Wh prefix keeps these names apart from the SET parameters of the same columns,
            // such as ?lAcctId.
            AddParameter(command, isReusingCmd, "?WhlAcctId",       DbType.Int32,       dho.AcctNum);
            AddParameter(command, isReusingCmd, "?WhlCurrncyId",    DbType.Int32,       dho.Currency);
            AddParameter(command, isReusingCmd, "?WhlDeptId",       DbType.Int32,       dho.DeptId);
            // Stamp values come from PrevAuditStamp, not the current AuditStamp, which the update
            // methods advance with PreIncrement.
            AddParameter(command, isReusingCmd, "?WhdtASDate",      DbType.DateTime,    dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime",      DbType.DateTime,    dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId",     DbType.String,      dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId",      DbType.String,      dho.AuditStamp.PrevAuditStamp.OrgId);
        }

        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            // Base SET assignments come first; a separator is added only if there are any.
            string result = base.GetUpdateColumnsForGroup(groupNumber);

            if (result != null && result.Length > 0) result += ", ";    // Append more fields possibly

            switch (groupNumber)
            {
                case 0:
                    // Every placeholder here has a parameter of the same name in
                    // AddUpdateCommandParametersForDHO.
                    result +=   "lAcctId = ?lAcctId, lCurrncyId = ?lCurrncyId, lDeptId = ?lDeptId, dFTSBHm = ?dFTSBHm, dFTCBHm = ?dFTCBHm, dFTSBHmLY = ?dFTSBHmLY, dFTCBHmLY = ?dFTCBHmLY, dFTSBSrc = ?dFTSBSrc, dFTCBSrc = ?dFTCBSrc, dFTSBSrcLY = ?dFTSBSrcLY, dFTCBSrcLY = ?dFTCBSrcLY, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                                                                    groupNumber.ToString(), GetType().Name));
            }

            // For example, with no base assignments, the clause starts with "lAcctId = ?lAcctId".
            return result;
        }

        /// <summary>
        /// Builds the update WHERE clause from the key and the previous audit stamp, joined to any
        /// base clause with AND.
        /// </summary>
        protected override string GetWhereClause()
        {
            string result = base.GetWhereClause();

            // A NULL stored stamp column passes its test. Date matches when TIMESTAMPDIFF in days
            // is 0 and time when it is 0 in seconds, so a stored 10:15:30 matches a parameter of
            // 10:15:30.4. User and org ids must be equal.
            string myClause = "lAcctId = ?WhlAcctId AND lCurrncyId = ?WhlCurrncyId AND lDeptId = ?WhlDeptId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // With no base clause, this table's clause is used alone.
            if (result == null || result.Length == 0)
            {
                result = myClause;
            }
            else
            {
                // Each part is put in parentheses before AND, so a base clause "a OR b" becomes
                // "(a OR b) AND (...)" and cannot loosen the key match.
                result = string.Format("({0}) AND ({1})", result, myClause);
            }

            return result;
        }

        //
        // Static instance
        //
        public static AcctFrgnBalanceDLO Instance
        {
            // Creates the instance on first read and returns that same object on later reads.
            get
            {
                // The instance is created at most once in single-threaded use; the null check and
                // assignment are not locked.
                if (s_DLO == null)
                {
                    s_DLO = new AcctFrgnBalanceDLO();
                }

                return s_DLO;
            }
        }
    }
} // end namespace
