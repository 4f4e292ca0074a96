using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;


namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// DataLayerObject for account budgets.
    /// </summary>
    public class AccountBudgetDLO : SimplyDLO
    {
        /// <summary>
        /// The constructor is protected so callers go through Instance.
        /// </summary>
        protected AccountBudgetDLO() { }  // Protected constructor: singleton

        #region Database methods

        public override bool HasAuditStamp
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the table name for AccountBudgets.
        /// </summary>
        public override string TableName
        {
            get { return "tBgtAct"; }
        }


        /// <summary>
        /// Gets the column name of the primary key.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            // The key is the account and department pair. Each combination holds one row of
            // thirteen periods.
            get { return "lAcctId, lDeptId"; }
        }


        /// <summary>
        /// Gets the column names of the revision columns.
        /// </summary>
        public override string RevisionColumnNames
        {
            // These are the same four columns the update WHERE clause checks for concurrent
            // changes.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }


        /// <summary>
        /// Creates the DHO for the derived class.
        /// </summary>
        /// <returns>Derived class's DHO</returns>
        public override EntityDHO CreateDHO()
        {
            return new AccountBudgetDHO();
        }

        /// <summary>
        /// Builds a key from a reader
        /// </summary>
        /// <param name="reader">the data reader</param>
        /// <returns>the key</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // The key columns are read by ordinal 0 and 1, so any select feeding this reader must
            // start with lAcctId then lDeptId. NULL reads as 0.
            int id1 = GetInt32(reader, 0, 0);
            int id2 = GetInt32(reader, 1, 0);

            return new KeyInfo<BgtActKey>(new BgtActKey(id1, id2));
        }


        /// <summary>
        /// Gets the column name from the enum.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>the column name</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string columnName = null;
            switch ((AccountBudgetProperty)value)
            {
                case AccountBudgetProperty.AcctNum: columnName = "lAcctId"; break;
                case AccountBudgetProperty.AuditStamp_Date: columnName = "dtASDate"; break;
                case AccountBudgetProperty.AuditStamp_Time: columnName = "tmASTime"; break;
                case AccountBudgetProperty.AuditStamp_UserId: columnName = "sASUserId"; break;
                case AccountBudgetProperty.AuditStamp_OrgId: columnName = "sASOrgId"; break;
                case AccountBudgetProperty.DeptId: columnName = "lDeptId"; break;
                case AccountBudgetProperty.Period1: columnName = "dPeriod1"; break;
                case AccountBudgetProperty.Period10: columnName = "dPeriod10"; break;
                case AccountBudgetProperty.Period11: columnName = "dPeriod11"; break;
                case AccountBudgetProperty.Period12: columnName = "dPeriod12"; break;
                case AccountBudgetProperty.Period13: columnName = "dPeriod13"; break;
                case AccountBudgetProperty.Period2: columnName = "dPeriod2"; break;
                case AccountBudgetProperty.Period3: columnName = "dPeriod3"; break;
                case AccountBudgetProperty.Period4: columnName = "dPeriod4"; break;
                case AccountBudgetProperty.Period5: columnName = "dPeriod5"; break;
                case AccountBudgetProperty.Period6: columnName = "dPeriod6"; break;
                case AccountBudgetProperty.Period7: columnName = "dPeriod7"; break;
                case AccountBudgetProperty.Period8: columnName = "dPeriod8"; break;
                case AccountBudgetProperty.Period9: columnName = "dPeriod9"; break;
                // An unmapped property yields null rather than an exception.
                default: break;
            }
            return columnName;
        }


        /// <summary>
        /// Appends the Value parameter to the command.  It is the responsibility of the caller to ensure that the
        /// "sortOrder.Property object is an acceptable enum to the derived class.  It is also the called responsibility
        /// to make sure that all derived classes implement this function.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="sortOrder">The sort order.</param>
        /// <param name="dho">the DHO to try to find the value in</param>
        /// <returns>the parameter</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The cast throws InvalidCastException if the caller passes a DHO of another type.
            AccountBudgetDHO accountBudgetDHO = (AccountBudgetDHO)dho;
            IDbDataParameter param = command.CreateParameter();

            switch ((AccountBudgetProperty)sortOrder.Property)
            {
                case AccountBudgetProperty.AcctNum: param.Value = accountBudgetDHO.AcctNum; param.DbType = DbType.Int32; break;
                case AccountBudgetProperty.AuditStamp_Date: param.Value = accountBudgetDHO.AuditStamp.Date; param.DbType = DbType.DateTime; break;
                case AccountBudgetProperty.AuditStamp_Time: param.Value = accountBudgetDHO.AuditStamp.Time; param.DbType = DbType.DateTime; break;
                // Size is taken from the string length, so UserId must be non-null here. The same
                // holds for OrgId on the next line.
                case AccountBudgetProperty.AuditStamp_UserId: param.Value = accountBudgetDHO.AuditStamp.UserId; param.DbType = DbType.String; param.Size = accountBudgetDHO.AuditStamp.UserId.Length;break;
                case AccountBudgetProperty.AuditStamp_OrgId: param.Value = accountBudgetDHO.AuditStamp.OrgId; param.DbType = DbType.String; param.Size = accountBudgetDHO.AuditStamp.OrgId.Length; break;
                case AccountBudgetProperty.DeptId: param.Value = accountBudgetDHO.DeptId; param.DbType = DbType.Int32; break;
                case AccountBudgetProperty.Period1: param.Value = accountBudgetDHO.Period1; param.DbType = DbType.Double; break;
                case AccountBudgetProperty.Period10: param.Value = accountBudgetDHO.Period10; param.DbType = DbType.Double; break;
                case AccountBudgetProperty.Period11: param.Value = accountBudgetDHO.Period11; param.DbType = DbType.Double; break;
                case AccountBudgetProperty.Period12: param.Value = accountBudgetDHO.Period12; param.DbType = DbType.Double; break;
                case AccountBudgetProperty.Period13: param.Value = accountBudgetDHO.Period13; param.DbType = DbType.Double; break;
                case AccountBudgetProperty.Period2: param.Value = accountBudgetDHO.Period2; param.DbType = DbType.Double; break;
                case AccountBudgetProperty.Period3: param.Value = accountBudgetDHO.Period3; param.DbType = DbType.Double; break;
                case AccountBudgetProperty.Period4: param.Value = accountBudgetDHO.Period4; param.DbType = DbType.Double; break;
                case AccountBudgetProperty.Period5: param.Value = accountBudgetDHO.Period5; param.DbType = DbType.Double; break;
                case AccountBudgetProperty.Period6: param.Value = accountBudgetDHO.Period6; param.DbType = DbType.Double; break;
                case AccountBudgetProperty.Period7: param.Value = accountBudgetDHO.Period7; param.DbType = DbType.Double; break;
                case AccountBudgetProperty.Period8: param.Value = accountBudgetDHO.Period8; param.DbType = DbType.Double; break;
                case AccountBudgetProperty.Period9: param.Value = accountBudgetDHO.Period9; param.DbType = DbType.Double; break;

                default:
                    // Only AccountBudgetProperty values are accepted. A cast enum of another type
                    // that lands outside these cases ends here.
                    throw new InvalidCastException("Unknown property given.");
            }

            // Add the parameter.
            param.ParameterName = parameterName;
            command.Parameters.Add(param);
            return param;
        }


        /// <summary>
        /// Gets list of column names belonging to the given key. Used for lookups.
        /// </summary>
        /// <param name="key">the key</param>
        /// <returns>a list of the key columns names</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnNames = null;

            // Only the current-year BgtActKey is understood. Any other key type, including
            // BgtActLKey, is logged and rejected.
            if (key is KeyInfo<BgtActKey>)
            {
                columnNames = new string[] { "lAcctId", "lDeptId" };
            }
            else
            {
                Log.Error(LogCategory.General, "Bad key type given for AccountBudget");
                throw new ArgumentException("Unknown key type", "key");
            }

            return columnNames;
        }


        /// <summary>
        /// Fills the Data Access Object from given group fields.
        /// </summary>
        /// <param name="groupNumber">The group for which to return fields</param>
        /// <param name="record">the record</param>
        /// <param name="baseDHO">The base DHO to set fields on.</param>
        /// <param name="currentColumn">The current column.</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // Base columns come first in the select list, and currentColumn is shared by ref, so
            // it already points past them here.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            AccountBudgetDHO accountBudgetDHO = (AccountBudgetDHO)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    // Reads must follow the exact order of the group 0 list in
                    // SelectFieldsForGroup, which puts Period10 to Period13 before Period2.
                    // Reordering either list without the other loads periods into the wrong
                    // properties. NULL numbers become 0 and NULL strings become empty.
                    accountBudgetDHO.AcctNum = GetInt32(record, currentColumn++, 0);
                    accountBudgetDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    accountBudgetDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    accountBudgetDHO.AuditStamp.UserId = GetString(record, currentColumn++, String.Empty);
                    accountBudgetDHO.AuditStamp.OrgId = GetString(record, currentColumn++, String.Empty);
                    accountBudgetDHO.DeptId = GetInt32(record, currentColumn++, 0);
                    accountBudgetDHO.Period1 = GetDouble(record, currentColumn++, 0);
                    accountBudgetDHO.Period10 = GetDouble(record, currentColumn++, 0);
                    accountBudgetDHO.Period11 = GetDouble(record, currentColumn++, 0);
                    accountBudgetDHO.Period12 = GetDouble(record, currentColumn++, 0);
                    accountBudgetDHO.Period13 = GetDouble(record, currentColumn++, 0);
                    accountBudgetDHO.Period2 = GetDouble(record, currentColumn++, 0);
                    accountBudgetDHO.Period3 = GetDouble(record, currentColumn++, 0);
                    accountBudgetDHO.Period4 = GetDouble(record, currentColumn++, 0);
                    accountBudgetDHO.Period5 = GetDouble(record, currentColumn++, 0);
                    accountBudgetDHO.Period6 = GetDouble(record, currentColumn++, 0);
                    accountBudgetDHO.Period7 = GetDouble(record, currentColumn++, 0);
                    accountBudgetDHO.Period8 = GetDouble(record, currentColumn++, 0);
                    accountBudgetDHO.Period9 = GetDouble(record, currentColumn++, 0);

                    // The setters above would otherwise leave a freshly loaded record looking
                    // modified.
                    accountBudgetDHO.IsUnchanged = true;
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }


        /// <summary>
        /// Gets a list of ADO columns that map to the DHO for the group specified.
        /// </summary>
        /// <param name="groupNumber">The property group.</param>
        /// <returns>a list of columns</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // The base fields come first. A comma is added only when the base returned some, so
            // the list never starts with a separator.
            string selectFields = base.SelectFieldsForGroup(groupNumber);

            if (selectFields != null && selectFields.Length > 0)
            {
                selectFields += ", ";
            }

            switch (groupNumber)
            {
                case 0:     // All fields
                    // The column order here is what FillDHOFromReader relies on. Keep both in
                    // step.
                    selectFields += @"lAcctId, dtASDate, tmASTime, sASUserId, sASOrgId, lDeptId, dPeriod1, dPeriod10, dPeriod11, dPeriod12, dPeriod13, 
                        dPeriod2, dPeriod3, dPeriod4, dPeriod5, dPeriod6, dPeriod7, dPeriod8, dPeriod9";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return selectFields;
        }


        /// <summary>
        /// Gets the insert sql(params and columns).  A derived class must call the base class so column
        /// names will already be present. Use this function to add the column names and sql parameters
        /// for the beginning of the insert statement.
        /// </summary>
        /// <param name="columnNames">the column names for the insert statement</param>
        /// <param name="paramStr">the parameters for the insert statement</param>
        protected override void GetInsertColumns(System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            // A separator is added only when the base already wrote columns. The same separator
            // goes into both builders so they stay aligned.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // Columns and the parameter list below pair up by position, and each ?name must match
            // a name passed to AddParameter in AddInsertCommandParametersForDHO.
            columnNames.Append("lAcctId, lDeptId, dPeriod1, dPeriod2, dPeriod3, dPeriod4, dPeriod5, dPeriod6, dPeriod7, dPeriod8, dPeriod9, dPeriod10, dPeriod11, dPeriod12, dPeriod13, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append("?lAcctId, ?lDeptId, ?dPeriod1, ?dPeriod2, ?dPeriod3, ?dPeriod4, ?dPeriod5, ?dPeriod6, ?dPeriod7, ?dPeriod8, ?dPeriod9, ?dPeriod10, ?dPeriod11, ?dPeriod12, ?dPeriod13, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }


        /// <summary>
        /// Adds the insert command parameters for the DHO.  This should be called from the derived class's <see cref="SetInsertCommandParametersFromDHO"/>
        /// function.  The derived class is responsible for calling the base classes and adding its information in the proper order.
        /// This function will only be called on properties with a dirty flag of All or True.  If the derived class needs to add more parameters to an
        /// insert operation they can do so because the function is virtual.
        /// </summary>
        /// <param name="baseDHO">The DHO to update</param>
        /// <param name="command">The command this DHO is setting</param>
        /// <param name="dbOperation">the DB operation context</param>
        /// <param name="isReusingCmd">Whether or not the command is cached and being reused</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            AccountBudgetDHO accountBudgetDHO = (AccountBudgetDHO)baseDHO;

            // Pre-increment the audit stamp.
            accountBudgetDHO.AuditStamp.PreIncrement();

            AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, accountBudgetDHO.AcctNum);
            AddParameter(command, isReusingCmd, "?lDeptId", DbType.Int32, accountBudgetDHO.DeptId);

            AddParameter(command, isReusingCmd, "?dPeriod1", DbType.Double, accountBudgetDHO.Period1);
            AddParameter(command, isReusingCmd, "?dPeriod2", DbType.Double, accountBudgetDHO.Period2);
            AddParameter(command, isReusingCmd, "?dPeriod3", DbType.Double, accountBudgetDHO.Period3);
            AddParameter(command, isReusingCmd, "?dPeriod4", DbType.Double, accountBudgetDHO.Period4);
            AddParameter(command, isReusingCmd, "?dPeriod5", DbType.Double, accountBudgetDHO.Period5);
            AddParameter(command, isReusingCmd, "?dPeriod6", DbType.Double, accountBudgetDHO.Period6);
            AddParameter(command, isReusingCmd, "?dPeriod7", DbType.Double, accountBudgetDHO.Period7);
            AddParameter(command, isReusingCmd, "?dPeriod8", DbType.Double, accountBudgetDHO.Period8);
            AddParameter(command, isReusingCmd, "?dPeriod9", DbType.Double, accountBudgetDHO.Period9);
            AddParameter(command, isReusingCmd, "?dPeriod10", DbType.Double, accountBudgetDHO.Period10);
            AddParameter(command, isReusingCmd, "?dPeriod11", DbType.Double, accountBudgetDHO.Period11);
            AddParameter(command, isReusingCmd, "?dPeriod12", DbType.Double, accountBudgetDHO.Period12);
            AddParameter(command, isReusingCmd, "?dPeriod13", DbType.Double, accountBudgetDHO.Period13);

            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, accountBudgetDHO.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, accountBudgetDHO.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, accountBudgetDHO.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, accountBudgetDHO.AuditStamp.OrgId);
        }


        /// <summary>
        /// Adds the update command parameters for the DHO.  This should be called from the derived class's <see cref="SetUpdateCommandParametersFromDHO"/>
        /// function.  The derived class is responsible for calling the base classes and adding its information in the proper order.
        /// This function will be called on each DHO group, so each group should have this function called for them.  It is up to the derived classes
        /// to make sure they include all their proper fields in the right groups.  If a DHO group has no fields to set the function should still be called.
        /// If the derived class needs to add more parameters to an update operation they can do so because the function is virtual.
        /// </summary>
        /// <param name="groupNumber">The associated DHO group for which to add the parameters</param>
        /// <param name="baseDHO">The DHO to update</param>
        /// <param name="command">The command to set the parameters for</param>
        /// <param name="dbOperation">the ADO DB operation context</param>
        /// <param name="isReusingCmd">Whether or not the command is cached and being reused</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            AccountBudgetDHO accountBudgetDHO = (AccountBudgetDHO)baseDHO;

            if (groupNumber == 0)
            {
                // This must run before the SET parameters below are added, so the new stamp values
                // are the ones written. It runs only for group 0, the single supported group, so
                // the stamp advances once per update.
                accountBudgetDHO.AuditStamp.PreIncrement();
            }


            switch (groupNumber)
            {
                case 0:
                    AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, accountBudgetDHO.AcctNum);
                    AddParameter(command, isReusingCmd, "?lDeptId", DbType.Int32, accountBudgetDHO.DeptId);
                    AddParameter(command, isReusingCmd, "?dPeriod1", DbType.Double, accountBudgetDHO.Period1);
                    AddParameter(command, isReusingCmd, "?dPeriod2", DbType.Double, accountBudgetDHO.Period2);
                    AddParameter(command, isReusingCmd, "?dPeriod3", DbType.Double, accountBudgetDHO.Period3);
                    AddParameter(command, isReusingCmd, "?dPeriod4", DbType.Double, accountBudgetDHO.Period4);
                    AddParameter(command, isReusingCmd, "?dPeriod5", DbType.Double, accountBudgetDHO.Period5);
                    AddParameter(command, isReusingCmd, "?dPeriod6", DbType.Double, accountBudgetDHO.Period6);
                    AddParameter(command, isReusingCmd, "?dPeriod7", DbType.Double, accountBudgetDHO.Period7);
                    AddParameter(command, isReusingCmd, "?dPeriod8", DbType.Double, accountBudgetDHO.Period8);
                    AddParameter(command, isReusingCmd, "?dPeriod9", DbType.Double, accountBudgetDHO.Period9);
                    AddParameter(command, isReusingCmd, "?dPeriod10", DbType.Double, accountBudgetDHO.Period10);
                    AddParameter(command, isReusingCmd, "?dPeriod11", DbType.Double, accountBudgetDHO.Period11);
                    AddParameter(command, isReusingCmd, "?dPeriod12", DbType.Double, accountBudgetDHO.Period12);
                    AddParameter(command, isReusingCmd, "?dPeriod13", DbType.Double, accountBudgetDHO.Period13);

                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, accountBudgetDHO.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, accountBudgetDHO.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, accountBudgetDHO.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, accountBudgetDHO.AuditStamp.OrgId);

                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }


        /// <summary>
        /// Adds the update command where parameters for the DHO.  This should be called from the derived class's <see cref="SetUpdateCommandWhereParametersFromDHO"/>
        /// function.  The derived class is responsible for calling the base classes and adding its information in the proper order.
        /// This function will be called on each DHO group, so each group should have this function called for them.  It is up to the derived classes
        /// to make sure they include all their proper fields in the right groups.  If a DHO group has no fields to set the function should still be called.
        /// If the derived class needs to add more parameters to an update where clause they can do so because the function is virtual.
        /// </summary>
        /// <param name="groupNumber">The associated DHO group for which to add the parameters</param>
        /// <param name="baseDHO">The DHO to update</param>
        /// <param name="command">The command to set the parameters for</param>
        /// <param name="dbOperation">the DB operation context</param>
        /// <param name="isReusingCmd">Whether or not the command is cached and being reused</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            AccountBudgetDHO accountBudgetDHO = (AccountBudgetDHO)baseDHO;
            // These "Wh" names are kept apart from the SET parameters, so one command can carry
            // both the new values and the old key and stamp.
            AddParameter(command, isReusingCmd, "?WhlAcctId", DbType.Int32, accountBudgetDHO.AcctNum);
            AddParameter(command, isReusingCmd, "?WhlDeptId", DbType.Int32, accountBudgetDHO.DeptId);
            // PrevAuditStamp holds the stamp as it was loaded. PreIncrement has already moved the
            // current stamp forward, so using AuditStamp here would never match the stored row.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, accountBudgetDHO.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, accountBudgetDHO.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, accountBudgetDHO.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, accountBudgetDHO.AuditStamp.PrevAuditStamp.OrgId);
        }


        /// <summary>
        /// Gets the list of update columns assigned a value for the group specified.
        /// </summary>
        /// <param name="groupNumber">The group number.</param>
        /// <returns>a list of update columns</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string updateColumns = base.GetUpdateColumnsForGroup(groupNumber);

            // A comma is appended only after non-empty base columns.
            if (updateColumns != null && updateColumns.Length > 0)
            {
                updateColumns += ", ";
            }

            switch (groupNumber)
            {
                case 0:     // All fields
                    // Parameter names must match those added in AddUpdateCommandParametersForDHO.
                    // The key columns are also set, from the same AcctNum and DeptId the WHERE
                    // clause filters on.
                    updateColumns += "lAcctId = ?lAcctId, lDeptId = ?lDeptId, dPeriod1 = ?dPeriod1, dPeriod2 = ?dPeriod2, dPeriod3 = ?dPeriod3, dPeriod4 = ?dPeriod4, dPeriod5 = ?dPeriod5, dPeriod6 = ?dPeriod6, dPeriod7 = ?dPeriod7, dPeriod8 = ?dPeriod8, "
                        + "dPeriod9 = ?dPeriod9, dPeriod10 = ?dPeriod10, dPeriod11 = ?dPeriod11, dPeriod12 = ?dPeriod12, dPeriod13 = ?dPeriod13, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return updateColumns;
        }

        /// <summary>
        /// Gets the where clause for the derived class's update statement.  A derived
        /// class must call the base class so their columns will also be present.
        /// </summary>
        /// <returns>a where clause for the derived class's update statement</returns>
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();

            // Optimistic concurrency check. The row must still hold the audit stamp this DHO read,
            // taken from PrevAuditStamp. If another user saved in between, no row matches and
            // nothing is updated. Dates compare to the day and times to the second, so sub-second
            // drift in the stored time does not block a save. A NULL stamp column matches
            // anything, so rows that were never stamped can still be updated.
            string newClause = "lAcctId = ?WhlAcctId AND lDeptId = ?WhlDeptId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
                        
            // With no base clause, this clause stands alone. Otherwise both are wrapped in
            // parentheses and joined with AND, so an OR inside either one cannot widen the other.
            if (whereClause == null || whereClause.Length == 0)
            {
                whereClause = newClause;
            }
            else
            {
                whereClause = String.Format("({0}) AND ({1})", whereClause, newClause);
            }

            return whereClause;
        }
        
        #endregion

        #region Singleton

        private static AccountBudgetDLO s_DLO;
        public static AccountBudgetDLO Instance
        {
            get
            {
                // Creation is lazy and unguarded: two threads racing on first use can each build
                // an instance. Only the last one assigned is kept.
                if (s_DLO == null)
                {
                    s_DLO = new AccountBudgetDLO();
                }

                return s_DLO;
            }
        }
        #endregion
    }
}
