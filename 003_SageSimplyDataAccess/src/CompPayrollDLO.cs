/*
 * Maps one company's payroll settings between a CompPayrollDHO and a single row of table tCompPy1,
 * keyed by the integer lCompId, by filling in the hooks of the SimplyDLO base class. The base
 * class builds the SQL, and this class supplies the column lists, the parameter values and the
 * copying from a reader into a DHO. The SELECT list, the reader order, the insert columns, the
 * insert placeholders and the update SET list all name the same 37 columns in the same order, so a
 * new column must be added to every one of them at the same position. Inserts and updates first
 * advance the DHO's audit stamp, and an update's WHERE clause matches the row only while its
 * stored stamp still equals the previous stamp. Only field group 0 exists, and every
 * group-specific method throws for any other number.
 */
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
    /// A DLO that maps the <see cref="CompPayrollDHO"/> class to table tCompPy1: inserts, updates,
    /// loads and deletes its rows.
    /// One row per company (key lCompId) holding the company-wide payroll settings.
    /// </summary>
    public class CompPayrollDLO : SimplyDLO
    {
        #region Constructors

        /// <summary>
        /// Backing field for Instance. It stays null until the first read of Instance creates the
        /// one shared object.
        /// </summary>
        private static CompPayrollDLO s_DLO;

        /// <summary>
        /// Initializes a new instance of the CompPayrollDLO class.
        /// </summary>
        protected CompPayrollDLO()
        {
        }
        #endregion
        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether this DLO tracks audit stamps.
        /// </summary>
        public override bool HasAuditStamp
        {
            // Returning true tells the base class that this table carries the four audit stamp
            // columns named in RevisionColumnNames. The insert, update and WHERE code below all
            // read or write those columns.
            get { return true; }
        }

        /// <summary>
        /// Gets the name of the table of this DLO.
        /// </summary>
        public override string TableName
        {
            // Every column name used in this class belongs to this table, and the base class is
            // given this name as the target of the statements it builds.
            get { return "tCompPy1"; }
        }

        /// <summary>
        /// Gets the primary key field(s) of this DLO as a string.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            // One integer column forms the whole key. This matches the KeyInfo<int> that
            // GetKeyFromReader builds and the only key type that LookupKeyColumnNames accepts.
            get { return "lCompId"; }
        }

        /// <summary>
        /// Gets the revision control columns.
        /// </summary>
        public override string RevisionColumnNames
        {
            // These are the same four columns that GetWhereClause compares with the previous
            // stamp, and they close every column list below.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Creates a DHO of the type of this DLO.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            // Returns a new, unfilled CompPayrollDHO. FillDHOFromReader is the method here that
            // populates one, and every cast to CompPayrollDHO in this class relies on DHOs of this
            // type.
            return new CompPayrollDHO();
        }

        /// <summary>
        /// Gets the key of a row from a reader that holds the key columns first.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Reads ordinal 0 as an int, passing 0 as the fallback value. This only gives the
            // right key when the reader's first column is lCompId.
            return new KeyInfo<int>(EntityDLO.GetInt32(reader, 0, 0));
        }

        #endregion
        #region Protected Methods

        /// <summary>
        /// Returns the column of this DLO's table for the given property (null if it has none).
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Stays null when the property matches no case below. Callers therefore get null, not
            // an exception, for a property that has no column.
            string columnName = null;
            CompPayrollProperty prop = (CompPayrollProperty) value;
            // Maps each property to its column. These are the same names used in the SELECT,
            // INSERT and UPDATE lists. Several do not follow the property name: ProjDistMethod
            // maps to nPRDist, PrntChqAddr to bMenAddr and UseExpenseGroup to bExpGrps.
            switch (prop)
            {
                case CompPayrollProperty.CompId:
                    columnName = "lCompId";
                    break;
                case CompPayrollProperty.EHTRate:
                    columnName = "dEHTRate";
                    break;
                case CompPayrollProperty.UseExpenseGroup:
                    columnName = "bExpGrps";
                    break;
                case CompPayrollProperty.FUTARate:
                    columnName = "dFUTARate";
                    break;
                case CompPayrollProperty.LstQHSFRt:
                    columnName = "dLstQHSFRt";
                    break;
                case CompPayrollProperty.LstSUTARt:
                    columnName = "dLstSUTARt";
                    break;
                case CompPayrollProperty.PrntChqAddr:
                    columnName = "bMenAddr";
                    break;
                case CompPayrollProperty.ProjDistMethod:
                    columnName = "nPRDist";
                    break;
                case CompPayrollProperty.SUTAChng:
                    columnName = "dtSUTAChng";
                    break;
                case CompPayrollProperty.SUTARate:
                    columnName = "dSUTARate";
                    break;
                case CompPayrollProperty.TrackQTip:
                    columnName = "bTrackQTip";
                    break;
                // Five parallel blocks, A to E, follow. Each has four columns: a d...BF double, a
                // dt...BF date, a b...BF flag and an l...PA integer.
                case CompPayrollProperty.UDExpABalFwd:
                    columnName = "dUDExpABF";
                    break;
                case CompPayrollProperty.UDExpABalFwdDate:
                    columnName = "dtUDExpABF";
                    break;
                case CompPayrollProperty.UDExpABalFwdIsUsed:
                    columnName = "bUDExpABF";
                    break;
                case CompPayrollProperty.UDExpAPA:
                    columnName = "lUDExpAPA";
                    break;
                case CompPayrollProperty.UDExpBBalFwd:
                    columnName = "dUDExpBBF";
                    break;
                case CompPayrollProperty.UDExpBBalFwdDate:
                    columnName = "dtUDExpBBF";
                    break;
                case CompPayrollProperty.UDExpBBalFwdIsUsed:
                    columnName = "bUDExpBBF";
                    break;
                case CompPayrollProperty.UDExpBPA:
                    columnName = "lUDExpBPA";
                    break;
                case CompPayrollProperty.UDExpCBalFwd:
                    columnName = "dUDExpCBF";
                    break;
                case CompPayrollProperty.UDExpCBalFwdDate:
                    columnName = "dtUDExpCBF";
                    break;
                case CompPayrollProperty.UDExpCBalFwdIsUsed:
                    columnName = "bUDExpCBF";
                    break;
                case CompPayrollProperty.UDExpCPA:
                    columnName = "lUDExpCPA";
                    break;
                case CompPayrollProperty.UDExpDBalFwd:
                    columnName = "dUDExpDBF";
                    break;
                case CompPayrollProperty.UDExpDBalFwdDate:
                    columnName = "dtUDExpDBF";
                    break;
                case CompPayrollProperty.UDExpDBalFwdIsUsed:
                    columnName = "bUDExpDBF";
                    break;
                case CompPayrollProperty.UDExpDPA:
                    columnName = "lUDExpDPA";
                    break;
                case CompPayrollProperty.UDExpEBalFwd:
                    columnName = "dUDExpEBF";
                    break;
                case CompPayrollProperty.UDExpEBalFwdDate:
                    columnName = "dtUDExpEBF";
                    break;
                case CompPayrollProperty.UDExpEBalFwdIsUsed:
                    columnName = "bUDExpEBF";
                    break;
                case CompPayrollProperty.UDExpEPA:
                    columnName = "lUDExpEPA";
                    break;
                case CompPayrollProperty.UICDef:
                    columnName = "dUICDef";
                    break;
                case CompPayrollProperty.WcbDef:
                    columnName = "dWcbDef";
                    break;
                // The four stamp properties map to the parts of the DHO's AuditStamp rather than
                // to plain DHO properties.
                case CompPayrollProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;
                case CompPayrollProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;
                case CompPayrollProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;
                case CompPayrollProperty.AuditStamp_OrgId:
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
            // The cast throws InvalidCastException if the base class passes a DHO of any other
            // type.
            CompPayrollDHO theDHO = (CompPayrollDHO) dho;
            // The command itself creates the parameter, so the parameter has the provider's own
            // type. It is added to the command only at the end, after its value, type and name are
            // set.
            IDbDataParameter parameter = command.CreateParameter();

            // Only the property is taken from sortOrder. Nothing else in it affects the value or
            // type.
            CompPayrollProperty prop = (CompPayrollProperty) sortOrder.Property;
            switch (prop)
            {
                case CompPayrollProperty.CompId:
                    parameter.Value = theDHO.CompId;
                    parameter.DbType = DbType.Int32;
                    break;
                case CompPayrollProperty.EHTRate:
                    parameter.Value = theDHO.EHTRate;
                    parameter.DbType = DbType.Double;
                    break;
                // Booleans are sent as DbType.Byte. This matches the byte columns that
                // FillDHOFromReader reads back with GetBooleanByte.
                case CompPayrollProperty.UseExpenseGroup:
                    parameter.Value = theDHO.UseExpenseGroup;
                    parameter.DbType = DbType.Byte;
                    break;
                case CompPayrollProperty.FUTARate:
                    parameter.Value = theDHO.FUTARate;
                    parameter.DbType = DbType.Double;
                    break;
                case CompPayrollProperty.LstQHSFRt:
                    parameter.Value = theDHO.LstQHSFRt;
                    parameter.DbType = DbType.Double;
                    break;
                case CompPayrollProperty.LstSUTARt:
                    parameter.Value = theDHO.LstSUTARt;
                    parameter.DbType = DbType.Double;
                    break;
                case CompPayrollProperty.PrntChqAddr:
                    parameter.Value = theDHO.PrntChqAddr;
                    parameter.DbType = DbType.Byte;
                    break;
                // The enum is cast to Int16 so that the boxed value has the type DbType.Int16
                // describes. FillDHOFromReader reverses this with GetInt16 and a cast back to
                // ProjAllocMethod.
                case CompPayrollProperty.ProjDistMethod:
                    parameter.Value = (Int16)theDHO.ProjDistMethod;
                    parameter.DbType = DbType.Int16;
                    break;
                // This date, like the other dt... dates and the stamp date and time, is loaded
                // with GetNullableDateTime.
                case CompPayrollProperty.SUTAChng:
                    parameter.Value = theDHO.SUTAChng;
                    parameter.DbType = DbType.DateTime;
                    break;
                case CompPayrollProperty.SUTARate:
                    parameter.Value = theDHO.SUTARate;
                    parameter.DbType = DbType.Double;
                    break;
                case CompPayrollProperty.TrackQTip:
                    parameter.Value = theDHO.TrackQTip;
                    parameter.DbType = DbType.Byte;
                    break;
                case CompPayrollProperty.UDExpABalFwd:
                    parameter.Value = theDHO.UDExpABalFwd;
                    parameter.DbType = DbType.Double;
                    break;
                case CompPayrollProperty.UDExpABalFwdDate:
                    parameter.Value = theDHO.UDExpABalFwdDate;
                    parameter.DbType = DbType.DateTime;
                    break;
                case CompPayrollProperty.UDExpABalFwdIsUsed:
                    parameter.Value = theDHO.UDExpABalFwdIsUsed;
                    parameter.DbType = DbType.Byte;
                    break;
                case CompPayrollProperty.UDExpAPA:
                    parameter.Value = theDHO.UDExpAPA;
                    parameter.DbType = DbType.Int32;
                    break;
                case CompPayrollProperty.UDExpBBalFwd:
                    parameter.Value = theDHO.UDExpBBalFwd;
                    parameter.DbType = DbType.Double;
                    break;
                case CompPayrollProperty.UDExpBBalFwdDate:
                    parameter.Value = theDHO.UDExpBBalFwdDate;
                    parameter.DbType = DbType.DateTime;
                    break;
                case CompPayrollProperty.UDExpBBalFwdIsUsed:
                    parameter.Value = theDHO.UDExpBBalFwdIsUsed;
                    parameter.DbType = DbType.Byte;
                    break;
                case CompPayrollProperty.UDExpBPA:
                    parameter.Value = theDHO.UDExpBPA;
                    parameter.DbType = DbType.Int32;
                    break;
                case CompPayrollProperty.UDExpCBalFwd:
                    parameter.Value = theDHO.UDExpCBalFwd;
                    parameter.DbType = DbType.Double;
                    break;
                case CompPayrollProperty.UDExpCBalFwdDate:
                    parameter.Value = theDHO.UDExpCBalFwdDate;
                    parameter.DbType = DbType.DateTime;
                    break;
                case CompPayrollProperty.UDExpCBalFwdIsUsed:
                    parameter.Value = theDHO.UDExpCBalFwdIsUsed;
                    parameter.DbType = DbType.Byte;
                    break;
                case CompPayrollProperty.UDExpCPA:
                    parameter.Value = theDHO.UDExpCPA;
                    parameter.DbType = DbType.Int32;
                    break;
                case CompPayrollProperty.UDExpDBalFwd:
                    parameter.Value = theDHO.UDExpDBalFwd;
                    parameter.DbType = DbType.Double;
                    break;
                case CompPayrollProperty.UDExpDBalFwdDate:
                    parameter.Value = theDHO.UDExpDBalFwdDate;
                    parameter.DbType = DbType.DateTime;
                    break;
                case CompPayrollProperty.UDExpDBalFwdIsUsed:
                    parameter.Value = theDHO.UDExpDBalFwdIsUsed;
                    parameter.DbType = DbType.Byte;
                    break;
                case CompPayrollProperty.UDExpDPA:
                    parameter.Value = theDHO.UDExpDPA;
                    parameter.DbType = DbType.Int32;
                    break;
                case CompPayrollProperty.UDExpEBalFwd:
                    parameter.Value = theDHO.UDExpEBalFwd;
                    parameter.DbType = DbType.Double;
                    break;
                case CompPayrollProperty.UDExpEBalFwdDate:
                    parameter.Value = theDHO.UDExpEBalFwdDate;
                    parameter.DbType = DbType.DateTime;
                    break;
                case CompPayrollProperty.UDExpEBalFwdIsUsed:
                    parameter.Value = theDHO.UDExpEBalFwdIsUsed;
                    parameter.DbType = DbType.Byte;
                    break;
                case CompPayrollProperty.UDExpEPA:
                    parameter.Value = theDHO.UDExpEPA;
                    parameter.DbType = DbType.Int32;
                    break;
                case CompPayrollProperty.UICDef:
                    parameter.Value = theDHO.UICDef;
                    parameter.DbType = DbType.Double;
                    break;
                case CompPayrollProperty.WcbDef:
                    parameter.Value = theDHO.WcbDef;
                    parameter.DbType = DbType.Double;
                    break;
                case CompPayrollProperty.AuditStamp_Date:
                    parameter.Value = theDHO.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case CompPayrollProperty.AuditStamp_Time:
                    parameter.Value = theDHO.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                // For the two string stamp parts, Size is set to the current string's length. For
                // example, a 5-character user id gives a parameter of size 5.
                case CompPayrollProperty.AuditStamp_UserId:
                    parameter.Value = theDHO.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    parameter.Size = theDHO.AuditStamp.UserId.Length;
                    break;
                case CompPayrollProperty.AuditStamp_OrgId:
                    parameter.Value = theDHO.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = theDHO.AuditStamp.OrgId.Length;
                    break;
                // Any property outside the mapped set ends here. The exception type is
                // InvalidCastException even though the cause is an unknown property, so a caller
                // must catch that type.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }

            // The caller supplies the name, and it is applied once after the switch so that every
            // case gets it.
            parameter.ParameterName = parameterName;
            // Because the parameter is added here, the returned parameter is already part of the
            // command.
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Gets the key column names for the given key type.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnNames = null;
            // Only an integer key is accepted, because lCompId alone is the primary key. A key of
            // any other type is logged under InvalidArgument and then rejected.
            if (key is KeyInfo<int>)
            {
                columnNames = new string[] { "lCompId" };
            }
            else
            {
                Log.Error(LogCategory.InvalidArgument, "Bad key type given for CompPayroll");
                // The second argument sets the exception's ParamName to "key".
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
            // The base class reads its own columns first and moves currentColumn past them. This
            // method then continues from where the base stopped, which is why SelectFieldsForGroup
            // also puts the base fields first.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            CompPayrollDHO dho = (CompPayrollDHO) baseDHO;

            // The reads under group 0 must follow the column order in SelectFieldsForGroup
            // exactly, because each one takes the next ordinal.
            switch (groupNumber)
            {
                case 0:
                    // Each getter takes the next ordinal and a fallback of 0, 0.0, false or an
                    // empty string. If the base consumed k columns, lCompId is read at k and
                    // sASOrgId at k+36, and currentColumn ends at k+37.
                    dho.CompId = GetInt32(record, currentColumn++, 0);
                    dho.EHTRate = GetDouble(record, currentColumn++, 0.0);
                    // bExpGrps is a byte column that GetBooleanByte turns into a bool. This
                    // mirrors the DbType.Byte parameters used when writing.
                    dho.UseExpenseGroup = GetBooleanByte(record, currentColumn++, false);
                    dho.FUTARate = GetDouble(record, currentColumn++, 0.0);
                    dho.LstQHSFRt = GetDouble(record, currentColumn++, 0.0);
                    dho.LstSUTARt = GetDouble(record, currentColumn++, 0.0);
                    dho.PrntChqAddr = GetBooleanByte(record, currentColumn++, false);
                    // The Int16 value is cast straight to ProjAllocMethod. C# does not check enum
                    // casts, so a stored number with no named member still loads as that raw enum
                    // value.
                    dho.ProjDistMethod = (ProjAllocMethod)GetInt16(record, currentColumn++, 0);
                    // Dates are read with GetNullableDateTime, which is given no fallback value,
                    // unlike the numeric, flag and string getters.
                    dho.SUTAChng = GetNullableDateTime(record, currentColumn++);
                    dho.SUTARate = GetDouble(record, currentColumn++, 0.0);
                    dho.TrackQTip = GetBooleanByte(record, currentColumn++, false);
                    dho.UDExpABalFwd = GetDouble(record, currentColumn++, 0.0);
                    dho.UDExpABalFwdDate = GetNullableDateTime(record, currentColumn++);
                    dho.UDExpABalFwdIsUsed = GetBooleanByte(record, currentColumn++, false);
                    dho.UDExpAPA = GetInt32(record, currentColumn++, 0);
                    dho.UDExpBBalFwd = GetDouble(record, currentColumn++, 0.0);
                    dho.UDExpBBalFwdDate = GetNullableDateTime(record, currentColumn++);
                    dho.UDExpBBalFwdIsUsed = GetBooleanByte(record, currentColumn++, false);
                    dho.UDExpBPA = GetInt32(record, currentColumn++, 0);
                    dho.UDExpCBalFwd = GetDouble(record, currentColumn++, 0.0);
                    dho.UDExpCBalFwdDate = GetNullableDateTime(record, currentColumn++);
                    dho.UDExpCBalFwdIsUsed = GetBooleanByte(record, currentColumn++, false);
                    dho.UDExpCPA = GetInt32(record, currentColumn++, 0);
                    dho.UDExpDBalFwd = GetDouble(record, currentColumn++, 0.0);
                    dho.UDExpDBalFwdDate = GetNullableDateTime(record, currentColumn++);
                    dho.UDExpDBalFwdIsUsed = GetBooleanByte(record, currentColumn++, false);
                    dho.UDExpDPA = GetInt32(record, currentColumn++, 0);
                    dho.UDExpEBalFwd = GetDouble(record, currentColumn++, 0.0);
                    dho.UDExpEBalFwdDate = GetNullableDateTime(record, currentColumn++);
                    dho.UDExpEBalFwdIsUsed = GetBooleanByte(record, currentColumn++, false);
                    dho.UDExpEPA = GetInt32(record, currentColumn++, 0);
                    dho.UICDef = GetDouble(record, currentColumn++, 0.0);
                    dho.WcbDef = GetDouble(record, currentColumn++, 0.0);
                    // The stamp columns come last in the SELECT list, so they are read last here,
                    // into the parts of AuditStamp.
                    dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
                    dho.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
                    // This is set after all the assignments above, so a freshly loaded DHO ends up
                    // flagged unchanged whatever those setters did to the flag.
                    dho.IsUnchanged = true;
                    break;
                default:
                    // Any other group number throws. For group 2 the message reads "Group 2 is not
                    // supported by CompPayrollDLO.", using the runtime type name, which would
                    // differ in a subclass.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// Selects the fields of the SQL statement for the given group.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base fields come first. The comma is added only when the base returned text, so an
            // empty base list gives just this class's columns with no leading comma.
            string sql = base.SelectFieldsForGroup(groupNumber);
            if (!string.IsNullOrEmpty(sql)) sql += ", ";

            switch (groupNumber)
            {
                case 0:
                    // Lists 37 columns in the order FillDHOFromReader reads them. GetInsertColumns
                    // and GetUpdateColumnsForGroup use the same order, and the last four are the
                    // RevisionColumnNames.
                    sql += "lCompId, dEHTRate, bExpGrps, dFUTARate, dLstQHSFRt, dLstSUTARt, bMenAddr, nPRDist, dtSUTAChng, dSUTARate, bTrackQTip, dUDExpABF, dtUDExpABF, bUDExpABF, lUDExpAPA, dUDExpBBF, dtUDExpBBF, bUDExpBBF, lUDExpBPA, dUDExpCBF, dtUDExpCBF, bUDExpCBF, lUDExpCPA, dUDExpDBF, dtUDExpDBF, bUDExpDBF, lUDExpDPA, dUDExpEBF, dtUDExpEBF, bUDExpEBF, lUDExpEPA, dUICDef, dWcbDef, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    // As in FillDHOFromReader, group 0 is the only group defined, and any other
                    // number throws.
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
            // The base's columns and placeholders come first, so they line up with the base's
            // parameters added first in AddInsertCommandParametersForDHO.
            base.GetInsertColumns(columnNames, paramStr);
            // Only columnNames is tested, and the same separator then goes onto both builders. The
            // two builders must therefore be filled in step by the base call.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            // Column i here pairs with placeholder i on the next line. Each placeholder is its
            // column name with a ? prefix.
            columnNames.Append("lCompId, dEHTRate, bExpGrps, dFUTARate, dLstQHSFRt, dLstSUTARt, bMenAddr, nPRDist, dtSUTAChng, dSUTARate, bTrackQTip, dUDExpABF, dtUDExpABF, bUDExpABF, lUDExpAPA, dUDExpBBF, dtUDExpBBF, bUDExpBBF, lUDExpBPA, dUDExpCBF, dtUDExpCBF, bUDExpCBF, lUDExpCPA, dUDExpDBF, dtUDExpDBF, bUDExpDBF, lUDExpDPA, dUDExpEBF, dtUDExpEBF, bUDExpEBF, lUDExpEPA, dUICDef, dWcbDef, dtASDate, tmASTime, sASUserId, sASOrgId");
            // Each placeholder needs a parameter of the same name from
            // AddInsertCommandParametersForDHO to supply its value.
            paramStr.Append("?lCompId, ?dEHTRate, ?bExpGrps, ?dFUTARate, ?dLstQHSFRt, ?dLstSUTARt, ?bMenAddr, ?nPRDist, ?dtSUTAChng, ?dSUTARate, ?bTrackQTip, ?dUDExpABF, ?dtUDExpABF, ?bUDExpABF, ?lUDExpAPA, ?dUDExpBBF, ?dtUDExpBBF, ?bUDExpBBF, ?lUDExpBPA, ?dUDExpCBF, ?dtUDExpCBF, ?bUDExpCBF, ?lUDExpCPA, ?dUDExpDBF, ?dtUDExpDBF, ?bUDExpDBF, ?lUDExpDPA, ?dUDExpEBF, ?dtUDExpEBF, ?bUDExpEBF, ?lUDExpEPA, ?dUICDef, ?dWcbDef, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Adds the parameters of the insert command from the DHO.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base adds its own parameters first, matching the base-first order of
            // GetInsertColumns.
            base.AddInsertCommandParametersForDHO(
                 baseDHO, command, dbOperation, isReusingCmd);
            CompPayrollDHO dho = (CompPayrollDHO) baseDHO;

            // The stamp is advanced before any parameter reads it, so the inserted row carries the
            // advanced stamp. If this line moved below the stamp parameters, the insert would
            // write the stamp as it was before.
            dho.AuditStamp.PreIncrement();

            // Each name equals a placeholder from GetInsertColumns, and each DbType matches the
            // one AppendValueParameter uses for the same property. isReusingCmd is passed through
            // to AddParameter unchanged.
            AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
            AddParameter(command, isReusingCmd, "?dEHTRate", DbType.Double, dho.EHTRate);
            AddParameter(command, isReusingCmd, "?bExpGrps", DbType.Byte, dho.UseExpenseGroup);
            AddParameter(command, isReusingCmd, "?dFUTARate", DbType.Double, dho.FUTARate);
            AddParameter(command, isReusingCmd, "?dLstQHSFRt", DbType.Double, dho.LstQHSFRt);
            AddParameter(command, isReusingCmd, "?dLstSUTARt", DbType.Double, dho.LstSUTARt);
            AddParameter(command, isReusingCmd, "?bMenAddr", DbType.Byte, dho.PrntChqAddr);
            // This uses the same Int16 cast of the enum as AppendValueParameter.
            AddParameter(command, isReusingCmd, "?nPRDist", DbType.Int16, (Int16)dho.ProjDistMethod);
            AddParameter(command, isReusingCmd, "?dtSUTAChng", DbType.DateTime, dho.SUTAChng);
            AddParameter(command, isReusingCmd, "?dSUTARate", DbType.Double, dho.SUTARate);
            AddParameter(command, isReusingCmd, "?bTrackQTip", DbType.Byte, dho.TrackQTip);
            AddParameter(command, isReusingCmd, "?dUDExpABF", DbType.Double, dho.UDExpABalFwd);
            AddParameter(command, isReusingCmd, "?dtUDExpABF", DbType.DateTime, dho.UDExpABalFwdDate);
            AddParameter(command, isReusingCmd, "?bUDExpABF", DbType.Byte, dho.UDExpABalFwdIsUsed);
            AddParameter(command, isReusingCmd, "?lUDExpAPA", DbType.Int32, dho.UDExpAPA);
            AddParameter(command, isReusingCmd, "?dUDExpBBF", DbType.Double, dho.UDExpBBalFwd);
            AddParameter(command, isReusingCmd, "?dtUDExpBBF", DbType.DateTime, dho.UDExpBBalFwdDate);
            AddParameter(command, isReusingCmd, "?bUDExpBBF", DbType.Byte, dho.UDExpBBalFwdIsUsed);
            AddParameter(command, isReusingCmd, "?lUDExpBPA", DbType.Int32, dho.UDExpBPA);
            AddParameter(command, isReusingCmd, "?dUDExpCBF", DbType.Double, dho.UDExpCBalFwd);
            AddParameter(command, isReusingCmd, "?dtUDExpCBF", DbType.DateTime, dho.UDExpCBalFwdDate);
            AddParameter(command, isReusingCmd, "?bUDExpCBF", DbType.Byte, dho.UDExpCBalFwdIsUsed);
            AddParameter(command, isReusingCmd, "?lUDExpCPA", DbType.Int32, dho.UDExpCPA);
            AddParameter(command, isReusingCmd, "?dUDExpDBF", DbType.Double, dho.UDExpDBalFwd);
            AddParameter(command, isReusingCmd, "?dtUDExpDBF", DbType.DateTime, dho.UDExpDBalFwdDate);
            AddParameter(command, isReusingCmd, "?bUDExpDBF", DbType.Byte, dho.UDExpDBalFwdIsUsed);
            AddParameter(command, isReusingCmd, "?lUDExpDPA", DbType.Int32, dho.UDExpDPA);
            AddParameter(command, isReusingCmd, "?dUDExpEBF", DbType.Double, dho.UDExpEBalFwd);
            AddParameter(command, isReusingCmd, "?dtUDExpEBF", DbType.DateTime, dho.UDExpEBalFwdDate);
            AddParameter(command, isReusingCmd, "?bUDExpEBF", DbType.Byte, dho.UDExpEBalFwdIsUsed);
            AddParameter(command, isReusingCmd, "?lUDExpEPA", DbType.Int32, dho.UDExpEPA);
            AddParameter(command, isReusingCmd, "?dUICDef", DbType.Double, dho.UICDef);
            AddParameter(command, isReusingCmd, "?dWcbDef", DbType.Double, dho.WcbDef);
            // These four stamp values are read after the PreIncrement call above.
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
            // The base's SET parameters go first, in line with the base-first SET text from
            // GetUpdateColumnsForGroup.
            base.AddUpdateCommandParametersForDHO(groupNumber,
                 baseDHO, command, dbOperation, isReusingCmd);
            CompPayrollDHO dho = (CompPayrollDHO) baseDHO;

            // The stamp advances only for group 0, the one group this method accepts. For any
            // other group the stamp is left alone and the switch below throws.
            if (groupNumber == 0)
            {
                dho.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case 0:
                    // The key is also written in the SET list, using the DHO's current CompId. The
                    // WHERE side gets its own ?WhlCompId parameter with the same value.
                    AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
                    AddParameter(command, isReusingCmd, "?dEHTRate", DbType.Double, dho.EHTRate);
                    AddParameter(command, isReusingCmd, "?bExpGrps", DbType.Byte, dho.UseExpenseGroup);
                    AddParameter(command, isReusingCmd, "?dFUTARate", DbType.Double, dho.FUTARate);
                    AddParameter(command, isReusingCmd, "?dLstQHSFRt", DbType.Double, dho.LstQHSFRt);
                    AddParameter(command, isReusingCmd, "?dLstSUTARt", DbType.Double, dho.LstSUTARt);
                    AddParameter(command, isReusingCmd, "?bMenAddr", DbType.Byte, dho.PrntChqAddr);
                    AddParameter(command, isReusingCmd, "?nPRDist", DbType.Int16, (Int16)dho.ProjDistMethod);
                    AddParameter(command, isReusingCmd, "?dtSUTAChng", DbType.DateTime, dho.SUTAChng);
                    AddParameter(command, isReusingCmd, "?dSUTARate", DbType.Double, dho.SUTARate);
                    AddParameter(command, isReusingCmd, "?bTrackQTip", DbType.Byte, dho.TrackQTip);
                    AddParameter(command, isReusingCmd, "?dUDExpABF", DbType.Double, dho.UDExpABalFwd);
                    AddParameter(command, isReusingCmd, "?dtUDExpABF", DbType.DateTime, dho.UDExpABalFwdDate);
                    AddParameter(command, isReusingCmd, "?bUDExpABF", DbType.Byte, dho.UDExpABalFwdIsUsed);
                    AddParameter(command, isReusingCmd, "?lUDExpAPA", DbType.Int32, dho.UDExpAPA);
                    AddParameter(command, isReusingCmd, "?dUDExpBBF", DbType.Double, dho.UDExpBBalFwd);
                    AddParameter(command, isReusingCmd, "?dtUDExpBBF", DbType.DateTime, dho.UDExpBBalFwdDate);
                    AddParameter(command, isReusingCmd, "?bUDExpBBF", DbType.Byte, dho.UDExpBBalFwdIsUsed);
                    AddParameter(command, isReusingCmd, "?lUDExpBPA", DbType.Int32, dho.UDExpBPA);
                    AddParameter(command, isReusingCmd, "?dUDExpCBF", DbType.Double, dho.UDExpCBalFwd);
                    AddParameter(command, isReusingCmd, "?dtUDExpCBF", DbType.DateTime, dho.UDExpCBalFwdDate);
                    AddParameter(command, isReusingCmd, "?bUDExpCBF", DbType.Byte, dho.UDExpCBalFwdIsUsed);
                    AddParameter(command, isReusingCmd, "?lUDExpCPA", DbType.Int32, dho.UDExpCPA);
                    AddParameter(command, isReusingCmd, "?dUDExpDBF", DbType.Double, dho.UDExpDBalFwd);
                    AddParameter(command, isReusingCmd, "?dtUDExpDBF", DbType.DateTime, dho.UDExpDBalFwdDate);
                    AddParameter(command, isReusingCmd, "?bUDExpDBF", DbType.Byte, dho.UDExpDBalFwdIsUsed);
                    AddParameter(command, isReusingCmd, "?lUDExpDPA", DbType.Int32, dho.UDExpDPA);
                    AddParameter(command, isReusingCmd, "?dUDExpEBF", DbType.Double, dho.UDExpEBalFwd);
                    AddParameter(command, isReusingCmd, "?dtUDExpEBF", DbType.DateTime, dho.UDExpEBalFwdDate);
                    AddParameter(command, isReusingCmd, "?bUDExpEBF", DbType.Byte, dho.UDExpEBalFwdIsUsed);
                    AddParameter(command, isReusingCmd, "?lUDExpEPA", DbType.Int32, dho.UDExpEPA);
                    AddParameter(command, isReusingCmd, "?dUICDef", DbType.Double, dho.UICDef);
                    AddParameter(command, isReusingCmd, "?dWcbDef", DbType.Double, dho.WcbDef);
                    // The advanced stamp goes into SET, while AddUpdateWhereParametersForDHO
                    // matches the row on PrevAuditStamp.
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
            // The base's WHERE parameters go first, matching the base part that GetWhereClause
            // places first.
            base.AddUpdateWhereParametersForDHO(groupNumber,
                 baseDHO, command, dbOperation, isReusingCmd);
            CompPayrollDHO dho = (CompPayrollDHO) baseDHO;
            // The Wh prefix keeps these names apart from the SET parameters for the same columns.
            // This lets one command hold both ?lCompId and ?WhlCompId.
            AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, dho.CompId);
            // The stamp values come from PrevAuditStamp, not AuditStamp. The WHERE clause
            // therefore looks for the stamp the row held before, while SET writes the advanced
            // one. If the stored stamp has changed since, no row matches.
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
            // Uses the same base-first and comma rule as SelectFieldsForGroup.
            string sql = base.GetUpdateColumnsForGroup(groupNumber);
            if (!string.IsNullOrEmpty(sql)) sql += ", ";

            switch (groupNumber)
            {
                case 0:
                    // Each column is set from the placeholder of the same name, which are the
                    // names AddUpdateCommandParametersForDHO gives its parameters. The key column
                    // is rewritten too, and the stamp columns receive the advanced stamp.
                    sql += "lCompId = ?lCompId, dEHTRate = ?dEHTRate, bExpGrps = ?bExpGrps, dFUTARate = ?dFUTARate, dLstQHSFRt = ?dLstQHSFRt, dLstSUTARt = ?dLstSUTARt, bMenAddr = ?bMenAddr, nPRDist = ?nPRDist, dtSUTAChng = ?dtSUTAChng, dSUTARate = ?dSUTARate, bTrackQTip = ?bTrackQTip, dUDExpABF = ?dUDExpABF, dtUDExpABF = ?dtUDExpABF, bUDExpABF = ?bUDExpABF, lUDExpAPA = ?lUDExpAPA, dUDExpBBF = ?dUDExpBBF, dtUDExpBBF = ?dtUDExpBBF, bUDExpBBF = ?bUDExpBBF, lUDExpBPA = ?lUDExpBPA, dUDExpCBF = ?dUDExpCBF, dtUDExpCBF = ?dtUDExpCBF, bUDExpCBF = ?bUDExpCBF, lUDExpCPA = ?lUDExpCPA, dUDExpDBF = ?dUDExpDBF, dtUDExpDBF = ?dtUDExpDBF, bUDExpDBF = ?bUDExpDBF, lUDExpDPA = ?lUDExpDPA, dUDExpEBF = ?dUDExpEBF, dtUDExpEBF = ?dtUDExpEBF, bUDExpEBF = ?bUDExpEBF, lUDExpEPA = ?lUDExpEPA, dUICDef = ?dUICDef, dWcbDef = ?dWcbDef, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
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
            // If the base returns a clause, it is joined with this class's clause below.
            string clause = base.GetWhereClause();
            // A row matches when its key equals ?WhlCompId and each stored stamp part is either
            // NULL or agrees with the previous stamp. TIMESTAMPDIFF counts whole units, so two
            // date values 12 hours apart give 0 and count as equal, while times must agree to the
            // second. The two ids must match exactly unless the stored value is NULL.
            string myClause = "lCompId = ?WhlCompId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            // When the base supplies a clause, both parts are wrapped in parentheses so that the
            // OR terms here cannot bind across the AND. With a base clause x, the result is "(x)
            // AND (lCompId = ...)".
            if (string.IsNullOrEmpty(clause)) clause = myClause;
            else clause = string.Format("({0}) AND ({1})", clause, myClause);
            return clause;
        }
        #endregion
        #region Instance
        /// <summary>
        /// Gets the instance of this DLO (it is a singleton).
        /// </summary>
        public static CompPayrollDLO Instance
        {
            get
            {
                // The object is created on first access and reused afterward. With the constructor
                // protected, this getter is how code outside subclasses obtains an instance.
                if (s_DLO == null)
                {
                    s_DLO = new CompPayrollDLO();
                }
                return s_DLO;
            }
        }
        #endregion
    }
}
