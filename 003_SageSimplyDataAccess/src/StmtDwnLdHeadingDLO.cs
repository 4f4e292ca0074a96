using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// A DLO that maps the <see cref="StmtDwnLdHeadingDHO"/> class to table tStmtDwn: inserts, updates,
    /// loads and deletes its rows.
    /// One row per downloaded bank statement: the account and the statement period.
    /// </summary>
    public class StmtDwnLdHeadingDLO : SimplyDLO
    {
        #region Constructors

        private static StmtDwnLdHeadingDLO s_DLO;

        /// <summary>
        /// Initializes a new instance of the StmtDwnLdHeadingDLO class.
        /// </summary>
        protected StmtDwnLdHeadingDLO()
        {
        }
        #endregion
        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether this DLO tracks audit stamps.
        /// </summary>
        public override bool HasAuditStamp
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the name of the table of this DLO.
        /// </summary>
        public override string TableName
        {
            get { return "tStmtDwn"; }
        }

        /// <summary>
        /// Gets the primary key field(s) of this DLO as a string.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return "lId"; }
        }

        /// <summary>
        /// Gets the revision control columns.
        /// </summary>
        public override string RevisionColumnNames
        {
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Creates a DHO of the type of this DLO.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new StmtDwnLdHeadingDHO();
        }

        /// <summary>
        /// Gets the key of a row from a reader that holds the key columns first.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            return new KeyInfo<int>(EntityDLO.GetInt32(reader, 0, 0));
        }

        #endregion
        #region Protected Methods

        /// <summary>
        /// Returns the column of this DLO's table for the given property (null if it has none).
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string columnName = null;
            StmtDwnLdHeadingProperty prop = (StmtDwnLdHeadingProperty) value;
            switch (prop)
            {
                case StmtDwnLdHeadingProperty.Id:
                    columnName = "lId";
                    break;
                case StmtDwnLdHeadingProperty.AcctNum:
                    columnName = "lAcctId";
                    break;
                case StmtDwnLdHeadingProperty.Start:
                    columnName = "dtStart";
                    break;
                case StmtDwnLdHeadingProperty.End:
                    columnName = "dtEnd";
                    break;
                case StmtDwnLdHeadingProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;
                case StmtDwnLdHeadingProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;
                case StmtDwnLdHeadingProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;
                case StmtDwnLdHeadingProperty.AuditStamp_OrgId:
                    columnName = "sASOrgId";
                    break;
            }
            return columnName;
        }

        /// <summary>
        /// Appends a value parameter for the given property to the command.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command,
                                      string parameterName, PropertySortOrder sortOrder,
                                      EntityDHO dho)
        {
            StmtDwnLdHeadingDHO theDHO = (StmtDwnLdHeadingDHO) dho;
            IDbDataParameter parameter = command.CreateParameter();

            StmtDwnLdHeadingProperty prop = (StmtDwnLdHeadingProperty) sortOrder.Property;
            switch (prop)
            {
                case StmtDwnLdHeadingProperty.Id:
                    parameter.Value = theDHO.Id;
                    parameter.DbType = DbType.Int32;
                    break;
                case StmtDwnLdHeadingProperty.AcctNum:
                    parameter.Value = theDHO.AcctNum;
                    parameter.DbType = DbType.Int32;
                    break;
                case StmtDwnLdHeadingProperty.Start:
                    parameter.Value = theDHO.Start;
                    parameter.DbType = DbType.DateTime;
                    break;
                case StmtDwnLdHeadingProperty.End:
                    parameter.Value = theDHO.End;
                    parameter.DbType = DbType.DateTime;
                    break;
                case StmtDwnLdHeadingProperty.AuditStamp_Date:
                    parameter.Value = theDHO.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case StmtDwnLdHeadingProperty.AuditStamp_Time:
                    parameter.Value = theDHO.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                case StmtDwnLdHeadingProperty.AuditStamp_UserId:
                    parameter.Value = theDHO.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    parameter.Size = theDHO.AuditStamp.UserId.Length;
                    break;
                case StmtDwnLdHeadingProperty.AuditStamp_OrgId:
                    parameter.Value = theDHO.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = theDHO.AuditStamp.OrgId.Length;
                    break;
                default:
                    throw new InvalidCastException("Unknown property given.");
            }

            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Gets the key column names for the given key type.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnNames = null;
            if (key is KeyInfo<int>)
            {
                columnNames = new string[] { "lId" };
            }
            else
            {
                Log.Error(LogCategory.InvalidArgument, "Bad key type given for StmtDwnLdHeading");
                throw new ArgumentException("Unknown key type", "key");
            }
            return columnNames;
        }

        /// <summary>
        /// Fills the given DHO from the record, in the order of SelectFieldsForGroup.
        /// </summary>
        protected override void FillDHOFromReader(
            int groupNumber, IDataRecord record, EntityDHO baseDHO,
            ref int currentColumn)
        {
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            StmtDwnLdHeadingDHO dho = (StmtDwnLdHeadingDHO) baseDHO;

            switch (groupNumber)
            {
                case 0:
                    dho.Id = GetInt32(record, currentColumn++, 0);
                    dho.AcctNum = GetInt32(record, currentColumn++, 0);
                    dho.Start = GetNullableDateTime(record, currentColumn++);
                    dho.End = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
                    dho.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
                    dho.IsUnchanged = true;
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// Selects the fields of the SQL statement for the given group.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string sql = base.SelectFieldsForGroup(groupNumber);
            if (!string.IsNullOrEmpty(sql)) sql += ", ";

            switch (groupNumber)
            {
                case 0:
                    sql += "lId, lAcctId, dtStart, dtEnd, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }

            return sql;
        }

        /// <summary>
        /// Appends the insert columns and their placeholders, in the same order.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("lId, lAcctId, dtStart, dtEnd, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append("?lId, ?lAcctId, ?dtStart, ?dtEnd, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Adds the parameters of the insert command from the DHO.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(
                 baseDHO, command, dbOperation, isReusingCmd);
            StmtDwnLdHeadingDHO dho = (StmtDwnLdHeadingDHO) baseDHO;

            dho.AuditStamp.PreIncrement();

            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.Id);
            AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctNum);
            AddParameter(command, isReusingCmd, "?dtStart", DbType.DateTime, dho.Start);
            AddParameter(command, isReusingCmd, "?dtEnd", DbType.DateTime, dho.End);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        /// <summary>
        /// Adds the parameters of the update command (SET part) from the DHO.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber,
                 baseDHO, command, dbOperation, isReusingCmd);
            StmtDwnLdHeadingDHO dho = (StmtDwnLdHeadingDHO) baseDHO;

            if (groupNumber == 0)
            {
                dho.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case 0:
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.Id);
                    AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctNum);
                    AddParameter(command, isReusingCmd, "?dtStart", DbType.DateTime, dho.Start);
                    AddParameter(command, isReusingCmd, "?dtEnd", DbType.DateTime, dho.End);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// The WHERE values: the key and, for the stamp, the values from before the advance.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO,
             IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber,
                 baseDHO, command, dbOperation, isReusingCmd);
            StmtDwnLdHeadingDHO dho = (StmtDwnLdHeadingDHO) baseDHO;
            AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.Id);
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Gets the SET part of the SQL UPDATE statement for the given group.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string sql = base.GetUpdateColumnsForGroup(groupNumber);
            if (!string.IsNullOrEmpty(sql)) sql += ", ";

            switch (groupNumber)
            {
                case 0:
                    sql += "lId = ?lId, lAcctId = ?lAcctId, dtStart = ?dtStart, dtEnd = ?dtEnd, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }

            return sql;
        }

        /// <summary>
        /// Gets the WHERE clause: the key columns and, for the stamp, the stored stamp.
        /// </summary>
        protected override string GetWhereClause()
        {
            string clause = base.GetWhereClause();
            string myClause = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            if (string.IsNullOrEmpty(clause)) clause = myClause;
            else clause = string.Format("({0}) AND ({1})", clause, myClause);
            return clause;
        }
        #endregion
        #region Next PID
        /// <summary>
        /// A new row takes its id from the table's counter in tNxtPIds.
        /// </summary>
        protected override void AssignNextPID(EntityDHO dho, int nextID)
        {
            ((StmtDwnLdHeadingDHO)dho).Id = nextID;
        }
        #endregion
        #region Instance
        /// <summary>
        /// Gets the instance of this DLO (it is a singleton).
        /// </summary>
        public static StmtDwnLdHeadingDLO Instance
        {
            get
            {
                if (s_DLO == null)
                {
                    s_DLO = new StmtDwnLdHeadingDLO();
                }
                return s_DLO;
            }
        }
        #endregion
    }
}
