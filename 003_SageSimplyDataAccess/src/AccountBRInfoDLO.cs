/*
 * Maps AccountBRInfoDHO objects to rows of the tBRInfo table by overriding the table-specific
 * hooks of SimplyDLO. It supplies the select column list, the insert and update column and
 * placeholder text, the matching typed parameters, and the WHERE clause used for updates. It also
 * reads a row back into a DHO and turns property enum values into column names and single
 * parameters. Each override calls the base version first and appends its own part, so its text and
 * parameters follow whatever the base contributes. Only group 0 is handled; any other group number
 * throws.
 */
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System;
using System.Data;
using System.Text;

namespace Sage.Simply.DataAccess
{
    using Simply = Sage.Simply.DataTypes.PropertyEnums;

    /// <summary>
    /// The protected constructor means outside code reaches the single shared object through
    /// Instance. Subclasses can still create their own.
    /// </summary>
    public class AccountBRInfoDLO : SimplyDLO
    {
        /// <summary>
        /// Null until Instance is first read. After that it holds the object Instance hands out.
        /// </summary>
        private static AccountBRInfoDLO s_DLO;

        /// <summary>
        /// Protected, so callers go through Instance rather than creating copies.
        /// </summary>
        protected AccountBRInfoDLO() : base() { }

        /// <summary>
        /// Returns true for every instance. The table carries the four audit stamp columns listed
        /// in RevisionColumnNames, and the update WHERE clause and parameters depend on them.
        /// </summary>
        public override bool HasAuditStamp
        {
            get { return true; }
        }

        public override string TableName
        {
            get { return "tBRInfo"; }
        }
        /// <summary>
        /// The one key column. It maps to AcctNumber, is the only column LookupKeyColumnNames
        /// returns, and is the one GetWhereClause matches on.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return "lAcctId"; }
        }
        /// <summary>
        /// These are the same four audit stamp columns that GetWhereClause compares against the
        /// previous stamp values, given as a single comma-separated string.
        /// </summary>
        public override string RevisionColumnNames
        {
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        /// <summary>
        /// Must return an AccountBRInfoDHO. FillDHOFromReader, AppendValueParameter and the
        /// parameter builders all cast the base DHO to that type and would throw
        /// InvalidCastException on anything else.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new AccountBRInfoDHO();
        }

