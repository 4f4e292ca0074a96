/*
 * Reads and writes per-user preference rows of the tUsrPrf2 table, keyed by lUserId, as
 * UserPreference2DHO objects. The base class drives each load, insert and update and calls these
 * overrides for the table and key names, the SELECT field list, the INSERT and UPDATE SET text,
 * the WHERE clause and the parameters that fill them. The class's own part of every column list
 * holds the same 47 columns in the same order, and the reader fills the object by position. A
 * column that is added, removed or moved must therefore change every list, the reader, both
 * parameter methods, ColumnNameFromEnum and AppendValueParameter together. Columns whose names
 * start with l travel as Int32, n as Int16, and b as a byte holding a boolean. One shared instance
 * is handed out through Instance.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Supplies the table-specific overrides for the base data-layer class: names, column text and
    /// parameters for a single table whose only key is an integer user id. The base class decides
    /// when each override runs; the overrides must agree on column order and parameter names.
    /// </summary>
    public class UserPreference2DLO : SimplyDLO
    {
        /// <summary>
        /// Holds the one shared instance. It stays null until Instance is first read and is reused
        /// for every later read.
        /// </summary>
        private static UserPreference2DLO s_DLO;

        /// <summary>
        /// Protected, so outside code cannot build its own instance and must go through Instance.
        /// Derived classes can still call it.
        /// </summary>
        protected UserPreference2DLO()
        {
        }

        public override string TableName
        {
            // Fixed table name that the base class uses when it builds its SQL.
            get { return "tUsrPrf2"; }
        }

        /// <summary>
        /// The key is the single column lUserId. LookupKeyColumnNames returns the same column, and
        /// GetWhereClause filters on it.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return "lUserId"; }
        }

        public override string RevisionColumnNames
        {
            // Returns an empty string, so this table declares no revision columns to the base
            // class.
            get { return ""; }
        }

        /// <summary>
        /// Factory the base class calls whenever it needs an empty object of this entity's type,
        /// for example before FillDHOFromReader runs on a new row.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new UserPreference2DHO();
        }

        /// <summary>
        /// Builds the key of a row directly from the reader. It reads ordinal 0, so it relies on
        /// lUserId being the first column of the record it is handed.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Reads the integer at ordinal 0 and passes 0 as the last argument, the same value the
            // fill code passes for every integer column.
            int lUserId = GetInt32(reader, 0, 0);

            // Wraps the id in KeyInfo<int>, which is the only key type that LookupKeyColumnNames
            // accepts.
            return new KeyInfo<int>(lUserId);
        }

        /// <summary>
        /// Translates a property enum value into its database column name so that the base class
        /// can build sorts or filters by column. The argument is cast to UserPreference2Property,
        /// so callers must pass values of that enum.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Starts as null, and the switch has no default case. Any enum value that is not
            // listed comes back as null instead of raising an error, so callers see null for an
            // unmapped property.
            string columnName = null;

            // Unboxes the general Enum argument into this entity's own property enum so the switch
            // can test its members directly.
            UserPreference2Property p = (UserPreference2Property)value;

            // The property names and column names often differ in spelling. This switch, not a
            // naming rule, is the only mapping between them, and each case must match the column
            // list used in the SQL text.
            switch (p)
            {
                // The key property maps to lUserId, the same column named in PrimaryKeyColumnNames
                // and used in the WHERE clause.
                case UserPreference2Property.UserId:
                    columnName = "lUserId";
                    break;
                case UserPreference2Property.TodoTab:
                    columnName = "lTodoTab";
                    break;
                case UserPreference2Property.TodoAtSt:
                    columnName = "nTodoAtSt";
                    break;
                case UserPreference2Property.ClicRvLUD:
                    columnName = "bClicRvLUD";
                    break;
                case UserPreference2Property.TodoView:
                    columnName = "lTodoView";
                    break;
                case UserPreference2Property.WarnT4:
                    columnName = "bWarnT4";
                    break;
                case UserPreference2Property.RptCenGrp:
                    columnName = "lRptCenGrp";
                    break;
                case UserPreference2Property.RptCenRpt:
                    columnName = "lRptCenRpt";
                    break;
                case UserPreference2Property.SInvPrint:
                    columnName = "nSInvPrint";
                    break;
                case UserPreference2Property.SkpInvCat:
                    columnName = "bSkpInvCat";
                    break;
                case UserPreference2Property.AutoMnPrf:
                    columnName = "bAutoMnPrf";
                    break;
                case UserPreference2Property.ClicRvLUS:
                    columnName = "nClicRvLUS";
                    break;
                // Here and in the next case, the property names are longer than their column
                // names, so the mapping cannot be derived from the name. bHidePaidS and bHidePaidP
                // must stay matched to the sales and purchase properties respectively.
                case UserPreference2Property.HidePaidSalesInvoice:
                    columnName = "bHidePaidS";
                    break;
                case UserPreference2Property.HidePaidPurchaseInvoice:
                    columnName = "bHidePaidP";
                    break;
                case UserPreference2Property.ShowSNInv:
                    columnName = "bShowSNInv";
                    break;
                case UserPreference2Property.ShowSNPkp:
                    columnName = "bShowSNPkp";
                    break;
                case UserPreference2Property.ShowSTSOdr:
                    columnName = "bShwSTSOdr";
                    break;
                case UserPreference2Property.ShowSTSQuo:
                    columnName = "bShwSTSQuo";
                    break;
                case UserPreference2Property.ShowSTPOdr:
                    columnName = "bShwSTPOdr";
                    break;
                // This enum member keeps its b prefix and maps to bNxtAvMsg. As with the other
                // members, the column name is taken from this case, not from the member's
                // spelling.
                case UserPreference2Property.bShowNextAvailNumMessage:
                    columnName = "bNxtAvMsg";
                    break;
                case UserPreference2Property.DateAtStrt:
                    columnName = "bDtAtStrt";
                    break;
                case UserPreference2Property.IconandTxt:
                    columnName = "bIconTxt";
                    break;
                // The shortcut id columns start at 7 in this table. Only ids 7 through 10 are
                // mapped here, while the group ids run from 1 through 10.
                case UserPreference2Property.ShortcutId7:
                    columnName = "nShCtId7";
                    break;
                case UserPreference2Property.ShortcutId8:
                    columnName = "nShCtId8";
                    break;
                case UserPreference2Property.ShortcutId9:
                    columnName = "nShCtId9";
                    break;
                case UserPreference2Property.ShortcutId10:
                    columnName = "nShCtId10";
                    break;
                case UserPreference2Property.ShortcutGroupId1:
                    columnName = "nShCtGId1";
                    break;
                case UserPreference2Property.ShortcutGroupId2:
                    columnName = "nShCtGId2";
                    break;
                case UserPreference2Property.ShortcutGroupId3:
                    columnName = "nShCtGId3";
                    break;
                case UserPreference2Property.ShortcutGroupId4:
                    columnName = "nShCtGId4";
                    break;
                case UserPreference2Property.ShortcutGroupId5:
                    columnName = "nShCtGId5";
                    break;
                case UserPreference2Property.ShortcutGroupId6:
                    columnName = "nShCtGId6";
                    break;
                case UserPreference2Property.ShortcutGroupId7:
                    columnName = "nShCtGId7";
                    break;
                case UserPreference2Property.ShortcutGroupId8:
                    columnName = "nShCtGId8";
                    break;
                case UserPreference2Property.ShortcutGroupId9:
                    columnName = "nShCtGId9";
                    break;
                case UserPreference2Property.ShortcutGroupId10:
                    columnName = "nShCtGId10";
                    break;
                case UserPreference2Property.DefaultPaneId:
                    columnName = "nDefPane";
                    break;
                case UserPreference2Property.StartClassicHW:
                    columnName = "bStClassic";
                    break;
                case UserPreference2Property.RecentViewRpt1:
                    columnName = "lViewRpt1";
                    break;
                case UserPreference2Property.RecentViewRpt2:
                    columnName = "lViewRpt2";
                    break;
                case UserPreference2Property.RecentViewRpt3:
                    columnName = "lViewRpt3";
                    break;
                case UserPreference2Property.RecentViewRpt4:
                    columnName = "lViewRpt4";
                    break;
                case UserPreference2Property.Confirm:
                    columnName = "bConfirm";
                    break;
                case UserPreference2Property.AutoRefreshHWList:
                    columnName = "bAutoHWLst";
                    break;
                case UserPreference2Property.ShowSecSetupAtStart:
                    columnName = "bShowSS";
                    break;
                case UserPreference2Property.ExpandTextSecSetup:
                    columnName = "nExpTxtSS";
                    break;
                case UserPreference2Property.ShowAllLearnLangContents:
                    columnName = "bShowLLC";
                    break;
            }

            // Either a column name from one of the cases above, or null when the property had no
            // case.
            return columnName;
        }

        /// <summary>
        /// Builds one typed parameter for a single property of the given object, for use when the
        /// base class compares or sorts by that property. The property comes from
        /// sortOrder.Property, and the value is read from the object passed in.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // Casts to the concrete type so the per-property values can be read. Passing any other
            // entity type fails here, before the command is touched.
            UserPreference2DHO dho2 = (UserPreference2DHO)dho;
            // The command creates the parameter, so its provider-specific parameter type matches
            // the command. Nothing is added to the command until after the switch has succeeded.
            IDbDataParameter parameter = command.CreateParameter();

            // The sort-order entry carries the property as a general enum; it is cast to this
            // entity's enum so the switch below can pick the matching value and type.
            UserPreference2Property p = (UserPreference2Property)sortOrder.Property;

            switch (p)
            {
                // Each case sets both the value and the DbType. The DbType follows the column
                // prefix: l columns are Int32, n columns are Int16, and b columns are Byte.
                case UserPreference2Property.UserId:
                    parameter.Value = dho2.UserId;
                    parameter.DbType = DbType.Int32;
                    break;
                case UserPreference2Property.TodoTab:
                    parameter.Value = dho2.TodoTab;
                    parameter.DbType = DbType.Int32;
                    break;
                case UserPreference2Property.TodoAtSt:
                    parameter.Value = dho2.TodoAtSt;
                    parameter.DbType = DbType.Int16;
                    break;
                // Boolean preferences are sent with DbType.Byte, matching the fill code, which
                // reads these columns back with GetBooleanByte.
                case UserPreference2Property.ClicRvLUD:
                    parameter.Value = dho2.ClicRvLUD;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.TodoView:
                    parameter.Value = dho2.TodoView;
                    parameter.DbType = DbType.Int32;
                    break;
                case UserPreference2Property.WarnT4:
                    parameter.Value = dho2.WarnT4;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.RptCenGrp:
                    parameter.Value = dho2.RptCenGrp;
                    parameter.DbType = DbType.Int32;
                    break;
                case UserPreference2Property.RptCenRpt:
                    parameter.Value = dho2.RptCenRpt;
                    parameter.DbType = DbType.Int32;
                    break;
                case UserPreference2Property.SInvPrint:
                    parameter.Value = dho2.SInvPrint;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.SkpInvCat:
                    parameter.Value = dho2.SkpInvCat;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.AutoMnPrf:
                    parameter.Value = dho2.AutoMnPrf;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.ClicRvLUS:
                    parameter.Value = dho2.ClicRvLUS;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.HidePaidSalesInvoice:
                    parameter.Value = dho2.HidePaidSalesInvoice;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.HidePaidPurchaseInvoice:
                    parameter.Value = dho2.HidePaidPurchaseInvoice;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.ShowSNInv:
                    parameter.Value = dho2.ShowSNInv;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.ShowSNPkp:
                    parameter.Value = dho2.ShowSNPkp;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.ShowSTSOdr:
                    parameter.Value = dho2.ShowSTSOdr;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.ShowSTSQuo:
                    parameter.Value = dho2.ShowSTSQuo;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.ShowSTPOdr:
                    parameter.Value = dho2.ShowSTPOdr;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.bShowNextAvailNumMessage:
                    parameter.Value = dho2.bShowNextAvailNumMessage;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.DateAtStrt:
                    parameter.Value = dho2.DateAtStrt;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.IconandTxt:
                    parameter.Value = dho2.IconandTxt;
                    parameter.DbType = DbType.Byte;
                    break;
                // The shortcut and group ids use Int16, the same type the fill code reads with
                // GetInt16 and the insert and update code sends.
                case UserPreference2Property.ShortcutId7:
                    parameter.Value = dho2.ShortcutId7;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.ShortcutId8:
                    parameter.Value = dho2.ShortcutId8;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.ShortcutId9:
                    parameter.Value = dho2.ShortcutId9;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.ShortcutId10:
                    parameter.Value = dho2.ShortcutId10;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.ShortcutGroupId1:
                    parameter.Value = dho2.ShortcutGroupId1;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.ShortcutGroupId2:
                    parameter.Value = dho2.ShortcutGroupId2;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.ShortcutGroupId3:
                    parameter.Value = dho2.ShortcutGroupId3;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.ShortcutGroupId4:
                    parameter.Value = dho2.ShortcutGroupId4;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.ShortcutGroupId5:
                    parameter.Value = dho2.ShortcutGroupId5;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.ShortcutGroupId6:
                    parameter.Value = dho2.ShortcutGroupId6;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.ShortcutGroupId7:
                    parameter.Value = dho2.ShortcutGroupId7;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.ShortcutGroupId8:
                    parameter.Value = dho2.ShortcutGroupId8;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.ShortcutGroupId9:
                    parameter.Value = dho2.ShortcutGroupId9;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.ShortcutGroupId10:
                    parameter.Value = dho2.ShortcutGroupId10;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.DefaultPaneId:
                    parameter.Value = dho2.DefaultPaneId;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.StartClassicHW:
                    parameter.Value = dho2.StartClassicHW;
                    parameter.DbType = DbType.Byte;
                    break;
                // The recent-view columns use the l prefix and so travel as Int32, the same as the
                // report-centre and to-do columns.
                case UserPreference2Property.RecentViewRpt1:
                    parameter.Value = dho2.RecentViewRpt1;
                    parameter.DbType = DbType.Int32;
                    break;
                case UserPreference2Property.RecentViewRpt2:
                    parameter.Value = dho2.RecentViewRpt2;
                    parameter.DbType = DbType.Int32;
                    break;
                case UserPreference2Property.RecentViewRpt3:
                    parameter.Value = dho2.RecentViewRpt3;
                    parameter.DbType = DbType.Int32;
                    break;
                case UserPreference2Property.RecentViewRpt4:
                    parameter.Value = dho2.RecentViewRpt4;
                    parameter.DbType = DbType.Int32;
                    break;
                case UserPreference2Property.Confirm:
                    parameter.Value = dho2.Confirm;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.AutoRefreshHWList:
                    parameter.Value = dho2.AutoRefreshHWList;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.ShowSecSetupAtStart:
                    parameter.Value = dho2.ShowSecSetupAtStart;
                    parameter.DbType = DbType.Byte;
                    break;
                case UserPreference2Property.ExpandTextSecSetup:
                    parameter.Value = dho2.ExpandTextSecSetup;
                    parameter.DbType = DbType.Int16;
                    break;
                case UserPreference2Property.ShowAllLearnLangContents:
                    parameter.Value = dho2.ShowAllLearnLangContents;
                    parameter.DbType = DbType.Byte;
                    break;
                default:
                    // An unlisted property throws here, before the parameter is named or added to
                    // the command. A failed call therefore leaves the command's parameter
                    // collection as it was.
                    throw new InvalidCastException("Unknown property given.");
            }

            // The name is set only after a type and value are known, using whatever name the
            // caller asked for; this method adds no prefix of its own.
            parameter.ParameterName = parameterName;
            // The parameter is added to the command's collection here, in the order the calls are
            // made.
            command.Parameters.Add(parameter);

            // The parameter is returned as well as added, so the caller can still read or adjust
            // the same parameter object.
            return parameter;
        }

        /// <summary>
        /// Maps a key object to the column names it binds to. Only the integer user-id key is
        /// understood; this is the counterpart of GetKeyFromReader, which creates that key type.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnNames = null;

            // The type check is exact on the generic argument. A key built as KeyInfo with any
            // other argument type, or any other key class, falls into the else branch.
            if (key is KeyInfo<int>)
            {
                columnNames = new string[] {
                    "lUserId" };
            }
            else
            {
                // The bad key type is logged under the database category before the exception is
                // thrown, so the failure shows in the log even if a caller catches the exception.
                Log.Error(LogCategory.Database, "Bad key type given for UserPreference2");
                throw new ArgumentException("Unknown key type", "key");
            }

            return columnNames;
        }

        #region EntityDLO Abstract And Virtual Methods Implementation
        /// <summary>
        /// Copies one row into the object, starting at currentColumn and moving it past every
        /// column it reads. The ref parameter lets the base class and this override share one
        /// running column position.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base class reads its own columns first and advances currentColumn. This matches
            // SelectFieldsForGroup, which places the base fields before this class's list. For
            // example, if the base consumes 2 columns, reading here starts at ordinal 2 and ends
            // with currentColumn at 49.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            // Cast to the concrete type; any other entity type fails here, after the base has
            // already read its columns.
            UserPreference2DHO dho = (UserPreference2DHO)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    // Each read uses currentColumn and then increments it, so these lines must
                    // stay in the exact order of the select list. Swapping two lines would
                    // silently put one column's value into another property.
                    dho.UserId = GetInt32(record, currentColumn++, 0);
                    dho.TodoTab = GetInt32(record, currentColumn++, 0);
                    dho.TodoAtSt = GetInt16(record, currentColumn++, 0);
                    // Boolean preferences are stored as bytes and read back as bool, with false
                    // passed as the fallback argument, the counterpart of the 0 passed for
                    // integers.
                    dho.ClicRvLUD = GetBooleanByte(record, currentColumn++, false);
                    dho.TodoView = GetInt32(record, currentColumn++, 0);
                    dho.WarnT4 = GetBooleanByte(record, currentColumn++, false);
                    dho.RptCenGrp = GetInt32(record, currentColumn++, 0);
                    dho.RptCenRpt = GetInt32(record, currentColumn++, 0);
                    dho.SInvPrint = GetInt16(record, currentColumn++, 0);
                    dho.SkpInvCat = GetBooleanByte(record, currentColumn++, false);
                    dho.AutoMnPrf = GetBooleanByte(record, currentColumn++, false);
                    dho.ClicRvLUS = GetInt16(record, currentColumn++, 0);
                    dho.HidePaidSalesInvoice = GetBooleanByte(record, currentColumn++, false);
                    dho.HidePaidPurchaseInvoice = GetBooleanByte(record, currentColumn++, false);
                    dho.ShowSNInv = GetBooleanByte(record, currentColumn++, false);
                    dho.ShowSNPkp = GetBooleanByte(record, currentColumn++, false);
                    dho.ShowSTSOdr = GetBooleanByte(record, currentColumn++, false);
                    dho.ShowSTSQuo = GetBooleanByte(record, currentColumn++, false);
                    dho.ShowSTPOdr = GetBooleanByte(record, currentColumn++, false);
                    dho.bShowNextAvailNumMessage = GetBooleanByte(record, currentColumn++, false);
                    dho.DateAtStrt = GetBooleanByte(record, currentColumn++, false);
                    dho.IconandTxt = GetBooleanByte(record, currentColumn++, false);
                    // The shortcut columns are read with GetInt16 to match their n prefix and the
                    // Int16 parameters used when writing.
                    dho.ShortcutId7 = GetInt16(record, currentColumn++, 0);
                    dho.ShortcutId8 = GetInt16(record, currentColumn++, 0);
                    dho.ShortcutId9 = GetInt16(record, currentColumn++, 0);
                    dho.ShortcutId10 = GetInt16(record, currentColumn++, 0);
                    dho.ShortcutGroupId1 = GetInt16(record, currentColumn++, 0);
                    dho.ShortcutGroupId2 = GetInt16(record, currentColumn++, 0);
                    dho.ShortcutGroupId3 = GetInt16(record, currentColumn++, 0);
                    dho.ShortcutGroupId4 = GetInt16(record, currentColumn++, 0);
                    dho.ShortcutGroupId5 = GetInt16(record, currentColumn++, 0);
                    dho.ShortcutGroupId6 = GetInt16(record, currentColumn++, 0);
                    dho.ShortcutGroupId7 = GetInt16(record, currentColumn++, 0);
                    dho.ShortcutGroupId8 = GetInt16(record, currentColumn++, 0);
                    dho.ShortcutGroupId9 = GetInt16(record, currentColumn++, 0);
                    dho.ShortcutGroupId10 = GetInt16(record, currentColumn++, 0);
                    dho.DefaultPaneId = GetInt16(record, currentColumn++, 0);
                    dho.StartClassicHW = GetBooleanByte(record, currentColumn++, false);
                    dho.RecentViewRpt1 = GetInt32(record, currentColumn++, 0);
                    dho.RecentViewRpt2 = GetInt32(record, currentColumn++, 0);
                    dho.RecentViewRpt3 = GetInt32(record, currentColumn++, 0);
                    dho.RecentViewRpt4 = GetInt32(record, currentColumn++, 0);
                    dho.Confirm = GetBooleanByte(record, currentColumn++, false);
                    dho.AutoRefreshHWList = GetBooleanByte(record, currentColumn++, false);
                    dho.ShowSecSetupAtStart = GetBooleanByte(record, currentColumn++, false);
                    dho.ExpandTextSecSetup = GetInt16(record, currentColumn++, 0);
                    dho.ShowAllLearnLangContents = GetBooleanByte(record, currentColumn++, false);
                    // The object is marked unchanged after every field has been set, so a freshly
                    // loaded object does not count as modified even though every setter above has
                    // just run.
                    dho.IsUnchanged = true;
                    break;
                default:
                    // Only group 0 is defined. Any other group number throws, and the message
                    // includes the runtime class name, since GetType returns the actual type even
                    // when called through base.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), base.GetType().Name));
            }
        }

        /// <summary>
        /// Produces the field list for a SELECT of the given group: whatever the base class
        /// returns, followed by this table's 47 columns in the order FillDHOFromReader reads them.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // The base fields come first in the list, which is why FillDHOFromReader calls the
            // base before reading its own columns.
            string selectFields = base.SelectFieldsForGroup(groupNumber);

            // A separator is added only when the base returned something. With a null or empty
            // base result the list starts directly with lUserId, so there is no leading comma.
            if (selectFields != null && selectFields.Length > 0)
            {
                selectFields = selectFields + ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // The verbatim string keeps its line breaks and indentation; SQL treats them
                    // as whitespace between fields. The order here defines the ordinals that the
                    // reader depends on.
                    selectFields = selectFields +
                        @"lUserId, lTodoTab, nTodoAtSt, bClicRvLUD, lTodoView, bWarnT4, lRptCenGrp, lRptCenRpt, nSInvPrint, bSkpInvCat, bAutoMnPrf, 
                        nClicRvLUS, bHidePaidS, bHidePaidP, bShowSNInv, bShowSNPkp, bShwSTSOdr, bShwSTSQuo, bShwSTPOdr, bNxtAvMsg, bDtAtStrt, bIconTxt, 
                        nShCtId7, nShCtId8, nShCtId9, nShCtId10, nShCtGId1, nShCtGId2, nShCtGId3, nShCtGId4, nShCtGId5, nShCtGId6, nShCtGId7, 
                        nShCtGId8, nShCtGId9, nShCtGId10, nDefPane, bStClassic, lViewRpt1, lViewRpt2, lViewRpt3, lViewRpt4, bConfirm, bAutoHWLst, 
                        bShowSS, nExpTxtSS, bShowLLC";
                    break;
                // Any group other than 0 throws, the same rule as in FillDHOFromReader and the
                // update methods.
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), base.GetType().Name));

            }

            // The base fields, if any, followed by this class's columns.
            return selectFields;
        }

        /// <summary>
        /// Fills two builders in parallel: the column list and the matching parameter placeholder
        /// list of an INSERT. The nth column receives the nth placeholder, so both strings must
        /// keep the same order.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames,
            StringBuilder paramStr)
        {
            // The base class writes its own columns and placeholders first. This class then
            // appends to both builders.
            base.GetInsertColumns(columnNames, paramStr);

            // Only the column builder's length is checked, but a comma is added to both. This
            // relies on the base writing to both builders together.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // The same 47 columns in the same order as the select list; every column is written on
            // insert, including the key lUserId.
            columnNames.Append(@"lUserId, lTodoTab, nTodoAtSt, bClicRvLUD, lTodoView, bWarnT4, lRptCenGrp, lRptCenRpt, nSInvPrint, bSkpInvCat, bAutoMnPrf, nClicRvLUS, bHidePaidS, bHidePaidP, bShowSNInv, bShowSNPkp, bShwSTSOdr, bShwSTSQuo, bShwSTPOdr, bNxtAvMsg, bDtAtStrt, bIconTxt, nShCtId7, nShCtId8, nShCtId9, nShCtId10, nShCtGId1, nShCtGId2, nShCtGId3, nShCtGId4, nShCtGId5, nShCtGId6, nShCtGId7, nShCtGId8, nShCtGId9, nShCtGId10, nDefPane, bStClassic, lViewRpt1, lViewRpt2, lViewRpt3, lViewRpt4, bConfirm, bAutoHWLst, bShowSS, nExpTxtSS, bShowLLC");

            // Each placeholder is the column name with a ? prefix. These names must match exactly
            // the names passed to AddParameter in AddInsertCommandParametersForDHO.
            paramStr.Append(@"?lUserId, ?lTodoTab, ?nTodoAtSt, ?bClicRvLUD, ?lTodoView, ?bWarnT4, ?lRptCenGrp, ?lRptCenRpt, ?nSInvPrint, ?bSkpInvCat, ?bAutoMnPrf, ?nClicRvLUS, ?bHidePaidS, ?bHidePaidP, ?bShowSNInv, ?bShowSNPkp, ?bShwSTSOdr, ?bShwSTSQuo, ?bShwSTPOdr, ?bNxtAvMsg, ?bDtAtStrt, ?bIconTxt, ?nShCtId7, ?nShCtId8, ?nShCtId9, ?nShCtId10, ?nShCtGId1, ?nShCtGId2, ?nShCtGId3, ?nShCtGId4, ?nShCtGId5, ?nShCtGId6, ?nShCtGId7, ?nShCtGId8, ?nShCtGId9, ?nShCtGId10, ?nDefPane, ?bStClassic, ?lViewRpt1, ?lViewRpt2, ?lViewRpt3, ?lViewRpt4, ?bConfirm, ?bAutoHWLst, ?bShowSS, ?nExpTxtSS, ?bShowLLC");
        }

        /// <summary>
        /// Binds one value to each placeholder written by GetInsertColumns. isReusingCmd is passed
        /// unchanged to every AddParameter call so the helper can handle a command that is used
        /// again.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base class binds its own parameters first, mirroring the order in which
            // GetInsertColumns writes the text.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            UserPreference2DHO dho = (UserPreference2DHO)baseDHO;

            // The name, DbType and source property on each line must agree with the placeholder
            // text and with the type used by the fill code; for example, ?lUserId is Int32 and
            // comes from UserId.
            AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, dho.UserId);
            AddParameter(command, isReusingCmd, "?lTodoTab", DbType.Int32, dho.TodoTab);
            AddParameter(command, isReusingCmd, "?nTodoAtSt", DbType.Int16, dho.TodoAtSt);
            // Boolean properties are sent as DbType.Byte, the same as in AppendValueParameter.
            AddParameter(command, isReusingCmd, "?bClicRvLUD", DbType.Byte, dho.ClicRvLUD);
            AddParameter(command, isReusingCmd, "?lTodoView", DbType.Int32, dho.TodoView);
            AddParameter(command, isReusingCmd, "?bWarnT4", DbType.Byte, dho.WarnT4);
            AddParameter(command, isReusingCmd, "?lRptCenGrp", DbType.Int32, dho.RptCenGrp);
            AddParameter(command, isReusingCmd, "?lRptCenRpt", DbType.Int32, dho.RptCenRpt);
            AddParameter(command, isReusingCmd, "?nSInvPrint", DbType.Int16, dho.SInvPrint);
            AddParameter(command, isReusingCmd, "?bSkpInvCat", DbType.Byte, dho.SkpInvCat);
            AddParameter(command, isReusingCmd, "?bAutoMnPrf", DbType.Byte, dho.AutoMnPrf);
            AddParameter(command, isReusingCmd, "?nClicRvLUS", DbType.Int16, dho.ClicRvLUS);
            AddParameter(command, isReusingCmd, "?bHidePaidS", DbType.Byte, dho.HidePaidSalesInvoice);
            AddParameter(command, isReusingCmd, "?bHidePaidP", DbType.Byte, dho.HidePaidPurchaseInvoice);
            AddParameter(command, isReusingCmd, "?bShowSNInv", DbType.Byte, dho.ShowSNInv);
            AddParameter(command, isReusingCmd, "?bShowSNPkp", DbType.Byte, dho.ShowSNPkp);
            AddParameter(command, isReusingCmd, "?bShwSTSOdr", DbType.Byte, dho.ShowSTSOdr);
            AddParameter(command, isReusingCmd, "?bShwSTSQuo", DbType.Byte, dho.ShowSTSQuo);
            AddParameter(command, isReusingCmd, "?bShwSTPOdr", DbType.Byte, dho.ShowSTPOdr);
            AddParameter(command, isReusingCmd, "?bNxtAvMsg", DbType.Byte, dho.bShowNextAvailNumMessage);
            AddParameter(command, isReusingCmd, "?bDtAtStrt", DbType.Byte, dho.DateAtStrt);
            AddParameter(command, isReusingCmd, "?bIconTxt", DbType.Byte, dho.IconandTxt);
            AddParameter(command, isReusingCmd, "?nShCtId7", DbType.Int16, dho.ShortcutId7);
            AddParameter(command, isReusingCmd, "?nShCtId8", DbType.Int16, dho.ShortcutId8);
            AddParameter(command, isReusingCmd, "?nShCtId9", DbType.Int16, dho.ShortcutId9);
            AddParameter(command, isReusingCmd, "?nShCtId10", DbType.Int16, dho.ShortcutId10);
            AddParameter(command, isReusingCmd, "?nShCtGId1", DbType.Int16, dho.ShortcutGroupId1);
            AddParameter(command, isReusingCmd, "?nShCtGId2", DbType.Int16, dho.ShortcutGroupId2);
            AddParameter(command, isReusingCmd, "?nShCtGId3", DbType.Int16, dho.ShortcutGroupId3);
            AddParameter(command, isReusingCmd, "?nShCtGId4", DbType.Int16, dho.ShortcutGroupId4);
            AddParameter(command, isReusingCmd, "?nShCtGId5", DbType.Int16, dho.ShortcutGroupId5);
            AddParameter(command, isReusingCmd, "?nShCtGId6", DbType.Int16, dho.ShortcutGroupId6);
            AddParameter(command, isReusingCmd, "?nShCtGId7", DbType.Int16, dho.ShortcutGroupId7);
            AddParameter(command, isReusingCmd, "?nShCtGId8", DbType.Int16, dho.ShortcutGroupId8);
            AddParameter(command, isReusingCmd, "?nShCtGId9", DbType.Int16, dho.ShortcutGroupId9);
            AddParameter(command, isReusingCmd, "?nShCtGId10", DbType.Int16, dho.ShortcutGroupId10);
            AddParameter(command, isReusingCmd, "?nDefPane", DbType.Int16, dho.DefaultPaneId);
            AddParameter(command, isReusingCmd, "?bStClassic", DbType.Byte, dho.StartClassicHW);
            AddParameter(command, isReusingCmd, "?lViewRpt1", DbType.Int32, dho.RecentViewRpt1);
            AddParameter(command, isReusingCmd, "?lViewRpt2", DbType.Int32, dho.RecentViewRpt2);
            AddParameter(command, isReusingCmd, "?lViewRpt3", DbType.Int32, dho.RecentViewRpt3);
            AddParameter(command, isReusingCmd, "?lViewRpt4", DbType.Int32, dho.RecentViewRpt4);
            AddParameter(command, isReusingCmd, "?bConfirm", DbType.Byte, dho.Confirm);
            AddParameter(command, isReusingCmd, "?bAutoHWLst", DbType.Byte, dho.AutoRefreshHWList);
            AddParameter(command, isReusingCmd, "?bShowSS", DbType.Byte, dho.ShowSecSetupAtStart);
            AddParameter(command, isReusingCmd, "?nExpTxtSS", DbType.Int16, dho.ExpandTextSecSetup);
            // The last binding matches the last placeholder, ?bShowLLC. A placeholder with no
            // matching parameter, or the other way round, would leave the insert's text and its
            // parameters out of step.
            AddParameter(command, isReusingCmd, "?bShowLLC", DbType.Byte, dho.ShowAllLearnLangContents);
        }

        /// <summary>
        /// Binds the SET parameters of an UPDATE for the given group. The names match the text
        /// returned by GetUpdateColumnsForGroup.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base class binds its own SET parameters first, the same order the base's SET
            // text takes in GetUpdateColumnsForGroup.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            UserPreference2DHO dho = (UserPreference2DHO)baseDHO;

            // Only group 0 is defined, covering every column of this table. Other groups throw.
            switch (groupNumber)
            {
                case 0:
                    // The key column is also bound here, because the SET text assigns lUserId =
                    // ?lUserId. The row is still found through the separate ?WhlUserId parameter
                    // bound in AddUpdateWhereParametersForDHO.
                    AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, dho.UserId);
                    AddParameter(command, isReusingCmd, "?lTodoTab", DbType.Int32, dho.TodoTab);
                    AddParameter(command, isReusingCmd, "?nTodoAtSt", DbType.Int16, dho.TodoAtSt);
                    AddParameter(command, isReusingCmd, "?bClicRvLUD", DbType.Byte, dho.ClicRvLUD);
                    AddParameter(command, isReusingCmd, "?lTodoView", DbType.Int32, dho.TodoView);
                    AddParameter(command, isReusingCmd, "?bWarnT4", DbType.Byte, dho.WarnT4);
                    AddParameter(command, isReusingCmd, "?lRptCenGrp", DbType.Int32, dho.RptCenGrp);
                    AddParameter(command, isReusingCmd, "?lRptCenRpt", DbType.Int32, dho.RptCenRpt);
                    AddParameter(command, isReusingCmd, "?nSInvPrint", DbType.Int16, dho.SInvPrint);
                    AddParameter(command, isReusingCmd, "?bSkpInvCat", DbType.Byte, dho.SkpInvCat);
                    AddParameter(command, isReusingCmd, "?bAutoMnPrf", DbType.Byte, dho.AutoMnPrf);
                    AddParameter(command, isReusingCmd, "?nClicRvLUS", DbType.Int16, dho.ClicRvLUS);
                    AddParameter(command, isReusingCmd, "?bHidePaidS", DbType.Byte, dho.HidePaidSalesInvoice);
                    AddParameter(command, isReusingCmd, "?bHidePaidP", DbType.Byte, dho.HidePaidPurchaseInvoice);
                    AddParameter(command, isReusingCmd, "?bShowSNInv", DbType.Byte, dho.ShowSNInv);
                    AddParameter(command, isReusingCmd, "?bShowSNPkp", DbType.Byte, dho.ShowSNPkp);
                    AddParameter(command, isReusingCmd, "?bShwSTSOdr", DbType.Byte, dho.ShowSTSOdr);
                    AddParameter(command, isReusingCmd, "?bShwSTSQuo", DbType.Byte, dho.ShowSTSQuo);
                    AddParameter(command, isReusingCmd, "?bShwSTPOdr", DbType.Byte, dho.ShowSTPOdr);
                    AddParameter(command, isReusingCmd, "?bNxtAvMsg", DbType.Byte, dho.bShowNextAvailNumMessage);
                    AddParameter(command, isReusingCmd, "?bDtAtStrt", DbType.Byte, dho.DateAtStrt);
                    AddParameter(command, isReusingCmd, "?bIconTxt", DbType.Byte, dho.IconandTxt);
                    AddParameter(command, isReusingCmd, "?nShCtId7", DbType.Int16, dho.ShortcutId7);
                    AddParameter(command, isReusingCmd, "?nShCtId8", DbType.Int16, dho.ShortcutId8);
                    AddParameter(command, isReusingCmd, "?nShCtId9", DbType.Int16, dho.ShortcutId9);
                    AddParameter(command, isReusingCmd, "?nShCtId10", DbType.Int16, dho.ShortcutId10);
                    AddParameter(command, isReusingCmd, "?nShCtGId1", DbType.Int16, dho.ShortcutGroupId1);
                    AddParameter(command, isReusingCmd, "?nShCtGId2", DbType.Int16, dho.ShortcutGroupId2);
                    AddParameter(command, isReusingCmd, "?nShCtGId3", DbType.Int16, dho.ShortcutGroupId3);
                    AddParameter(command, isReusingCmd, "?nShCtGId4", DbType.Int16, dho.ShortcutGroupId4);
                    AddParameter(command, isReusingCmd, "?nShCtGId5", DbType.Int16, dho.ShortcutGroupId5);
                    AddParameter(command, isReusingCmd, "?nShCtGId6", DbType.Int16, dho.ShortcutGroupId6);
                    AddParameter(command, isReusingCmd, "?nShCtGId7", DbType.Int16, dho.ShortcutGroupId7);
                    AddParameter(command, isReusingCmd, "?nShCtGId8", DbType.Int16, dho.ShortcutGroupId8);
                    AddParameter(command, isReusingCmd, "?nShCtGId9", DbType.Int16, dho.ShortcutGroupId9);
                    AddParameter(command, isReusingCmd, "?nShCtGId10", DbType.Int16, dho.ShortcutGroupId10);
                    AddParameter(command, isReusingCmd, "?nDefPane", DbType.Int16, dho.DefaultPaneId);
                    AddParameter(command, isReusingCmd, "?bStClassic", DbType.Byte, dho.StartClassicHW);
                    AddParameter(command, isReusingCmd, "?lViewRpt1", DbType.Int32, dho.RecentViewRpt1);
                    AddParameter(command, isReusingCmd, "?lViewRpt2", DbType.Int32, dho.RecentViewRpt2);
                    AddParameter(command, isReusingCmd, "?lViewRpt3", DbType.Int32, dho.RecentViewRpt3);
                    AddParameter(command, isReusingCmd, "?lViewRpt4", DbType.Int32, dho.RecentViewRpt4);
                    AddParameter(command, isReusingCmd, "?bConfirm", DbType.Byte, dho.Confirm);
                    AddParameter(command, isReusingCmd, "?bAutoHWLst", DbType.Byte, dho.AutoRefreshHWList);
                    AddParameter(command, isReusingCmd, "?bShowSS", DbType.Byte, dho.ShowSecSetupAtStart);
                    AddParameter(command, isReusingCmd, "?nExpTxtSS", DbType.Int16, dho.ExpandTextSecSetup);
                    AddParameter(command, isReusingCmd, "?bShowLLC", DbType.Byte, dho.ShowAllLearnLangContents);
                    break;
                // An unknown group throws, the same as in GetUpdateColumnsForGroup, so the SET
                // text and the parameters fail together.
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), base.GetType().Name));
            }
        }

        /// <summary>
        /// Binds the parameter that the WHERE clause of GetWhereClause uses to find the row. It is
        /// not switched by group, so every update group filters on the same key.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base class binds any WHERE parameters of its own first, matching the combined
            // clause built by GetWhereClause.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            UserPreference2DHO dho = (UserPreference2DHO)baseDHO;

            // The separate name ?WhlUserId lets the WHERE parameter sit next to ?lUserId from the
            // SET list on one command. Both take dho.UserId, so the update writes back the same id
            // it filters on.
            AddParameter(command, isReusingCmd, "?WhlUserId", DbType.Int32, dho.UserId);
        }

        /// <summary>
        /// Returns the SET list of an UPDATE for the given group: the base assignments, then one
        /// column = ?column assignment per column of this table.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            // Base assignments come first; a comma is added below only when the base returned
            // something, so a null or empty base result produces no leading comma.
            string setClause = base.GetUpdateColumnsForGroup(groupNumber);

            if (setClause != null && setClause.Length > 0)
            {
                setClause = setClause + ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // Each assignment uses a parameter named after its column, matching the
                    // AddParameter calls in AddUpdateCommandParametersForDHO; lUserId is included
                    // and is set to its own value.
                    setClause = setClause +
                        @"lUserId = ?lUserId, lTodoTab = ?lTodoTab, nTodoAtSt = ?nTodoAtSt, bClicRvLUD = ?bClicRvLUD, lTodoView = ?lTodoView, bWarnT4 = ?bWarnT4, lRptCenGrp = ?lRptCenGrp, lRptCenRpt = ?lRptCenRpt, nSInvPrint = ?nSInvPrint, bSkpInvCat = ?bSkpInvCat, bAutoMnPrf = ?bAutoMnPrf, nClicRvLUS = ?nClicRvLUS, bHidePaidS = ?bHidePaidS, bHidePaidP = ?bHidePaidP, bShowSNInv = ?bShowSNInv, bShowSNPkp = ?bShowSNPkp, bShwSTSOdr = ?bShwSTSOdr, bShwSTSQuo = ?bShwSTSQuo, bShwSTPOdr = ?bShwSTPOdr, bNxtAvMsg = ?bNxtAvMsg, bDtAtStrt = ?bDtAtStrt, bIconTxt = ?bIconTxt, nShCtId7 = ?nShCtId7, nShCtId8 = ?nShCtId8, nShCtId9 = ?nShCtId9, nShCtId10 = ?nShCtId10, nShCtGId1 = ?nShCtGId1, nShCtGId2 = ?nShCtGId2, nShCtGId3 = ?nShCtGId3, nShCtGId4 = ?nShCtGId4, nShCtGId5 = ?nShCtGId5, nShCtGId6 = ?nShCtGId6, nShCtGId7 = ?nShCtGId7, nShCtGId8 = ?nShCtGId8, nShCtGId9 = ?nShCtGId9, nShCtGId10 = ?nShCtGId10, nDefPane = ?nDefPane, bStClassic = ?bStClassic, lViewRpt1 = ?lViewRpt1, lViewRpt2 = ?lViewRpt2, lViewRpt3 = ?lViewRpt3, lViewRpt4 = ?lViewRpt4, bConfirm = ?bConfirm, bAutoHWLst = ?bAutoHWLst, bShowSS = ?bShowSS, nExpTxtSS = ?nExpTxtSS, bShowLLC = ?bShowLLC";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), base.GetType().Name));

            }

            return setClause;
        }

        /// <summary>
        /// Builds the WHERE text that limits writes to one user's row, combined with any condition
        /// the base class supplies.
        /// </summary>
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();

            // Filters on the key through ?WhlUserId, the parameter bound in
            // AddUpdateWhereParametersForDHO, not through the ?lUserId parameter from the SET
            // list.
            string whereLocal = @"lUserId = ?WhlUserId";

            // With no base condition, the clause is only the user-id test, with no AND or
            // parentheses.
            if (whereClause == null || whereClause.Length == 0)
            {
                whereClause = whereLocal;
            }
            else
            {
                // Both parts are wrapped in parentheses so an OR inside the base clause cannot
                // bind across the AND. For example, a base of a = ?x gives (a = ?x) AND (lUserId =
                // ?WhlUserId).
                whereClause = String.Format("({0}) AND ({1})", whereClause, whereLocal);
            }

            // Either the key test alone or the combined clause.
            return whereClause;
        }
        #endregion

        //Singleton Pattern

        public static UserPreference2DLO Instance
        {
            // Creates the instance on first access and returns the same object on every later
            // access. The object holds no per-row state, and each method takes the command and
            // object it works on as arguments.
            get
            {
                // Creation is deferred until the first read, so nothing is built unless Instance
                // is used.
                if (s_DLO == null)
                {
                    s_DLO = new UserPreference2DLO();
                }
                // The cached instance, the same object that every earlier read returned once it
                // was created.
                return s_DLO;
            }
        }
    }
}
