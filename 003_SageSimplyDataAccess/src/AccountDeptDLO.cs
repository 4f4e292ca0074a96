using System;
using System.Data;
using System.Data.Common;
using System.Text;
using Sage.Simply;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data Access Object for the AccountDept class.
    /// </summary>
    public class AccountDeptDLO : SimplyDLO
    {
        // Singleton instance.
        private static AccountDeptDLO s_DLO;

        #region Constructors

        /// <summary>
        /// Protected constructor to disable default constructor.
        /// </summary>
        protected AccountDeptDLO()
            : base()
        {
        }

        #endregion // Constructors

        #region Properties

        /// <summary>
        ///  This class uses an audit stamp column.
        /// </summary>
        public override bool HasAuditStamp
        {
            // True means the revision columns below are written and checked on update.
            get { return true; }
        }

        /// <summary>
        /// The name of the AccountDept table.
        /// </summary>
        public override String TableName
        {
            get { return "tActDpt"; }
        }

        public override String PrimaryKeyColumnNames
        {
            get { return "lId"; }
        }

        public override String RevisionColumnNames
        {
            // These four columns make up the audit stamp; the update WHERE clause matches each of
            // them against the stamp read with the row.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        #endregion Properties

        #region Protected Methods

        /// <summary>
        /// Create a blank AccountDeptDHO.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new AccountDeptDHO();
        }

        /// <summary>
        /// Retrieves the key for the given record, based on column names.
        /// </summary>
        /// <param name="reader"> DataReader pointing to the AccountDept table. </param>
        /// <returns> info for a new key. </returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Reads the key as an int from column 0 of the record, with 0 when that column gives
            // no value.
            int keyValue = GetInt32(reader, 0, 0);
            KeyInfo<int> key = new KeyInfo<int>(keyValue);
            return key;
        }

        /// <summary>
        /// Provides the next ID for the DHO to use.
        /// </summary>
        /// <param name="dho"> AccountDeptDHO in use. </param>
        /// <param name="nextID"> The next available ID. </param>
        protected override void AssignNextPID(EntityDHO dho, int nextID)
        {
            AccountDeptDHO accountDeptDHO = (AccountDeptDHO)dho;
            // Called with the next available ID so that a new department has its key before the
            // insert parameters are built.
            accountDeptDHO.ID = nextID;
        }

        /// <summary>
        /// Provides the corresponding string value to the given enumeration value.
        /// </summary>
        /// <param name="value"> The enumeration value to convert to a string. </param>
        /// <returns> The enumeration converted to a string. </returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Stays null for any property not listed, so callers get null rather than an exception
            // for an unknown property.
            string strValue = null;
            AccountDeptProperty enumValue = (AccountDeptProperty)value;
            switch (enumValue)
            {
                case AccountDeptProperty.Active:
                {
                    strValue = "bActive";
                    break;
                }
                case AccountDeptProperty.AuditStamp_Date:
                {
                    strValue = "dtASDate";
                    break;
                }
                case AccountDeptProperty.AuditStamp_Time:
                {
                    strValue = "tmASTime";
                    break;
                }
                case AccountDeptProperty.AuditStamp_UserId:
                {
                    strValue = "sASUserId";
                    break;
                }
                case AccountDeptProperty.AuditStamp_OrgId:
                {
                    strValue = "sASOrgId";
                    break;
                }
                case AccountDeptProperty.DeptCode:
                {
                    strValue = "sDeptCode";
                    break;
                }
                case AccountDeptProperty.DeptDesc:
                {
                    strValue = "sDeptDesc";
                    break;
                }
                case AccountDeptProperty.DeptDescF:
                {
                    strValue = "sDeptDescF";
                    break;
                }
                case AccountDeptProperty.ID:
                {
                    // ID maps to the primary key column, the same name PrimaryKeyColumnNames
                    // returns.
                    strValue = "lId";
                    break;
                }
                default:
                {
                    break;
                }
            }
            return strValue;
        }

        /// <summary>
        /// Appends a database parameter for the given value and parameter name to the given Command.
        /// </summary>
        /// <param name="command"> The DbCommand to which the parameter should be added. </param>
        /// <param name="parameterName"> The database column name for the parameter. </param>
        /// <param name="sortOrder"> The property and order specifier. </param>
        /// <param name="dho"> The AccountDeptDHO value to add as a parameter. </param>
        /// <returns> Returns a DbDataParameter for the command. </returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            AccountDeptDHO accountDeptDHO = (AccountDeptDHO)dho;
            // The parameter is created by the command itself, so its type fits the provider in
            // use.
            IDbDataParameter param = command.CreateParameter();
            AccountDeptProperty enumValue = (AccountDeptProperty)sortOrder.Property;
            switch (enumValue)
            {
                case AccountDeptProperty.Active:
                    param.Value = accountDeptDHO.Active;
                    // The bool is passed with a Byte type, to match the byte that
                    // FillDHOFromReader reads back from bActive.
                    param.DbType = DbType.Byte;
                    break;
                case AccountDeptProperty.AuditStamp_Date:
                    param.Value = accountDeptDHO.AuditStamp.Date;
                    param.DbType = DbType.DateTime;
                    break;
                case AccountDeptProperty.AuditStamp_Time:
                    param.Value = accountDeptDHO.AuditStamp.Time;
                    param.DbType = DbType.DateTime;
                    break;
                case AccountDeptProperty.AuditStamp_UserId:
                    param.Value = accountDeptDHO.AuditStamp.UserId;
                    param.DbType = DbType.String;
                    // Size is taken from the current string length, so a null value here throws
                    // before the parameter is added.
                    param.Size = accountDeptDHO.AuditStamp.UserId.Length;
                    break;
                case AccountDeptProperty.AuditStamp_OrgId:
                    param.Value = accountDeptDHO.AuditStamp.OrgId;
                    param.DbType = DbType.String;
                    param.Size = accountDeptDHO.AuditStamp.OrgId.Length;
                    break;
                case AccountDeptProperty.DeptCode:
                    param.Value = accountDeptDHO.DeptCode;
                    param.DbType = DbType.String;
                    // Size equals the value's length; for example, a code of "ADM" gives Size 3.
                    param.Size = accountDeptDHO.DeptCode.Length;
                    break;
                case AccountDeptProperty.DeptDesc:
                    param.Value = accountDeptDHO.DeptDesc;
                    param.DbType = DbType.String;
                    param.Size = accountDeptDHO.DeptDesc.Length;
                    break;
                case AccountDeptProperty.DeptDescF:
                    param.Value = accountDeptDHO.DeptDescF;
                    param.DbType = DbType.String;
                    param.Size = accountDeptDHO.DeptDescF.Length;
                    break;
                case AccountDeptProperty.ID:
                    param.Value = accountDeptDHO.ID;
                    param.DbType = DbType.Int32;
                    break;
                default:
                    // Unlike ColumnNameFromEnum, an unknown property here throws instead of
                    // yielding null.
                    throw new InvalidCastException("Unknown property given.");
            }
            param.ParameterName = parameterName;
            command.Parameters.Add(param);
            return param;
        }

        /// <summary>
        /// Provides the column names of the primary keys in the AccountDept
        /// table related to the given key info.
        /// </summary>
        /// <param name="key"> The key info for the particular primary key in use. </param>
        /// <returns> A string containing all column names affected. </returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] primaryKeys = null;
            // Only int keys are accepted, matching the KeyInfo<int> that Key and GetKeyFromReader
            // build.
            if (key is KeyInfo<int>)
            {
                primaryKeys = new string[] { "lId" };
            }
            else
            {
                Log.Error(LogCategory.Dev, "Bad key type given for AccountDept");
                throw new ArgumentException("Unknown key type", "key");
            }
            return primaryKeys;
        }

        /// <summary>
        /// Fills the AccountDeptDHO with the contents of the reader, starting at
        /// the given offset.
        /// </summary>
        /// <param name="groupNumber"> The group number to fill. </param>
        /// <param name="reader"> The IDataRecord to get the values from. </param>
        /// <param name="baseDHO"> The EntityDHO to fill. </param>
        /// <param name="currentColumn"> The current column offset into the reader. </param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord reader, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base fills its own columns first and advances currentColumn past them, so this
            // group starts right after them.
            base.FillDHOFromReader(groupNumber, reader, baseDHO, ref currentColumn);
            AccountDeptDHO dho = ((AccountDeptDHO)(baseDHO));
            switch (groupNumber)
            {
                case 0:
                    // These reads must follow the exact column order of group 0 in
                    // SelectFieldsForGroup; reordering either list shifts every value into the
                    // wrong field.
                    dho.Active = GetBooleanByte(reader, currentColumn++, false);
                    // Date and time are read as nullable values because the WHERE clause also
                    // accepts rows where these columns are NULL.
                    dho.AuditStamp.Date = GetNullableDateTime(reader, currentColumn++);
                    dho.AuditStamp.Time = GetNullableDateTime(reader, currentColumn++);
                    dho.AuditStamp.UserId = GetString(reader, currentColumn++, String.Empty);
                    dho.AuditStamp.OrgId = GetString(reader, currentColumn++, String.Empty);
                    dho.DeptCode = GetString(reader, currentColumn++, String.Empty);
                    dho.DeptDesc = GetString(reader, currentColumn++, String.Empty);
                    dho.DeptDescF = GetString(reader, currentColumn++, String.Empty);
                    dho.ID = GetInt32(reader, currentColumn++, 0);
                    // Marked unchanged after loading so that filling from the database does not
                    // count as an edit.
                    dho.IsUnchanged = true;
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Returns the columns that should be used to load the
        /// AccountDeptDHO based on bit flags.
        /// </summary>
        /// <param name="groupNumber"> The group number to retrieve. </param>
        /// <returns> Any the groups in the given flag. </returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base columns come first, and a comma joins them only when the base returned any, so
            // the list never starts with a comma.
            string columns = base.SelectFieldsForGroup(groupNumber);
            if (!(((columns == null)
                        || (columns.Length == 0))))
            {
                columns = (columns + ", ");
            }
            switch (groupNumber)
            {
                case 0:
                    // This order is the read order for FillDHOFromReader; keep the two in step.
                    columns = (columns + "bActive, dtASDate, tmASTime, sASUserId, sASOrgId, sDeptCode, sDeptDesc, sDeptDescF, lId");
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return columns;
        }

        /// <summary>
        /// Creates the column names and parameter string for the DHO.
        /// </summary>
        /// <param name="columnNames"> The column names to turn into a string. </param>
        /// <param name="paramStr"> The parameters to turn into a string. </param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // The separator is added only if the base already wrote columns, so an empty base
            // yields no leading comma.
            base.GetInsertColumns(columnNames, paramStr);
            if (!(((columnNames == null)
                        || (columnNames.Length == 0))))
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            // Both lists must stay paired entry by entry: the n-th column takes the n-th
            // parameter, and each parameter name must match one added in
            // AddInsertCommandParametersForDHO.
            columnNames.Append("lId, sDeptCode, sDeptDesc, bActive, sDeptDescF, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append("?lId, ?sDeptCode, ?sDeptDesc, ?bActive, ?sDeptDescF, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Adds the parameter values to the command object.
        /// </summary>
        /// <param name="baseDHO"> The AccountDeptDHO to get. </param>
        /// <param name="command"> The insert command to add the parameters to. </param>
        /// <param name="dbOperation"> The DbOperationContext </param>
        /// <param name="isReusingCmd"> Indicates whether the command is reused. </param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            AccountDeptDHO dho = ((AccountDeptDHO)(baseDHO));
            // The stamp is advanced before its values are read, so the inserted row carries the
            // new stamp.
            dho.AuditStamp.PreIncrement();
            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
            AddParameter(command, isReusingCmd, "?sDeptCode", DbType.String, dho.DeptCode);
            AddParameter(command, isReusingCmd, "?sDeptDesc", DbType.String, dho.DeptDesc);
            // Active is passed with a Byte type, the same as in AppendValueParameter.
            AddParameter(command, isReusingCmd, "?bActive", DbType.Byte, dho.Active);
            AddParameter(command, isReusingCmd, "?sDeptDescF", DbType.String, dho.DeptDescF);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        /// <summary>
        /// Adds the changed parameter values to the command object.
        /// </summary>
        /// <param name="groupNumber"> The group number to update. </param>
        /// <param name="baseDHO"> The AccountDeptDHO to get. </param>
        /// <param name="command"> The update command to add the parameters to. </param>
        /// <param name="dbOperation"> The DbOperationContext </param>
        /// <param name="isReusingCmd"> Indicates whether the command is reused. </param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            AccountDeptDHO dho = ((AccountDeptDHO)(baseDHO));
            if ((groupNumber == 0))
            {
                // Advancing the stamp first means the SET values carry the new stamp, while the
                // WHERE parameters use PrevAuditStamp, the stamp the row was read with.
                dho.AuditStamp.PreIncrement();
            }
            switch (groupNumber)
            {
                case 0:
                    // The parameter names must match the placeholders in GetUpdateColumnsForGroup.
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
                    AddParameter(command, isReusingCmd, "?sDeptCode", DbType.String, dho.DeptCode);
                    AddParameter(command, isReusingCmd, "?sDeptDesc", DbType.String, dho.DeptDesc);
                    AddParameter(command, isReusingCmd, "?bActive", DbType.Byte, dho.Active);
                    AddParameter(command, isReusingCmd, "?sDeptDescF", DbType.String, dho.DeptDescF);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Adds the where clause parameter values to the command object.
        /// </summary>
        /// <param name="groupNumber"> The group number to update. </param>
        /// <param name="baseDHO"> The AccountDeptDHO to get. </param>
        /// <param name="command"> The update command to add the parameters to. </param>
        /// <param name="dbOperation"> The DbOperationContext </param>
        /// <param name="isReusingCmd"> Indicates whether the command is reused. </param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            AccountDeptDHO dho = ((AccountDeptDHO)(baseDHO));
            // The Wh prefix keeps these WHERE values apart from the SET parameters of the same
            // columns in one command.
            AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID);
            // The previous stamp is used here; the new one written by the SET would not match the
            // stored row.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Get the columns that are updated from the groups.
        /// </summary>
        /// <param name="groupNumber"> The group number to retrieve. </param>
        /// <returns> The update clause for this AccountDeptDHO. </returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string updateColumns = base.GetUpdateColumnsForGroup(groupNumber);
            if (!(((updateColumns == null)
                        || (updateColumns.Length == 0))))
            {
                updateColumns = (updateColumns + ", ");
            }
            switch (groupNumber)
            {
                case 0:
                    // lId is also set, to the same ID that the WHERE clause matches on.
                    updateColumns = (updateColumns + "lId = ?lId, sDeptCode = ?sDeptCode, sDeptDesc = ?sDeptDesc, bActive = ?bActive, sDeptDescF = ?sDeptDescF, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId");
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return updateColumns;
        }

        /// <summary>
        /// Gets the where clause for the UPDATE statement. Since this information does not change per DHO or Update
        /// command, it can be safely cached. If the AccountDeptDLO's definition of the WHERE clause ever changes,
        /// this clause will need to be updated (or the caching must only take place while in a single stack declaration)
        /// </summary>
        /// <returns> Returns a string containing the UPDATE WHERE clause. </returns>
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            // The row is updated only when its stored stamp still equals the one read with it.
            // Date is compared by whole days and time by whole seconds, so values differing only
            // within a second still match. A NULL stamp column matches anything, so rows without a
            // stamp are never blocked. When another user has changed the row meanwhile, no row
            // matches and the update affects nothing.
            string myClause = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            if (((whereClause == null)
                        || (whereClause.Length == 0)))
            {
                whereClause = myClause;
            }
            else
            {
                // The base condition and this one are each bracketed, so an OR inside either one
                // cannot bind across the AND.
                whereClause = string.Format("({0}) AND ({1})", whereClause, myClause);
            }
            return whereClause;
        }

        #endregion Protected Methods

        #region Singleton Instance

        /// <summary>
        /// Returns an instance of the AccountDeptDLO.
        /// </summary>
        public static AccountDeptDLO Instance
        {
            get
            {
                // The instance is created on first use and the same one is returned afterwards.
                if ((s_DLO == null))
                {
                    s_DLO = new AccountDeptDLO();
                }
                return s_DLO;
            }
        }

        #endregion // Singleton Instance
    }
}
