/*
 * Maps tax code records between the tTaxCode table and TaxCodeDHO objects by overriding SimplyDLO
 * hooks. Reads pair SelectFieldsForGroup, which names the columns, with FillDHOFromReader, which
 * consumes them in the same order. Inserts pair the column and placeholder lists of
 * GetInsertColumns with the parameters added in AddInsertCommandParametersForDHO. Updates combine
 * the SET list from GetUpdateColumnsForGroup and the WHERE text from GetWhereClause, whose
 * placeholders are filled by AddUpdateCommandParametersForDHO and AddUpdateWhereParametersForDHO.
 * Only data group 0 exists, and any other group number throws; one shared instance is reached
 * through Instance.
 */
using System;
using System.Data;
using System.Text;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;


namespace Sage.Simply.DataAccess
{

    /// <summary>
    /// Used to access the data for the TaxCode object (tTaxCode).
    /// </summary>
    public class TaxCodeDLO : SimplyDLO
    {
        #region Bootstrapping

        /// <summary>
        /// Holds the single instance that Instance creates on first access and returns afterwards.
        /// </summary>
        static TaxCodeDLO s_DLO;

        /// <summary>
        /// Constructor.
        /// </summary>
        protected TaxCodeDLO()
        {
        }

        #endregion

        #region DLO Defined Methods

        // Sets up properties on the DLO to let everyone know what the table/index 
        // structure is like.
        public override bool HasAuditStamp
        {
            // True because the table carries the four audit-stamp columns named in
            // RevisionColumnNames, which are written on every insert and update and checked in
            // GetWhereClause.
            get { return true; }
        }

        // Set up names of tables
        public override string TableName
        {
            get { return "tTaxCode"; }
        }

        /// <summary>
        /// Composite key of id plus first revision, in the same order that GetKeyFromReader reads
        /// by position and LookupKeyColumnNames returns.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return "lId, lFirstRev"; }
        }

        /// <summary>
        /// The same four audit columns appear in the insert list, the update SET list and the
        /// concurrency tests of GetWhereClause.
        /// </summary>
        public override string RevisionColumnNames
        {
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        /// <summary>
        /// Creates the empty object that FillDHOFromReader casts to TaxCodeDHO, so it must stay
        /// that type.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new TaxCodeDHO();
        }
        #endregion

        #region Implemented Protected and Public Methods

        /// <summary>
        /// Reads the key by position, so the record must have lId at index 0 and lFirstRev at index
        /// 1; 0 is passed as the fallback value for each read.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Read the data from the reader
            int ID = GetInt32(reader, 0, 0);
            // For example, a row starting (7, 3) yields TaxCodeKey(7, 3).
            int firstRevision = GetInt32(reader, 1, 0);

