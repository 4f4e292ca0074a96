using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// This class is used to save, delete or view the YTD information for a particular
    /// income item for an employee.
    /// </summary>
    /// <seealso cref="Sage.Simply.DataTypes.EmpIncomeSumLYDHO">EmpIncomeSumLYDHO</seealso>
    public class EmpIncomeSumLYDLO : SimplyDLO
    {
        /// <summary>
        /// This class is a singleton.
        /// </summary>
        private static EmpIncomeSumLYDLO s_DLO;

        /// <summary>
        /// Protected constructor to force using the Instance property to access the only instance of the object.
        /// </summary>
        protected EmpIncomeSumLYDLO()
        {
        }

        #region Auto-generated DLO/DHO Code
        /// <summary>
        /// Is there an Audit Stamp available.
        /// </summary>
        /// <value>
        /// true
        /// </value>
        public override bool HasAuditStamp
        {
            get { return true; }
        }

        /// <summary>
        /// What is the name of the database table for this object.
        /// </summary>
        /// <value>
        /// "tPySLY1"
        /// </value>
        public override string TableName
        {
            get { return "tPySLY1"; }
        }

        /// <summary>
        /// Comma separated list of column names what is the primary key for this table.
        /// </summary>
        /// <value>
        /// "lCompId, lEmpId, lIncId"
        /// </value>
        public override string PrimaryKeyColumnNames
        {
            get { return "lCompId, lEmpId, lIncId"; }
        }

        /// <summary>
        /// Comma separated list of column names that make up the revision column audit stamp.
        /// </summary>
        /// <value>
        /// "dtASDate, tmASTime, sASUserId, sASOrgId"
        /// </value>
        public override string RevisionColumnNames
        {
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        /// <summary>
        /// Create a data handling object of this type.
        /// </summary>
        /// <returns>Instance of a <see cref="Sage.Simply.DataAccess.EmpIncomeSumLYDHO">EmpIncomeSumLYDHO</see> object.</returns>
        public override EntityDHO CreateDHO()
        {
            return new EmpIncomeSumLYDHO();
        }

        /// <summary>
        /// Gets the primary key <see cref="Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key">PySLY1Key</see> object from the reader.
        /// </summary>
        /// <param name="reader">The reader to get the key from.</param>
        /// <returns>Instance of <see cref="Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key">PySLY1Key</see> with the current key information attached to it.</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Key columns are read by position, so they must stay first in the SELECT list; a null
            // value becomes 0.
            int compId = GetInt32(reader, 0, 0);
            int empId = GetInt32(reader, 1, 0);
            int iD = GetInt32(reader, 2, 0);

            return new KeyInfo<PySLY1Key>(new PySLY1Key(compId, empId, iD));
        }

        /// <summary>
        /// Converts the enumerated value to a sql column name.
        /// </summary>
        /// <param name="value">Enumerated value to convert.</param>
        /// <returns>A string with the column name of the enum value.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string sqlName = null;
            // Only EmpIncomeSumLYProperty values are expected; another enum type is cast by
            // number, and unmatched values give null.
            Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty property = (Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty)(object)value;
            switch (property)
            {
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.CompanyID:
                    sqlName = "lCompId";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.EmployeeID:
                    sqlName = "lEmpId";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.IncomeID:
                    sqlName = "lIncId";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.AmountYTD:
                    sqlName = "dAmt";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.AuditStamp_Date:
                    sqlName = "dtASDate";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.AuditStamp_Time:
                    sqlName = "tmASTime";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.AuditStamp_UserId:
                    sqlName = "sASUserId";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.AuditStamp_OrgId:
                    sqlName = "sASOrgId";
                    break;
            }
            return sqlName;
        }

        /// <summary>
        /// <para mattag="override">For INSERT and UPDATE operations this method will add a parameter to the SqlCommand.</para>
        /// </summary>
        /// <param name="command">The command used to make the interaction with the database.</param>
        /// <param name="parameterName">The name of the parameter to create in the Command.</param>
        /// <param name="sortOrder">The property and the value to add to the SqlCommand.</param>
        /// <param name="dho">The DHO object from which the DLO can extract values.</param>
        /// <returns>The Parameter reference to offer additional ways to interact with the property via ADO.Net.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            EmpIncomeSumLYDHO castDHO = (EmpIncomeSumLYDHO)dho;
            IDbDataParameter parameter = command.CreateParameter();
            Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty value = (Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty)(object)sortOrder.Property;
            switch (value)
            {
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.CompanyID:
                    parameter.Value = castDHO.CompId;
                    parameter.DbType = DbType.Int32;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.EmployeeID:
                    parameter.Value = castDHO.EmpId;
                    parameter.DbType = DbType.Int32;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.IncomeID:
                    parameter.Value = castDHO.IncomeID;
                    parameter.DbType = DbType.Int32;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.AmountYTD:
                    parameter.Value = castDHO.AmountYTD;
                    parameter.DbType = DbType.Double;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.AuditStamp_Date:
                    parameter.Value = castDHO.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.AuditStamp_Time:
                    parameter.Value = castDHO.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.AuditStamp_UserId:
                    parameter.Value = castDHO.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    // Size is the current string length, so UserId and OrgId must not be null here
                    // or Length throws.
                    parameter.Size = castDHO.AuditStamp.UserId.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.EmpIncomeSumLYProperty.AuditStamp_OrgId:
                    parameter.Value = castDHO.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = castDHO.AuditStamp.OrgId.Length;
                    break;
                // Any property not mapped above is refused rather than sent with no value or type.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Returns the column names for the key.
        /// </summary>
        /// <param name="key">Instance of <see cref="Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key">PySLY1Key</see>.</param>
        /// <returns>An array of strings for the column names.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnArray = null;
            // Only a KeyInfo wrapping PySLY1Key is accepted; the three names are in the same order
            // as the primary key.
            if (key is KeyInfo<PySLY1Key>)
            {
                columnArray = new string[] {
                    "lCompId",
                    "lEmpId",
                    "lIncId",
                };
            }
            else
            {
                Log.Error(LogCategory.StackTrace, "Bad key type given for EmpIncomeSumLY");
                throw new ArgumentException("Unknown key type", "key");
            }
            return columnArray;
        }

        /// <summary>
        /// Returns the DHO populated with the current values in the record.
        /// </summary>
        /// <param name="groupNumber">Group number of the database mapping object.</param>
        /// <param name="record">Actual record containing the values from the SQL Server.</param>
        /// <param name="baseDHO">Instance of <see cref="Sage.Simply.DataAccess.EmpIncomeSumLYDHO">EmpIncomeSumLYDHO</see>.</param>
        /// <param name="currentColumn">Current column index in the record.</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord @record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base class reads its own columns first and advances currentColumn past them, so
            // the indexes here start after those.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            EmpIncomeSumLYDHO dho = (EmpIncomeSumLYDHO)baseDHO;
            switch (groupNumber)
            {
                case 0:
                    dho.CompId = GetInt32(record, currentColumn++, 0);
                    dho.EmpId = GetInt32(record, currentColumn++, 0);
                    dho.IncomeID = GetInt32(record, currentColumn++, 0);
                    dho.AmountYTD = GetDouble(record, currentColumn++, 0);
                    dho.AuditStamp.Date = GetDateTime(record, currentColumn++, null);
                    dho.AuditStamp.Time = GetDateTime(record, currentColumn++, null);
                    dho.AuditStamp.UserId = GetString(record, currentColumn++);
                    dho.AuditStamp.OrgId = GetString(record, currentColumn++);
                    // Marks the freshly loaded object as matching the database, so it is not
                    // treated as needing a save.
                    dho.IsUnchanged = true;
                    break;
                default:
                    throw new ApplicationException("Group " + groupNumber.ToString() + " is not supported by " + GetType().Name + ".");
            }
        }

        /// <summary>
        /// Returns all the fields for the given group assuming groupNumber is a valid value.
        /// </summary>
        /// <param name="groupNumber">Group number is a set of fields to return, 0 for all fields.</param>
        /// <returns>A string of fields that are valid for a SELECT statement.</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string results = base.SelectFieldsForGroup(groupNumber);
            // Joins onto columns the base class may add; with none, no leading comma is written.
            if (results != null && results.Length > 0)
            {
                results += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    // Column order must match the order FillDHOFromReader reads by index, and the
                    // first three must be the key columns GetKeyFromReader reads at indexes 0 to
                    // 2.
                    results += "lCompId, lEmpId, lIncId, dAmt, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException("Group " + groupNumber.ToString() + " is not supported by " + GetType().Name + ".");
            }
            return results;
        }

        /// <summary>
        /// Puts all the DHO properties in the columns/parameter string builders.
        /// </summary>
        /// <param name="columnNames">The string builder of all the columns that will be included in the INSERT statement.</param>
        /// <param name="paramStr">The string builder for all the parameters that will be included in the VALUES list.</param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            // Same join rule as the SELECT list, kept in step for both builders so columns and
            // values stay paired.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("lCompId, lEmpId, lIncId, dAmt, dtASDate, tmASTime, sASUserId, sASOrgId");
            // Placeholder names must match those bound in AddInsertCommandParametersForDHO; the ?
            // prefix is the MySQL parameter marker.
            paramStr.Append("?lCompId, ?lEmpId, ?lIncId, ?dAmt, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Adds the parameters to a command for the current DHO object.
        /// </summary>
        /// <param name="baseDHO">The DHO with new values.</param>
        /// <param name="command">The Sql Command object to add the parameters to.</param>
        /// <param name="dbOperation">Determines how we update the audit stamp.</param>
        /// <param name="isReusingCmd">Are we reusing the exsiting command?</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            
            EmpIncomeSumLYDHO dho = (EmpIncomeSumLYDHO)baseDHO;
            // Advances the stamp before its parts are bound, so the inserted row carries the new
            // stamp; binding first would write the old values.
            dho.AuditStamp.PreIncrement();
            EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, dho.EmpId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lIncId", DbType.Int32, dho.IncomeID);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAmt", DbType.Double, dho.AmountYTD);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        /// <summary>
        /// Adds the "Set" parameters of an update command for the current DHO object.
        /// </summary>
        /// <param name="groupNumber">The group of fields for the DHO to add to the command.</param>
        /// <param name="baseDHO">The DHO with new values.</param>
        /// <param name="command">The Sql Command object to add the parameters to.</param>
        /// <param name="dbOperation">Determines how we update the audit stamp.</param>
        /// <param name="isReusingCmd">Are we reusing the exsiting command?</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            EmpIncomeSumLYDHO dho = (EmpIncomeSumLYDHO)baseDHO;
            // Only group 0 writes the stamp columns, so only it advances the stamp; any other
            // group throws below.
            if (groupNumber == 0)
            {
                dho.AuditStamp.PreIncrement();
            }
            switch (groupNumber)
            {
                case 0:
                    EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, dho.EmpId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lIncId", DbType.Int32, dho.IncomeID);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dAmt", DbType.Double, dho.AmountYTD);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                    EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                    break;
                default:
                    throw new ApplicationException("Group " + groupNumber.ToString() + " is not supported by " + GetType().Name + ".");
            }
        }

        /// <summary>
        /// Adds the "Where" parameters of an update or delete command for the current DHO object.
        /// </summary>
        /// <param name="groupNumber">The group of fields for the DHO to add to the command.</param>
        /// <param name="baseDHO">The DHO with new values.</param>
        /// <param name="command">The Sql Command object to add the parameters to.</param>
        /// <param name="dbOperation">Determines how we update the audit stamp.</param>
        /// <param name="isReusingCmd">Are we reusing the exsiting command?</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            EmpIncomeSumLYDHO dho = (EmpIncomeSumLYDHO)baseDHO;
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, dho.CompId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlEmpId", DbType.Int32, dho.EmpId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlIncId", DbType.Int32, dho.IncomeID);
            // These take the stamp as it was before PreIncrement, so they must describe the row as
            // last read, not the new stamp being written in the SET list.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Returns the "Set" columns for any update command for the current DHO.
        /// </summary>
        /// <param name="groupNumber">The group of fields for the DHO to add to the command.</param>
        /// <returns>A string with the "Set" columns for an update statement.</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string results = base.GetUpdateColumnsForGroup(groupNumber);
            if (results != null && results.Length > 0)
            {
                results += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    // The key columns are also rewritten, from the same object values used in the
                    // WHERE key, so in practice they are set to themselves.
                    results += "lCompId = ?lCompId, lEmpId = ?lEmpId, lIncId = ?lIncId, dAmt = ?dAmt, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException("Group " + groupNumber.ToString() + " is not supported by " + GetType().Name + ".");
            }
            return results;
        }

        /// <summary>
        /// Returns the "Where" expression for any update command for the current DHO.
        /// </summary>
        /// <returns>A string with the where expression for a update statement.</returns>
        protected override string GetWhereClause()
        {
            string partialWhere = base.GetWhereClause();
            // Optimistic concurrency check: the row matches only if its stored stamp equals the
            // stamp read earlier (PrevAuditStamp), so an edit made elsewhere since the read leaves
            // zero rows affected. A NULL stamp column always matches, so rows never stamped can
            // still be updated. Date is compared to the day and time to the second, so sub-second
            // drift between the parameter and the stored value does not cause a false conflict.
            string newWhere = "lCompId = ?WhlCompId AND lEmpId = ?WhlEmpId AND lIncId = ?WhlIncId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            if (partialWhere == null || partialWhere.Length == 0)
            {
                partialWhere = newWhere;
            }
            else
            {
                // Base conditions are kept and ANDed with the key and stamp test, each wrapped in
                // parentheses so an OR inside either side cannot widen the match.
                partialWhere = "(" + partialWhere + ")" + " AND " + "(" + newWhere + ")";
            }
            return partialWhere;
        }

        #endregion

        /// <summary>
        /// The Singleton accessor for the instance of this DLO.
        /// </summary>
        public static EmpIncomeSumLYDLO Instance
        {
            get
            {
                // Lazily created with no lock, so two threads reaching this at once could each
                // create an instance.
                if (s_DLO == null)
                {
                    s_DLO = new EmpIncomeSumLYDLO();
                }
                return s_DLO;
            }
        }
    }
}
