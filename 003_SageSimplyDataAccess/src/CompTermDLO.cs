/*
 * Maps rows of the tCompTrm table, keyed by company id and language, to CompTermDHO objects for
 * the SimplyDLO base class. The base class drives the database work and calls these overrides for
 * table metadata, column lists, typed parameters and row reading. Columns are read by position and
 * parameters are bound by name, so each column list must stay in step with the method that
 * consumes it. Updates bind the object's audit stamp after PreIncrement into the SET list and its
 * PrevAuditStamp into the WHERE clause. A stored row that no longer carries the previous stamp is
 * not matched. Only field group 0 is supported; every group-aware method throws for any other
 * number.
 */
using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.Common;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess {
    //
    // Sage.Simply.DataAccess.CompTermDLO
    //
    public class CompTermDLO : SimplyDLO {
        #region Properties
        /// <summary>
        /// Declares that rows carry an audit stamp. Its four columns are the ones named in
        /// RevisionColumnNames, and they appear in every select, insert and update list below.
        /// </summary>
        public override bool HasAuditStamp { get { return true; } }
        public override string TableName { get { return "tCompTrm"; } }
        /// <summary>
        /// Composite key in this order: company id first, then language. GetKeyFromReader and
        /// LookupKeyColumnNames use the same order.
        /// </summary>
        public override string PrimaryKeyColumnNames { get { return "lCompId, nLang"; } }
        /// <summary>
        /// The audit stamp columns: a date, a time, a user id and an org id. GetWhereClause
        /// compares these against the previous stamp when an update runs.
        /// </summary>
        public override string RevisionColumnNames { get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; } }
        #endregion

        #region Static Methods
        /// <summary>
        /// Holds the single shared instance. It stays null until Instance is first read.
        /// </summary>
        private static CompTermDLO s_DLO = null;
        /// <summary>
        /// Creates the instance on the first read and returns the same object on every later read.
        /// </summary>
        public static CompTermDLO Instance {
            get {
                if (s_DLO == null) {
                    s_DLO = new CompTermDLO();
                }
                return s_DLO;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Protected, so outside code gets this class through Instance rather than by constructing
        /// it.
        /// </summary>
        protected CompTermDLO() {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns an empty CompTermDHO of the concrete type that the casts in the methods below
        /// expect.
        /// </summary>
        public override EntityDHO CreateDHO() {
            return new CompTermDHO();
        }
        /// <summary>
        /// Builds a CompTrmKey from the first two columns of the record, which must be the company
        /// id and then the language. A NULL in either column becomes 0. For example, a record
        /// starting with 5 and 2 yields CompTrmKey(5, 2).
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader) {
            int param_lCompId = EntityDLO.GetInt32(reader, 0, 0);
            short param_nLang = EntityDLO.GetInt16(reader, 1, 0);
            KeyInfo<KeyInfoWrapper.CompTrmKey> key =
                new KeyInfo<KeyInfoWrapper.CompTrmKey>(new KeyInfoWrapper.CompTrmKey(param_lCompId,
                                                                                     param_nLang));
            return key;
        }
        /// <summary>
        /// Translates a CompTermProperty value into its column name. A value that matches no case
        /// leaves the name null rather than throwing, which differs from AppendValueParameter.
        /// </summary>
        protected override String ColumnNameFromEnum(Enum value) {
            String propertyColumnName = null;
            CompTermProperty culturalOptionsProperty = (CompTermProperty) value;

            // There is no default branch, so the null set above is what gets returned for an
            // unlisted property.
            switch (culturalOptionsProperty) {
            case CompTermProperty.APInv:
                propertyColumnName = "nAPInv";
                break;
            case CompTermProperty.APPay:
                propertyColumnName = "nAPPay";
                break;
            case CompTermProperty.APPur:
                propertyColumnName = "nAPPur";
                break;
            case CompTermProperty.APVen:
                propertyColumnName = "nAPVen";
                break;
            case CompTermProperty.ARCus:
                propertyColumnName = "nARCus";
                break;
            case CompTermProperty.ARInv:
                propertyColumnName = "nARInv";
                break;
            case CompTermProperty.ARRec:
                propertyColumnName = "nARRec";
                break;
            case CompTermProperty.ARSal:
                propertyColumnName = "nARSal";
                break;
            // The four audit stamp properties map to the columns listed in RevisionColumnNames.
            case CompTermProperty.AuditStamp_Date:
                propertyColumnName = "dtASDate";
                break;
            case CompTermProperty.AuditStamp_Time:
                propertyColumnName = "tmASTime";
                break;
            case CompTermProperty.AuditStamp_UserId:
                propertyColumnName = "sASUserId";
                break;
            case CompTermProperty.AuditStamp_OrgId:
                propertyColumnName = "sASOrgId";
                break;
            // The key properties map to the two columns in PrimaryKeyColumnNames.
            case CompTermProperty.CompId:
                propertyColumnName = "lCompId";
                break;
            case CompTermProperty.Lang:
                propertyColumnName = "nLang";
                break;
            case CompTermProperty.PurOrder:
                propertyColumnName = "nPurOrder";
                break;
            case CompTermProperty.PurQuote:
                propertyColumnName = "nPurQuote";
                break;
            case CompTermProperty.SalOrder:
                propertyColumnName = "nSalOrder";
                break;
            case CompTermProperty.SalQuote:
                propertyColumnName = "nSalQuote";
                break;
            // The column name here is nWcb, which does not follow the property name the way the
            // n-prefixed columns above do.
            case CompTermProperty.WorkCompBoard:
                propertyColumnName = "nWcb";
                break;
            }
            return propertyColumnName;
        }
        /// <summary>
        /// Creates one parameter for the property named in sortOrder, fills it with that property's
        /// current value on the DHO, and gives it a matching DbType. It then names the parameter,
        /// adds it to the command and returns it. The dho argument must be a CompTermDHO, or the
        /// cast fails.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command,
                                                                 String parameterName,
                                                                 PropertySortOrder sortOrder,
                                                                 EntityDHO dho) {
            CompTermDHO param_dho = (CompTermDHO) dho;
            IDbDataParameter parameter = command.CreateParameter();

            // Uses the property in the sort order entry to choose which DHO field is bound.
            CompTermProperty culturalOptionsProperty = (CompTermProperty) sortOrder.Property;

            switch (culturalOptionsProperty) {
            // Most properties are small integers bound as Int16. The exceptions are CompId, which
            // is bound as Int32, and the audit stamp fields.
            case CompTermProperty.APInv:
                parameter.Value = param_dho.APInv;
                parameter.DbType = DbType.Int16;
                break;
            case CompTermProperty.APPay:
                parameter.Value = param_dho.APPay;
                parameter.DbType = DbType.Int16;
                break;
            case CompTermProperty.APPur:
                parameter.Value = param_dho.APPur;
                parameter.DbType = DbType.Int16;
                break;
            case CompTermProperty.APVen:
                parameter.Value = param_dho.APVen;
                parameter.DbType = DbType.Int16;
                break;
            case CompTermProperty.ARCus:
                parameter.Value = param_dho.ARCus;
                parameter.DbType = DbType.Int16;
                break;
            case CompTermProperty.ARInv:
                parameter.Value = param_dho.ARInv;
                parameter.DbType = DbType.Int16;
                break;
            case CompTermProperty.ARRec:
                parameter.Value = param_dho.ARRec;
                parameter.DbType = DbType.Int16;
                break;
            case CompTermProperty.ARSal:
                parameter.Value = param_dho.ARSal;
                parameter.DbType = DbType.Int16;
                break;
            // The date and time halves of the stamp are bound separately, each as DateTime,
            // matching the separate dtASDate and tmASTime columns.
            case CompTermProperty.AuditStamp_Date:
                parameter.Value = param_dho.AuditStamp.Date;
                parameter.DbType = DbType.DateTime;
                break;
            case CompTermProperty.AuditStamp_Time:
                parameter.Value = param_dho.AuditStamp.Time;
                parameter.DbType = DbType.DateTime;
                break;
            case CompTermProperty.AuditStamp_UserId:
                parameter.Value = param_dho.AuditStamp.UserId;
                parameter.DbType = DbType.String;
                // Size is taken from the current string's length, so UserId must be non-null when
                // this branch runs. An empty string gives size 0.
                parameter.Size = param_dho.AuditStamp.UserId.Length;
                break;
            case CompTermProperty.AuditStamp_OrgId:
                parameter.Value = param_dho.AuditStamp.OrgId;
                parameter.DbType = DbType.String;
                // OrgId has the same requirement: its length sets the parameter size.
                parameter.Size = param_dho.AuditStamp.OrgId.Length;
                break;
            // The company id is the only Int32 value in this table.
            case CompTermProperty.CompId:
                parameter.Value = param_dho.CompId;
                parameter.DbType = DbType.Int32;
                break;
            case CompTermProperty.Lang:
                parameter.Value = param_dho.Lang;
                parameter.DbType = DbType.Int16;
                break;
            case CompTermProperty.PurOrder:
                parameter.Value = param_dho.PurOrder;
                parameter.DbType = DbType.Int16;
                break;
            case CompTermProperty.PurQuote:
                parameter.Value = param_dho.PurQuote;
                parameter.DbType = DbType.Int16;
                break;
            case CompTermProperty.SalOrder:
                parameter.Value = param_dho.SalOrder;
                parameter.DbType = DbType.Int16;
                break;
            case CompTermProperty.SalQuote:
                parameter.Value = param_dho.SalQuote;
                parameter.DbType = DbType.Int16;
                break;
            case CompTermProperty.WorkCompBoard:
                parameter.Value = param_dho.WorkCompBoard;
                parameter.DbType = DbType.Int16;
                break;
            // Any unlisted property throws here, so a new CompTermProperty member needs a case in
            // this switch as well as in ColumnNameFromEnum.
            default:
                throw new InvalidCastException("Unknown property given.");
            }

            // The name is assigned after the switch so that all branches share it. Only a
            // parameter whose type was set above reaches the command.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);

            return parameter;
        }
        /// <summary>
        /// Returns the key column names for a key object. Only a CompTrmKey is accepted, and it
        /// yields both key columns in primary key order. Any other key type is logged and then
        /// rejected with an ArgumentException.
        /// </summary>
        protected override String[] LookupKeyColumnNames(KeyInfoBase key) {
            String[] table = null;

            if (key is KeyInfo<KeyInfoWrapper.CompTrmKey>)                
            {
                table = new String[]
                {"lCompId","nLang"};
            }
            else {
                Log.Error(LogCategory.SqlManager, "Bad key type given for CompTerm");
                throw new ArgumentException("Unknown key type", "key");
            }
            return table;
        }
        /// <summary>
        /// Copies one result row into the DHO. The base class call runs first and may read columns
        /// of its own. Reading here then continues from wherever currentColumn was left, advancing
        /// it once per column so any later reader starts at the right place.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber,
                                                  IDataRecord record,
                                                  EntityDHO baseDHO,
                                                  ref int currentColumn) {
            //
            // First fill up any base class values.
            //
            base.FillDHOFromReader(groupNumber,
                                   record,
                                   baseDHO,
                                   ref currentColumn);

            // The cast requires the object to be a CompTermDHO, such as the one CreateDHO returns.
            CompTermDHO dho = (CompTermDHO) baseDHO;

            switch (groupNumber) {
            // Reads 19 columns in exactly the order SelectFieldsForGroup lists them. For example,
            // if currentColumn arrives at 0, nAPInv is read at index 0, lCompId at 12, nWcb at 18,
            // and currentColumn leaves at 19. Reordering either list without the other would put
            // values into the wrong fields.
            case 0:
                // A NULL small-integer column is stored as 0.
                dho.APInv = EntityDLO.GetInt16(record, currentColumn++, 0);
                dho.APPay = EntityDLO.GetInt16(record, currentColumn++, 0);
                dho.APPur = EntityDLO.GetInt16(record, currentColumn++, 0);
                dho.APVen = EntityDLO.GetInt16(record, currentColumn++, 0);
                dho.ARCus = EntityDLO.GetInt16(record, currentColumn++, 0);
                dho.ARInv = EntityDLO.GetInt16(record, currentColumn++, 0);
                dho.ARRec = EntityDLO.GetInt16(record, currentColumn++, 0);
                dho.ARSal = EntityDLO.GetInt16(record, currentColumn++, 0);
                // The date and time stay nullable, so a NULL in the database stays null on the
                // stamp.
                dho.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                dho.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
                // NULL user and org ids become empty strings, which keeps the Length reads in
                // AppendValueParameter from seeing null for loaded rows.
                dho.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, String.Empty);
                dho.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, String.Empty);
                // The key columns come back as ordinary fields here, read at their position in the
                // group list rather than at 0 and 1.
                dho.CompId = EntityDLO.GetInt32(record, currentColumn++, 0);
                dho.Lang = EntityDLO.GetInt16(record, currentColumn++, 0);
                dho.PurOrder = EntityDLO.GetInt16(record, currentColumn++, 0);
                dho.PurQuote = EntityDLO.GetInt16(record, currentColumn++, 0);
                dho.SalOrder = EntityDLO.GetInt16(record, currentColumn++, 0);
                dho.SalQuote = EntityDLO.GetInt16(record, currentColumn++, 0);
                dho.WorkCompBoard = EntityDLO.GetInt16(record, currentColumn++, 0);

                // Set after all assignments, so the values just loaded count as the object's
                // unchanged state.
                dho.IsUnchanged = true;
                break;

            // No group other than 0 exists for this table.
            default:
                throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                                                             groupNumber.ToString(),
                                                             GetType().Name));
            } // switch
        }
        /// <summary>
        /// Returns the column list for a select, starting with whatever the base class supplies for
        /// the group. A comma is added only when the base list is non-empty. For example, an empty
        /// base list gives "nAPInv, ..." and a base list "x" gives "x, nAPInv, ...".
        /// </summary>
        protected override String SelectFieldsForGroup(int groupNumber) {
            String columnNames = base.SelectFieldsForGroup(groupNumber);

            if (columnNames != null && columnNames.Length > 0)
            {
                columnNames += ", ";
            }

            switch (groupNumber)
            {
            case 0:
                // The embedded line break and spaces sit between column names, where SQL treats
                // them as whitespace. The column order must match the reads in FillDHOFromReader.
                columnNames += "nAPInv, nAPPay, nAPPur, nAPVen, nARCus, nARInv, nARRec, nARSal, dtASDate, tmASTime, sASUserId, \r\n                        sASOrgId, lCompId, nLang, nPurOrder, nPurQuote, nSalOrder, nSalQuote, nWcb";
                break;
            default:
                throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                                                             groupNumber.ToString(),
                                                             GetType().Name));
            }
            return columnNames;
        }
        /// <summary>
        /// Appends the column names and the matching placeholders for an INSERT to two parallel
        /// builders. The order differs from the select list, but the two strings here agree entry
        /// by entry. Each placeholder must match a name bound in AddInsertCommandParametersForDHO.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr) {
            base.GetInsertColumns(columnNames, paramStr);

            // Only columnNames is checked, on the assumption that the base class grows both
            // builders together, so the separator goes on both.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // Nineteen columns: the two key columns first, then the small-integer fields, then the
            // audit stamp.
            columnNames.Append("lCompId, nLang, nAPVen, nAPPur, nAPInv, nAPPay, nARCus, nARSal, nARInv, nARRec, nPurOrder, nPurQuote, nSalOrder, nSalQuote, nWcb, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append("?lCompId, ?nLang, ?nAPVen, ?nAPPur, ?nAPInv, ?nAPPay, ?nARCus, ?nARSal, ?nARInv, ?nARRec, ?nPurOrder, ?nPurQuote, ?nSalOrder, ?nSalQuote, ?nWcb, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }
        /// <summary>
        /// Binds one parameter for every placeholder produced by GetInsertColumns, using the same
        /// names and types. The base class parameters are added first. isReusingCmd is passed
        /// unchanged to every AddParameter call.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO,
                                                                 IDbCommand command,
                                                                 DbOperationContext dbOperation,
                                                                 bool isReusingCmd) {
            base.AddInsertCommandParametersForDHO(baseDHO,
                                                  command,
                                                  dbOperation,
                                                  isReusingCmd);

            CompTermDHO dho = (CompTermDHO) baseDHO;

            // Called before any stamp value is read, so the date, time, user id and org id bound
            // below are the ones present after PreIncrement. Moving this call later would bind the
            // values from before it.
            dho.AuditStamp.PreIncrement();

            // CompId is the only Int32 parameter. Every other numeric field here is Int16.
            AddParameter(command,
                         isReusingCmd,
                         "?lCompId",
                         DbType.Int32,
                         dho.CompId);
            AddParameter(command,
                         isReusingCmd,
                         "?nLang",
                         DbType.Int16,
                         dho.Lang);
            AddParameter(command,
                         isReusingCmd,
                         "?nAPVen",
                         DbType.Int16,
                         dho.APVen);
            AddParameter(command,
                         isReusingCmd,
                         "?nAPPur",
                         DbType.Int16,
                         dho.APPur);
            AddParameter(command,
                         isReusingCmd,
                         "?nAPInv",
                         DbType.Int16,
                         dho.APInv);
            AddParameter(command,
                         isReusingCmd,
                         "?nAPPay",
                         DbType.Int16,
                         dho.APPay);
            AddParameter(command,
                         isReusingCmd,
                         "?nARCus",
                         DbType.Int16,
                         dho.ARCus);
            AddParameter(command,
                         isReusingCmd,
                         "?nARSal",
                         DbType.Int16,
                         dho.ARSal);
            AddParameter(command,
                         isReusingCmd,
                         "?nARInv",
                         DbType.Int16,
                         dho.ARInv);
            AddParameter(command,
                         isReusingCmd,
                         "?nARRec",
                         DbType.Int16,
                         dho.ARRec);
            AddParameter(command,
                         isReusingCmd,
                         "?nPurOrder",
                         DbType.Int16,
                         dho.PurOrder);
            AddParameter(command,
                         isReusingCmd,
                         "?nPurQuote",
                         DbType.Int16,
                         dho.PurQuote);
            AddParameter(command,
                         isReusingCmd,
                         "?nSalOrder",
                         DbType.Int16,
                         dho.SalOrder);
            AddParameter(command,
                         isReusingCmd,
                         "?nSalQuote",
                         DbType.Int16,
                         dho.SalQuote);
            AddParameter(command,
                         isReusingCmd,
                         "?nWcb",
                         DbType.Int16,
                         dho.WorkCompBoard);
            // The stamp is bound last, in the same order as the last four names in the insert
            // column list.
            AddParameter(command,
                         isReusingCmd,
                         "?dtASDate",
                         DbType.DateTime,
                         dho.AuditStamp.Date);
            AddParameter(command,
                         isReusingCmd,
                         "?tmASTime",
                         DbType.DateTime,
                         dho.AuditStamp.Time);
            AddParameter(command,
                         isReusingCmd,
                         "?sASUserId",
                         DbType.String,
                         dho.AuditStamp.UserId);
            AddParameter(command,
                         isReusingCmd,
                         "?sASOrgId",
                         DbType.String,
                         dho.AuditStamp.OrgId);
        }
        /// <summary>
        /// Binds the SET values for an update of group 0. The base class parameters are added
        /// first. The names and types are the same as for insert, and the column text comes from
        /// GetUpdateColumnsForGroup.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(Int32 groupNumber,
                                                                 EntityDHO baseDHO,
                                                                 IDbCommand command,
                                                                 DbOperationContext dbOperation,
                                                                 bool isReusingCmd) {
            base.AddUpdateCommandParametersForDHO(groupNumber,
                                                  baseDHO,
                                                  command,
                                                  dbOperation,
                                                  isReusingCmd);

            CompTermDHO dho = (CompTermDHO) baseDHO;

            // The stamp is advanced only for group 0 and before the switch, so the SET values
            // below carry the stamp as it is after PreIncrement. Any other group throws in the
            // switch below.
            if (groupNumber == 0)
            {
                dho.AuditStamp.PreIncrement();
            }
            switch (groupNumber)
            {
                case 0:

                    // The key columns are also written back, with the object's current key values.
                    // The row itself is located by the separate Wh parameters in
                    // AddUpdateWhereParametersForDHO.
                    AddParameter(command,
                                 isReusingCmd,
                                 "?lCompId",
                                 DbType.Int32,
                                 dho.CompId);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?nLang",
                                 DbType.Int16,
                                 dho.Lang);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?nAPVen",
                                 DbType.Int16,
                                 dho.APVen);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?nAPPur",
                                 DbType.Int16,
                                 dho.APPur);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?nAPInv",
                                 DbType.Int16,
                                 dho.APInv);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?nAPPay",
                                 DbType.Int16,
                                 dho.APPay);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?nARCus",
                                 DbType.Int16,
                                 dho.ARCus);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?nARSal",
                                 DbType.Int16,
                                 dho.ARSal);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?nARInv",
                                 DbType.Int16,
                                 dho.ARInv);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?nARRec",
                                 DbType.Int16,
                                 dho.ARRec);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?nPurOrder",
                                 DbType.Int16,
                                 dho.PurOrder);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?nPurQuote",
                                 DbType.Int16,
                                 dho.PurQuote);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?nSalOrder",
                                 DbType.Int16,
                                 dho.SalOrder);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?nSalQuote",
                                 DbType.Int16,
                                 dho.SalQuote);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?nWcb",
                                 DbType.Int16,
                                 dho.WorkCompBoard);
                    // These are the current stamp values, after PreIncrement. The WHERE parameters
                    // use PrevAuditStamp instead.
                    AddParameter(command,
                                 isReusingCmd,
                                 "?dtASDate",
                                 DbType.DateTime,
                                 dho.AuditStamp.Date);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?tmASTime",
                                 DbType.DateTime,
                                 dho.AuditStamp.Time);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?sASUserId",
                                 DbType.String,
                                 dho.AuditStamp.UserId);
                    AddParameter(command,
                                 isReusingCmd,
                                 "?sASOrgId",
                                 DbType.String,
                                 dho.AuditStamp.OrgId);
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                                                                 groupNumber.ToString(),
                                                                 GetType().Name));
            } // switch
        }
        /// <summary>
        /// Binds the WHERE parameters used by GetWhereClause. The Wh prefix keeps these names
        /// distinct from the SET parameters for the same columns in one command. Unlike the other
        /// group-aware methods, this one does not check groupNumber.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(Int32 groupNumber,
                                                               EntityDHO baseDHO,
                                                               IDbCommand command,
                                                               DbOperationContext dbOperation,
                                                               bool isReusingCmd) {
            base.AddUpdateWhereParametersForDHO(groupNumber,
                                                baseDHO,
                                                command,
                                                dbOperation,
                                                isReusingCmd);

            CompTermDHO dho = (CompTermDHO) baseDHO;

            // The key is taken from the object's current CompId and Lang, so a changed key value
            // here would target a different row.
            AddParameter(command,
                         isReusingCmd,
                         "?WhlCompId",
                         DbType.Int32,
                         dho.CompId);
            AddParameter(command,
                         isReusingCmd,
                         "?WhnLang",
                         DbType.Int16,
                         dho.Lang);
            // The stamp is matched against PrevAuditStamp, not AuditStamp. The update therefore
            // succeeds only while the stored row still holds that previous stamp.
            AddParameter(command,
                         isReusingCmd,
                         "?WhdtASDate",
                         DbType.DateTime,
                         dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command,
                         isReusingCmd,
                         "?WhtmASTime",
                         DbType.DateTime,
                         dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command,
                         isReusingCmd,
                         "?WhsASUserId",
                         DbType.String,
                         dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command,
                         isReusingCmd,
                         "?WhsASOrgId",
                         DbType.String,
                         dho.AuditStamp.PrevAuditStamp.OrgId);
        }
        /// <summary>
        /// Builds the SET text for an update, appending to the base class list with a comma when
        /// that list is non-empty. Each column is paired with its same-named placeholder bound in
        /// AddUpdateCommandParametersForDHO.
        /// </summary>
        protected override String GetUpdateColumnsForGroup(Int32 groupNumber) {
            String param_updateColumns = base.GetUpdateColumnsForGroup(groupNumber);

            if (param_updateColumns != null && param_updateColumns.Length > 0)
            {
                param_updateColumns += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // The column order matches the insert list. Any added column needs its pair
                    // here and a matching AddParameter call.
                    param_updateColumns += "lCompId = ?lCompId, nLang = ?nLang, nAPVen = ?nAPVen, nAPPur = ?nAPPur, nAPInv = ?nAPInv, nAPPay = ?nAPPay, nARCus = ?nARCus, nARSal = ?nARSal, nARInv = ?nARInv, nARRec = ?nARRec, nPurOrder = ?nPurOrder, nPurQuote = ?nPurQuote, nSalOrder = ?nSalOrder, nSalQuote = ?nSalQuote, nWcb = ?nWcb, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                                                                 groupNumber.ToString(),
                                                                 GetType().Name));
            }
            return param_updateColumns;
        }
        /// <summary>
        /// Builds the WHERE text for an update by combining the base class clause with this table's
        /// key and stamp conditions. If the base clause is empty, this table's conditions are used
        /// alone. Otherwise both are wrapped, for example "(a = 1) AND (lCompId = ...)".
        /// </summary>
        protected override String GetWhereClause() {
            String param_whereClause = base.GetWhereClause();

            // The row must match the key exactly, and each stamp column must equal the previous
            // stamp or be NULL. The date is compared in whole days and the time in whole seconds
            // using TIMESTAMPDIFF. For example, a stored time of 10:15:30.4 and a parameter of
            // 10:15:30.0 differ by 0 seconds and match. A row whose stamp differs matches nothing,
            // so the update changes no row.
            String param_baseWhereClause =
                "lCompId = ?WhlCompId AND nLang = ?WhnLang" +
                " AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) )" +
                " AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) )" +
                " AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL)" +
                " AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // A null or empty base clause is treated the same way, so no stray "() AND" is
            // produced.
            if (param_whereClause == null || param_whereClause.Length == 0)
            {
                param_whereClause = param_baseWhereClause;
            }
            else {
                // Parentheses keep any OR in either clause from binding across the AND.
                param_whereClause = String.Format("({0}) AND ({1})",
                                                  param_whereClause,
                                                  param_baseWhereClause);
            }
            return param_whereClause;
        }
        #endregion
    }
}
