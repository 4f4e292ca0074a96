/*
 * Maps user-preference records to the tUserPrf table, one row per lUserId, by overriding the hooks
 * of the SimplyDLO base class for a single field group, group 0. Reads go through
 * SelectFieldsForGroup, which lists 127 columns after any base fields, and FillDHOFromReader,
 * which copies them by position into a UserPreferenceDHO in that same order. Writes go through
 * GetInsertColumns with AddInsertCommandParametersForDHO, or GetUpdateColumnsForGroup with
 * AddUpdateCommandParametersForDHO, and the ?-prefixed names in each SQL list must match the names
 * given to AddParameter exactly. Updates are narrowed by GetWhereClause, whose ?WhlUserId
 * placeholder is filled by AddUpdateWhereParametersForDHO, while ColumnNameFromEnum and
 * AppendValueParameter turn a UserPreferenceProperty into a column name or a typed parameter. Each
 * column's prefix letter matches its parameter type: b columns go as DbType.Byte, n as Int16, l as
 * Int32, and c and s as String.
 */
using Sage.DALRONO.RALNONO.Framework.Common;
using System.Data;
using MySql.Data.MySqlClient;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using System.Text;
using Sage.Simply.DataTypes.PropertyEnums;
using MySql.Data.Types;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data-layer object for tUserPrf. The select, fill, insert, update and where overrides all
    /// call their base version first and then append this table's part, so fields contributed by
    /// SimplyDLO and its ancestors always come before the columns listed here, both in SQL text and
    /// in reader positions. CreateDHO, GetKeyFromReader and LookupKeyColumnNames do not call a base
    /// version and stand on their own.
    /// </summary>
    public class UserPreferenceDLO : SimplyDLO
    {
        #region Constructors

        /// <summary>
        /// Protected, so outside code gets the object through the Instance property. This class
        /// declares no instance fields of its own, which lets one shared object serve every caller
        /// of Instance.
        /// </summary>
        protected UserPreferenceDLO()
        {
        }
		
        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Table that the column lists in this class belong to. The SQL fragments built below name
        /// only columns, so the table name reaches the generated statements only through this
        /// property.
        /// </summary>
        public override string TableName
        {
            get
            {
                // Must stay the real table name, because every column literal in this class, such
                // as bAccOptCEN or lUserId, is assumed to exist on it.
                return "tUserPrf";
            }
        }
        

        /// <summary>
        /// Single-column primary key. The same column name appears in LookupKeyColumnNames, in the
        /// WHERE text of GetWhereClause and as the UserId case of ColumnNameFromEnum, so renaming
        /// the key means changing all four places together.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                return "lUserId";
            }
        }

        /// <summary>
        /// Names no revision column for this table. The WHERE test added by GetWhereClause in this
        /// class therefore compares only the user id.
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                return "";
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Creates a new DHO object that is valid for this DLO class's database operations.
        /// </summary>
        /// <returns></returns>
        public override EntityDHO CreateDHO()
        {
            // Hands out the DHO type that every cast in this class expects. FillDHOFromReader,
            // AppendValueParameter and the parameter builders all cast their EntityDHO argument to
            // UserPreferenceDHO, so any other DHO type passed to them fails that cast with
            // InvalidCastException.
            return new UserPreferenceDHO();
        }
        
        /// <summary>
        /// Scans a data reader for the columns that represent a key for this DLO's table.
        /// </summary>
        /// <param name="reader">Any object that implements System.Data.IDataRecord.</param>
        /// <returns>A newly allocated and filled key object of a type unique to the DLO.</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Reads ordinal 0 whatever the query's column layout is, so the reader passed here
            // must carry the user id as its first column. The trailing 0 follows the same pattern
            // as the fallback-style last argument that FillDHOFromReader passes to every GetInt16
            // and GetInt32 read.
            int userId = GetInt32(reader, 0, 0);
            // Wraps the id in KeyInfo<int>, the only key type that LookupKeyColumnNames accepts. A
            // key made here can therefore always be turned back into the lUserId column name.
            return new KeyInfo<int>(userId);
        }

        #endregion Public Methods
        
        #region Protected Property Value and Column Mapping Methods

        /// <summary>
        /// Translates a property enum value into its column name on tUserPrf. The switch has no
        /// default branch, so a member that is not listed leaves result null and null is returned.
        /// AppendValueParameter behaves differently and throws for a member it does not know. The
        /// cast assumes value is a UserPreferenceProperty.
        /// </summary>
        protected override string ColumnNameFromEnum(System.Enum value)
        {
            // Starts as null so that an unmatched property falls through every case and comes back
            // as null.
            string result = null;
            
            // The cases follow the same order as the group 0 select list and FillDHOFromReader,
            // which makes it easy to check the three against each other when a column is added.
            switch ((UserPreferenceProperty)value)
            {
                // The eight AccOpt members map one-to-one onto b columns with the same suffix.
                // FillDHOFromReader reads them at offsets 0 to 7 from its starting column, and
                // AppendValueParameter sends each one as DbType.Byte.
                case UserPreferenceProperty.AccOptCEN:
                {
                    result = "bAccOptCEN";
                    break;
                }
                case UserPreferenceProperty.AccOptGEN:
                {
                    result = "bAccOptGEN";
                    break;
                }
                case UserPreferenceProperty.AccOptINV:
                {
                    result = "bAccOptINV";
                    break;
                }
                case UserPreferenceProperty.AccOptJEN:
                {
                    result = "bAccOptJEN";
                    break;
                }
                case UserPreferenceProperty.AccOptMEN:
                {
                    result = "bAccOptMEN";
                    break;
                }
                case UserPreferenceProperty.AccOptTAX:
                {
                    result = "bAccOptTAX";
                    break;
                }
                case UserPreferenceProperty.AccOptTRD:
                {
                    result = "bAccOptTRD";
                    break;
                }
                case UserPreferenceProperty.AccOptVEN:
                {
                    result = "bAccOptVEN";
                    break;
                }
                // AcctTerms and ActType are both b columns, read at offsets 8 and 9. Neither has
                // an n partner, unlike the ...LUD and ...LUS pairs further down.
                case UserPreferenceProperty.AcctTerms:
                {
                    result = "bAcctTerms";
                    break;
                }
                case UserPreferenceProperty.ActType:
                {
                    result = "bActType";
                    break;
                }
                // The column spelling, bAlwysSave, differs from the property name. A text search
                // for AlwaysSave will not find the SQL lists, which use the column spelling only.
                case UserPreferenceProperty.AlwaysSave:
                {
                    result = "bAlwysSave";
                    break;
                }
                // First of the paired D and S members: the D member maps to a b column sent as
                // Byte, and the S member maps to an n column sent as Int16. The same pattern
                // repeats for CB, GJ, PRL, PUJ, PY, RJ, RMT, SJ and TS. In the select list APYJLUD
                // and APYJLUS sit at offsets 11 and 12.
                case UserPreferenceProperty.APYJLUD:
                {
                    result = "bAPYJLUD";
                    break;
                }
                case UserPreferenceProperty.APYJLUS:
                {
                    result = "nAPYJLUS";
                    break;
                }
                // The property name is spelled out, but the column is abbreviated to bAutoRfLst.
                // Offset 13 in the group 0 reader layout.
                case UserPreferenceProperty.AutoRefreshList:
                {
                    result = "bAutoRfLst";
                    break;
                }
                // bBldFromIA is a b column at offset 14 and is sent as Byte.
                case UserPreferenceProperty.BldFromIA:
                {
                    result = "bBldFromIA";
                    break;
                }
                // The property name and the column name share almost no letters:
                // PageBreakByAccount is stored in bBrkByAct, at offset 15.
                case UserPreferenceProperty.PageBreakByAccount:
                {
                    result = "bBrkByAct";
                    break;
                }
                // The six shortcut members map to nShCtId1 through nShCtId6, all n columns sent as
                // Int16. They are read at offsets 16 to 21, in numeric order.
                case UserPreferenceProperty.ShortcutId1:
                {
                    result = "nShCtId1";
                    break;
                }
                case UserPreferenceProperty.ShortcutId2:
                {
                    result = "nShCtId2";
                    break;
                }
                case UserPreferenceProperty.ShortcutId3:
                {
                    result = "nShCtId3";
                    break;
                }
                case UserPreferenceProperty.ShortcutId4:
                {
                    result = "nShCtId4";
                    break;
                }
                case UserPreferenceProperty.ShortcutId5:
                {
                    result = "nShCtId5";
                    break;
                }
                case UserPreferenceProperty.ShortcutId6:
                {
                    result = "nShCtId6";
                    break;
                }
                // A D and S pair: bCBLUD at offset 22 and nCBLUS at offset 23.
                case UserPreferenceProperty.CBLUD:
                {
                    result = "bCBLUD";
                    break;
                }
                case UserPreferenceProperty.CBLUS:
                {
                    result = "nCBLUS";
                    break;
                }
                // Every ...Bkgrd member maps to an n column sent as Int16. This holds for
                // ChqBkgrd, HomeBkgrd, LwinBkgrd, PInvBkgrd, POrdBkgrd, PQteBkgrd, RcptBkgrd,
                // SInvBkgrd, SOrdBkgrd, SQteBkgrd and TSlpBkgrd.
                case UserPreferenceProperty.ChqBkgrd:
                {
                    result = "nChqBkgrd";
                    break;
                }
                // nCompBack is an n column at offset 25, sent as Int16.
                case UserPreferenceProperty.CompBack:
                {
                    result = "nCompBack";
                    break;
                }
                // A run of four b columns at offsets 26 to 29: bDblClkHW, bDSlip, bEnterDep and
                // bEnterPrep.
                case UserPreferenceProperty.DblClkHW:
                {
                    result = "bDblClkHW";
                    break;
                }
                case UserPreferenceProperty.DSlip:
                {
                    result = "bDSlip";
                    break;
                }
                case UserPreferenceProperty.EnterDep:
                {
                    result = "bEnterDep";
                    break;
                }
                case UserPreferenceProperty.EnterPrep:
                {
                    result = "bEnterPrep";
                    break;
                }
                // The descriptive property names GJLookupDescending and GJLookupSortType sit on
                // the short columns bGJLUD and nGJLUS, which follow the same D/S pattern as the
                // other lookup pairs. Offsets 30 and 31.
                case UserPreferenceProperty.GJLookupDescending:
                {
                    result = "bGJLUD";
                    break;
                }
                case UserPreferenceProperty.GJLookupSortType:
                {
                    result = "nGJLUS";
                    break;
                }
                // nGridUnit is an n column at offset 32. It goes with the b columns bShowGrid and
                // bSnapGrid, which are stored elsewhere in the row.
                case UserPreferenceProperty.GridUnit:
                {
                    result = "nGridUnit";
                    break;
                }
                // The eight Hide members map onto b columns with the same suffix. They are read at
                // offsets 33 to 40, in the order CEN, GEN, INV, JEN, MEN, MYBUS, TIM, VEN.
                case UserPreferenceProperty.HideCEN:
                {
                    result = "bHideCEN";
                    break;
                }
                case UserPreferenceProperty.HideGEN:
                {
                    result = "bHideGEN";
                    break;
                }
                case UserPreferenceProperty.HideINV:
                {
                    result = "bHideINV";
                    break;
                }
                case UserPreferenceProperty.HideJEN:
                {
                    result = "bHideJEN";
                    break;
                }
                case UserPreferenceProperty.HideMEN:
                {
                    result = "bHideMEN";
                    break;
                }
                case UserPreferenceProperty.HideMYBUS:
                {
                    result = "bHideMYBUS";
                    break;
                }
                case UserPreferenceProperty.HideTIM:
                {
                    result = "bHideTIM";
                    break;
                }
                case UserPreferenceProperty.HideVEN:
                {
                    result = "bHideVEN";
                    break;
                }
                // nHomeBkgrd, nHWBkType and nHWTheme are read at offsets 41 to 43. In the insert
                // and update lists, nHWTheme comes before nHWBkType, but those lists bind by name,
                // so the different order is fine.
                case UserPreferenceProperty.HomeBkgrd:
                {
                    result = "nHomeBkgrd";
                    break;
                }
                case UserPreferenceProperty.HWBkType:
                {
                    result = "nHWBkType";
                    break;
                }
                case UserPreferenceProperty.HWTheme:
                {
                    result = "nHWTheme";
                    break;
                }
                // bInvAdj at offset 44 is the first b column after the home-window block.
                case UserPreferenceProperty.InvAdj:
                {
                    result = "bInvAdj";
                    break;
                }
                // nJourAppr is offset 45. nLedgAppr shares the Appr suffix but sits later in the
                // row, at offset 49.
                case UserPreferenceProperty.JourAppr:
                {
                    result = "nJourAppr";
                    break;
                }
                // The three Last... members all use different prefixes. nLastGSTCd is an Int16,
                // and cLastQSTCd and sLastTaxCd are strings, so only those two get a String
                // parameter with a Size in AppendValueParameter.
                case UserPreferenceProperty.LastGSTCd:
                {
                    result = "nLastGSTCd";
                    break;
                }
                // A c column, and one of only two string columns on this table. It is read at
                // offset 47 with an empty-string fallback.
                case UserPreferenceProperty.LastQSTCd:
                {
                    result = "cLastQSTCd";
                    break;
                }
                // An s column, and the other string column on this table. It is read at offset 48.
                case UserPreferenceProperty.LastTaxCd:
                {
                    result = "sLastTaxCd";
                    break;
                }
                case UserPreferenceProperty.LedgAppr:
                {
                    result = "nLedgAppr";
                    break;
                }
                // nLwinBkgrd at offset 50 closes the n run that begins with nLedgAppr.
                case UserPreferenceProperty.LwinBkgrd:
                {
                    result = "nLwinBkgrd";
                    break;
                }
                // bMenAuto and bMyRptName are b columns at offsets 51 and 52.
                case UserPreferenceProperty.MenAuto:
                {
                    result = "bMenAuto";
                    break;
                }
                case UserPreferenceProperty.MyRptName:
                {
                    result = "bMyRptName";
                    break;
                }
                // The six NoIcon members map to b columns at offsets 53 to 58. There is no NoIcon
                // for TAX, TRD, MYBUS or TIM, unlike the AccOpt and Hide groups.
                case UserPreferenceProperty.NoIconCEN:
                {
                    result = "bNoIconCEN";
                    break;
                }
                case UserPreferenceProperty.NoIconGEN:
                {
                    result = "bNoIconGEN";
                    break;
                }
                case UserPreferenceProperty.NoIconINV:
                {
                    result = "bNoIconINV";
                    break;
                }
                case UserPreferenceProperty.NoIconJEN:
                {
                    result = "bNoIconJEN";
                    break;
                }
                case UserPreferenceProperty.NoIconMEN:
                {
                    result = "bNoIconMEN";
                    break;
                }
                case UserPreferenceProperty.NoIconVEN:
                {
                    result = "bNoIconVEN";
                    break;
                }
                // The property name NoTriggerAdvice is stored in the shortened column bNoTrigAdv,
                // at offset 59.
                case UserPreferenceProperty.NoTriggerAdvice:
                {
                    result = "bNoTrigAdv";
                    break;
                }
                // The three P...Bkgrd members are n columns at offsets 60 to 62.
                case UserPreferenceProperty.PInvBkgrd:
                {
                    result = "nPInvBkgrd";
                    break;
                }
                case UserPreferenceProperty.POrdBkgrd:
                {
                    result = "nPOrdBkgrd";
                    break;
                }
                case UserPreferenceProperty.PQteBkgrd:
                {
                    result = "nPQteBkgrd";
                    break;
                }
                // A D and S pair: bPRLLUD at offset 63 and nPRLLUS at offset 64.
                case UserPreferenceProperty.PRLLUD:
                {
                    result = "bPRLLUD";
                    break;
                }
                case UserPreferenceProperty.PRLLUS:
                {
                    result = "nPRLLUS";
                    break;
                }
                // A D and S pair: bPUJLUD at offset 65 and nPUJLUS at offset 66.
                case UserPreferenceProperty.PUJLUD:
                {
                    result = "bPUJLUD";
                    break;
                }
                case UserPreferenceProperty.PUJLUS:
                {
                    result = "nPUJLUS";
                    break;
                }
                // The PUJPOQ triple has one b column, D, and two n columns, F and S, at offsets 67
                // to 69. The SJSOQ triple has the same shape.
                case UserPreferenceProperty.PUJPOQD:
                {
                    result = "bPUJPOQD";
                    break;
                }
                case UserPreferenceProperty.PUJPOQF:
                {
                    result = "nPUJPOQF";
                    break;
                }
                case UserPreferenceProperty.PUJPOQS:
                {
                    result = "nPUJPOQS";
                    break;
                }
                // A D and S pair: bPYJLUD at offset 70 and nPYJLUS at offset 71.
                case UserPreferenceProperty.PYJLUD:
                {
                    result = "bPYJLUD";
                    break;
                }
                case UserPreferenceProperty.PYJLUS:
                {
                    result = "nPYJLUS";
                    break;
                }
                // RcEntryDescending is stored in bRCDscnd at offset 72. Its partner,
                // RcEntrySortMethod, is not adjacent: nRcptBkgrd lies between them in the row.
                case UserPreferenceProperty.RcEntryDescending:
                {
                    result = "bRCDscnd";
                    break;
                }
                case UserPreferenceProperty.RcptBkgrd:
                {
                    result = "nRcptBkgrd";
                    break;
                }
                // RcEntrySortMethod is stored in nRCSrtBy at offset 74. FillDHOFromReader casts
                // the stored Int16 to RC_SORT_METHOD, and the insert and update paths cast it back
                // to short.
                case UserPreferenceProperty.RcEntrySortMethod:
                {
                    result = "nRCSrtBy";
                    break;
                }
                // A D and S pair: bRJLUD at offset 75 and nRJLUS at offset 76.
                case UserPreferenceProperty.RJLUD:
                {
                    result = "bRJLUD";
                    break;
                }
                case UserPreferenceProperty.RJLUS:
                {
                    result = "nRJLUS";
                    break;
                }
                // A D and S pair: bRMTLUD at offset 77 and nRMTLUS at offset 78.
                case UserPreferenceProperty.RMTLUD:
                {
                    result = "bRMTLUD";
                    break;
                }
                case UserPreferenceProperty.RMTLUS:
                {
                    result = "nRMTLUS";
                    break;
                }
                // bServType is a b column at offset 79, sent as Byte like the other single-flag
                // columns.
                case UserPreferenceProperty.ServType:
                {
                    result = "bServType";
                    break;
                }
                // The eight Show members map to b columns at offsets 80 to 87, in alphabetical
                // order by suffix.
                case UserPreferenceProperty.ShowAct:
                {
                    result = "bShowAct";
                    break;
                }
                case UserPreferenceProperty.ShowBus:
                {
                    result = "bShowBus";
                    break;
                }
                case UserPreferenceProperty.ShowCoNm:
                {
                    result = "bShowCoNm";
                    break;
                }
                case UserPreferenceProperty.ShowGrid:
                {
                    result = "bShowGrid";
                    break;
                }
                case UserPreferenceProperty.ShowInv:
                {
                    result = "bShowInv";
                    break;
                }
                case UserPreferenceProperty.ShowServ:
                {
                    result = "bShowServ";
                    break;
                }
                case UserPreferenceProperty.ShowSug:
                {
                    result = "bShowSug";
                    break;
                }
                case UserPreferenceProperty.ShowTodo:
                {
                    result = "bShowTodo";
                    break;
                }
                // The Shw members are a separate group from the Show members, with b columns at
                // offsets 88 to 93. bShwInvLst and bShowInv are different columns.
                case UserPreferenceProperty.ShwFltPrt:
                {
                    result = "bShwFltPrt";
                    break;
                }
                case UserPreferenceProperty.ShwInvLst:
                {
                    result = "bShwInvLst";
                    break;
                }
                case UserPreferenceProperty.ShwLstB:
                {
                    result = "bShwLstB";
                    break;
                }
                case UserPreferenceProperty.ShwPrntOn:
                {
                    result = "bShwPrntOn";
                    break;
                }
                case UserPreferenceProperty.ShwSrtPrt:
                {
                    result = "bShwSrtPrt";
                    break;
                }
                case UserPreferenceProperty.ShwSTotIn:
                {
                    result = "bShwSTotIn";
                    break;
                }
                // nSInvBkgrd is at offset 94, just before the SJ lookup pair.
                case UserPreferenceProperty.SInvBkgrd:
                {
                    result = "nSInvBkgrd";
                    break;
                }
                // A D and S pair: bSJLUD at offset 95 and nSJLUS at offset 96.
                case UserPreferenceProperty.SJLUD:
                {
                    result = "bSJLUD";
                    break;
                }
                case UserPreferenceProperty.SJLUS:
                {
                    result = "nSJLUS";
                    break;
                }
                // The SJSOQ triple has the same shape as PUJPOQ: bSJSOQD, nSJSOQF and nSJSOQS at
                // offsets 97 to 99.
                case UserPreferenceProperty.SJSOQD:
                {
                    result = "bSJSOQD";
                    break;
                }
                case UserPreferenceProperty.SJSOQF:
                {
                    result = "nSJSOQF";
                    break;
                }
                case UserPreferenceProperty.SJSOQS:
                {
                    result = "nSJSOQS";
                    break;
                }
                // The account member uses a different column stem, bSkipSch, from the other five,
                // which use bSkpSch plus a suffix. The six Bypass members are read at offsets 100
                // to 105.
                case UserPreferenceProperty.BypassSearchAccount:
                {
                    result = "bSkipSch";
                    break;
                }
                case UserPreferenceProperty.BypassSearchCustomer:
                {
                    result = "bSkpSchCen";
                    break;
                }
                case UserPreferenceProperty.BypassSearchEmployee:
                {
                    result = "bSkpSchEmp";
                    break;
                }
                case UserPreferenceProperty.BypassSearchInventory:
                {
                    result = "bSkpSchInv";
                    break;
                }
                case UserPreferenceProperty.BypassSearchProject:
                {
                    result = "bSkpSchPrj";
                    break;
                }
                case UserPreferenceProperty.BypassSearchVendor:
                {
                    result = "bSkpSchVen";
                    break;
                }
                // bSnapGrid is at offset 106. nGridUnit and bShowGrid are stored elsewhere in the
                // row.
                case UserPreferenceProperty.SnapGrid:
                {
                    result = "bSnapGrid";
                    break;
                }
                // nSOrdBkgrd and nSQteBkgrd are at offsets 107 and 108.
                case UserPreferenceProperty.SOrdBkgrd:
                {
                    result = "nSOrdBkgrd";
                    break;
                }
                case UserPreferenceProperty.SQteBkgrd:
                {
                    result = "nSQteBkgrd";
                    break;
                }
                // bTaskAtStr and bTaskAtUdt are at offsets 109 and 110.
                case UserPreferenceProperty.TaskAtStr:
                {
                    result = "bTaskAtStr";
                    break;
                }
                case UserPreferenceProperty.TaskAtUdt:
                {
                    result = "bTaskAtUdt";
                    break;
                }
                case UserPreferenceProperty.TodoAtUDt:
                {
                    result = "bTodoAtUDt";
                    break;
                }
                case UserPreferenceProperty.TodoMemo:
                {
                    result = "bTodoMemo";
                    break;
                }
                case UserPreferenceProperty.TodoPDue:
                {
                    result = "bTodoPDue";
                    break;
                }
                case UserPreferenceProperty.TodoPOrd:
                {
                    result = "bTodoPOrd";
                    break;
                }
                case UserPreferenceProperty.TodoRand:
                {
                    result = "bTodoRand";
                    break;
                }
                case UserPreferenceProperty.TodoRecu:
                {
                    result = "bTodoRecu";
                    break;
                }
                case UserPreferenceProperty.TodoSDue:
                {
                    result = "bTodoSDue";
                    break;
                }
                case UserPreferenceProperty.TodoSJ:
                {
                    result = "bTodoSJ";
                    break;
                }
                case UserPreferenceProperty.TodoSOrd:
                {
                    result = "bTodoSOrd";
                    break;
                }
                // The property name ApplyTranToAll is stored in bTranToAll, at offset 120.
                case UserPreferenceProperty.ApplyTranToAll:
                {
                    result = "bTranToAll";
                    break;
                }
                // nTSActSort and nTSlpBkgrd are n columns at offsets 121 and 122. They come before
                // the TS lookup pair.
                case UserPreferenceProperty.TSActSort:
                {
                    result = "nTSActSort";
                    break;
                }
                case UserPreferenceProperty.TSlpBkgrd:
                {
                    result = "nTSlpBkgrd";
                    break;
                }
                // A D and S pair: bTSLUD at offset 123 and nTSLUS at offset 124.
                case UserPreferenceProperty.TSLUD:
                {
                    result = "bTSLUD";
                    break;
                }
                case UserPreferenceProperty.TSLUS:
                {
                    result = "nTSLUS";
                    break;
                }
                // The only l column and the only Int32 parameter. This is also the primary key,
                // read at offset 125, second to last in the group 0 layout.
                case UserPreferenceProperty.UserId:
                {
                    result = "lUserId";
                    break;
                }
                // nXLLang is the last column of group 0, at offset 126. After it is read,
                // currentColumn has moved 127 places past where this class started.
                case UserPreferenceProperty.XLLang:
                {
                    result = "nXLLang";
                    break;
                }
            }
            // Returns null for any member that no case matched.
            return result;
        }

        /// <summary>
        /// Builds one parameter that carries the DHO's current value for a single property. It uses
        /// the same DbType per column as the insert and update builders, names the parameter
        /// parameterName, attaches it to command and returns it. Only sortOrder.Property is used.
        /// For an unknown property the default branch throws before anything is added, so command
        /// is left as it was.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName,
                                                                 PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The cast fails with InvalidCastException if the caller passes a DHO of another type.
            // CreateDHO is the source of the matching type.
            UserPreferenceDHO tempDHO = (UserPreferenceDHO)dho;
            // The parameter is created from the command, so it is the command's own provider
            // parameter type. It is not added to the command until its value, type and name are
            // all set.
            IDbDataParameter param = command.CreateParameter();
            
            // The cases cover the same members in the same order as ColumnNameFromEnum, so a
            // property that has a column name here also has a value parameter.
            switch ((UserPreferenceProperty)sortOrder.Property)
            {
                // AccOpt and the other b columns go as DbType.Byte, whatever type the DHO property
                // has.
                case UserPreferenceProperty.AccOptCEN:
                {
                    param.Value = tempDHO.AccOptCEN;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.AccOptGEN:
                {
                    param.Value = tempDHO.AccOptGEN;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.AccOptINV:
                {
                    param.Value = tempDHO.AccOptINV;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.AccOptJEN:
                {
                    param.Value = tempDHO.AccOptJEN;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.AccOptMEN:
                {
                    param.Value = tempDHO.AccOptMEN;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.AccOptTAX:
                {
                    param.Value = tempDHO.AccOptTAX;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.AccOptTRD:
                {
                    param.Value = tempDHO.AccOptTRD;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.AccOptVEN:
                {
                    param.Value = tempDHO.AccOptVEN;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.AcctTerms:
                {
                    param.Value = tempDHO.AcctTerms;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ActType:
                {
                    param.Value = tempDHO.ActType;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.AlwaysSave:
                {
                    param.Value = tempDHO.AlwaysSave;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.APYJLUD:
                {
                    param.Value = tempDHO.APYJLUD;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.APYJLUS:
                {
                    // APYJLUS and the other S members go as DbType.Int16, matching their n
                    // columns.
                    param.Value = tempDHO.APYJLUS;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.AutoRefreshList:
                {
                    param.Value = tempDHO.AutoRefreshList;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.BldFromIA:
                {
                    param.Value = tempDHO.BldFromIA;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.PageBreakByAccount:
                {
                    param.Value = tempDHO.PageBreakByAccount;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ShortcutId1:
                {
                    // The shortcut ids go as Int16, each on its own nShCtId column.
                    param.Value = tempDHO.ShortcutId1;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.ShortcutId2:
                {
                    param.Value = tempDHO.ShortcutId2;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.ShortcutId3:
                {
                    param.Value = tempDHO.ShortcutId3;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.ShortcutId4:
                {
                    param.Value = tempDHO.ShortcutId4;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.ShortcutId5:
                {
                    param.Value = tempDHO.ShortcutId5;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.ShortcutId6:
                {
                    param.Value = tempDHO.ShortcutId6;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.CBLUD:
                {
                    param.Value = tempDHO.CBLUD;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.CBLUS:
                {
                    param.Value = tempDHO.CBLUS;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.ChqBkgrd:
                {
                    // Every Bkgrd value goes as Int16.
                    param.Value = tempDHO.ChqBkgrd;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.CompBack:
                {
                    param.Value = tempDHO.CompBack;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.DblClkHW:
                {
                    param.Value = tempDHO.DblClkHW;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.DSlip:
                {
                    param.Value = tempDHO.DSlip;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.EnterDep:
                {
                    param.Value = tempDHO.EnterDep;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.EnterPrep:
                {
                    param.Value = tempDHO.EnterPrep;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.GJLookupDescending:
                {
                    param.Value = tempDHO.GJLookupDescending;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.GJLookupSortType:
                {
                    param.Value = tempDHO.GJLookupSortType;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.GridUnit:
                {
                    param.Value = tempDHO.GridUnit;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.HideCEN:
                {
                    param.Value = tempDHO.HideCEN;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.HideGEN:
                {
                    param.Value = tempDHO.HideGEN;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.HideINV:
                {
                    param.Value = tempDHO.HideINV;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.HideJEN:
                {
                    param.Value = tempDHO.HideJEN;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.HideMEN:
                {
                    param.Value = tempDHO.HideMEN;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.HideMYBUS:
                {
                    param.Value = tempDHO.HideMYBUS;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.HideTIM:
                {
                    param.Value = tempDHO.HideTIM;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.HideVEN:
                {
                    param.Value = tempDHO.HideVEN;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.HomeBkgrd:
                {
                    param.Value = tempDHO.HomeBkgrd;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.HWBkType:
                {
                    param.Value = tempDHO.HWBkType;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.HWTheme:
                {
                    param.Value = tempDHO.HWTheme;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.InvAdj:
                {
                    param.Value = tempDHO.InvAdj;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.JourAppr:
                {
                    param.Value = tempDHO.JourAppr;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.LastGSTCd:
                {
                    param.Value = tempDHO.LastGSTCd;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.LastQSTCd:
                {
                    // A string value with Size set to the string's current length. For example, a
                    // three-character code gives Size 3. If LastQSTCd were null, reading Length
                    // would throw NullReferenceException before the parameter is added. Rows
                    // loaded by FillDHOFromReader get string.Empty as their fallback value.
                    param.Value = tempDHO.LastQSTCd;
                    param.DbType = DbType.String;
                    param.Size = tempDHO.LastQSTCd.Length;
                    break;
                }
                case UserPreferenceProperty.LastTaxCd:
                {
                    // Same rule as LastQSTCd: the Size follows the current length, so a null
                    // LastTaxCd would fail at Length before the parameter is added.
                    param.Value = tempDHO.LastTaxCd;
                    param.DbType = DbType.String;
                    param.Size = tempDHO.LastTaxCd.Length;
                    break;
                }
                case UserPreferenceProperty.LedgAppr:
                {
                    param.Value = tempDHO.LedgAppr;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.LwinBkgrd:
                {
                    param.Value = tempDHO.LwinBkgrd;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.MenAuto:
                {
                    param.Value = tempDHO.MenAuto;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.MyRptName:
                {
                    param.Value = tempDHO.MyRptName;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.NoIconCEN:
                {
                    param.Value = tempDHO.NoIconCEN;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.NoIconGEN:
                {
                    param.Value = tempDHO.NoIconGEN;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.NoIconINV:
                {
                    param.Value = tempDHO.NoIconINV;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.NoIconJEN:
                {
                    param.Value = tempDHO.NoIconJEN;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.NoIconMEN:
                {
                    param.Value = tempDHO.NoIconMEN;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.NoIconVEN:
                {
                    param.Value = tempDHO.NoIconVEN;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.NoTriggerAdvice:
                {
                    param.Value = tempDHO.NoTriggerAdvice;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.PInvBkgrd:
                {
                    param.Value = tempDHO.PInvBkgrd;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.POrdBkgrd:
                {
                    param.Value = tempDHO.POrdBkgrd;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.PQteBkgrd:
                {
                    param.Value = tempDHO.PQteBkgrd;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.PRLLUD:
                {
                    param.Value = tempDHO.PRLLUD;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.PRLLUS:
                {
                    param.Value = tempDHO.PRLLUS;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.PUJLUD:
                {
                    param.Value = tempDHO.PUJLUD;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.PUJLUS:
                {
                    param.Value = tempDHO.PUJLUS;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.PUJPOQD:
                {
                    param.Value = tempDHO.PUJPOQD;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.PUJPOQF:
                {
                    param.Value = tempDHO.PUJPOQF;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.PUJPOQS:
                {
                    param.Value = tempDHO.PUJPOQS;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.PYJLUD:
                {
                    param.Value = tempDHO.PYJLUD;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.PYJLUS:
                {
                    param.Value = tempDHO.PYJLUS;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.RcEntryDescending:
                {
                    param.Value = tempDHO.RcEntryDescending;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.RcptBkgrd:
                {
                    param.Value = tempDHO.RcptBkgrd;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.RcEntrySortMethod:
                {
                    // The DHO holds an RC_SORT_METHOD value here, as the cast in FillDHOFromReader
                    // shows. The DbType declares it to the provider as Int16.
                    param.Value = tempDHO.RcEntrySortMethod;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.RJLUD:
                {
                    param.Value = tempDHO.RJLUD;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.RJLUS:
                {
                    param.Value = tempDHO.RJLUS;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.RMTLUD:
                {
                    param.Value = tempDHO.RMTLUD;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.RMTLUS:
                {
                    param.Value = tempDHO.RMTLUS;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.ServType:
                {
                    param.Value = tempDHO.ServType;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ShowAct:
                {
                    param.Value = tempDHO.ShowAct;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ShowBus:
                {
                    param.Value = tempDHO.ShowBus;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ShowCoNm:
                {
                    param.Value = tempDHO.ShowCoNm;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ShowGrid:
                {
                    param.Value = tempDHO.ShowGrid;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ShowInv:
                {
                    param.Value = tempDHO.ShowInv;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ShowServ:
                {
                    param.Value = tempDHO.ShowServ;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ShowSug:
                {
                    param.Value = tempDHO.ShowSug;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ShowTodo:
                {
                    param.Value = tempDHO.ShowTodo;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ShwFltPrt:
                {
                    param.Value = tempDHO.ShwFltPrt;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ShwInvLst:
                {
                    param.Value = tempDHO.ShwInvLst;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ShwLstB:
                {
                    param.Value = tempDHO.ShwLstB;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ShwPrntOn:
                {
                    param.Value = tempDHO.ShwPrntOn;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ShwSrtPrt:
                {
                    param.Value = tempDHO.ShwSrtPrt;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ShwSTotIn:
                {
                    param.Value = tempDHO.ShwSTotIn;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.SInvBkgrd:
                {
                    param.Value = tempDHO.SInvBkgrd;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.SJLUD:
                {
                    param.Value = tempDHO.SJLUD;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.SJLUS:
                {
                    param.Value = tempDHO.SJLUS;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.SJSOQD:
                {
                    param.Value = tempDHO.SJSOQD;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.SJSOQF:
                {
                    param.Value = tempDHO.SJSOQF;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.SJSOQS:
                {
                    param.Value = tempDHO.SJSOQS;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.BypassSearchAccount:
                {
                    param.Value = tempDHO.BypassSearchAccount;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.BypassSearchCustomer:
                {
                    param.Value = tempDHO.BypassSearchCustomer;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.BypassSearchEmployee:
                {
                    param.Value = tempDHO.BypassSearchEmployee;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.BypassSearchInventory:
                {
                    param.Value = tempDHO.BypassSearchInventory;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.BypassSearchProject:
                {
                    param.Value = tempDHO.BypassSearchProject;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.BypassSearchVendor:
                {
                    param.Value = tempDHO.BypassSearchVendor;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.SnapGrid:
                {
                    param.Value = tempDHO.SnapGrid;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.SOrdBkgrd:
                {
                    param.Value = tempDHO.SOrdBkgrd;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.SQteBkgrd:
                {
                    param.Value = tempDHO.SQteBkgrd;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.TaskAtStr:
                {
                    param.Value = tempDHO.TaskAtStr;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.TaskAtUdt:
                {
                    param.Value = tempDHO.TaskAtUdt;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.TodoAtUDt:
                {
                    param.Value = tempDHO.TodoAtUDt;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.TodoMemo:
                {
                    param.Value = tempDHO.TodoMemo;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.TodoPDue:
                {
                    param.Value = tempDHO.TodoPDue;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.TodoPOrd:
                {
                    param.Value = tempDHO.TodoPOrd;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.TodoRand:
                {
                    param.Value = tempDHO.TodoRand;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.TodoRecu:
                {
                    param.Value = tempDHO.TodoRecu;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.TodoSDue:
                {
                    param.Value = tempDHO.TodoSDue;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.TodoSJ:
                {
                    param.Value = tempDHO.TodoSJ;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.TodoSOrd:
                {
                    param.Value = tempDHO.TodoSOrd;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.ApplyTranToAll:
                {
                    param.Value = tempDHO.ApplyTranToAll;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.TSActSort:
                {
                    param.Value = tempDHO.TSActSort;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.TSlpBkgrd:
                {
                    param.Value = tempDHO.TSlpBkgrd;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.TSLUD:
                {
                    param.Value = tempDHO.TSLUD;
                    param.DbType = DbType.Byte;
                    break;
                }
                case UserPreferenceProperty.TSLUS:
                {
                    param.Value = tempDHO.TSLUS;
                    param.DbType = DbType.Int16;
                    break;
                }
                case UserPreferenceProperty.UserId:
                {
                    // The only Int32 parameter, matching the l prefix of lUserId.
                    param.Value = tempDHO.UserId;
                    param.DbType = DbType.Int32;
                    break;
                }
                case UserPreferenceProperty.XLLang:
                {
                    param.Value = tempDHO.XLLang;
                    param.DbType = DbType.Int16;
                    break;
                }
                // A property with no case here throws, unlike ColumnNameFromEnum, which quietly
                // returns null. This covers members absent from both switches and any value that
                // is not a UserPreferenceProperty member.
                default:
                {
                    throw new System.InvalidCastException("Unknown property given.");
                }
            }

            // The name comes from the caller, so it must match whatever placeholder the caller
            // wrote into its SQL text.
            param.ParameterName = parameterName;
            // Added only after a case succeeded, which means a throw in the switch never leaves a
            // half-built parameter on the command.
            command.Parameters.Add(param);
            // Returned so the caller can inspect or adjust the parameter it just attached.
            return param;
        }

        #endregion Protected Property Value and Column Mapping Methods
        
        #region Protected Serialization and Deserialization Methods

        /// <summary>
        /// Maps a key object back to the names of the columns it stands for. Only
        /// KeyInfo&lt;int&gt;, as made by GetKeyFromReader, is accepted. Any other key type, and
        /// null, for which the is test is false, is logged and rejected.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            // Stays null only on the throwing branch, so callers never receive a null array.
            string[] columnNames = null;
            
            if (key is KeyInfo<int>)
            {
                // A one-element array, because the key is the single lUserId column named by
                // PrimaryKeyColumnNames.
                columnNames = new string[1];
                columnNames[0] = "lUserId";
            }
            else
            {
                // Logged before the throw so the rejected key leaves a trace in the Business log
                // category, even if the exception is caught higher up.
                Log.Error(LogCategory.Business, "Bad key type given for UserPreference");
                // The second argument names the offending parameter, key.
                throw new System.ArgumentException("Unknown key type", "key");
            }
            return columnNames;
        }

        #endregion Protected Serialization and Deserialization Methods

        #region Protected Serialization and Deserialization Methods for CS_Standard

        /// <summary>
        /// Copies one reader row into a UserPreferenceDHO by position. The base reads its own
        /// columns first and advances currentColumn. Group 0 then reads 127 columns in exactly the
        /// order SelectFieldsForGroup lists them, post-incrementing currentColumn each time. For
        /// example, if the base leaves currentColumn at 3, AccOptCEN comes from ordinal 3, UserId
        /// from 128 and XLLang from 129, and the caller gets 130 back. Any other group throws
        /// ApplicationException.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // Must come first: it moves currentColumn past the base fields, which
            // SelectFieldsForGroup also places ahead of this table's columns.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            // The cast expects the DHO type that CreateDHO produces.
            UserPreferenceDHO dho = (UserPreferenceDHO)baseDHO;
            // Only group 0 is defined. SelectFieldsForGroup, GetUpdateColumnsForGroup and
            // AddUpdateCommandParametersForDHO reject every other group number in the same way.
            switch (groupNumber)
            {
                case 0:
                {
                    // Offsets 0 to 7 from the starting column. b columns are read with
                    // GetBooleanByte and a false fallback, and n columns with GetInt16 and a 0
                    // fallback. Moving any line shifts every later column by one, so the order
                    // must follow the select list exactly.
                    dho.AccOptCEN = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.AccOptGEN = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.AccOptINV = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.AccOptJEN = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.AccOptMEN = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.AccOptTAX = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.AccOptTRD = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.AccOptVEN = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.AcctTerms = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.ActType = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.AlwaysSave = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.APYJLUD = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    // The first Int16 read, at offset 12, sitting between two runs of flag reads.
                    dho.APYJLUS = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.AutoRefreshList = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.BldFromIA = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.PageBreakByAccount = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    // The six shortcut ids at offsets 16 to 21.
                    dho.ShortcutId1 = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.ShortcutId2 = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.ShortcutId3 = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.ShortcutId4 = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.ShortcutId5 = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.ShortcutId6 = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.CBLUD = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.CBLUS = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.ChqBkgrd = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.CompBack = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.DblClkHW = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.DSlip = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.EnterDep = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.EnterPrep = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    // The GJ pair at offsets 30 and 31, read flag first and then sort value, as
                    // the select list has bGJLUD before nGJLUS.
                    dho.GJLookupDescending = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.GJLookupSortType = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.GridUnit = EntityDLO.GetInt16(record,currentColumn++, 0);
                    // The Hide flags at offsets 33 to 40.
                    dho.HideCEN = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.HideGEN = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.HideINV = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.HideJEN = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.HideMEN = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.HideMYBUS = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.HideTIM = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.HideVEN = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.HomeBkgrd = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.HWBkType = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.HWTheme = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.InvAdj = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.JourAppr = EntityDLO.GetInt16(record,currentColumn++, 0);
                    // Offsets 46 to 48. LastQSTCd and LastTaxCd are the only string reads, and
                    // they fall back to string.Empty, so a loaded DHO has non-null values for the
                    // Length reads in AppendValueParameter.
                    dho.LastGSTCd = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.LastQSTCd = EntityDLO.GetString(record,currentColumn++, string.Empty);
                    dho.LastTaxCd = EntityDLO.GetString(record,currentColumn++, string.Empty);
                    dho.LedgAppr = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.LwinBkgrd = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.MenAuto = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.MyRptName = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    // The NoIcon flags at offsets 53 to 58.
                    dho.NoIconCEN = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.NoIconGEN = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.NoIconINV = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.NoIconJEN = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.NoIconMEN = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.NoIconVEN = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.NoTriggerAdvice = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.PInvBkgrd = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.POrdBkgrd = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.PQteBkgrd = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.PRLLUD = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.PRLLUS = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.PUJLUD = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.PUJLUS = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.PUJPOQD = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.PUJPOQF = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.PUJPOQS = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.PYJLUD = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.PYJLUS = EntityDLO.GetInt16(record,currentColumn++, 0);
                    // RcEntryDescending at offset 72. RcptBkgrd follows it, and then the sort
                    // method, which the select list places third.
                    dho.RcEntryDescending = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.RcptBkgrd = EntityDLO.GetInt16(record,currentColumn++, 0);
                    // This read uses the two-argument GetInt16, without the 0 fallback that the
                    // other Int16 reads pass, and casts the result to RC_SORT_METHOD. A C# enum
                    // cast accepts any Int16 value, whether or not it names a member.
                    dho.RcEntrySortMethod = (RC_SORT_METHOD)EntityDLO.GetInt16(record,currentColumn++);
                    dho.RJLUD = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.RJLUS = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.RMTLUD = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.RMTLUS = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.ServType = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    // The Show flags at offsets 80 to 87, and then the Shw flags at 88 to 93.
                    dho.ShowAct = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.ShowBus = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.ShowCoNm = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.ShowGrid = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.ShowInv = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.ShowServ = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.ShowSug = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.ShowTodo = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.ShwFltPrt = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.ShwInvLst = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.ShwLstB = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.ShwPrntOn = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.ShwSrtPrt = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.ShwSTotIn = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.SInvBkgrd = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.SJLUD = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.SJLUS = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.SJSOQD = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.SJSOQF = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.SJSOQS = EntityDLO.GetInt16(record,currentColumn++, 0);
                    // The six Bypass flags at offsets 100 to 105, starting with the bSkipSch
                    // column.
                    dho.BypassSearchAccount = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.BypassSearchCustomer = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.BypassSearchEmployee = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.BypassSearchInventory = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.BypassSearchProject = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.BypassSearchVendor = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.SnapGrid = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.SOrdBkgrd = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.SQteBkgrd = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.TaskAtStr = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.TaskAtUdt = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.TodoAtUDt = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.TodoMemo = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.TodoPDue = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.TodoPOrd = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.TodoRand = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.TodoRecu = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.TodoSDue = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.TodoSJ = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.TodoSOrd = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.ApplyTranToAll = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.TSActSort = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.TSlpBkgrd = EntityDLO.GetInt16(record,currentColumn++, 0);
                    dho.TSLUD = EntityDLO.GetBooleanByte(record,currentColumn++, false);
                    dho.TSLUS = EntityDLO.GetInt16(record,currentColumn++, 0);
                    // The key column at offset 125, read as Int32, the only 32-bit read in the
                    // group.
                    dho.UserId = EntityDLO.GetInt32(record,currentColumn++, 0);
                    dho.XLLang = EntityDLO.GetInt16(record,currentColumn++, 0);

                    // Set after every property has been assigned, so the flag describes the DHO as
                    // it stands once the whole row has been copied in.
                    dho.IsUnchanged = true;
                    break;
                }
				// Any group number other than 0 is an error here. The message names the group and
				// the runtime class, which shows a subclass's name when one is in use.
				default:
				{
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
				}
            }
        }

        /// <summary>
        /// Builds the select column list for group 0. It takes whatever the base returns, adds a
        /// comma only if that was non-empty, and then appends 127 column names in the order
        /// FillDHOFromReader reads them. For example, a base result of "a, b" becomes "a, b,
        /// bAccOptCEN, ...", while a null or empty base result gives just this table's list.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Called before the switch, so base fields always lead the list and occupy the reader
            // positions that the base fill consumes.
            string result = base.SelectFieldsForGroup(groupNumber);
            
            // In C#, += on a null string yields just the appended text, so a null base result
            // needs no separate branch and only the comma depends on this test.
            if (result != null && result.Length > 0)
                result += ", ";
            
            // The comma has already been added before the group is checked. An unsupported group
            // throws, so that comma never reaches a caller.
            switch (groupNumber)
            {
                case 0:
                {
                    // A verbatim string that spans several lines; its line breaks and indentation
                    // are ordinary whitespace to SQL. Adding, removing or reordering a name here
                    // must be mirrored in FillDHOFromReader, which reads by position rather than
                    // by name. It must also be mirrored in ColumnNameFromEnum and in the insert
                    // and update lists.
                    result += @"bAccOptCEN, bAccOptGEN, bAccOptINV, bAccOptJEN, bAccOptMEN, bAccOptTAX, bAccOptTRD, bAccOptVEN, bAcctTerms, bActType, bAlwysSave, 
                        bAPYJLUD, nAPYJLUS, bAutoRfLst, bBldFromIA, bBrkByAct, nShCtId1, nShCtId2, nShCtId3, nShCtId4, nShCtId5, nShCtId6, 
                        bCBLUD, nCBLUS, nChqBkgrd, nCompBack, bDblClkHW, bDSlip, bEnterDep, bEnterPrep, bGJLUD, nGJLUS, nGridUnit, 
                        bHideCEN, bHideGEN, bHideINV, bHideJEN, bHideMEN, bHideMYBUS, bHideTIM, bHideVEN, nHomeBkgrd, nHWBkType, nHWTheme, 
                        bInvAdj, nJourAppr, nLastGSTCd, cLastQSTCd, sLastTaxCd, nLedgAppr, nLwinBkgrd, bMenAuto, bMyRptName, bNoIconCEN, bNoIconGEN, 
                        bNoIconINV, bNoIconJEN, bNoIconMEN, bNoIconVEN, bNoTrigAdv, nPInvBkgrd, nPOrdBkgrd, nPQteBkgrd, bPRLLUD, nPRLLUS, bPUJLUD, 
                        nPUJLUS, bPUJPOQD, nPUJPOQF, nPUJPOQS, bPYJLUD, nPYJLUS, bRCDscnd, nRcptBkgrd, nRCSrtBy, bRJLUD, nRJLUS, 
                        bRMTLUD, nRMTLUS, bServType, bShowAct, bShowBus, bShowCoNm, bShowGrid, bShowInv, bShowServ, bShowSug, bShowTodo, 
                        bShwFltPrt, bShwInvLst, bShwLstB, bShwPrntOn, bShwSrtPrt, bShwSTotIn, nSInvBkgrd, bSJLUD, nSJLUS, bSJSOQD, nSJSOQF, 
                        nSJSOQS, bSkipSch, bSkpSchCen, bSkpSchEmp, bSkpSchInv, bSkpSchPrj, bSkpSchVen, bSnapGrid, nSOrdBkgrd, nSQteBkgrd, bTaskAtStr, 
                        bTaskAtUdt, bTodoAtUDt, bTodoMemo, bTodoPDue, bTodoPOrd, bTodoRand, bTodoRecu, bTodoSDue, bTodoSJ, bTodoSOrd, bTranToAll, 
                        nTSActSort, nTSlpBkgrd, bTSLUD, nTSLUS, lUserId, nXLLang";
                    break;
                }
				// Same rejection as in FillDHOFromReader, so a group that cannot be read also
				// cannot be selected.
				default:
				{
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
				}
            }
            // Returns the base fields, the separator and this table's 127 columns as one string.
            return result;
        }

        /// <summary>
        /// Appends this table's column names to columnNames and the matching ?-prefixed
        /// placeholders to paramStr, after whatever the base wrote. Both lists hold 127 entries in
        /// the same order, from lUserId to bAPYJLUD. That order differs from the select list, which
        /// does not matter because AddInsertCommandParametersForDHO attaches values by placeholder
        /// name.
        /// </summary>
        protected override void GetInsertColumns(System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr)
        {
            // Runs first so any base columns lead both lists.
            base.GetInsertColumns (columnNames, paramStr);
            // The separator is decided from columnNames alone but written to both builders. This
            // keeps them aligned only as long as the base writes to both or to neither.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            
            // Must stay in step, entry for entry, with the placeholder list on the next line. A
            // column without a placeholder, or the other way round, makes the INSERT column and
            // value counts differ.
            columnNames.Append(@"lUserId, bHideGEN, bHideVEN, bHideCEN, bHideMEN, bHideINV, bHideJEN, bNoIconGEN, bNoIconVEN, bNoIconCEN, bNoIconMEN, bNoIconINV, bNoIconJEN, bNoTrigAdv, bShowCoNm, bServType, nCompBack, nLedgAppr, nJourAppr, nHomeBkgrd, nPInvBkgrd, nPOrdBkgrd, nPQteBkgrd, nSInvBkgrd, nSOrdBkgrd, nSQteBkgrd, nRcptBkgrd, nChqBkgrd, nLwinBkgrd, bAccOptGEN, bAccOptVEN, bAccOptCEN, bAccOptMEN, bAccOptINV, bAccOptJEN, bAccOptTRD, bAccOptTAX, nHWTheme, nHWBkType, bDblClkHW, bTodoAtUDt, bTaskAtStr, bTaskAtUdt, bShwPrntOn, bShwSTotIn, bAlwysSave, bEnterDep, bEnterPrep, bMenAuto, bAcctTerms, nLastGSTCd, cLastQSTCd, bAutoRfLst, bShwFltPrt, bShwSrtPrt, bShowTodo, bTodoMemo, bTodoRecu, bTodoSDue, bTodoSOrd, bTodoPOrd, bTodoPDue, bTodoRand, bTodoSJ, nTSlpBkgrd, bHideTIM, bActType, bBldFromIA, bShwLstB, nTSActSort, sLastTaxCd, bShowInv, bShowServ, bShowAct, nRCSrtBy, bRCDscnd, nGJLUS, bGJLUD, nPUJLUS, bPUJLUD, nPYJLUS, bPYJLUD, nCBLUS, bCBLUD, nSJLUS, bSJLUD, nRJLUS, bRJLUD, nPRLLUS, bPRLLUD, nTSLUS, bTSLUD, nPUJPOQF, nPUJPOQS, bPUJPOQD, nSJSOQF, nSJSOQS, bSJSOQD, nXLLang, bShowGrid, bSnapGrid, nGridUnit, bShwInvLst, nRMTLUS, bRMTLUD, bHideMYBUS, bShowBus, nShCtId1, nShCtId2, nShCtId3, nShCtId4, nShCtId5, nShCtId6, bSkipSch, bShowSug, bMyRptName, bDSlip, bTranToAll, bSkpSchVen, bSkpSchCen, bSkpSchEmp, bSkpSchInv, bSkpSchPrj, bBrkByAct, bInvAdj, nAPYJLUS, bAPYJLUD");
            // Each placeholder is its column name with a ? prefix. That is the exact form
            // AddInsertCommandParametersForDHO uses for its parameter names, for example ?bHideGEN
            // for bHideGEN.
            paramStr.Append (@"?lUserId, ?bHideGEN, ?bHideVEN, ?bHideCEN, ?bHideMEN, ?bHideINV, ?bHideJEN, ?bNoIconGEN, ?bNoIconVEN, ?bNoIconCEN, ?bNoIconMEN, ?bNoIconINV, ?bNoIconJEN, ?bNoTrigAdv, ?bShowCoNm, ?bServType, ?nCompBack, ?nLedgAppr, ?nJourAppr, ?nHomeBkgrd, ?nPInvBkgrd, ?nPOrdBkgrd, ?nPQteBkgrd, ?nSInvBkgrd, ?nSOrdBkgrd, ?nSQteBkgrd, ?nRcptBkgrd, ?nChqBkgrd, ?nLwinBkgrd, ?bAccOptGEN, ?bAccOptVEN, ?bAccOptCEN, ?bAccOptMEN, ?bAccOptINV, ?bAccOptJEN, ?bAccOptTRD, ?bAccOptTAX, ?nHWTheme, ?nHWBkType, ?bDblClkHW, ?bTodoAtUDt, ?bTaskAtStr, ?bTaskAtUdt, ?bShwPrntOn, ?bShwSTotIn, ?bAlwysSave, ?bEnterDep, ?bEnterPrep, ?bMenAuto, ?bAcctTerms, ?nLastGSTCd, ?cLastQSTCd, ?bAutoRfLst, ?bShwFltPrt, ?bShwSrtPrt, ?bShowTodo, ?bTodoMemo, ?bTodoRecu, ?bTodoSDue, ?bTodoSOrd, ?bTodoPOrd, ?bTodoPDue, ?bTodoRand, ?bTodoSJ, ?nTSlpBkgrd, ?bHideTIM, ?bActType, ?bBldFromIA, ?bShwLstB, ?nTSActSort, ?sLastTaxCd, ?bShowInv, ?bShowServ, ?bShowAct, ?nRCSrtBy, ?bRCDscnd, ?nGJLUS, ?bGJLUD, ?nPUJLUS, ?bPUJLUD, ?nPYJLUS, ?bPYJLUD, ?nCBLUS, ?bCBLUD, ?nSJLUS, ?bSJLUD, ?nRJLUS, ?bRJLUD, ?nPRLLUS, ?bPRLLUD, ?nTSLUS, ?bTSLUD, ?nPUJPOQF, ?nPUJPOQS, ?bPUJPOQD, ?nSJSOQF, ?nSJSOQS, ?bSJSOQD, ?nXLLang, ?bShowGrid, ?bSnapGrid, ?nGridUnit, ?bShwInvLst, ?nRMTLUS, ?bRMTLUD, ?bHideMYBUS, ?bShowBus, ?nShCtId1, ?nShCtId2, ?nShCtId3, ?nShCtId4, ?nShCtId5, ?nShCtId6, ?bSkipSch, ?bShowSug, ?bMyRptName, ?bDSlip, ?bTranToAll, ?bSkpSchVen, ?bSkpSchCen, ?bSkpSchEmp, ?bSkpSchInv, ?bSkpSchPrj, ?bBrkByAct, ?bInvAdj, ?nAPYJLUS, ?bAPYJLUD");
        }

        /// <summary>
        /// Supplies the values for the insert placeholders, with one AddParameter call per
        /// placeholder in the same order as GetInsertColumns, 127 in all. isReusingCmd is passed
        /// through unchanged to AddParameter. This method only chooses each name, DbType and value.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Base parameters are added first, mirroring the base columns that GetInsertColumns
            // wrote first.
            base.AddInsertCommandParametersForDHO (baseDHO, command, dbOperation, isReusingCmd);
            // The cast expects the type made by CreateDHO.
            UserPreferenceDHO dho = (UserPreferenceDHO)baseDHO;
            
            
            // lUserId goes in as Int32, the only 32-bit parameter. The rest are Byte for b
            // columns, Int16 for n columns and String for the c and s columns.
            AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, dho.UserId);
            AddParameter(command, isReusingCmd, "?bHideGEN", DbType.Byte, dho.HideGEN);
            AddParameter(command, isReusingCmd, "?bHideVEN", DbType.Byte, dho.HideVEN);
            AddParameter(command, isReusingCmd, "?bHideCEN", DbType.Byte, dho.HideCEN);
            AddParameter(command, isReusingCmd, "?bHideMEN", DbType.Byte, dho.HideMEN);
            AddParameter(command, isReusingCmd, "?bHideINV", DbType.Byte, dho.HideINV);
            AddParameter(command, isReusingCmd, "?bHideJEN", DbType.Byte, dho.HideJEN);
            AddParameter(command, isReusingCmd, "?bNoIconGEN", DbType.Byte, dho.NoIconGEN);
            AddParameter(command, isReusingCmd, "?bNoIconVEN", DbType.Byte, dho.NoIconVEN);
            AddParameter(command, isReusingCmd, "?bNoIconCEN", DbType.Byte, dho.NoIconCEN);
            AddParameter(command, isReusingCmd, "?bNoIconMEN", DbType.Byte, dho.NoIconMEN);
            AddParameter(command, isReusingCmd, "?bNoIconINV", DbType.Byte, dho.NoIconINV);
            AddParameter(command, isReusingCmd, "?bNoIconJEN", DbType.Byte, dho.NoIconJEN);
            // The placeholder name follows the column, bNoTrigAdv, while the value comes from
            // NoTriggerAdvice.
            AddParameter(command, isReusingCmd, "?bNoTrigAdv", DbType.Byte, dho.NoTriggerAdvice);
            AddParameter(command, isReusingCmd, "?bShowCoNm", DbType.Byte, dho.ShowCoNm);
            AddParameter(command, isReusingCmd, "?bServType", DbType.Byte, dho.ServType);
            AddParameter(command, isReusingCmd, "?nCompBack", DbType.Int16, dho.CompBack);
            AddParameter(command, isReusingCmd, "?nLedgAppr", DbType.Int16, dho.LedgAppr);
            AddParameter(command, isReusingCmd, "?nJourAppr", DbType.Int16, dho.JourAppr);
            AddParameter(command, isReusingCmd, "?nHomeBkgrd", DbType.Int16, dho.HomeBkgrd);
            AddParameter(command, isReusingCmd, "?nPInvBkgrd", DbType.Int16, dho.PInvBkgrd);
            AddParameter(command, isReusingCmd, "?nPOrdBkgrd", DbType.Int16, dho.POrdBkgrd);
            AddParameter(command, isReusingCmd, "?nPQteBkgrd", DbType.Int16, dho.PQteBkgrd);
            AddParameter(command, isReusingCmd, "?nSInvBkgrd", DbType.Int16, dho.SInvBkgrd);
            AddParameter(command, isReusingCmd, "?nSOrdBkgrd", DbType.Int16, dho.SOrdBkgrd);
            AddParameter(command, isReusingCmd, "?nSQteBkgrd", DbType.Int16, dho.SQteBkgrd);
            AddParameter(command, isReusingCmd, "?nRcptBkgrd", DbType.Int16, dho.RcptBkgrd);
            AddParameter(command, isReusingCmd, "?nChqBkgrd", DbType.Int16, dho.ChqBkgrd);
            AddParameter(command, isReusingCmd, "?nLwinBkgrd", DbType.Int16, dho.LwinBkgrd);
            AddParameter(command, isReusingCmd, "?bAccOptGEN", DbType.Byte, dho.AccOptGEN);
            AddParameter(command, isReusingCmd, "?bAccOptVEN", DbType.Byte, dho.AccOptVEN);
            AddParameter(command, isReusingCmd, "?bAccOptCEN", DbType.Byte, dho.AccOptCEN);
            AddParameter(command, isReusingCmd, "?bAccOptMEN", DbType.Byte, dho.AccOptMEN);
            AddParameter(command, isReusingCmd, "?bAccOptINV", DbType.Byte, dho.AccOptINV);
            AddParameter(command, isReusingCmd, "?bAccOptJEN", DbType.Byte, dho.AccOptJEN);
            AddParameter(command, isReusingCmd, "?bAccOptTRD", DbType.Byte, dho.AccOptTRD);
            AddParameter(command, isReusingCmd, "?bAccOptTAX", DbType.Byte, dho.AccOptTAX);
            AddParameter(command, isReusingCmd, "?nHWTheme", DbType.Int16, dho.HWTheme);
            AddParameter(command, isReusingCmd, "?nHWBkType", DbType.Int16, dho.HWBkType);
            AddParameter(command, isReusingCmd, "?bDblClkHW", DbType.Byte, dho.DblClkHW);
            AddParameter(command, isReusingCmd, "?bTodoAtUDt", DbType.Byte, dho.TodoAtUDt);
            AddParameter(command, isReusingCmd, "?bTaskAtStr", DbType.Byte, dho.TaskAtStr);
            AddParameter(command, isReusingCmd, "?bTaskAtUdt", DbType.Byte, dho.TaskAtUdt);
            AddParameter(command, isReusingCmd, "?bShwPrntOn", DbType.Byte, dho.ShwPrntOn);
            AddParameter(command, isReusingCmd, "?bShwSTotIn", DbType.Byte, dho.ShwSTotIn);
            // The placeholder uses the column spelling ?bAlwysSave, while the value comes from
            // AlwaysSave.
            AddParameter(command, isReusingCmd, "?bAlwysSave", DbType.Byte, dho.AlwaysSave);
            AddParameter(command, isReusingCmd, "?bEnterDep", DbType.Byte, dho.EnterDep);
            AddParameter(command, isReusingCmd, "?bEnterPrep", DbType.Byte, dho.EnterPrep);
            AddParameter(command, isReusingCmd, "?bMenAuto", DbType.Byte, dho.MenAuto);
            AddParameter(command, isReusingCmd, "?bAcctTerms", DbType.Byte, dho.AcctTerms);
            AddParameter(command, isReusingCmd, "?nLastGSTCd", DbType.Int16, dho.LastGSTCd);
            // A String parameter with no Size set here, unlike the Size taken from the length in
            // AppendValueParameter.
            AddParameter(command, isReusingCmd, "?cLastQSTCd", DbType.String, dho.LastQSTCd);
            AddParameter(command, isReusingCmd, "?bAutoRfLst", DbType.Byte, dho.AutoRefreshList);
            AddParameter(command, isReusingCmd, "?bShwFltPrt", DbType.Byte, dho.ShwFltPrt);
            AddParameter(command, isReusingCmd, "?bShwSrtPrt", DbType.Byte, dho.ShwSrtPrt);
            AddParameter(command, isReusingCmd, "?bShowTodo", DbType.Byte, dho.ShowTodo);
            AddParameter(command, isReusingCmd, "?bTodoMemo", DbType.Byte, dho.TodoMemo);
            AddParameter(command, isReusingCmd, "?bTodoRecu", DbType.Byte, dho.TodoRecu);
            AddParameter(command, isReusingCmd, "?bTodoSDue", DbType.Byte, dho.TodoSDue);
            AddParameter(command, isReusingCmd, "?bTodoSOrd", DbType.Byte, dho.TodoSOrd);
            AddParameter(command, isReusingCmd, "?bTodoPOrd", DbType.Byte, dho.TodoPOrd);
            AddParameter(command, isReusingCmd, "?bTodoPDue", DbType.Byte, dho.TodoPDue);
            AddParameter(command, isReusingCmd, "?bTodoRand", DbType.Byte, dho.TodoRand);
            AddParameter(command, isReusingCmd, "?bTodoSJ", DbType.Byte, dho.TodoSJ);
            AddParameter(command, isReusingCmd, "?nTSlpBkgrd", DbType.Int16, dho.TSlpBkgrd);
            AddParameter(command, isReusingCmd, "?bHideTIM", DbType.Byte, dho.HideTIM);
            AddParameter(command, isReusingCmd, "?bActType", DbType.Byte, dho.ActType);
            AddParameter(command, isReusingCmd, "?bBldFromIA", DbType.Byte, dho.BldFromIA);
            AddParameter(command, isReusingCmd, "?bShwLstB", DbType.Byte, dho.ShwLstB);
            AddParameter(command, isReusingCmd, "?nTSActSort", DbType.Int16, dho.TSActSort);
            // The second string column, also passed without a Size.
            AddParameter(command, isReusingCmd, "?sLastTaxCd", DbType.String, dho.LastTaxCd);
            AddParameter(command, isReusingCmd, "?bShowInv", DbType.Byte, dho.ShowInv);
            AddParameter(command, isReusingCmd, "?bShowServ", DbType.Byte, dho.ShowServ);
            AddParameter(command, isReusingCmd, "?bShowAct", DbType.Byte, dho.ShowAct);
            // Cast to short, because the column is Int16 and the property holds an RC_SORT_METHOD
            // value.
            AddParameter(command, isReusingCmd, "?nRCSrtBy", DbType.Int16, (short)dho.RcEntrySortMethod);
            AddParameter(command, isReusingCmd, "?bRCDscnd", DbType.Byte, dho.RcEntryDescending);
            // The GJ sort value, bound to the short column name ?nGJLUS.
            AddParameter(command, isReusingCmd, "?nGJLUS", DbType.Int16, dho.GJLookupSortType);
            AddParameter(command, isReusingCmd, "?bGJLUD", DbType.Byte, dho.GJLookupDescending);
            AddParameter(command, isReusingCmd, "?nPUJLUS", DbType.Int16, dho.PUJLUS);
            AddParameter(command, isReusingCmd, "?bPUJLUD", DbType.Byte, dho.PUJLUD);
            AddParameter(command, isReusingCmd, "?nPYJLUS", DbType.Int16, dho.PYJLUS);
            AddParameter(command, isReusingCmd, "?bPYJLUD", DbType.Byte, dho.PYJLUD);
            AddParameter(command, isReusingCmd, "?nCBLUS", DbType.Int16, dho.CBLUS);
            AddParameter(command, isReusingCmd, "?bCBLUD", DbType.Byte, dho.CBLUD);
            AddParameter(command, isReusingCmd, "?nSJLUS", DbType.Int16, dho.SJLUS);
            AddParameter(command, isReusingCmd, "?bSJLUD", DbType.Byte, dho.SJLUD);
            AddParameter(command, isReusingCmd, "?nRJLUS", DbType.Int16, dho.RJLUS);
            AddParameter(command, isReusingCmd, "?bRJLUD", DbType.Byte, dho.RJLUD);
            AddParameter(command, isReusingCmd, "?nPRLLUS", DbType.Int16, dho.PRLLUS);
            AddParameter(command, isReusingCmd, "?bPRLLUD", DbType.Byte, dho.PRLLUD);
            AddParameter(command, isReusingCmd, "?nTSLUS", DbType.Int16, dho.TSLUS);
            AddParameter(command, isReusingCmd, "?bTSLUD", DbType.Byte, dho.TSLUD);
            AddParameter(command, isReusingCmd, "?nPUJPOQF", DbType.Int16, dho.PUJPOQF);
            AddParameter(command, isReusingCmd, "?nPUJPOQS", DbType.Int16, dho.PUJPOQS);
            AddParameter(command, isReusingCmd, "?bPUJPOQD", DbType.Byte, dho.PUJPOQD);
            AddParameter(command, isReusingCmd, "?nSJSOQF", DbType.Int16, dho.SJSOQF);
            AddParameter(command, isReusingCmd, "?nSJSOQS", DbType.Int16, dho.SJSOQS);
            AddParameter(command, isReusingCmd, "?bSJSOQD", DbType.Byte, dho.SJSOQD);
            AddParameter(command, isReusingCmd, "?nXLLang", DbType.Int16, dho.XLLang);
            AddParameter(command, isReusingCmd, "?bShowGrid", DbType.Byte, dho.ShowGrid);
            AddParameter(command, isReusingCmd, "?bSnapGrid", DbType.Byte, dho.SnapGrid);
            AddParameter(command, isReusingCmd, "?nGridUnit", DbType.Int16, dho.GridUnit);
            AddParameter(command, isReusingCmd, "?bShwInvLst", DbType.Byte, dho.ShwInvLst);
            AddParameter(command, isReusingCmd, "?nRMTLUS", DbType.Int16, dho.RMTLUS);
            AddParameter(command, isReusingCmd, "?bRMTLUD", DbType.Byte, dho.RMTLUD);
            AddParameter(command, isReusingCmd, "?bHideMYBUS", DbType.Byte, dho.HideMYBUS);
            AddParameter(command, isReusingCmd, "?bShowBus", DbType.Byte, dho.ShowBus);
            AddParameter(command, isReusingCmd, "?nShCtId1", DbType.Int16, dho.ShortcutId1);
            AddParameter(command, isReusingCmd, "?nShCtId2", DbType.Int16, dho.ShortcutId2);
            AddParameter(command, isReusingCmd, "?nShCtId3", DbType.Int16, dho.ShortcutId3);
            AddParameter(command, isReusingCmd, "?nShCtId4", DbType.Int16, dho.ShortcutId4);
            AddParameter(command, isReusingCmd, "?nShCtId5", DbType.Int16, dho.ShortcutId5);
            AddParameter(command, isReusingCmd, "?nShCtId6", DbType.Int16, dho.ShortcutId6);
            // The bSkipSch placeholder takes BypassSearchAccount, the member whose column stem
            // differs from the other five Bypass columns.
            AddParameter(command, isReusingCmd, "?bSkipSch", DbType.Byte, dho.BypassSearchAccount);
            AddParameter(command, isReusingCmd, "?bShowSug", DbType.Byte, dho.ShowSug);
            AddParameter(command, isReusingCmd, "?bMyRptName", DbType.Byte, dho.MyRptName);
            AddParameter(command, isReusingCmd, "?bDSlip", DbType.Byte, dho.DSlip);
            AddParameter(command, isReusingCmd, "?bTranToAll", DbType.Byte, dho.ApplyTranToAll);
            AddParameter(command, isReusingCmd, "?bSkpSchVen", DbType.Byte, dho.BypassSearchVendor);
            AddParameter(command, isReusingCmd, "?bSkpSchCen", DbType.Byte, dho.BypassSearchCustomer);
            AddParameter(command, isReusingCmd, "?bSkpSchEmp", DbType.Byte, dho.BypassSearchEmployee);
            AddParameter(command, isReusingCmd, "?bSkpSchInv", DbType.Byte, dho.BypassSearchInventory);
            AddParameter(command, isReusingCmd, "?bSkpSchPrj", DbType.Byte, dho.BypassSearchProject);
            // The bBrkByAct placeholder takes PageBreakByAccount.
            AddParameter(command, isReusingCmd, "?bBrkByAct", DbType.Byte, dho.PageBreakByAccount);
            AddParameter(command, isReusingCmd, "?bInvAdj", DbType.Byte, dho.InvAdj);
            AddParameter(command, isReusingCmd, "?nAPYJLUS", DbType.Int16, dho.APYJLUS);
            // The last of the 127 parameters. It must match the last placeholder written by
            // GetInsertColumns.
            AddParameter(command, isReusingCmd, "?bAPYJLUD", DbType.Byte, dho.APYJLUD);
        }

        /// <summary>
        /// Supplies the values for the SET placeholders of group 0. It uses the same 127 names,
        /// types and values as the insert path, including ?lUserId, so the SET text from
        /// GetUpdateColumnsForGroup writes the user id as well. The row to change is chosen
        /// separately through ?WhlUserId from AddUpdateWhereParametersForDHO. Any other group
        /// throws ApplicationException.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base adds its parameters first, matching the base assignments that
            // GetUpdateColumnsForGroup puts at the front of the SET list.
            base.AddUpdateCommandParametersForDHO (groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            // The cast expects the type made by CreateDHO.
            UserPreferenceDHO dho = (UserPreferenceDHO)baseDHO;
            // Only group 0 has columns to update, which matches GetUpdateColumnsForGroup.
            switch (groupNumber)
            {
                case 0:
                {
                    // The SET value for lUserId is the same dho.UserId that
                    // AddUpdateWhereParametersForDHO sends as ?WhlUserId, so the key column is
                    // rewritten with the value it is matched on.
                    AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, dho.UserId);
                    AddParameter(command, isReusingCmd, "?bHideGEN", DbType.Byte, dho.HideGEN);
                    AddParameter(command, isReusingCmd, "?bHideVEN", DbType.Byte, dho.HideVEN);
                    AddParameter(command, isReusingCmd, "?bHideCEN", DbType.Byte, dho.HideCEN);
                    AddParameter(command, isReusingCmd, "?bHideMEN", DbType.Byte, dho.HideMEN);
                    AddParameter(command, isReusingCmd, "?bHideINV", DbType.Byte, dho.HideINV);
                    AddParameter(command, isReusingCmd, "?bHideJEN", DbType.Byte, dho.HideJEN);
                    AddParameter(command, isReusingCmd, "?bNoIconGEN", DbType.Byte, dho.NoIconGEN);
                    AddParameter(command, isReusingCmd, "?bNoIconVEN", DbType.Byte, dho.NoIconVEN);
                    AddParameter(command, isReusingCmd, "?bNoIconCEN", DbType.Byte, dho.NoIconCEN);
                    AddParameter(command, isReusingCmd, "?bNoIconMEN", DbType.Byte, dho.NoIconMEN);
                    AddParameter(command, isReusingCmd, "?bNoIconINV", DbType.Byte, dho.NoIconINV);
                    AddParameter(command, isReusingCmd, "?bNoIconJEN", DbType.Byte, dho.NoIconJEN);
                    // As in the insert path, the placeholder follows the column bNoTrigAdv, while
                    // the value comes from NoTriggerAdvice.
                    AddParameter(command, isReusingCmd, "?bNoTrigAdv", DbType.Byte, dho.NoTriggerAdvice);
                    AddParameter(command, isReusingCmd, "?bShowCoNm", DbType.Byte, dho.ShowCoNm);
                    AddParameter(command, isReusingCmd, "?bServType", DbType.Byte, dho.ServType);
                    AddParameter(command, isReusingCmd, "?nCompBack", DbType.Int16, dho.CompBack);
                    AddParameter(command, isReusingCmd, "?nLedgAppr", DbType.Int16, dho.LedgAppr);
                    AddParameter(command, isReusingCmd, "?nJourAppr", DbType.Int16, dho.JourAppr);
                    AddParameter(command, isReusingCmd, "?nHomeBkgrd", DbType.Int16, dho.HomeBkgrd);
                    AddParameter(command, isReusingCmd, "?nPInvBkgrd", DbType.Int16, dho.PInvBkgrd);
                    AddParameter(command, isReusingCmd, "?nPOrdBkgrd", DbType.Int16, dho.POrdBkgrd);
                    AddParameter(command, isReusingCmd, "?nPQteBkgrd", DbType.Int16, dho.PQteBkgrd);
                    AddParameter(command, isReusingCmd, "?nSInvBkgrd", DbType.Int16, dho.SInvBkgrd);
                    AddParameter(command, isReusingCmd, "?nSOrdBkgrd", DbType.Int16, dho.SOrdBkgrd);
                    AddParameter(command, isReusingCmd, "?nSQteBkgrd", DbType.Int16, dho.SQteBkgrd);
                    AddParameter(command, isReusingCmd, "?nRcptBkgrd", DbType.Int16, dho.RcptBkgrd);
                    AddParameter(command, isReusingCmd, "?nChqBkgrd", DbType.Int16, dho.ChqBkgrd);
                    AddParameter(command, isReusingCmd, "?nLwinBkgrd", DbType.Int16, dho.LwinBkgrd);
                    AddParameter(command, isReusingCmd, "?bAccOptGEN", DbType.Byte, dho.AccOptGEN);
                    AddParameter(command, isReusingCmd, "?bAccOptVEN", DbType.Byte, dho.AccOptVEN);
                    AddParameter(command, isReusingCmd, "?bAccOptCEN", DbType.Byte, dho.AccOptCEN);
                    AddParameter(command, isReusingCmd, "?bAccOptMEN", DbType.Byte, dho.AccOptMEN);
                    AddParameter(command, isReusingCmd, "?bAccOptINV", DbType.Byte, dho.AccOptINV);
                    AddParameter(command, isReusingCmd, "?bAccOptJEN", DbType.Byte, dho.AccOptJEN);
                    AddParameter(command, isReusingCmd, "?bAccOptTRD", DbType.Byte, dho.AccOptTRD);
                    AddParameter(command, isReusingCmd, "?bAccOptTAX", DbType.Byte, dho.AccOptTAX);
                    AddParameter(command, isReusingCmd, "?nHWTheme", DbType.Int16, dho.HWTheme);
                    AddParameter(command, isReusingCmd, "?nHWBkType", DbType.Int16, dho.HWBkType);
                    AddParameter(command, isReusingCmd, "?bDblClkHW", DbType.Byte, dho.DblClkHW);
                    AddParameter(command, isReusingCmd, "?bTodoAtUDt", DbType.Byte, dho.TodoAtUDt);
                    AddParameter(command, isReusingCmd, "?bTaskAtStr", DbType.Byte, dho.TaskAtStr);
                    AddParameter(command, isReusingCmd, "?bTaskAtUdt", DbType.Byte, dho.TaskAtUdt);
                    AddParameter(command, isReusingCmd, "?bShwPrntOn", DbType.Byte, dho.ShwPrntOn);
                    AddParameter(command, isReusingCmd, "?bShwSTotIn", DbType.Byte, dho.ShwSTotIn);
                    AddParameter(command, isReusingCmd, "?bAlwysSave", DbType.Byte, dho.AlwaysSave);
                    AddParameter(command, isReusingCmd, "?bEnterDep", DbType.Byte, dho.EnterDep);
                    AddParameter(command, isReusingCmd, "?bEnterPrep", DbType.Byte, dho.EnterPrep);
                    AddParameter(command, isReusingCmd, "?bMenAuto", DbType.Byte, dho.MenAuto);
                    AddParameter(command, isReusingCmd, "?bAcctTerms", DbType.Byte, dho.AcctTerms);
                    AddParameter(command, isReusingCmd, "?nLastGSTCd", DbType.Int16, dho.LastGSTCd);
                    // A string parameter, passed without a Size as in the insert path.
                    AddParameter(command, isReusingCmd, "?cLastQSTCd", DbType.String, dho.LastQSTCd);
                    AddParameter(command, isReusingCmd, "?bAutoRfLst", DbType.Byte, dho.AutoRefreshList);
                    AddParameter(command, isReusingCmd, "?bShwFltPrt", DbType.Byte, dho.ShwFltPrt);
                    AddParameter(command, isReusingCmd, "?bShwSrtPrt", DbType.Byte, dho.ShwSrtPrt);
                    AddParameter(command, isReusingCmd, "?bShowTodo", DbType.Byte, dho.ShowTodo);
                    AddParameter(command, isReusingCmd, "?bTodoMemo", DbType.Byte, dho.TodoMemo);
                    AddParameter(command, isReusingCmd, "?bTodoRecu", DbType.Byte, dho.TodoRecu);
                    AddParameter(command, isReusingCmd, "?bTodoSDue", DbType.Byte, dho.TodoSDue);
                    AddParameter(command, isReusingCmd, "?bTodoSOrd", DbType.Byte, dho.TodoSOrd);
                    AddParameter(command, isReusingCmd, "?bTodoPOrd", DbType.Byte, dho.TodoPOrd);
                    AddParameter(command, isReusingCmd, "?bTodoPDue", DbType.Byte, dho.TodoPDue);
                    AddParameter(command, isReusingCmd, "?bTodoRand", DbType.Byte, dho.TodoRand);
                    AddParameter(command, isReusingCmd, "?bTodoSJ", DbType.Byte, dho.TodoSJ);
                    AddParameter(command, isReusingCmd, "?nTSlpBkgrd", DbType.Int16, dho.TSlpBkgrd);
                    AddParameter(command, isReusingCmd, "?bHideTIM", DbType.Byte, dho.HideTIM);
                    AddParameter(command, isReusingCmd, "?bActType", DbType.Byte, dho.ActType);
                    AddParameter(command, isReusingCmd, "?bBldFromIA", DbType.Byte, dho.BldFromIA);
                    AddParameter(command, isReusingCmd, "?bShwLstB", DbType.Byte, dho.ShwLstB);
                    AddParameter(command, isReusingCmd, "?nTSActSort", DbType.Int16, dho.TSActSort);
                    AddParameter(command, isReusingCmd, "?sLastTaxCd", DbType.String, dho.LastTaxCd);
                    AddParameter(command, isReusingCmd, "?bShowInv", DbType.Byte, dho.ShowInv);
                    AddParameter(command, isReusingCmd, "?bShowServ", DbType.Byte, dho.ShowServ);
                    AddParameter(command, isReusingCmd, "?bShowAct", DbType.Byte, dho.ShowAct);
                    // Cast to short for the Int16 column, as in the insert path.
                    AddParameter(command, isReusingCmd, "?nRCSrtBy", DbType.Int16, (short)dho.RcEntrySortMethod);
                    AddParameter(command, isReusingCmd, "?bRCDscnd", DbType.Byte, dho.RcEntryDescending);
                    AddParameter(command, isReusingCmd, "?nGJLUS", DbType.Int16, dho.GJLookupSortType);
                    AddParameter(command, isReusingCmd, "?bGJLUD", DbType.Byte, dho.GJLookupDescending);
                    AddParameter(command, isReusingCmd, "?nPUJLUS", DbType.Int16, dho.PUJLUS);
                    AddParameter(command, isReusingCmd, "?bPUJLUD", DbType.Byte, dho.PUJLUD);
                    AddParameter(command, isReusingCmd, "?nPYJLUS", DbType.Int16, dho.PYJLUS);
                    AddParameter(command, isReusingCmd, "?bPYJLUD", DbType.Byte, dho.PYJLUD);
                    AddParameter(command, isReusingCmd, "?nCBLUS", DbType.Int16, dho.CBLUS);
                    AddParameter(command, isReusingCmd, "?bCBLUD", DbType.Byte, dho.CBLUD);
                    AddParameter(command, isReusingCmd, "?nSJLUS", DbType.Int16, dho.SJLUS);
                    AddParameter(command, isReusingCmd, "?bSJLUD", DbType.Byte, dho.SJLUD);
                    AddParameter(command, isReusingCmd, "?nRJLUS", DbType.Int16, dho.RJLUS);
                    AddParameter(command, isReusingCmd, "?bRJLUD", DbType.Byte, dho.RJLUD);
                    AddParameter(command, isReusingCmd, "?nPRLLUS", DbType.Int16, dho.PRLLUS);
                    AddParameter(command, isReusingCmd, "?bPRLLUD", DbType.Byte, dho.PRLLUD);
                    AddParameter(command, isReusingCmd, "?nTSLUS", DbType.Int16, dho.TSLUS);
                    AddParameter(command, isReusingCmd, "?bTSLUD", DbType.Byte, dho.TSLUD);
                    AddParameter(command, isReusingCmd, "?nPUJPOQF", DbType.Int16, dho.PUJPOQF);
                    AddParameter(command, isReusingCmd, "?nPUJPOQS", DbType.Int16, dho.PUJPOQS);
                    AddParameter(command, isReusingCmd, "?bPUJPOQD", DbType.Byte, dho.PUJPOQD);
                    AddParameter(command, isReusingCmd, "?nSJSOQF", DbType.Int16, dho.SJSOQF);
                    AddParameter(command, isReusingCmd, "?nSJSOQS", DbType.Int16, dho.SJSOQS);
                    AddParameter(command, isReusingCmd, "?bSJSOQD", DbType.Byte, dho.SJSOQD);
                    AddParameter(command, isReusingCmd, "?nXLLang", DbType.Int16, dho.XLLang);
                    AddParameter(command, isReusingCmd, "?bShowGrid", DbType.Byte, dho.ShowGrid);
                    AddParameter(command, isReusingCmd, "?bSnapGrid", DbType.Byte, dho.SnapGrid);
                    AddParameter(command, isReusingCmd, "?nGridUnit", DbType.Int16, dho.GridUnit);
                    AddParameter(command, isReusingCmd, "?bShwInvLst", DbType.Byte, dho.ShwInvLst);
                    AddParameter(command, isReusingCmd, "?nRMTLUS", DbType.Int16, dho.RMTLUS);
                    AddParameter(command, isReusingCmd, "?bRMTLUD", DbType.Byte, dho.RMTLUD);
                    AddParameter(command, isReusingCmd, "?bHideMYBUS", DbType.Byte, dho.HideMYBUS);
                    AddParameter(command, isReusingCmd, "?bShowBus", DbType.Byte, dho.ShowBus);
                    AddParameter(command, isReusingCmd, "?nShCtId1", DbType.Int16, dho.ShortcutId1);
                    AddParameter(command, isReusingCmd, "?nShCtId2", DbType.Int16, dho.ShortcutId2);
                    AddParameter(command, isReusingCmd, "?nShCtId3", DbType.Int16, dho.ShortcutId3);
                    AddParameter(command, isReusingCmd, "?nShCtId4", DbType.Int16, dho.ShortcutId4);
                    AddParameter(command, isReusingCmd, "?nShCtId5", DbType.Int16, dho.ShortcutId5);
                    AddParameter(command, isReusingCmd, "?nShCtId6", DbType.Int16, dho.ShortcutId6);
                    // The bSkipSch placeholder takes BypassSearchAccount, as on insert.
                    AddParameter(command, isReusingCmd, "?bSkipSch", DbType.Byte, dho.BypassSearchAccount);
                    AddParameter(command, isReusingCmd, "?bShowSug", DbType.Byte, dho.ShowSug);
                    AddParameter(command, isReusingCmd, "?bMyRptName", DbType.Byte, dho.MyRptName);
                    AddParameter(command, isReusingCmd, "?bDSlip", DbType.Byte, dho.DSlip);
                    AddParameter(command, isReusingCmd, "?bTranToAll", DbType.Byte, dho.ApplyTranToAll);
                    AddParameter(command, isReusingCmd, "?bSkpSchVen", DbType.Byte, dho.BypassSearchVendor);
                    AddParameter(command, isReusingCmd, "?bSkpSchCen", DbType.Byte, dho.BypassSearchCustomer);
                    AddParameter(command, isReusingCmd, "?bSkpSchEmp", DbType.Byte, dho.BypassSearchEmployee);
                    AddParameter(command, isReusingCmd, "?bSkpSchInv", DbType.Byte, dho.BypassSearchInventory);
                    AddParameter(command, isReusingCmd, "?bSkpSchPrj", DbType.Byte, dho.BypassSearchProject);
                    AddParameter(command, isReusingCmd, "?bBrkByAct", DbType.Byte, dho.PageBreakByAccount);
                    AddParameter(command, isReusingCmd, "?bInvAdj", DbType.Byte, dho.InvAdj);
                    AddParameter(command, isReusingCmd, "?nAPYJLUS", DbType.Int16, dho.APYJLUS);
                    // The last of the 127 SET parameters. Its name must match the last assignment
                    // in GetUpdateColumnsForGroup.
                    AddParameter(command, isReusingCmd, "?bAPYJLUD", DbType.Byte, dho.APYJLUD);
                    break;
                }
				// An unsupported group is rejected after the base parameters have already been
				// added to the command.
				default:
				{
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
				}
            }
        }

        /// <summary>
        /// Adds the ?WhlUserId parameter that the WHERE text of GetWhereClause refers to. It
        /// carries dho.UserId under a name distinct from ?lUserId, so the WHERE placeholder and the
        /// SET placeholder for the same column are separate parameters. It ignores groupNumber,
        /// unlike the update column and parameter methods, which accept only group 0.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Base WHERE parameters are added first, matching the base clause that GetWhereClause
            // places first.
            base.AddUpdateWhereParametersForDHO (groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            // The cast expects the type made by CreateDHO.
            UserPreferenceDHO dho = (UserPreferenceDHO)baseDHO;
            
            // Int32, like the ?lUserId parameter for the same column.
            AddParameter(command, isReusingCmd, "?WhlUserId", DbType.Int32, dho.UserId);
        }

        /// <summary>
        /// Builds the SET list for group 0 as column = ?placeholder pairs after any base
        /// assignments, with a comma only if the base returned text. It has the same 127 names as
        /// the update parameters, and lUserId is included, so the key column is assigned its own
        /// matched value.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            // Called first so that base assignments lead the SET list.
            string result = base.GetUpdateColumnsForGroup (groupNumber);
            
            // In C#, += on a null string gives just the appended text, so only the separator
            // depends on this test.
            if (result != null && result.Length > 0)
                result += ", ";

            // Other group numbers are rejected, matching AddUpdateCommandParametersForDHO.
            switch (groupNumber)
            {
                case 0:
                {
                    // Each assignment's placeholder must match a name added by
                    // AddUpdateCommandParametersForDHO. A name present here but never added leaves
                    // an unbound placeholder.
                    result += @"lUserId = ?lUserId, bHideGEN = ?bHideGEN, bHideVEN = ?bHideVEN, bHideCEN = ?bHideCEN, bHideMEN = ?bHideMEN, bHideINV = ?bHideINV, bHideJEN = ?bHideJEN, bNoIconGEN = ?bNoIconGEN, bNoIconVEN = ?bNoIconVEN, bNoIconCEN = ?bNoIconCEN, bNoIconMEN = ?bNoIconMEN, bNoIconINV = ?bNoIconINV, bNoIconJEN = ?bNoIconJEN, bNoTrigAdv = ?bNoTrigAdv, bShowCoNm = ?bShowCoNm, bServType = ?bServType, nCompBack = ?nCompBack, nLedgAppr = ?nLedgAppr, nJourAppr = ?nJourAppr, nHomeBkgrd = ?nHomeBkgrd, nPInvBkgrd = ?nPInvBkgrd, nPOrdBkgrd = ?nPOrdBkgrd, nPQteBkgrd = ?nPQteBkgrd, nSInvBkgrd = ?nSInvBkgrd, nSOrdBkgrd = ?nSOrdBkgrd, nSQteBkgrd = ?nSQteBkgrd, nRcptBkgrd = ?nRcptBkgrd, nChqBkgrd = ?nChqBkgrd, nLwinBkgrd = ?nLwinBkgrd, bAccOptGEN = ?bAccOptGEN, bAccOptVEN = ?bAccOptVEN, bAccOptCEN = ?bAccOptCEN, bAccOptMEN = ?bAccOptMEN, bAccOptINV = ?bAccOptINV, bAccOptJEN = ?bAccOptJEN, bAccOptTRD = ?bAccOptTRD, bAccOptTAX = ?bAccOptTAX, nHWTheme = ?nHWTheme, nHWBkType = ?nHWBkType, bDblClkHW = ?bDblClkHW, bTodoAtUDt = ?bTodoAtUDt, bTaskAtStr = ?bTaskAtStr, bTaskAtUdt = ?bTaskAtUdt, bShwPrntOn = ?bShwPrntOn, bShwSTotIn = ?bShwSTotIn, bAlwysSave = ?bAlwysSave, bEnterDep = ?bEnterDep, bEnterPrep = ?bEnterPrep, bMenAuto = ?bMenAuto, bAcctTerms = ?bAcctTerms, nLastGSTCd = ?nLastGSTCd, cLastQSTCd = ?cLastQSTCd, bAutoRfLst = ?bAutoRfLst, bShwFltPrt = ?bShwFltPrt, bShwSrtPrt = ?bShwSrtPrt, bShowTodo = ?bShowTodo, bTodoMemo = ?bTodoMemo, bTodoRecu = ?bTodoRecu, bTodoSDue = ?bTodoSDue, bTodoSOrd = ?bTodoSOrd, bTodoPOrd = ?bTodoPOrd, bTodoPDue = ?bTodoPDue, bTodoRand = ?bTodoRand, bTodoSJ = ?bTodoSJ, nTSlpBkgrd = ?nTSlpBkgrd, bHideTIM = ?bHideTIM, bActType = ?bActType, bBldFromIA = ?bBldFromIA, bShwLstB = ?bShwLstB, nTSActSort = ?nTSActSort, sLastTaxCd = ?sLastTaxCd, bShowInv = ?bShowInv, bShowServ = ?bShowServ, bShowAct = ?bShowAct, nRCSrtBy = ?nRCSrtBy, bRCDscnd = ?bRCDscnd, nGJLUS = ?nGJLUS, bGJLUD = ?bGJLUD, nPUJLUS = ?nPUJLUS, bPUJLUD = ?bPUJLUD, nPYJLUS = ?nPYJLUS, bPYJLUD = ?bPYJLUD, nCBLUS = ?nCBLUS, bCBLUD = ?bCBLUD, nSJLUS = ?nSJLUS, bSJLUD = ?bSJLUD, nRJLUS = ?nRJLUS, bRJLUD = ?bRJLUD, nPRLLUS = ?nPRLLUS, bPRLLUD = ?bPRLLUD, nTSLUS = ?nTSLUS, bTSLUD = ?bTSLUD, nPUJPOQF = ?nPUJPOQF, nPUJPOQS = ?nPUJPOQS, bPUJPOQD = ?bPUJPOQD, nSJSOQF = ?nSJSOQF, nSJSOQS = ?nSJSOQS, bSJSOQD = ?bSJSOQD, nXLLang = ?nXLLang, bShowGrid = ?bShowGrid, bSnapGrid = ?bSnapGrid, nGridUnit = ?nGridUnit, bShwInvLst = ?bShwInvLst, nRMTLUS = ?nRMTLUS, bRMTLUD = ?bRMTLUD, bHideMYBUS = ?bHideMYBUS, bShowBus = ?bShowBus, nShCtId1 = ?nShCtId1, nShCtId2 = ?nShCtId2, nShCtId3 = ?nShCtId3, nShCtId4 = ?nShCtId4, nShCtId5 = ?nShCtId5, nShCtId6 = ?nShCtId6, bSkipSch = ?bSkipSch, bShowSug = ?bShowSug, bMyRptName = ?bMyRptName, bDSlip = ?bDSlip, bTranToAll = ?bTranToAll, bSkpSchVen = ?bSkpSchVen, bSkpSchCen = ?bSkpSchCen, bSkpSchEmp = ?bSkpSchEmp, bSkpSchInv = ?bSkpSchInv, bSkpSchPrj = ?bSkpSchPrj, bBrkByAct = ?bBrkByAct, bInvAdj = ?bInvAdj, nAPYJLUS = ?nAPYJLUS, bAPYJLUD = ?bAPYJLUD";
                    break;
                }
				// Same rejection as in the select and fill methods.
				default:
				{
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
				}
            }
            // Returns the base assignments, the separator and this table's 127 assignments.
            return result;
        }
        #endregion Protected Serialization and Deserialization Methods for CS_Standard

        #region Protected WhereClause Methods for CS_Standard

        /// <summary>
        /// Combines the base WHERE clause with the user-id test. If the base returns "x = ?x", the
        /// result is "(x = ?x) AND (lUserId = ?WhlUserId)"; if it returns null or empty, the result
        /// is just "lUserId = ?WhlUserId". The parentheses keep an OR inside the base clause from
        /// binding across the AND.
        /// </summary>
        protected override string GetWhereClause()
        {
            // Taken first so that the base condition leads the combined clause.
            string result = base.GetWhereClause();
            // ?WhlUserId is filled only by AddUpdateWhereParametersForDHO, so any command that
            // uses this clause needs that parameter added.
            string whereClause = "lUserId = ?WhlUserId";
            // A null or empty base clause is replaced outright, to avoid an empty pair of
            // parentheses joined by AND.
            if (result == null || result.Length == 0)
                result = whereClause;
            else
                result = string.Format("({0}) AND ({1})", result, whereClause);
            
            // Returns the user-id test alone, or joined to the base clause by AND.
            return result;
        }
        #endregion Protected WhereClause Methods for CS_Standard

        #region Table DLO Singleton Access
        /// <summary>
        /// Retrieves the singleton instance of the UserPreferenceDLO class.
        /// </summary>
        public static UserPreferenceDLO Instance
        {
            // The object is created on the first read, and every later read returns that same
            // object.
            get
            {
                // The null test is what makes creation lazy. Until Instance is first read, no
                // object exists.
                if (s_DLO == null)
                {
                    // The protected constructor is reachable here because this getter is inside
                    // the class.
                    s_DLO = new UserPreferenceDLO();
                }
				// Returns the object stored in the static field, whether it was just created or
				// made on an earlier read.
				return s_DLO;
            }
        }

        /// <summary>
        /// The singleton instance of this DLO class.
        /// </summary>
        static private UserPreferenceDLO s_DLO;
        

        #endregion Table DLO Singleton Access
    }
}