            // LookupKeyColumnNames accepts only this exact KeyInfo<KeyInfoWrapper.TaxCodeKey>
            // type, so both must change together.
            return new KeyInfo<KeyInfoWrapper.TaxCodeKey>(new KeyInfoWrapper.TaxCodeKey(ID, firstRevision));
        }

        /// <summary>
        /// This method returns the column name that matches the given value of the
        /// enumeration defined on the DHO.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string columnName = null;
            // Unboxing the Enum to TaxCodeProperty throws InvalidCastException when a different
            // enum type is passed.
            TaxCodeProperty defEnum = (TaxCodeProperty)value;
            switch (defEnum)
            {
                case TaxCodeProperty.ID:
                    columnName = "lId";
                    break;

                case TaxCodeProperty.Code:
                    columnName = "sCode";
                    break;

                case TaxCodeProperty.Description:
                    columnName = "sDesc";
                    break;

                case TaxCodeProperty.Used:
                    columnName = "bUsed";
                    break;

                case TaxCodeProperty.Hidden:
                    columnName = "bHidden";
                    break;

                case TaxCodeProperty.FirstRev:
                    columnName = "lFirstRev";
                    break;

                case TaxCodeProperty.LastRev:
                    columnName = "lLastRev";
                    break;

                case TaxCodeProperty.UseInFlag:
                    columnName = "lUseInFlag";
                    break;

                case TaxCodeProperty.LineNum:
                    columnName = "nLineNum";
                    break;

                case TaxCodeProperty.DescF:
                    columnName = "sDescF";
                    break;

                case TaxCodeProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;

                case TaxCodeProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;

                case TaxCodeProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;

                case TaxCodeProperty.AuditStamp_OrgId:
                    columnName = "sASOrgId";
                    break;
            }
            // Stays null for any TaxCodeProperty member that has no case above, whereas
            // AppendValueParameter throws for an unknown member.
            return columnName;
        }

        /// <summary>
        /// Builds one parameter for the property named by sortOrder, with its value taken from dho,
        /// adds it to command under parameterName and also returns it to the caller.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // Get the parameter for updating the database
            TaxCodeDHO data = (TaxCodeDHO)dho;
            IDbDataParameter parameterValue = command.CreateParameter();
            switch ((TaxCodeProperty)sortOrder.Property)
            {
                case TaxCodeProperty.ID:
                    parameterValue.Value = data.ID;
                    parameterValue.DbType = DbType.Int32;
                    break;
                case TaxCodeProperty.Code:
                    parameterValue.Value = data.Code;
                    parameterValue.DbType = DbType.String;
                    // String parameters get a Size equal to the current value's length; a Code of
                    // "GST" gives Size 3.
                    parameterValue.Size = data.Code.Length;
                    break;
                case TaxCodeProperty.Description:
                    parameterValue.Value = data.Description;
                    parameterValue.DbType = DbType.String;
                    parameterValue.Size = data.Description.Length;
                    break;
                case TaxCodeProperty.Used:
                    parameterValue.Value = data.Used;
                    // The boolean flag is bound with DbType.Byte, matching the byte column that
                    // FillDHOFromReader reads back through GetBooleanByte.
                    parameterValue.DbType = DbType.Byte;
                    break;
                case TaxCodeProperty.Hidden:
                    parameterValue.Value = data.Hidden;
                    parameterValue.DbType = DbType.Byte;
                    break;
                case TaxCodeProperty.FirstRev:
                    parameterValue.Value = data.FirstRev;
                    parameterValue.DbType = DbType.Int32;
                    break;
                case TaxCodeProperty.LastRev:
                    parameterValue.Value = data.LastRev;
                    parameterValue.DbType = DbType.Int32;
                    break;
                case TaxCodeProperty.UseInFlag:
                    parameterValue.Value = data.UseInFlag;
                    parameterValue.DbType = DbType.Int32;
                    break;
                case TaxCodeProperty.LineNum:
                    parameterValue.Value = data.LineNum;
                    parameterValue.DbType = DbType.Int16;
                    break;
                case TaxCodeProperty.DescF:
                    parameterValue.Value = data.DescF;
                    parameterValue.DbType = DbType.String;
                    parameterValue.Size = data.DescF.Length;
                    break;
                case TaxCodeProperty.AuditStamp_Date:
                    // Date and time of the audit stamp live in two separate columns, both bound as
                    // DateTime.
                    parameterValue.Value = data.AuditStamp.Date;
                    parameterValue.DbType = DbType.DateTime;
                    break;
                case TaxCodeProperty.AuditStamp_Time:
                    parameterValue.Value = data.AuditStamp.Time;
                    parameterValue.DbType = DbType.DateTime;
                    break;
                case TaxCodeProperty.AuditStamp_UserId:
                    parameterValue.Value = data.AuditStamp.UserId;
                    parameterValue.DbType = DbType.String;
                    parameterValue.Size = data.AuditStamp.UserId.Length;
                    break;
                case TaxCodeProperty.AuditStamp_OrgId:
                    parameterValue.Value = data.AuditStamp.OrgId;
                    parameterValue.DbType = DbType.String;
                    parameterValue.Size = data.AuditStamp.OrgId.Length;
                    break;
                default:
                    // Any property without a case stops here instead of adding an untyped
                    // parameter.
                    throw new System.InvalidCastException("Unknown property given.");
            }
            // The name is set once after the switch, so every case shares it.
            parameterValue.ParameterName = parameterName;
            command.Parameters.Add(parameterValue);
            return parameterValue;
        }

        /// <summary>
        ///  Returns an array of strings corresponding to the columns in the Key. These columns are used then for search criteria.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columns = null;
            // Only the tax code key wrapper is accepted; the returned column order matches
            // PrimaryKeyColumnNames.
            if (key is KeyInfo<KeyInfoWrapper.TaxCodeKey>)
            {
                columns = new string[] { "lId", "lFirstRev" };
            }
            else
            {
                // The error is logged before the exception is thrown, so the failure is recorded
                // even if a caller catches it.
                Log.Error(LogCategory.None, "Bad key type given for TaxCode");
                throw new ArgumentException("Unknown key type", "key");
            }
            return columns;
        }

        /// <summary>
        /// The base fills its own columns first and advances currentColumn past them; this method
        /// then reads 14 more in the order of SelectFieldsForGroup group 0. If the base consumed 2
        /// columns, reading starts at index 2 and currentColumn ends at 16.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            TaxCodeDHO data = (TaxCodeDHO)baseDHO;
            switch (groupNumber)
            {
                case 0:
                    data.ID = GetInt32(record, currentColumn++, 0);
                    data.Code = GetString(record, currentColumn++, String.Empty);
                    data.Description = GetString(record, currentColumn++, String.Empty);
                    data.Used = GetBooleanByte(record, currentColumn++, false);
                    data.Hidden = GetBooleanByte(record, currentColumn++, false);
                    data.FirstRev = GetInt32(record, currentColumn++, 0);
                    data.LastRev = GetInt32(record, currentColumn++, 0);
                    // This read passes no fallback value, unlike the others, and the integer is
                    // cast to TAX_USE.
                    data.UseInFlag = (TAX_USE)GetInt32(record, currentColumn++);
                    data.LineNum = GetInt16(record, currentColumn++, 0);
                    data.DescF = GetString(record, currentColumn++, String.Empty);
                    // The audit date and time are read as nullable values, so a NULL column stays
                    // null instead of becoming a default date.
                    data.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    data.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    data.AuditStamp.UserId = GetString(record, currentColumn++, String.Empty);
                    data.AuditStamp.OrgId = GetString(record, currentColumn++, String.Empty);
                    // Marks the freshly loaded object as matching the database row.
                    data.IsUnchanged = true;

                    break;
                default:
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));

            }
        }

        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base columns come first, to line up with FillDHOFromReader calling the base before
            // its own reads.
            string columns = base.SelectFieldsForGroup(groupNumber);

            // The separator is added only when the base returned columns: an empty base gives
            // "lId, sCode, ...", and a base of "x" gives "x, lId, sCode, ...".
            if (columns != null && columns.Length > 0)
                columns += ", ";

            switch (groupNumber)
            {
                // Retrieve the primary information about this record
                case 0:
                    // The embedded line break and spaces are only whitespace in the SQL text; the
                    // column order must match the reads in FillDHOFromReader one for one.
                    columns += "lId, sCode, sDesc, bUsed, bHidden, lFirstRev, lLastRev, lUseInFlag, nLineNum, sDescF, dtASDate, \r\n                        tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));

            }
            return columns;
        }


        /// <summary>
        /// This generates the SQL and appends it to the given StringBuilders in order to insert the data on the server.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            // Both builders get a separator only when the base wrote columns, which keeps the
            // column list and the placeholder list the same length.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("lId, sCode, sDesc, bUsed, bHidden, lFirstRev, lLastRev, lUseInFlag, nLineNum, sDescF, dtASDate, tmASTime, sASUserId, sASOrgId");
            // Each placeholder is "?" plus its column name and must match a parameter name added
            // in AddInsertCommandParametersForDHO.
            paramStr.Append("?lId, ?sCode, ?sDesc, ?bUsed, ?bHidden, ?lFirstRev, ?lLastRev, ?lUseInFlag, ?nLineNum, ?sDescF, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            // Cast the base to the correct type
            TaxCodeDHO data = (TaxCodeDHO)baseDHO;
            // PreIncrement is called before any parameter is built, so the audit values bound
            // below are those present after it runs.
            data.AuditStamp.PreIncrement();

            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, data.ID);
            AddParameter(command, isReusingCmd, "?sCode", DbType.String, data.Code);
            AddParameter(command, isReusingCmd, "?sDesc", DbType.String, data.Description);
            AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, data.Used);
            AddParameter(command, isReusingCmd, "?bHidden", DbType.Byte, data.Hidden);
            AddParameter(command, isReusingCmd, "?lFirstRev", DbType.Int32, data.FirstRev);
            AddParameter(command, isReusingCmd, "?lLastRev", DbType.Int32, data.LastRev);
            // The enum is cast to int so the value bound matches DbType.Int32.
            AddParameter(command, isReusingCmd, "?lUseInFlag", DbType.Int32, (int)data.UseInFlag);
            AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, data.LineNum);
            AddParameter(command, isReusingCmd, "?sDescF", DbType.String, data.DescF);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, data.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, data.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, data.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, data.AuditStamp.OrgId);
        }

        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            // Cast the base to the correct type
            TaxCodeDHO data = (TaxCodeDHO)baseDHO;

            // Note this parameter definition must match the column name from GetUpdateColumnsForGroup.

            //Only update Audit Stamp on commit main group
            if (groupNumber == 0)
            {
                // Runs only for group 0, the one group that passes the switch below, so the stamp
                // is advanced once per successful update build.
                data.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case 0:
                    // Names must equal the placeholders in GetUpdateColumnsForGroup, since both
                    // are used in the same command.
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, data.ID);
                    AddParameter(command, isReusingCmd, "?sCode", DbType.String, data.Code);
                    AddParameter(command, isReusingCmd, "?sDesc", DbType.String, data.Description);
                    AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, data.Used);
                    AddParameter(command, isReusingCmd, "?bHidden", DbType.Byte, data.Hidden);
                    AddParameter(command, isReusingCmd, "?lFirstRev", DbType.Int32, data.FirstRev);
                    AddParameter(command, isReusingCmd, "?lLastRev", DbType.Int32, data.LastRev);
                    AddParameter(command, isReusingCmd, "?lUseInFlag", DbType.Int32, (int)data.UseInFlag);
                    AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, data.LineNum);
                    AddParameter(command, isReusingCmd, "?sDescF", DbType.String, data.DescF);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, data.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, data.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, data.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, data.AuditStamp.OrgId);

                    break;
                default:
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));

            }

        }

        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The "Wh" prefix keeps these names apart from the SET parameters that share the same
            // column names in one UPDATE command.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            // Cast the base to the correct type
            TaxCodeDHO data = (TaxCodeDHO)baseDHO;

            //The parameter name defined here must only differ from the actual column name
            //by whatever is added in GetWhereClause below.
            AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, data.ID);
            AddParameter(command, isReusingCmd, "?WhlFirstRev", DbType.Int32, data.FirstRev);
            // Audit values here come from AuditStamp.PrevAuditStamp, not from the current stamp
            // that the SET list writes.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, data.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, data.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, data.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, data.AuditStamp.PrevAuditStamp.OrgId);
        }

        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {

            //Note: these columns must match the update parameters defined above in AddUpdateCommandParametersForDHO

            string columns = base.GetUpdateColumnsForGroup(groupNumber);
            // Same joining rule as SelectFieldsForGroup: ", " only after a non-empty base list.
            if (columns != null && columns.Length > 0)
                columns += ", ";

            switch (groupNumber)
            {
                // Update the primary information about this record
                case 0:
                    // Each column is assigned from its same-named placeholder, which
                    // AddUpdateCommandParametersForDHO supplies for group 0.
                    columns += "lId = ?lId, sCode = ?sCode, sDesc = ?sDesc, bUsed = ?bUsed, bHidden = ?bHidden, lFirstRev = ?lFirstRev, lLastRev = ?lLastRev, lUseInFlag = ?lUseInFlag, nLineNum = ?nLineNum, sDescF = ?sDescF, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));

            }
            return columns;
        }

        protected override string GetWhereClause()
        {
            string clause = base.GetWhereClause();

            //Note: these where clauses must match the where parameters defined above in AddUpdateWhereParametersForDHO
            string extraClause = "lId = ?WhlId AND lFirstRev = ?WhlFirstRev AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            // With an empty base clause the tax code clause is used alone; otherwise both are
            // parenthesised and joined with AND, so a base of "a OR b" becomes "(a OR b) AND (lId
            // = ...)" and the OR cannot bind across.
            if (clause == null || clause.Length == 0)
                clause = extraClause;
            else
                clause = String.Format("({0}) AND ({1})", clause, extraClause);
            return clause;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Hides the base Instance with a typed one; the first call constructs the shared object
        /// and later calls return it.
        /// </summary>
        public new static TaxCodeDLO Instance
        {
            get
            {
                if (s_DLO == null)
                    s_DLO = new TaxCodeDLO();
                return s_DLO;
            }
        }
        #endregion
    }
}
