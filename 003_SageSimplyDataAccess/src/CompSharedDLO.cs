/*
 * Maps CompSharedDHO objects to and from SQL text and command parameters through overrides that
 * the framework base class calls, and callers reach it through a single shared instance. Reads
 * pair SelectFieldsForGroup with FillDHOFromReader, and inserts pair GetInsertColumns with
 * AddInsertCommandParametersForDHO. Updates combine GetUpdateColumnsForGroup and
 * AddUpdateCommandParametersForDHO with GetWhereClause and AddUpdateWhereParametersForDHO. The
 * same twenty-four columns appear in one fixed order in every list, and each method appends after
 * whatever its base method produced, so a column added or moved in one place must be changed in
 * all of them. Only group 0 is supported.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    using PE = Sage.Simply.DataTypes.PropertyEnums;

    /// <summary>
    /// Maps CompSharedDHO to tCompShr (the company counters and dates every user shares); key lCompId, audit-stamped.
    /// </summary>
    public class CompSharedDLO : SimplyDLO
    {
        /// <summary>
        /// Created lazily by Instance; no other code here assigns it, so once set it stays for the
        /// life of the process.
        /// </summary>
        private static CompSharedDLO s_DLO;

        /// <summary>
        /// Protected, so outside code gets the mapper through Instance rather than constructing
        /// one.
        /// </summary>
        protected CompSharedDLO() : base() { }

        /// <summary>
        /// Creates the mapper on first access and returns the same object on every later call, so
        /// all callers share it.
        /// </summary>
        public static CompSharedDLO Instance
        {
            get
            {
                if (s_DLO == null)
                {
                    s_DLO = new CompSharedDLO();
                }
                return s_DLO;
            }
        }

        /// <summary>
        /// Reports that this table carries the four audit-stamp columns listed in
        /// RevisionColumnNames.
        /// </summary>
        public override bool HasAuditStamp
        {
            get { return true; }
        }

        public override string TableName
        {
            get { return "tCompShr"; }
        }

        public override string PrimaryKeyColumnNames
        {
            // lCompId alone forms the primary key, matching the single-int key used throughout
            // this class and CompSharedDHO.
            get { return "lCompId"; }
        }

        /// <summary>
        /// These are the same four audit column names, in the same order, that end the select,
        /// insert and update lists below.
        /// </summary>
        public override string RevisionColumnNames
        {
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        /// <summary>
        /// Returns a new, empty CompSharedDHO on each call, with T4RefId starting as an empty
        /// string.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new CompSharedDHO();
        }

        /// <summary>
        /// Reads the key as an int from column 0, so the record must start with lCompId; in group
        /// 0's select list, lCompId is the first column this class adds after any base columns.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            return new KeyInfo<int>(EntityDLO.GetInt32(reader, 0));
        }

        /// <summary>
        /// Translates a property enum into its tCompShr column name. There is no default case, so
        /// any value not listed returns null instead of throwing, unlike AppendValueParameter.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string name = null;
            switch ((PE.CompSharedProperty)value)
            {
                case PE.CompSharedProperty.CompId: name = "lCompId"; break;
                case PE.CompSharedProperty.FirstJNum: name = "lFirstJNum"; break;
                case PE.CompSharedProperty.InvNum: name = "lInvNum"; break;
                case PE.CompSharedProperty.FirstJNumLY: name = "lFJNumLY"; break;
                case PE.CompSharedProperty.LtstPay: name = "dtLtstPay"; break;
                case PE.CompSharedProperty.DateLatestTrans: name = "dtLtstTrn"; break;
                case PE.CompSharedProperty.NxtDDStub: name = "lNxtDDStb"; break;
                case PE.CompSharedProperty.NxtDpNum: name = "lNxtDpNum"; break;
                case PE.CompSharedProperty.NxtER1No: name = "lNxtER1No"; break;
                case PE.CompSharedProperty.NxtMBNum: name = "lNxtMBNum"; break;
                case PE.CompSharedProperty.NxtPONum: name = "lNxtPONum"; break;
                case PE.CompSharedProperty.NxtR1Num: name = "lNxtR1Num"; break;
                case PE.CompSharedProperty.NxtRcNum: name = "lNxtRcNum"; break;
                case PE.CompSharedProperty.NxtSONum: name = "lNxtSONum"; break;
                case PE.CompSharedProperty.NxtTSNum: name = "lNxtTSNum"; break;
                case PE.CompSharedProperty.PstedToLY: name = "bPstToLY"; break;
                case PE.CompSharedProperty.PstedToTY: name = "bPstToTY"; break;
                case PE.CompSharedProperty.T4RefId: name = "sT4RefId"; break;
                case PE.CompSharedProperty.SessionDate: name = "dtSession"; break;
                case PE.CompSharedProperty.UDateLY: name = "dtUDateLY"; break;
                case PE.CompSharedProperty.AuditStamp_Date: name = "dtASDate"; break;
                case PE.CompSharedProperty.AuditStamp_Time: name = "tmASTime"; break;
                case PE.CompSharedProperty.AuditStamp_UserId: name = "sASUserId"; break;
                case PE.CompSharedProperty.AuditStamp_OrgId: name = "sASOrgId"; break;
            }
            return name;
        }

        /// <summary>
        /// Builds one typed parameter that holds the current value of the property named by
        /// sortOrder, under the caller's parameterName, then adds it to the command and returns it.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO baseDHO)
        {
            CompSharedDHO dho = (CompSharedDHO)baseDHO;
            IDbDataParameter param = command.CreateParameter();
            switch ((PE.CompSharedProperty)sortOrder.Property)
            {
                // Each case pairs the property with the same DbType that the insert and update
                // bindings use for that column.
                case PE.CompSharedProperty.CompId:
                    param.Value = dho.CompId;
                    param.DbType = DbType.Int32;
                    break;
                case PE.CompSharedProperty.FirstJNum:
                    param.Value = dho.FirstJNum;
                    param.DbType = DbType.Int32;
                    break;
                case PE.CompSharedProperty.InvNum:
                    param.Value = dho.InvNum;
                    param.DbType = DbType.Int32;
                    break;
                case PE.CompSharedProperty.FirstJNumLY:
                    param.Value = dho.FirstJNumLY;
                    param.DbType = DbType.Int32;
                    break;
                case PE.CompSharedProperty.LtstPay:
                    // When LtstPay has no value, boxing the empty nullable makes param.Value null
                    // rather than DBNull.Value; the other nullable dates behave the same way.
                    param.Value = dho.LtstPay;
                    param.DbType = DbType.DateTime;
                    break;
                case PE.CompSharedProperty.DateLatestTrans:
                    param.Value = dho.DateLatestTrans;
                    param.DbType = DbType.DateTime;
                    break;
                case PE.CompSharedProperty.NxtDDStub:
                    param.Value = dho.NxtDDStub;
                    param.DbType = DbType.Int32;
                    break;
                case PE.CompSharedProperty.NxtDpNum:
                    param.Value = dho.NxtDpNum;
                    param.DbType = DbType.Int32;
                    break;
                case PE.CompSharedProperty.NxtER1No:
                    param.Value = dho.NxtER1No;
                    param.DbType = DbType.Int32;
                    break;
                case PE.CompSharedProperty.NxtMBNum:
                    param.Value = dho.NxtMBNum;
                    param.DbType = DbType.Int32;
                    break;
                case PE.CompSharedProperty.NxtPONum:
                    param.Value = dho.NxtPONum;
                    param.DbType = DbType.Int32;
                    break;
                case PE.CompSharedProperty.NxtR1Num:
                    param.Value = dho.NxtR1Num;
                    param.DbType = DbType.Int32;
                    break;
                case PE.CompSharedProperty.NxtRcNum:
                    param.Value = dho.NxtRcNum;
                    param.DbType = DbType.Int32;
                    break;
                case PE.CompSharedProperty.NxtSONum:
                    param.Value = dho.NxtSONum;
                    param.DbType = DbType.Int32;
                    break;
                case PE.CompSharedProperty.NxtTSNum:
                    param.Value = dho.NxtTSNum;
                    param.DbType = DbType.Int32;
                    break;
                case PE.CompSharedProperty.PstedToLY:
                    // Booleans go out as DbType.Byte, matching the byte column that
                    // FillDHOFromReader decodes with GetBooleanByte.
                    param.Value = dho.PstedToLY;
                    param.DbType = DbType.Byte;
                    break;
                case PE.CompSharedProperty.PstedToTY:
                    param.Value = dho.PstedToTY;
                    param.DbType = DbType.Byte;
                    break;
                case PE.CompSharedProperty.T4RefId:
                    param.Value = dho.T4RefId;
                    param.DbType = DbType.String;
                    break;
                case PE.CompSharedProperty.SessionDate:
                    param.Value = dho.SessionDate;
                    param.DbType = DbType.DateTime;
                    break;
                case PE.CompSharedProperty.UDateLY:
                    param.Value = dho.UDateLY;
                    param.DbType = DbType.DateTime;
                    break;
                case PE.CompSharedProperty.AuditStamp_Date:
                    // These audit values come from the current AuditStamp, not PrevAuditStamp.
                    param.Value = dho.AuditStamp.Date;
                    param.DbType = DbType.DateTime;
                    break;
                case PE.CompSharedProperty.AuditStamp_Time:
                    param.Value = dho.AuditStamp.Time;
                    param.DbType = DbType.DateTime;
                    break;
                case PE.CompSharedProperty.AuditStamp_UserId:
                    param.Value = dho.AuditStamp.UserId;
                    param.DbType = DbType.String;
                    break;
                case PE.CompSharedProperty.AuditStamp_OrgId:
                    param.Value = dho.AuditStamp.OrgId;
                    param.DbType = DbType.String;
                    break;
                // A property outside this list throws here, before ParameterName is set or
                // anything is added to the command.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }
            param.ParameterName = parameterName;
            command.Parameters.Add(param);
            return param;
        }

        /// <summary>
        /// Only an int key, as built by CompSharedDHO.Key and GetKeyFromReader, maps to lCompId;
        /// any other key type is logged as an error and rejected with ArgumentException.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            if (key is KeyInfo<int>)
            {
                return new string[] { "lCompId" };
            }
            Log.Error(LogCategory.Application, "Bad key type given for CompShared");
            throw new ArgumentException("Unknown key type", "key");
        }

        /// <summary>
        /// Lets the base read its own columns first and advance currentColumn, then reads this
        /// class's twenty-four columns in exactly the order SelectFieldsForGroup lists them. A
        /// difference in order would put values into the wrong properties.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            CompSharedDHO dho = (CompSharedDHO)baseDHO;
            switch (groupNumber)
            {
                case 0:
                    // Each read uses currentColumn and then moves it on by one. For example, if
                    // the base consumed two columns, CompId comes from index 2 and currentColumn
                    // ends at 26, which the caller sees through the ref parameter.
                    dho.CompId = EntityDLO.GetInt32(record, currentColumn++);
                    dho.FirstJNum = EntityDLO.GetInt32(record, currentColumn++);
                    dho.InvNum = EntityDLO.GetInt32(record, currentColumn++);
                    dho.FirstJNumLY = EntityDLO.GetInt32(record, currentColumn++);
                    dho.LtstPay = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    dho.DateLatestTrans = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    dho.NxtDDStub = EntityDLO.GetInt32(record, currentColumn++);
                    dho.NxtDpNum = EntityDLO.GetInt32(record, currentColumn++);
                    dho.NxtER1No = EntityDLO.GetInt32(record, currentColumn++);
                    dho.NxtMBNum = EntityDLO.GetInt32(record, currentColumn++);
                    dho.NxtPONum = EntityDLO.GetInt32(record, currentColumn++);
                    dho.NxtR1Num = EntityDLO.GetInt32(record, currentColumn++);
                    dho.NxtRcNum = EntityDLO.GetInt32(record, currentColumn++);
                    dho.NxtSONum = EntityDLO.GetInt32(record, currentColumn++);
                    dho.NxtTSNum = EntityDLO.GetInt32(record, currentColumn++);
                    dho.PstedToLY = EntityDLO.GetBooleanByte(record, currentColumn++);
                    dho.PstedToTY = EntityDLO.GetBooleanByte(record, currentColumn++);
                    dho.T4RefId = EntityDLO.GetString(record, currentColumn++);
                    dho.SessionDate = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    dho.UDateLY = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    // The stored audit stamp is read last, matching the tail of the select list
                    // and RevisionColumnNames.
                    dho.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++);
                    dho.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++);
                    // This is set after every property setter has run, so the freshly loaded
                    // object is reported as unchanged.
                    dho.IsUnchanged = true;
                    break;
                default:
                    // Only group 0 exists; any other group number throws, with the group and class
                    // name in the message.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Appends this class's columns to whatever the base selects, adding a comma only when the
        /// base returned text. A null or empty base result gives a list starting with lCompId,
        /// since string concatenation treats null as empty. A base list of one column becomes that
        /// column, a comma, then lCompId and the rest.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string fields = base.SelectFieldsForGroup(groupNumber);
            if (fields != null && fields.Length > 0)
                fields += ", ";
            switch (groupNumber)
            {
                case 0:
                    fields += "lCompId, lFirstJNum, lInvNum, lFJNumLY, dtLtstPay, dtLtstTrn, lNxtDDStb, lNxtDpNum, lNxtER1No, lNxtMBNum, lNxtPONum, lNxtR1Num, lNxtRcNum, lNxtSONum, lNxtTSNum, bPstToLY, bPstToTY, sT4RefId, dtSession, dtUDateLY, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return fields;
        }

        /// <summary>
        /// Builds the column list and the matching placeholder list side by side. Both lists get a
        /// separator together whenever the base already wrote columns, which keeps them the same
        /// length as long as the base fills paramStr whenever it fills columnNames.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("lCompId, lFirstJNum, lInvNum, lFJNumLY, dtLtstPay, dtLtstTrn, lNxtDDStb, lNxtDpNum, lNxtER1No, lNxtMBNum, lNxtPONum, lNxtR1Num, lNxtRcNum, lNxtSONum, lNxtTSNum, bPstToLY, bPstToTY, sT4RefId, dtSession, dtUDateLY, dtASDate, tmASTime, sASUserId, sASOrgId");
            // Each placeholder is ? plus the column name, and these are the exact names
            // AddInsertCommandParametersForDHO binds; renaming one side without the other leaves a
            // placeholder with no matching parameter.
            paramStr.Append("?lCompId, ?lFirstJNum, ?lInvNum, ?lFJNumLY, ?dtLtstPay, ?dtLtstTrn, ?lNxtDDStb, ?lNxtDpNum, ?lNxtER1No, ?lNxtMBNum, ?lNxtPONum, ?lNxtR1Num, ?lNxtRcNum, ?lNxtSONum, ?lNxtTSNum, ?bPstToLY, ?bPstToTY, ?sT4RefId, ?dtSession, ?dtUDateLY, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Binds one parameter for each placeholder in GetInsertColumns, passing isReusingCmd
        /// through to AddParameter on every call.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            CompSharedDHO dho = (CompSharedDHO)baseDHO;
            // PreIncrement runs before any audit value is read, so the inserted row carries the
            // stamp as it stands after the increment, not the one the object held beforehand.
            dho.AuditStamp.PreIncrement();
            EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lFirstJNum", DbType.Int32, dho.FirstJNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lInvNum", DbType.Int32, dho.InvNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lFJNumLY", DbType.Int32, dho.FirstJNumLY);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtLtstPay", DbType.DateTime, dho.LtstPay);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtLtstTrn", DbType.DateTime, dho.DateLatestTrans);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtDDStb", DbType.Int32, dho.NxtDDStub);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtDpNum", DbType.Int32, dho.NxtDpNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtER1No", DbType.Int32, dho.NxtER1No);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtMBNum", DbType.Int32, dho.NxtMBNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtPONum", DbType.Int32, dho.NxtPONum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtR1Num", DbType.Int32, dho.NxtR1Num);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtRcNum", DbType.Int32, dho.NxtRcNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtSONum", DbType.Int32, dho.NxtSONum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtTSNum", DbType.Int32, dho.NxtTSNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?bPstToLY", DbType.Byte, dho.PstedToLY);
            EntityDLO.AddParameter(command, isReusingCmd, "?bPstToTY", DbType.Byte, dho.PstedToTY);
            EntityDLO.AddParameter(command, isReusingCmd, "?sT4RefId", DbType.String, dho.T4RefId);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtSession", DbType.DateTime, dho.SessionDate);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtUDateLY", DbType.DateTime, dho.UDateLY);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        /// <summary>
        /// Sets every column, including lCompId and the audit columns, and appends them after any
        /// base assignments using the same comma rule as SelectFieldsForGroup.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string columns = base.GetUpdateColumnsForGroup(groupNumber);
            if (columns != null && columns.Length > 0)
                columns += ", ";
            switch (groupNumber)
            {
                case 0:
                    columns += "lCompId = ?lCompId, lFirstJNum = ?lFirstJNum, lInvNum = ?lInvNum, lFJNumLY = ?lFJNumLY, dtLtstPay = ?dtLtstPay, dtLtstTrn = ?dtLtstTrn, lNxtDDStb = ?lNxtDDStb, lNxtDpNum = ?lNxtDpNum, lNxtER1No = ?lNxtER1No, lNxtMBNum = ?lNxtMBNum, lNxtPONum = ?lNxtPONum, lNxtR1Num = ?lNxtR1Num, lNxtRcNum = ?lNxtRcNum, lNxtSONum = ?lNxtSONum, lNxtTSNum = ?lNxtTSNum, bPstToLY = ?bPstToLY, bPstToTY = ?bPstToTY, sT4RefId = ?sT4RefId, dtSession = ?dtSession, dtUDateLY = ?dtUDateLY, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return columns;
        }

        /// <summary>
        /// Binds the same values as the insert. groupNumber is passed to the base but is not
        /// otherwise used here, since GetUpdateColumnsForGroup accepts only group 0.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            CompSharedDHO dho = (CompSharedDHO)baseDHO;
            // As with inserts, the SET list receives the stamp after PreIncrement, while the WHERE
            // parameters take PrevAuditStamp.
            dho.AuditStamp.PreIncrement();
            // ?lCompId and the WHERE clause's ?WhlCompId both come from the same CompId, so an
            // update finds the row by the current CompId and writes that same value back; the key
            // of an existing row cannot be changed through this update.
            EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lFirstJNum", DbType.Int32, dho.FirstJNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lInvNum", DbType.Int32, dho.InvNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lFJNumLY", DbType.Int32, dho.FirstJNumLY);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtLtstPay", DbType.DateTime, dho.LtstPay);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtLtstTrn", DbType.DateTime, dho.DateLatestTrans);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtDDStb", DbType.Int32, dho.NxtDDStub);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtDpNum", DbType.Int32, dho.NxtDpNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtER1No", DbType.Int32, dho.NxtER1No);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtMBNum", DbType.Int32, dho.NxtMBNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtPONum", DbType.Int32, dho.NxtPONum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtR1Num", DbType.Int32, dho.NxtR1Num);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtRcNum", DbType.Int32, dho.NxtRcNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtSONum", DbType.Int32, dho.NxtSONum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtTSNum", DbType.Int32, dho.NxtTSNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?bPstToLY", DbType.Byte, dho.PstedToLY);
            EntityDLO.AddParameter(command, isReusingCmd, "?bPstToTY", DbType.Byte, dho.PstedToTY);
            EntityDLO.AddParameter(command, isReusingCmd, "?sT4RefId", DbType.String, dho.T4RefId);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtSession", DbType.DateTime, dho.SessionDate);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtUDateLY", DbType.DateTime, dho.UDateLY);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        /// <summary>
        /// Binds the WHERE values under Wh-prefixed names so they never collide with the SET
        /// parameters for the same columns; the audit values come from PrevAuditStamp rather than
        /// the current AuditStamp.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            CompSharedDHO dho = (CompSharedDHO)baseDHO;
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, dho.CompId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Restricts an update to the row with this CompId whose stored audit stamp still matches
        /// the previous one, so a row whose stamp has since moved beyond these tolerances is not
        /// matched. Each audit column also matches when it is NULL. The date only has to be less
        /// than one whole day from ?WhdtASDate, and the time less than one whole second from
        /// ?WhtmASTime. For example, stored and expected values two hours apart give a
        /// TIMESTAMPDIFF of 0 days, so the date still matches.
        /// </summary>
        protected override string GetWhereClause()
        {
            string where = base.GetWhereClause();
            string addWhere = "lCompId = ?WhlCompId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            // Any base clause is kept, and this condition is joined to it with AND; otherwise this
            // condition stands alone.
            if (where == null || where.Length == 0)
            {
                where = addWhere;
            }
            else
            {
                where += " AND " + addWhere;
            }
            return where;
        }
    }
}