        /// <summary>
        /// Reads the key as an int from ordinal 0 of the record. This assumes lAcctId is the first
        /// column, which holds for the group 0 select when the base contributes no leading columns.
        /// For example, a row whose lAcctId is 1040 yields KeyInfo&lt;int&gt;(1040).
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int key = EntityDLO.GetInt32(reader, 0);
            return new KeyInfo<int>(key);
        }

        /// <summary>
        /// Translates an AccountBRInfoProperty value into its tBRInfo column name by a direct
        /// switch. Each name matches a column in the select, insert and update lists. A value with
        /// no case falls through and returns null rather than throwing, unlike
        /// AppendValueParameter.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {

            string name = null;
            Simply.AccountBRInfoProperty valueP = (Simply.AccountBRInfoProperty)value;
            switch (valueP)
            {
            case Simply.AccountBRInfoProperty.AcctNumber:
                name = "lAcctId";
                break;
            case Simply.AccountBRInfoProperty.ActAdjId:
                name = "lActAdjId";
                break;
            case Simply.AccountBRInfoProperty.ActExp1Id:
                name = "lActExp1Id";
                break;
            case Simply.AccountBRInfoProperty.ActExp2Id:
                name = "lActExp2Id";
                break;
            case Simply.AccountBRInfoProperty.ActExp3Id:
                name = "lActExp3Id";
                break;
            case Simply.AccountBRInfoProperty.ActInc1Id:
                name = "lActInc1Id";
                break;
            case Simply.AccountBRInfoProperty.ActInc2Id:
                name = "lActInc2Id";
                break;
            case Simply.AccountBRInfoProperty.ActInc3Id:
                name = "lActInc3Id";
                break;
            case Simply.AccountBRInfoProperty.AdjName:
                name = "sAdjName";
                break;
            case Simply.AccountBRInfoProperty.AuditStamp_Date:
                name = "dtASDate";
                break;
            case Simply.AccountBRInfoProperty.AuditStamp_Time:
                name = "tmASTime";
                break;
            case Simply.AccountBRInfoProperty.AuditStamp_UserId:
                name = "sASUserId";
                break;
            case Simply.AccountBRInfoProperty.AuditStamp_OrgId:
                name = "sASOrgId";
                break;
            case Simply.AccountBRInfoProperty.BRDscnd:
                name = "bBRDscnd";
                break;
            case Simply.AccountBRInfoProperty.BRSrtBy:
                name = "nBRSrtBy";
                break;
            case Simply.AccountBRInfoProperty.DptAdjId:
                name = "lDptAdjId";
                break;
            case Simply.AccountBRInfoProperty.DptExp1Id:
                name = "lDptExp1Id";
                break;
            case Simply.AccountBRInfoProperty.DptExp2Id:
                name = "lDptExp2Id";
                break;
            case Simply.AccountBRInfoProperty.DptExp3Id:
                name = "lDptExp3Id";
                break;
            case Simply.AccountBRInfoProperty.DptInc1Id:
                name = "lDptInc1Id";
                break;
            case Simply.AccountBRInfoProperty.DptInc2Id:
                name = "lDptInc2Id";
                break;
            case Simply.AccountBRInfoProperty.DptInc3Id:
                name = "lDptInc3Id";
                break;
            case Simply.AccountBRInfoProperty.Exp1Name:
                name = "sExp1Name";
                break;
            case Simply.AccountBRInfoProperty.Exp2Name:
                name = "sExp2Name";
                break;
            case Simply.AccountBRInfoProperty.Exp3Name:
                name = "sExp3Name";
                break;
            case Simply.AccountBRInfoProperty.Inc1Name:
                name = "sInc1Name";
                break;
            case Simply.AccountBRInfoProperty.Inc2Name:
                name = "sInc2Name";
                break;
            case Simply.AccountBRInfoProperty.Inc3Name:
                name = "sInc3Name";
                break;
            case Simply.AccountBRInfoProperty.OStdDsc:
                name = "bOStdDsc";
                break;
            case Simply.AccountBRInfoProperty.OStdSrt:
                name = "nOStdSrt";
                break;

            }
            return name;
        }

        /// <summary>
        /// Creates one parameter holding the DHO's current value for the property named in
        /// sortOrder. It sets the DbType for that property, then names the parameter, adds it to
        /// the command and returns it. The DbTypes match the ones used for the same columns in the
        /// insert and update parameters. The two flags go as Byte, the two sort values as Int16,
        /// the ids as Int32 and the stamp date and time as DateTime. String properties must be
        /// non-null here, because their Length becomes the parameter Size; for example, an Exp2Name
        /// of "Rent" gives DbType.String with Size 4.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {

            AccountBRInfoDHO object_Cast = (AccountBRInfoDHO)dho;
            IDbDataParameter result_IDbDataParameter = command.CreateParameter();
            // The property arrives as a general enum and is cast to this table's property type
            // before the switch.
            Simply.AccountBRInfoProperty EnumSwitchExpr0 = (Simply.AccountBRInfoProperty)sortOrder.Property;
            switch (EnumSwitchExpr0)
            {
            case Simply.AccountBRInfoProperty.AcctNumber:
                result_IDbDataParameter.Value = object_Cast.AcctNumber;
                result_IDbDataParameter.DbType = DbType.Int32;
                break;
            case Simply.AccountBRInfoProperty.ActAdjId:
                result_IDbDataParameter.Value = object_Cast.ActAdjId;
                result_IDbDataParameter.DbType = DbType.Int32;
                break;
            case Simply.AccountBRInfoProperty.ActExp1Id:
                result_IDbDataParameter.Value = object_Cast.ActExp1Id;
                result_IDbDataParameter.DbType = DbType.Int32;
                break;
            case Simply.AccountBRInfoProperty.ActExp2Id:
                result_IDbDataParameter.Value = object_Cast.ActExp2Id;
                result_IDbDataParameter.DbType = DbType.Int32;
                break;
            case Simply.AccountBRInfoProperty.ActExp3Id:
                result_IDbDataParameter.Value = object_Cast.ActExp3Id;
                result_IDbDataParameter.DbType = DbType.Int32;
                break;
            case Simply.AccountBRInfoProperty.ActInc1Id:
                result_IDbDataParameter.Value = object_Cast.ActInc1Id;
                result_IDbDataParameter.DbType = DbType.Int32;
                break;
            case Simply.AccountBRInfoProperty.ActInc2Id:
                result_IDbDataParameter.Value = object_Cast.ActInc2Id;
                result_IDbDataParameter.DbType = DbType.Int32;
                break;
            case Simply.AccountBRInfoProperty.ActInc3Id:
                result_IDbDataParameter.Value = object_Cast.ActInc3Id;
                result_IDbDataParameter.DbType = DbType.Int32;
                break;
            case Simply.AccountBRInfoProperty.AdjName:
                result_IDbDataParameter.Value = object_Cast.AdjName;
                result_IDbDataParameter.DbType = DbType.String;
                result_IDbDataParameter.Size = object_Cast.AdjName.Length;
                break;
            case Simply.AccountBRInfoProperty.AuditStamp_Date:
                result_IDbDataParameter.Value = object_Cast.AuditStamp.Date;
                result_IDbDataParameter.DbType = DbType.DateTime;
                break;
            case Simply.AccountBRInfoProperty.AuditStamp_Time:
                result_IDbDataParameter.Value = object_Cast.AuditStamp.Time;
                result_IDbDataParameter.DbType = DbType.DateTime;
                break;
            case Simply.AccountBRInfoProperty.AuditStamp_UserId:
                result_IDbDataParameter.Value = object_Cast.AuditStamp.UserId;
                result_IDbDataParameter.DbType = DbType.String;
                result_IDbDataParameter.Size = object_Cast.AuditStamp.UserId.Length;
                break;
            case Simply.AccountBRInfoProperty.AuditStamp_OrgId:
                result_IDbDataParameter.Value = object_Cast.AuditStamp.OrgId;
                result_IDbDataParameter.DbType = DbType.String;
                result_IDbDataParameter.Size = object_Cast.AuditStamp.OrgId.Length;
                break;
            case Simply.AccountBRInfoProperty.BRDscnd:
                result_IDbDataParameter.Value = object_Cast.BRDscnd;
                result_IDbDataParameter.DbType = DbType.Byte;
                break;
            case Simply.AccountBRInfoProperty.BRSrtBy:
                result_IDbDataParameter.Value = object_Cast.BRSrtBy;
                result_IDbDataParameter.DbType = DbType.Int16;
                break;
            case Simply.AccountBRInfoProperty.DptAdjId:
                result_IDbDataParameter.Value = object_Cast.DptAdjId;
                result_IDbDataParameter.DbType = DbType.Int32;
                break;
            case Simply.AccountBRInfoProperty.DptExp1Id:
                result_IDbDataParameter.Value = object_Cast.DptExp1Id;
                result_IDbDataParameter.DbType = DbType.Int32;
                break;
            case Simply.AccountBRInfoProperty.DptExp2Id:
                result_IDbDataParameter.Value = object_Cast.DptExp2Id;
                result_IDbDataParameter.DbType = DbType.Int32;
                break;
            case Simply.AccountBRInfoProperty.DptExp3Id:
                result_IDbDataParameter.Value = object_Cast.DptExp3Id;
                result_IDbDataParameter.DbType = DbType.Int32;
                break;
            case Simply.AccountBRInfoProperty.DptInc1Id:
                result_IDbDataParameter.Value = object_Cast.DptInc1Id;
                result_IDbDataParameter.DbType = DbType.Int32;
                break;
            case Simply.AccountBRInfoProperty.DptInc2Id:
                result_IDbDataParameter.Value = object_Cast.DptInc2Id;
                result_IDbDataParameter.DbType = DbType.Int32;
                break;
            case Simply.AccountBRInfoProperty.DptInc3Id:
                result_IDbDataParameter.Value = object_Cast.DptInc3Id;
                result_IDbDataParameter.DbType = DbType.Int32;
                break;
            case Simply.AccountBRInfoProperty.Exp1Name:
                result_IDbDataParameter.Value = object_Cast.Exp1Name;
                result_IDbDataParameter.DbType = DbType.String;
                result_IDbDataParameter.Size = object_Cast.Exp1Name.Length;
                break;
            case Simply.AccountBRInfoProperty.Exp2Name:
                result_IDbDataParameter.Value = object_Cast.Exp2Name;
                result_IDbDataParameter.DbType = DbType.String;
                result_IDbDataParameter.Size = object_Cast.Exp2Name.Length;
                break;
            case Simply.AccountBRInfoProperty.Exp3Name:
                result_IDbDataParameter.Value = object_Cast.Exp3Name;
                result_IDbDataParameter.DbType = DbType.String;
                result_IDbDataParameter.Size = object_Cast.Exp3Name.Length;
                break;
            case Simply.AccountBRInfoProperty.Inc1Name:
                result_IDbDataParameter.Value = object_Cast.Inc1Name;
                result_IDbDataParameter.DbType = DbType.String;
                result_IDbDataParameter.Size = object_Cast.Inc1Name.Length;
                break;
            case Simply.AccountBRInfoProperty.Inc2Name:
                result_IDbDataParameter.Value = object_Cast.Inc2Name;
                result_IDbDataParameter.DbType = DbType.String;
                result_IDbDataParameter.Size = object_Cast.Inc2Name.Length;
                break;
            case Simply.AccountBRInfoProperty.Inc3Name:
                result_IDbDataParameter.Value = object_Cast.Inc3Name;
                result_IDbDataParameter.DbType = DbType.String;
                result_IDbDataParameter.Size = object_Cast.Inc3Name.Length;
                break;
            case Simply.AccountBRInfoProperty.OStdDsc:
                result_IDbDataParameter.Value = object_Cast.OStdDsc;
                result_IDbDataParameter.DbType = DbType.Byte;
                break;
            case Simply.AccountBRInfoProperty.OStdSrt:
                result_IDbDataParameter.Value = object_Cast.OStdSrt;
                result_IDbDataParameter.DbType = DbType.Int16;
                break;
            default:
                // An unhandled property throws before the parameter is named or added, so the
                // command's parameter collection is left as it was.
                throw new InvalidCastException("Unknown property given.");
            }
            // Naming and adding happen once after the switch, so every successful case shares
            // them. The parameter is returned as well, so the caller can still adjust it.
            result_IDbDataParameter.ParameterName = parameterName;
            command.Parameters.Add(result_IDbDataParameter);
            return result_IDbDataParameter;
        }

        /// <summary>
        /// Only integer keys are accepted, and they always map to the single column lAcctId. Any
        /// other key type is logged and then rejected with ArgumentException, so the caller gets no
        /// column list for it.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] keyColumns = null;

            if (key is KeyInfo<int>)
            {
                keyColumns = new string[] { "lAcctId" };
            }
            else
            {
                Log.Error(LogCategory.Application, "Bad key type given for AccountBRInfo");
                throw new ArgumentException("Unknown key type", "key");
            }

            return keyColumns;
        }

        /// <summary>
        /// Fills a DHO from one record by position. The base fills its own fields first and moves
        /// currentColumn past them. For group 0 this method then reads exactly 30 columns in the
        /// order SelectFieldsForGroup lists them, leaving currentColumn 30 further on for the
        /// caller. For example, if the base reads nothing, currentColumn goes from 0 to 30.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {

            // Always call the parent method to fill in the base fields.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            // Cast to the right type to fill in all group fields.
            AccountBRInfoDHO dho = (AccountBRInfoDHO)baseDHO;

            // Should be group 0.
            switch (groupNumber)
            {
            case 0:
                // Each read takes the next ordinal. If the select list is reordered without
                // reordering these lines, values land in the wrong properties, or the typed reads
                // fail on a column of another type.
                dho.AcctNumber = EntityDLO.GetInt32(record, currentColumn++);
                dho.ActAdjId = EntityDLO.GetInt32(record, currentColumn++);
                dho.ActExp1Id = EntityDLO.GetInt32(record, currentColumn++);
                dho.ActExp2Id = EntityDLO.GetInt32(record, currentColumn++);
                dho.ActExp3Id = EntityDLO.GetInt32(record, currentColumn++);
                dho.ActInc1Id = EntityDLO.GetInt32(record, currentColumn++);
                dho.ActInc2Id = EntityDLO.GetInt32(record, currentColumn++);
                dho.ActInc3Id = EntityDLO.GetInt32(record, currentColumn++);
                dho.AdjName = EntityDLO.GetString(record, currentColumn++);
                // The stamp date and time are read as nullable. The WHERE clause also accepts rows
                // whose stored stamp columns are NULL.
                dho.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                dho.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
                dho.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++);
                dho.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++);
                // The flag column is read through GetBooleanByte. It is written back through
                // parameters typed DbType.Byte, both here and in AppendValueParameter.
                dho.BRDscnd = EntityDLO.GetBooleanByte(record, currentColumn++);
                dho.BRSrtBy = EntityDLO.GetInt16(record, currentColumn++);
                dho.DptAdjId = EntityDLO.GetInt32(record, currentColumn++);
                dho.DptExp1Id = EntityDLO.GetInt32(record, currentColumn++);
                dho.DptExp2Id = EntityDLO.GetInt32(record, currentColumn++);
                dho.DptExp3Id = EntityDLO.GetInt32(record, currentColumn++);
                dho.DptInc1Id = EntityDLO.GetInt32(record, currentColumn++);
                dho.DptInc2Id = EntityDLO.GetInt32(record, currentColumn++);
                dho.DptInc3Id = EntityDLO.GetInt32(record, currentColumn++);
                dho.Exp1Name = EntityDLO.GetString(record, currentColumn++);
                dho.Exp2Name = EntityDLO.GetString(record, currentColumn++);
                dho.Exp3Name = EntityDLO.GetString(record, currentColumn++);
                dho.Inc1Name = EntityDLO.GetString(record, currentColumn++);
                dho.Inc2Name = EntityDLO.GetString(record, currentColumn++);
                dho.Inc3Name = EntityDLO.GetString(record, currentColumn++);
                dho.OStdDsc = EntityDLO.GetBooleanByte(record, currentColumn++);
                dho.OStdSrt = EntityDLO.GetInt16(record, currentColumn++);

                // If this is an unchanged revision, so mark it unchanged.
                dho.IsUnchanged = true;

                break;

            default:
                // Any group other than 0 throws ApplicationException naming the group and the
                // runtime type. This happens after the base has already consumed its columns.
                throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType()
                                .Name));
            }

        }

        /// <summary>
        /// Builds the select column text for a group. It starts with the base text and adds ", "
        /// only when the base returned something, so there is never a leading comma. For example,
        /// an empty base gives just the 30 names, and a base of "x" gives "x, lAcctId, ...". The
        /// verbatim string spans several lines, so its line breaks and indentation become
        /// whitespace in the SQL. The order must stay identical to the reads in FillDHOFromReader,
        /// and lAcctId must stay first for GetKeyFromReader.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string fields = base.SelectFieldsForGroup(groupNumber);
            // A null or empty base result gets no separator. The appended list then stands alone.
            if (fields != null && fields.Length > 0)
                fields += ", ";


            switch (groupNumber)
            {
            case 0:
                fields += @"lAcctId, lActAdjId, lActExp1Id, lActExp2Id, lActExp3Id, lActInc1Id, lActInc2Id, lActInc3Id, sAdjName, dtASDate, tmASTime, 
                        sASUserId, sASOrgId, bBRDscnd, nBRSrtBy, lDptAdjId, lDptExp1Id, lDptExp2Id, lDptExp3Id, lDptInc1Id, lDptInc2Id, lDptInc3Id, 
                        sExp1Name, sExp2Name, sExp3Name, sInc1Name, sInc2Name, sInc3Name, bOStdDsc, nOStdSrt";
                break;

            default:
                throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }

            return fields;

        }

        /// <summary>
        /// Appends the 30 insert column names to one builder and the matching ?-prefixed
        /// placeholders to the other, in the same order. The order differs from the select list,
        /// but only the pairing between these two strings and the parameter names added in
        /// AddInsertCommandParametersForDHO matters.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            // The separator is added to both builders, based only on the length of columnNames.
            // This keeps them aligned as long as the base appends to both together.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("lAcctId, lActInc1Id, lActInc2Id, lActInc3Id, lActExp1Id, lActExp2Id, lActExp3Id, lActAdjId, sInc1Name, sInc2Name, sInc3Name, sExp1Name, sExp2Name, sExp3Name, sAdjName, lDptInc1Id, lDptInc2Id, lDptInc3Id, lDptExp1Id, lDptExp2Id, lDptExp3Id, lDptAdjId, nBRSrtBy, bBRDscnd, nOStdSrt, bOStdDsc, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append("?lAcctId, ?lActInc1Id, ?lActInc2Id, ?lActInc3Id, ?lActExp1Id, ?lActExp2Id, ?lActExp3Id, ?lActAdjId, ?sInc1Name, ?sInc2Name, ?sInc3Name, ?sExp1Name, ?sExp2Name, ?sExp3Name, ?sAdjName, ?lDptInc1Id, ?lDptInc2Id, ?lDptInc3Id, ?lDptExp1Id, ?lDptExp2Id, ?lDptExp3Id, ?lDptAdjId, ?nBRSrtBy, ?bBRDscnd, ?nOStdSrt, ?bOStdDsc, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Adds one parameter per insert placeholder, using the same ?-prefixed names and DbTypes
        /// as GetInsertColumns. A name that appears on one side only leaves a placeholder unbound
        /// or a parameter unused.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            AccountBRInfoDHO dho = (AccountBRInfoDHO)baseDHO;
            // Update the date/time before insert.
            dho.AuditStamp.PreIncrement();
            // The four stamp parameters at the end are read after PreIncrement has run. The
            // inserted row therefore carries the stamp as that call left it, not the values the
            // DHO held before.
            EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctNumber);
            EntityDLO.AddParameter(command, isReusingCmd, "?lActInc1Id", DbType.Int32, dho.ActInc1Id);
            EntityDLO.AddParameter(command, isReusingCmd, "?lActInc2Id", DbType.Int32, dho.ActInc2Id);
            EntityDLO.AddParameter(command, isReusingCmd, "?lActInc3Id", DbType.Int32, dho.ActInc3Id);
            EntityDLO.AddParameter(command, isReusingCmd, "?lActExp1Id", DbType.Int32, dho.ActExp1Id);
            EntityDLO.AddParameter(command, isReusingCmd, "?lActExp2Id", DbType.Int32, dho.ActExp2Id);
            EntityDLO.AddParameter(command, isReusingCmd, "?lActExp3Id", DbType.Int32, dho.ActExp3Id);
            EntityDLO.AddParameter(command, isReusingCmd, "?lActAdjId", DbType.Int32, dho.ActAdjId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sInc1Name", DbType.String, dho.Inc1Name);
            EntityDLO.AddParameter(command, isReusingCmd, "?sInc2Name", DbType.String, dho.Inc2Name);
            EntityDLO.AddParameter(command, isReusingCmd, "?sInc3Name", DbType.String, dho.Inc3Name);
            EntityDLO.AddParameter(command, isReusingCmd, "?sExp1Name", DbType.String, dho.Exp1Name);
            EntityDLO.AddParameter(command, isReusingCmd, "?sExp2Name", DbType.String, dho.Exp2Name);
            EntityDLO.AddParameter(command, isReusingCmd, "?sExp3Name", DbType.String, dho.Exp3Name);
            EntityDLO.AddParameter(command, isReusingCmd, "?sAdjName", DbType.String, dho.AdjName);
            EntityDLO.AddParameter(command, isReusingCmd, "?lDptInc1Id", DbType.Int32, dho.DptInc1Id);
            EntityDLO.AddParameter(command, isReusingCmd, "?lDptInc2Id", DbType.Int32, dho.DptInc2Id);
            EntityDLO.AddParameter(command, isReusingCmd, "?lDptInc3Id", DbType.Int32, dho.DptInc3Id);
            EntityDLO.AddParameter(command, isReusingCmd, "?lDptExp1Id", DbType.Int32, dho.DptExp1Id);
            EntityDLO.AddParameter(command, isReusingCmd, "?lDptExp2Id", DbType.Int32, dho.DptExp2Id);
            EntityDLO.AddParameter(command, isReusingCmd, "?lDptExp3Id", DbType.Int32, dho.DptExp3Id);
            EntityDLO.AddParameter(command, isReusingCmd, "?lDptAdjId", DbType.Int32, dho.DptAdjId);
            EntityDLO.AddParameter(command, isReusingCmd, "?nBRSrtBy", DbType.Int16, dho.BRSrtBy);
            EntityDLO.AddParameter(command, isReusingCmd, "?bBRDscnd", DbType.Byte, dho.BRDscnd);
            EntityDLO.AddParameter(command, isReusingCmd, "?nOStdSrt", DbType.Int16, dho.OStdSrt);
            EntityDLO.AddParameter(command, isReusingCmd, "?bOStdDsc", DbType.Byte, dho.OStdDsc);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        /// <summary>
        /// Supplies the SET values for an update of group 0, using the same names as
        /// GetUpdateColumnsForGroup. The new audit stamp values go here. The previous stamp goes to
        /// the WHERE parameters under separate Wh-prefixed names, so the two sets of names do not
        /// collide.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            // Cast to the right type to get properties.
            AccountBRInfoDHO dho = (AccountBRInfoDHO)baseDHO;
            // Increase the revision number.
            if (groupNumber == 0)
            {
                // PreIncrement runs only for group 0 and before any stamp value is read. The SET
                // parameters for dtASDate, tmASTime, sASUserId and sASOrgId therefore carry the
                // incremented stamp. For any other group the stamp is left untouched and the
                // switch below throws.
                dho.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
            case 0:
                // The parameter order mirrors the SET text. Each value is bound by name, so what
                // matters is that every ?name in GetUpdateColumnsForGroup gets exactly one
                // parameter here.
                EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctNumber);
                EntityDLO.AddParameter(command, isReusingCmd, "?lActInc1Id", DbType.Int32, dho.ActInc1Id);
                EntityDLO.AddParameter(command, isReusingCmd, "?lActInc2Id", DbType.Int32, dho.ActInc2Id);
                EntityDLO.AddParameter(command, isReusingCmd, "?lActInc3Id", DbType.Int32, dho.ActInc3Id);
                EntityDLO.AddParameter(command, isReusingCmd, "?lActExp1Id", DbType.Int32, dho.ActExp1Id);
                EntityDLO.AddParameter(command, isReusingCmd, "?lActExp2Id", DbType.Int32, dho.ActExp2Id);
                EntityDLO.AddParameter(command, isReusingCmd, "?lActExp3Id", DbType.Int32, dho.ActExp3Id);
                EntityDLO.AddParameter(command, isReusingCmd, "?lActAdjId", DbType.Int32, dho.ActAdjId);
                EntityDLO.AddParameter(command, isReusingCmd, "?sInc1Name", DbType.String, dho.Inc1Name);
                EntityDLO.AddParameter(command, isReusingCmd, "?sInc2Name", DbType.String, dho.Inc2Name);
                EntityDLO.AddParameter(command, isReusingCmd, "?sInc3Name", DbType.String, dho.Inc3Name);
                EntityDLO.AddParameter(command, isReusingCmd, "?sExp1Name", DbType.String, dho.Exp1Name);
                EntityDLO.AddParameter(command, isReusingCmd, "?sExp2Name", DbType.String, dho.Exp2Name);
                EntityDLO.AddParameter(command, isReusingCmd, "?sExp3Name", DbType.String, dho.Exp3Name);
                EntityDLO.AddParameter(command, isReusingCmd, "?sAdjName", DbType.String, dho.AdjName);
                EntityDLO.AddParameter(command, isReusingCmd, "?lDptInc1Id", DbType.Int32, dho.DptInc1Id);
                EntityDLO.AddParameter(command, isReusingCmd, "?lDptInc2Id", DbType.Int32, dho.DptInc2Id);
                EntityDLO.AddParameter(command, isReusingCmd, "?lDptInc3Id", DbType.Int32, dho.DptInc3Id);
                EntityDLO.AddParameter(command, isReusingCmd, "?lDptExp1Id", DbType.Int32, dho.DptExp1Id);
                EntityDLO.AddParameter(command, isReusingCmd, "?lDptExp2Id", DbType.Int32, dho.DptExp2Id);
                EntityDLO.AddParameter(command, isReusingCmd, "?lDptExp3Id", DbType.Int32, dho.DptExp3Id);
                EntityDLO.AddParameter(command, isReusingCmd, "?lDptAdjId", DbType.Int32, dho.DptAdjId);
                EntityDLO.AddParameter(command, isReusingCmd, "?nBRSrtBy", DbType.Int16, dho.BRSrtBy);
                EntityDLO.AddParameter(command, isReusingCmd, "?bBRDscnd", DbType.Byte, dho.BRDscnd);
                EntityDLO.AddParameter(command, isReusingCmd, "?nOStdSrt", DbType.Int16, dho.OStdSrt);
                EntityDLO.AddParameter(command, isReusingCmd, "?bOStdDsc", DbType.Byte, dho.OStdDsc);
                EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);

                break;

            default:
                // Unsupported groups fail here, after the base has already added its parameters to
                // the command.
                throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType()
                                .Name));
            }

        }

        /// <summary>
        /// Binds the WHERE placeholders from GetWhereClause. It binds the key from AcctNumber and
        /// the four stamp values from PrevAuditStamp, not from the current stamp that the SET
        /// parameters carry. It does not look at groupNumber, so the same five parameters are added
        /// for every group.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            AccountBRInfoDHO dho = (AccountBRInfoDHO)baseDHO;
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlAcctId", DbType.Int32, dho.AcctNumber);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);

        }

        /// <summary>
        /// Builds the SET list for group 0 with "column = ?column" pairs whose names match
        /// AddUpdateCommandParametersForDHO. The base text comes first, with a separator only when
        /// it is non-empty. lAcctId is also assigned its current value from AcctNumber.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string columns = base.GetUpdateColumnsForGroup(groupNumber);
            if (columns != null && columns.Length > 0)
                columns += ", ";

            switch (groupNumber)
            {
            case 0:
                columns += "lAcctId = ?lAcctId, lActInc1Id = ?lActInc1Id, lActInc2Id = ?lActInc2Id, lActInc3Id = ?lActInc3Id, lActExp1Id = ?lActExp1Id, lActExp2Id = ?lActExp2Id, lActExp3Id = ?lActExp3Id, lActAdjId = ?lActAdjId, sInc1Name = ?sInc1Name, sInc2Name = ?sInc2Name, sInc3Name = ?sInc3Name, sExp1Name = ?sExp1Name, sExp2Name = ?sExp2Name, sExp3Name = ?sExp3Name, sAdjName = ?sAdjName, lDptInc1Id = ?lDptInc1Id, lDptInc2Id = ?lDptInc2Id, lDptInc3Id = ?lDptInc3Id, lDptExp1Id = ?lDptExp1Id, lDptExp2Id = ?lDptExp2Id, lDptExp3Id = ?lDptExp3Id, lDptAdjId = ?lDptAdjId, nBRSrtBy = ?nBRSrtBy, bBRDscnd = ?bBRDscnd, nOStdSrt = ?nOStdSrt, bOStdDsc = ?bOStdDsc, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                break;

            default:
                throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }

            return columns;
        }

        /// <summary>
        /// Builds the update condition. The row must have the given lAcctId, and each stamp column
        /// must be either NULL or agree with the previous stamp. The date must differ by less than
        /// one whole day and the time by less than one whole second, measured with TIMESTAMPDIFF.
        /// For example, a previous time of 10:15:30 matches a stored 10:15:30, while a stored
        /// 10:15:31 gives a difference of 1 and the row is not matched. User and org ids must be
        /// equal or NULL.
        /// </summary>
        protected override string GetWhereClause()
        {
            string where = base.GetWhereClause();
            string addWhere = "lAcctId = ?WhlAcctId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // A null or empty base clause is replaced outright. Otherwise both parts are wrapped
            // in parentheses and joined with AND, as "(base) AND (added)", so an OR inside either
            // part cannot change how the other is grouped.
            if (where == null || where.Length == 0)
            {
                where = addWhere;
            }
            else
            {
                where = string.Format("({0}) AND ({1})", where, addWhere);
            }

            return where;
        }

        /// <summary>
        /// Creates the shared object on the first read and returns that same object on every later
        /// read.
        /// </summary>
        public static AccountBRInfoDLO Instance
        {
            get
            {
                if (s_DLO == null)
                {
                    s_DLO = new AccountBRInfoDLO();
                }
                return s_DLO;
            }
        }

    }
}
