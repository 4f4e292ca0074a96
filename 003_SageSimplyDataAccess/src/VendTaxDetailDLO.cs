/*
 * Maps a vendor tax detail DHO to table tVenTxDt through one shared instance, and supplies the
 * table-specific pieces that the SimplyDLO base class puts into its SQL. Reads use the select list
 * of group 0, and FillDHOFromReader consumes it column by column in the same order. Inserts and
 * updates call PreIncrement on the audit stamp before its values become parameters. An update's
 * WHERE clause matches on the composite key and on the stamp values held in PrevAuditStamp, and
 * any stamp column stored as NULL also matches. The column lists, placeholder names and
 * AddParameter names have to stay aligned across GetInsertColumns, GetUpdateColumnsForGroup,
 * GetWhereClause and the parameter methods.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// A DLO that maps the <see cref="VendTaxDetailDHO"/> class to table tVenTxDt: inserts, updates,
    /// loads and deletes its rows.
    /// One row per vendor and tax authority, laid out like tInvTxDt.
    /// </summary>
    public class VendTaxDetailDLO : SimplyDLO
    {
        #region Constructors

        /// <summary>
        /// Holds the single instance that Instance creates on first access; the constructor is
        /// protected, so code outside the class hierarchy obtains the DLO only through Instance.
        /// </summary>
        private static VendTaxDetailDLO s_DLO;

        /// <summary>
        /// Initializes a new instance of the VendTaxDetailDLO class.
        /// </summary>
        protected VendTaxDetailDLO()
        {
        }
        #endregion
        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether this DLO tracks audit stamps.
        /// </summary>
        public override bool HasAuditStamp
        {
            // Returns true because tVenTxDt carries the four audit columns listed in
            // RevisionColumnNames, which this class reads, writes and checks in its WHERE clause.
            get { return true; }
        }

        /// <summary>
        /// Gets the name of the table of this DLO.
        /// </summary>
        public override string TableName
        {
            get { return "tVenTxDt"; }
        }

        /// <summary>
        /// Gets the primary key field(s) of this DLO as a string.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            // This order, vendor and then tax authority, is also the order GetKeyFromReader reads
            // and LookupKeyColumnNames returns.
            get { return "lVenId, lTaxAuth"; }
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
            return new VendTaxDetailDHO();
        }

        /// <summary>
        /// Gets the key of a row from a reader that holds the key columns first.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Takes column 0 as the vendor ID and column 1 as the tax authority, passing 0 as
            // GetInt32's default value, so the reader must hold lVenId and lTaxAuth in exactly
            // those positions.
            return new KeyInfo<VenTxDtKey>(new VenTxDtKey(EntityDLO.GetInt32(reader, 0, 0), EntityDLO.GetInt32(reader, 1, 0)));
        }

        #endregion
        #region Protected Methods

        /// <summary>
        /// Returns the column of this DLO's table for the given property (null if it has none).
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Stays null for any property value that the switch below does not list.
            string columnName = null;
            VendTaxDetailProperty prop = (VendTaxDetailProperty) value;
            switch (prop)
            {
                case VendTaxDetailProperty.VenId:
                    columnName = "lVenId";
                    break;
                case VendTaxDetailProperty.TaxAuth:
                    columnName = "lTaxAuth";
                    break;
                case VendTaxDetailProperty.Exempt:
                    columnName = "bExempt";
                    break;
                case VendTaxDetailProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;
                case VendTaxDetailProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;
                case VendTaxDetailProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;
                case VendTaxDetailProperty.AuditStamp_OrgId:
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
            // Unlike ColumnNameFromEnum, which returns null for an unlisted property, this method
            // throws in its default case.
            VendTaxDetailDHO theDHO = (VendTaxDetailDHO) dho;
            IDbDataParameter parameter = command.CreateParameter();

            VendTaxDetailProperty prop = (VendTaxDetailProperty) sortOrder.Property;
            switch (prop)
            {
                case VendTaxDetailProperty.VenId:
                    parameter.Value = theDHO.VenId;
                    parameter.DbType = DbType.Int32;
                    break;
                case VendTaxDetailProperty.TaxAuth:
                    parameter.Value = theDHO.TaxAuth;
                    parameter.DbType = DbType.Int32;
                    break;
                case VendTaxDetailProperty.Exempt:
                    parameter.Value = theDHO.Exempt;
                    // The bool Exempt is sent as a Byte, which matches FillDHOFromReader reading
                    // bExempt back through GetBooleanByte.
                    parameter.DbType = DbType.Byte;
                    break;
                case VendTaxDetailProperty.AuditStamp_Date:
                    parameter.Value = theDHO.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case VendTaxDetailProperty.AuditStamp_Time:
                    parameter.Value = theDHO.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                case VendTaxDetailProperty.AuditStamp_UserId:
                    parameter.Value = theDHO.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    // Size is the string's current length, so a 5-character user ID gives Size 5;
                    // UserId must not be null at this point.
                    parameter.Size = theDHO.AuditStamp.UserId.Length;
                    break;
                case VendTaxDetailProperty.AuditStamp_OrgId:
                    parameter.Value = theDHO.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = theDHO.AuditStamp.OrgId.Length;
                    break;
                default:
                    throw new InvalidCastException("Unknown property given.");
            }

            // The name is set only after the switch, so the unknown-property path throws before
            // anything is added to the command.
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
            // Only KeyInfo<VenTxDtKey> is accepted; any other key type is logged and rejected with
            // an ArgumentException.
            if (key is KeyInfo<VenTxDtKey>)
            {
                columnNames = new string[] { "lVenId", "lTaxAuth" };
            }
            else
            {
                Log.Error(LogCategory.InvalidArgument, "Bad key type given for VendTaxDetail");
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
            // The base class reads its own columns first and advances currentColumn, so the reads
            // below start after them; their order must match SelectFieldsForGroup.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            VendTaxDetailDHO dho = (VendTaxDetailDHO) baseDHO;

            switch (groupNumber)
            {
                case 0:
                    dho.VenId = GetInt32(record, currentColumn++, 0);
                    dho.TaxAuth = GetInt32(record, currentColumn++, 0);
                    // Defaults: 0 for the IDs, false for Exempt and an empty string for the user
                    // and org IDs; the two stamp times are read as nullable values.
                    dho.Exempt = GetBooleanByte(record, currentColumn++, false);
                    dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
                    dho.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
                    // Set after every assignment above, once the DHO has been filled from the
                    // record.
                    dho.IsUnchanged = true;
                    break;
                default:
                    // Group 0 is the only group; every other group number throws here, in the same
                    // way as SelectFieldsForGroup and the update methods.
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
            // A comma is added only when the base class returned fields: an empty base result
            // gives just the seven columns, while a base result "X" gives "X, lVenId, ...".
            if (!string.IsNullOrEmpty(sql)) sql += ", ";

            switch (groupNumber)
            {
                case 0:
                    sql += "lVenId, lTaxAuth, bExempt, dtASDate, tmASTime, sASUserId, sASOrgId";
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
            // The column list and the placeholder list are joined the same way, so the Nth column
            // keeps the Nth placeholder.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("lVenId, lTaxAuth, bExempt, dtASDate, tmASTime, sASUserId, sASOrgId");
            // These placeholder names must match those passed to AddParameter in
            // AddInsertCommandParametersForDHO.
            paramStr.Append("?lVenId, ?lTaxAuth, ?bExempt, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Adds the parameters of the insert command from the DHO.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(
                 baseDHO, command, dbOperation, isReusingCmd);
            VendTaxDetailDHO dho = (VendTaxDetailDHO) baseDHO;

            // Called before the parameters are built, so the inserted stamp columns hold the
            // values as they stand after PreIncrement.
            dho.AuditStamp.PreIncrement();

            AddParameter(command, isReusingCmd, "?lVenId", DbType.Int32, dho.VenId);
            AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, dho.TaxAuth);
            AddParameter(command, isReusingCmd, "?bExempt", DbType.Byte, dho.Exempt);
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
            VendTaxDetailDHO dho = (VendTaxDetailDHO) baseDHO;

            // PreIncrement runs before the switch, and only for group 0; any other group skips it
            // and then throws in the default case.
            if (groupNumber == 0)
            {
                dho.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case 0:
                    // The SET list also writes the key columns, using the DHO's current VenId and
                    // TaxAuth, which are the same values the WHERE clause matches on.
                    AddParameter(command, isReusingCmd, "?lVenId", DbType.Int32, dho.VenId);
                    AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, dho.TaxAuth);
                    AddParameter(command, isReusingCmd, "?bExempt", DbType.Byte, dho.Exempt);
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
            VendTaxDetailDHO dho = (VendTaxDetailDHO) baseDHO;
            // The Wh prefix keeps these names apart from the SET parameters. The key comes from
            // the current DHO values and the stamp from PrevAuditStamp, not from the stamp that
            // was just advanced.
            AddParameter(command, isReusingCmd, "?WhlVenId", DbType.Int32, dho.VenId);
            AddParameter(command, isReusingCmd, "?WhlTaxAuth", DbType.Int32, dho.TaxAuth);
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
                    // Each placeholder matches a name added in AddUpdateCommandParametersForDHO,
                    // and the four Wh parameters are used in GetWhereClause.
                    sql += "lVenId = ?lVenId, lTaxAuth = ?lTaxAuth, bExempt = ?bExempt, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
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
            // TIMESTAMPDIFF gives a whole-unit difference, so the date matches whenever it is less
            // than a day apart, and the time whenever it is less than a second apart: 0.4 s gives
            // 0 and matches, 1.2 s gives 1 and fails. A NULL stored stamp column matches any
            // parameter value.
            string myClause = "lVenId = ?WhlVenId AND lTaxAuth = ?WhlTaxAuth AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            if (string.IsNullOrEmpty(clause)) clause = myClause;
            else clause = string.Format("({0}) AND ({1})", clause, myClause);
            return clause;
        }
        #endregion
        #region Instance
        /// <summary>
        /// Gets the instance of this DLO (it is a singleton).
        /// </summary>
        public static VendTaxDetailDLO Instance
        {
            get
            {
                // The instance is created on the first access and returned on every later one.
                if (s_DLO == null)
                {
                    s_DLO = new VendTaxDetailDLO();
                }
                return s_DLO;
            }
        }
        #endregion
    }
}
