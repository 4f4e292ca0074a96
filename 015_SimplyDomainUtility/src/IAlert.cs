/*
 * Declares the alert service that domain code uses to show stop, information, warning, question
 * and custom message boxes and to read the pressed button back as an AlertResult. The same service
 * can be made silent or set to cache messages, and it takes three parameterless transaction-stage
 * calls plus a playback call. Callers build a SimplyMessage that names a SimplySimplyMessageId and
 * pass it to one of the alert methods. The enums fix the numbers for alert kinds, buttons and
 * message ids. SageMessageId re-exposes a few of those ids as constants, and two grid delegates
 * share the namespace.
 */
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Common;
namespace Simply.Domain.Utility
{
    /// <summary>
    /// Each alert method takes one message object. Methods that return nothing only report, while
    /// those returning AlertResult let the caller branch on the button, which it should compare by
    /// value because AlertResult gives one button several names.
    /// </summary>
    public interface IAlert
    {
        /// <summary>
        /// Toggles whether the alert instance will show any dialog boxes to the user
        /// </summary>
        bool Silent { get; set; }

        /// <summary>
        /// Sets and gets the cache message option. When true the messages will be cached, otherwise
        /// messages are displayed normally.
        /// </summary>
        bool CacheMessage { get; set; }

        /// <summary>
        /// Gets the cached messages that were cached.
        /// </summary>
        System.Collections.ArrayList MesssageCache { get; }

        /// <summary>
        /// Gets the list of cached messages that were cached that need to be called with update/show no
        /// </summary>
        List<TransactionMethod> NotShowCache { get; }

        /// <summary>
        /// Sounds an alert box of type STOP.
        /// </summary>
        /// <param name="message">A message object</param>
        void StopAlert(SimplyMessage message);

        /// <summary>
        /// Returns nothing, so a caller cannot learn how the box was closed.
        /// </summary>
        void InfoAlert(SimplyMessage message);

        /// <summary>
        /// Sounds an alert box of type INFORMATION.
        /// </summary>
        /// <param name="message">A message object</param>
        /// <returns>True/false. If the user has elected not to show the message again return true</returns>
        bool StopAlertNotShow(SimplyMessage message);

        /// <summary>
        /// Sounds an alert box of type STOP.
        /// </summary>
        /// <param name="message">A message object</param>
        void AdviceAlert(SimplyMessage message);

        /// <summary>
        /// Sounds an alert box of type WARNING
        /// </summary>
        /// <param name="message">A message object</param>
        /// <returns>An enumeration of OK or Cancel</returns>
        AlertResult WarnAlert(SimplyMessage message);

        /// <summary>
        /// Sounds an alert box of type QUESTION
        /// </summary>
        /// <param name="message">A message object</param>
        /// <returns>An enumeration of No or Yes</returns>
        AlertResult AskAlert(SimplyMessage message);
        /// <summary>
        /// Like AskAlert, the caller receives the button as an AlertResult and must test for the
        /// members it expects.
        /// </summary>
        AlertResult AskAlertAdvice(SimplyMessage message);
        /// <summary>
        /// The answer comes back as an AlertResult; when switching on it, list each button value
        /// once, since two alias names of the same value in one switch do not compile.
        /// </summary>
        AlertResult YNCAlert(SimplyMessage message);
        /// <summary>
        /// Takes no message, so the wording and caption come from the implementation, not from the
        /// caller.
        /// </summary>
        AlertResult AskSaveAlert();

        /// <summary>
        /// Unlike its neighbours it returns a plain int rather than an AlertResult, so the caller
        /// must interpret the number against the custom message it passed, not against the
        /// AlertResult members.
        /// </summary>
        int CustomAlert(SimplyCustomMessage message);

        /// <summary>
        /// Each of these button-set variants returns an AlertResult; the enum has matching members
        /// such as YESALL, IGNORE, RETRY and CONTINUE for the caller to compare against.
        /// </summary>
        AlertResult YesAllNoAlert(SimplyMessage message);
        AlertResult IgnoreRetryAlert(SimplyMessage message);
        AlertResult RetryCancelAlert(SimplyMessage message);
        AlertResult ContinueAlert(SimplyMessage message);

        /// <summary>
        /// Returns an AlertResult, which has a BACKUP member among its button values.
        /// </summary>
        AlertResult BackupAlert(SimplyMessage message);

        /// <summary>
        /// Returns the chosen button as an AlertResult like the other question variants.
        /// </summary>
        AlertResult SetReadyAlert(SimplyMessage message);

        /// <summary>
        /// Returns an AlertResult; PRINTTEST, PRINT and PRINTALL are the print-related members the
        /// enum offers.
        /// </summary>
        AlertResult TestPrintAlert(SimplyMessage message);

        /// <summary>
        /// Takes a second SimplyMessage for the link text next to the main message, and a flag
        /// telling the implementation whether the call comes from a business service.
        /// </summary>
        void StopAlertWithLink(SimplyMessage message, SimplyMessage hyperLink, bool isBusinessService);

        /// <summary>
        /// These three take no arguments, so an implementation learns only which stage was reached,
        /// not which transaction or what it held.
        /// </summary>
        void TransactionStartedHandler();
        void TransactionCommittedHandler();
        void TransactionRolledbackHandler();

        /// <summary>
        /// The single flag is the only input; what happens to the cached messages and notifications
        /// is decided by the implementation.
        /// </summary>
        void PlaybackMessages(bool playNotification);
    }

    /// <summary>
    /// Backed by int explicitly, so the numbers can be cast to and from int; the members share
    /// names with SimplyMessageId.StopAlert and similar, so qualify them with the enum name.
    /// </summary>
    public enum AlertType : int
    {
        /// <summary>
        /// Kinds are numbered 0 to 2 with no gaps.
        /// </summary>
        StopAlert = 0,
        CustomAlert = 1,
        StopNotShowAlert = 2
    }

    /// <summary>
    /// Button results. Numbers 0 to 17 are distinct buttons; the entries after PROCEED only add
    /// more names for YES, NO and CANCEL and create no new values.
    /// </summary>
    public enum AlertResult
    {
        /// <summary>
        /// Zero is the default of any AlertResult field or variable, so an unassigned result reads
        /// as NOTHING rather than as a button.
        /// </summary>
        NOTHING = 0,
        OK = 1,
        CANCEL = 2,
        ABORT = 3,
        RETRY = 4,
        IGNORE = 5,
        YES = 6,
        YESALL = 7,
        NO = 8,
        CLOSE = 9,
        HELP = 10,
        BACKUP = 11,
        PRINT = 12,
        EMAIL = 13,
        PRINTTEST = 14,
        PRINTALL = 15,
        CONTINUE = 16,
        /// <summary>
        /// PROCEED is the highest distinct value; a new button should take the next number, not one
        /// already used, or it silently becomes an alias.
        /// </summary>
        PROCEED = 17,

        // Other names of the same buttons used by the domain models.
        Yes = YES,
        /// <summary>
        /// Aliases compare equal to their target, so AlertResult.yes == AlertResult.YES holds.
        /// Enum.ToString on such a value may return any one of the names sharing it, so never
        /// decide logic by the text of a result.
        /// </summary>
        yes = YES,
        AlertYes = YES,
        ALRTYES = YES,
        ALERT_YES = YES,
        ResultYes = YES,
        R_YES = YES,
        No = NO,
        no = NO,
        AlertNo = NO,
        ALRTNO = NO,
        /// <summary>
        /// Equal to NO (8), so code that asks for the second choice of a yes/no question gets the
        /// same value as a No answer.
        /// </summary>
        UserChoice2 = NO,   // the second button of a yes/no question
        Cancel = CANCEL,
        ALRTCANCEL = CANCEL,
        RESULT_CANCEL = CANCEL,
    }

    /// <summary>
    /// This enumeration defines the alert messages for the system.
    /// </summary>
    /// <remarks>
    /// <para>The standard form for the naming is Ennn where Ennn represent the constant at nnn</para>
    /// <para>As of 3-30-2006 the message should also be prefixed with the ALRT cause it always worked</para>
    /// <para>that way independently and now it has become a dependency.</para>
    /// </remarks>
    public enum SimplyMessageId
    {
        /// <summary>
        /// The "no id" value; None and NONE below are further names for the same -1, so comparing
        /// against any of the three gives the same result.
        /// </summary>
        Undefined = -1,
        /// <summary>
        /// Zero, so a SimplyMessageId that was never assigned reads as Information, not Undefined.
        /// </summary>
        Information = 0,

        #region Message ids of the domain and report models (010, 018)
        // Numbered from 1000, clear of the Ennn ids and of the named ids after them.
        ADVICEALERT = 1000,
        /// <summary>
        /// Ids in this block run one after another from 1000 to 1244 with no gaps. Adding one means
        /// taking 1245 or another number no other block uses, because a duplicate value quietly
        /// turns the new name into an alias of the old one.
        /// </summary>
        ALERT_REPORTS_ACCOUNTORDERINCORRECTFORFS = 1001,
        ALERT_WIZARDS_SubsidiaryAccountsNotMapped = 1002,
        ALGLNOINSR = 1003,
        ALRMLEDDIF = 1004,
        ALRMLEDDM = 1005,
        ALRTEMPTY = 1006,
        ALRTGLCHGCLASS = 1007,
        ALRTJESRCNUMNOTFOUND = 1008,
        ALRTLEDDE = 1009,
        ALRTLEDWA = 1010,
        ALRTSHADEROW = 1011,
        ALRTUSEDID = 1012,
        ALRT_ALERT = 1013,
        ALRT_ALERT_ID = 1014,
        ALRT_ALREADYUSED_ID = 1015,
        ALRT_BAD_START_FINISH_PERIOD = 1016,
        ALRT_CANTBEZERO_ID = 1017,
        ALRT_CANTDELETE_ID = 1018,
        ALRT_DONTDO_ID = 1019,
        ALRT_MPINCPRDLARGER = 1020,
        ALRT_NOMODIFY_ID = 1021,
        APAR_INVOICE_DUPLICATE = 1022,
        APAR_PAYMENT_BADCURRACCT = 1023,
        APAR_PAYMENT_BADLEDGER = 1024,
        APAR_PAYMENT_CANNOTLOWERCREDIT = 1025,
        ASDELLED = 1026,
        ASKALERT = 1027,
        AdjustImportEntry = 1028,
        AdjustInvoicePaidByCCCard = 1029,
        Alert = 1030,
        AlertAbort_Cancel = 1031,
        AlertAccountsNotMapped = 1032,
        AlertCurrencyNoRate = 1033,
        AlertMsg = 1034,
        AlertOk = 1035,
        AlertWarning = 1036,
        AmountChanged = 1037,
        Ask = 1038,
        AskUser_1400 = 1039,
        AskYesCancel = 1040,
        BLANKNUMBER = 1041,
        BadEntryField = 1042,
        BlankIncomeLink = 1043,
        BlankIncomeName = 1044,
        CANCEL = 1045,
        CHECKNO_EXISTS = 1046,
        CHECK_TERMINATED_EMPLOYEE = 1047,
        COMM_ALERT = 1048,
        COMM_ASKALERT = 1049,
        COMM_VALIDATION = 1050,
        CONWIZNOSUBACCTMAP = 1051,
        CSTMP_ERROR = 1052,
        CSTMP_INVADJ_INSUFFICIENT_INVENTORY_SOLD_AT_TO_INVENTORY_LOCATION = 1053,
        CSTMP_QTY_NOT_ALLOWED = 1054,
        CURRENCY = 1055,
        CanNotAdjust_EntriesOutsideARange_Text = 1056,
        CanNotRead_CurrencyDB = 1057,
        CannotDelete = 1058,
        ConfirmationDanger = 1059,
        Continue = 1060,
        CurrencyDateError = 1061,
        CurrencyRateError = 1062,
        Custom_Message = 1063,
        DEPT_NO_USED_BY_MODULES = 1064,
        DUPLICATECHECKNUMBER = 1065,
        DUPLICATED_INVOICENO = 1066,
        DataNotChanged = 1067,
        Database_No_Credit_Cards_Label = 1068,
        DuplicateChequeNumber = 1069,
        ENTRY_ERROR_4 = 1070,
        ERRALERTID249 = 1071,
        ERRALERTID253 = 1072,
        ERRALERTID255 = 1073,
        ERRALERTID61 = 1074,
        ERR_FIELD_MISSING = 1075,
        ERR_GENERIC = 1076,
        ERR_NO_CHG_INV_VAL = 1077,
        ERR_ON_AUTHORIZE = 1078,
        Empty = 1079,
        ErrAccountMapped = 1080,
        ErrBudgetAcctUsed = 1081,
        ErrBudgetExceeded = 1082,
        Error = 1083,
        ErrorFormattedMsg1Param = 1084,
        ErrorGeneric = 1085,
        ErrorGenericParaMsg = 1086,
        ErrorMessageAlert = 1087,
        Failed = 1088,
        Find_PassedTheEndOfTheFile = 1089,
        GENERAL_ALERT = 1090,
        GENERAL_ERROR = 1091,
        GeneralError = 1092,
        GeneralJournalControlAccountNoAdjust = 1093,
        Generic_ID_Text = 1094,
        IDS_INFO_ACRPT_ORDER = 1095,
        ID_ERR_OPNOTPERMITTED = 1096,
        ID_ERR_PRINTINGNOTAVAIL = 1097,
        ID_ERR_PRINTMARGINSTOOLARGE = 1098,
        INFORMATION_TITLE = 1099,
        INVOICE_NO_CHECK = 1100,
        ITDataIntegrityDoubt = 1101,
        ITEM_WAS_DELETED = 1102,
        ITFromImport = 1103,
        ITRec_LookupClearError = 1104,
        ITWas_NonCashUsing = 1105,
        Incomplete_Data = 1106,
        InvTrackSeachFailed = 1107,
        InvalidAccountNumber = 1108,
        InvalidDate = 1109,
        InvalidScreenID = 1110,
        Invalid_PaidByAccount = 1111,
        InvoiceNumberChanged = 1112,
        JEAcct_EntryNotAvailable = 1113,
        JOBCAT_NODATA = 1114,
        JournalInformationMessageId = 1115,
        JournalMenuID = 1116,
        JournalWarningMessageId = 1117,
        LEDGER_CHANGE_CHECK = 1118,
        LearningCentreMissingTutorial = 1119,
        LedgerLangPref = 1120,
        LedgerPreferredLanguageChanged = 1121,
        LineDiscNotShow = 1122,
        LookupNoDuty = 1123,
        MAPSEGDATAREQUIRED = 1124,
        MB_OK_ERROR = 1125,
        MB_YES_NO_ERROR = 1126,
        MessageDatabaseError = 1127,
        Message_Alert_AP_NO_BANK_TYPE_ACCT = 1128,
        MissingWebDoc = 1129,
        ModuleProblem = 1130,
        MsgError_NullURL = 1131,
        MsgStop_ShowMessage = 1132,
        NESSARY_RECORD_LACK = 1133,
        NONSPECIFICERROR = 1134,
        NOT_DELETE_PROJ_BUDGET = 1135,
        NO_CHECKNUMBER = 1136,
        NO_DATA = 1137,
        NO_ORDER_QTY = 1138,
        NO_REVERSE_SERIAL_TRANSAC = 1139,
        NoAccountMsg = 1140,
        NoAction = 1141,
        NoAdjustOrder = 1142,
        NoAdjust_InvoiceHasReversedPay = 1143,
        NoBuzzer = 1144,
        NoError = 1145,
        NoLedgerAccess = 1146,
        NoMessage = 1147,
        NoMessageId = 1148,
        NoRcentryName = 1149,
        NoShipperWebSite = 1150,
        No_JourneyWithinRange = 1151,
        OJBlankEntriesNotAllowed = 1152,
        OJDuplicateValuesNotAllowed = 1153,
        OJIdAlreadyUsed = 1154,
        OJImproperValueEntered = 1155,
        OJInventoryAccountLinked = 1156,
        OJInventoryTypeMismatch = 1157,
        ORDERNO_USED = 1158,
        ORDER_REMOVED = 1159,
        OfxAcctClosed = 1160,
        OfxAcctInUse = 1161,
        OfxAcctNotAuth = 1162,
        OfxAcctNotFound = 1163,
        OfxDupRequest = 1164,
        OfxGenError = 1165,
        OfxInvalidResponse = 1166,
        OfxInvalidSignOn = 1167,
        OfxOnlyOneStmt = 1168,
        OfxWrongAcct = 1169,
        OfxWrongCurrency = 1170,
        Ok = 1171,
        OptClearBud = 1172,
        PAID_FROM_CHECK = 1173,
        PAID_TYPE_CHECK = 1174,
        POSTERROR = 1175,
        POSTWARN = 1176,
        PO_DIDNT_INCLUDE_DUTY = 1177,
        PREPAY_ORDER_CHECK = 1178,
        PromptTaxtrackHomeCurr_Deleted = 1179,
        Question = 1180,
        QuestionUpdatedOrder = 1181,
        RCGENERALJOURNALNAMEERRMSG = 1182,
        REPORT_CENTER_CUSTOMIZE_ERROR_TITLE = 1183,
        RichClientFrame = 1184,
        RowNoAcctInvalid = 1185,
        SEC_CURRUSER_BAD = 1186,
        SERIALNUM_DUPLICATED = 1187,
        SERIALNUM_NOTAVAILABLE = 1188,
        SERIAL_NUMBER = 1189,
        SERIAL_NUMBER_AUDITSTAMP = 1190,
        SERIAL_NUMBER_CHECK = 1191,
        SERIAL_NUMBER_PARTCODE = 1192,
        SHNOINACTZ = 1193,
        SHNOREMOVEZ = 1194,
        SPNameChanged = 1195,
        SPSCreditCardInfoEmpty = 1196,
        SPSCreditCardInvalidExpirationDateMonth = 1197,
        STD_NODETAIL = 1198,
        STOP_UNIQUE_MSG = 1199,
        STOP_UNIQUE_MSG_FROM_LOCAL_TBL = 1200,
        SYSITEMINVENTORYLEDGERISOPEN = 1201,
        SalespersonNA = 1202,
        SimplyDefineSerialNumMsg = 1203,
        SimplyInternalLogicInconsistancyFoundMessageId = 1204,
        Simply_ALRT_ATLEAST_ONE_COLUMN = 1205,
        Simply_ALRT_DEFAULTCOLWIDTH = 1206,
        SpsLastTransFailed = 1207,
        SpsManualPostForbidden = 1208,
        SpsRefundWarningWhenPost = 1209,
        Stop = 1210,
        StopAlert = 1211,
        TaxCodeInvalid = 1212,
        TextMustBeUnique = 1213,
        TextRequired = 1214,
        TimeSlip_ActivitySelection_MissingActivities = 1215,
        TimeSlip_ActivitySelection_ReinsertActivity = 1216,
        TransactionAllocatedForAll = 1217,
        TransactionAllocatedForOne = 1218,
        Type = 1219,
        UNDEFINED = 1220,
        UNLEGAL_INVOICE = 1221,
        Unknown = 1222,
        VALIDATION = 1223,
        VALIDATION_ERR = 1224,
        VALUEREQUIRED = 1225,
        VENDOR_NOT_ON_FILE_USE_EXISTING = 1226,
        ValidDiscInTax = 1227,
        WARN_CHANGE_SALES_UNIT_TO_INVENTORY = 1228,
        WARN_ON_GUIDE_STEP = 1229,
        WarnMissing_Proj = 1230,
        WarningReadFromDB = 1231,
        _AlertCantAlloc = 1232,
        _NoProjectAmount = 1233,
        _NoTransactionAmount = 1234,
        eInvalidFIFOValues = 1235,
        eInvalidInventoryValue = 1236,
        eInvalidValues = 1237,
        eNegativeInventory = 1238,
        eNoZeroQtyInformation = 1239,
        lIUSER_ERROR = 1240,
        undefined = 1241,
        yNC = 1242,
        BALZEROINHOME = 1243,
        ProjErrSkipIncomplete = 1244,
        #endregion
        // If's to try and preserve the numbering of ids and offsetting off 1 for use of the -1=Undefined as warranted
        #region SimacctMessageIdEnumerations

        E1 = 1,
        /// <summary>
        /// The Ennn ids carry their own number, so E1 is 1 and E273 is 273; code that converts
        /// between an int and an Ennn id relies on that one-to-one numbering, so these values must
        /// not be moved.
        /// </summary>
        E2 = 2,
        E3 = 3,
        E4 = 4,
        E5 = 5,
        E6 = 6,
        E7 = 7,
        E8 = 8,
        E9 = 9,
        E10 = 10,
        E11 = 11,
        E12 = 12,
        E13 = 13,
        E14 = 14,
        E15 = 15,
        E16 = 16,
        E17 = 17,
        E18 = 18,
        E19 = 19,
        E20 = 20,
        E21 = 21,
        E22 = 22,
        E23 = 23,
        E24 = 24,
        E25 = 25,
        E26 = 26,
        E27 = 27,
        E28 = 28,
        E29 = 29,
        E30 = 30,
        E31 = 31,
        E32 = 32,
        E33 = 33,
        E34 = 34,
        E35 = 35,
        E36 = 36,
        E37 = 37,
        E38 = 38,
        E39 = 39,
        E40 = 40,
        E41 = 41,
        E42 = 42,
        E43 = 43,
        E44 = 44,
        E45 = 45,
        E46 = 46,
        E47 = 47,
        E48 = 48,
        E49 = 49,
        E50 = 50,
        E51 = 51,
        E52 = 52,
        E53 = 53,
        E54 = 54,
        E55 = 55,
        E56 = 56,
        E57 = 57,
        E58 = 58,
        E59 = 59,
        E60 = 60,
        E61 = 61,
        E62 = 62,
        E63 = 63,
        E64 = 64,
        E65 = 65,
        E66 = 66,
        E67 = 67,
        E68 = 68,
        E69 = 69,
        E70 = 70,
        E71 = 71,
        E72 = 72,
        E73 = 73,
        E74 = 74,
        E75 = 75,
        E76 = 76,
        E77 = 77,
        E78 = 78,
        E79 = 79,
        E80 = 80,
        E81 = 81,
        E82 = 82,
        E83 = 83,
        E84 = 84,
        E85 = 85,
        E86 = 86,
        E87 = 87,
        E88 = 88,
        E89 = 89,
        E90 = 90,
        E91 = 91,
        E92 = 92,
        E93 = 93,
        E94 = 94,
        E95 = 95,
        E96 = 96,
        E97 = 97,
        E98 = 98,
        E99 = 99,
        E100 = 100,
        E101 = 101,
        E102 = 102,
        E103 = 103,
        E104 = 104,
        E105 = 105,
        E106 = 106,
        E107 = 107,
        E108 = 108,
        E109 = 109,
        E110 = 110,
        E111 = 111,
        E112 = 112,
        E113 = 113,
        E114 = 114,
        E115 = 115,
        E116 = 116,
        E117 = 117,
        E118 = 118,
        E119 = 119,
        E120 = 120,
        E121 = 121,
        E122 = 122,
        E123 = 123,
        E124 = 124,
        E125 = 125,
        E126 = 126,
        E127 = 127,
        E128 = 128,
        E129 = 129,
        E130 = 130,
        E131 = 131,
        E132 = 132,
        E133 = 133,
        E134 = 134,
        E135 = 135,
        E136 = 136,
        E137 = 137,
        E138 = 138,
        E139 = 139,
        E140 = 140,
        E141 = 141,
        E142 = 142,
        E143 = 143,
        E144 = 144,
        E145 = 145,
        E146 = 146,
        E147 = 147,
        E148 = 148,
        E149 = 149,
        E150 = 150,
        E151 = 151,
        E152 = 152,
        E153 = 153,
        E154 = 154,
        E155 = 155,
        E156 = 156,
        E157 = 157,
        E158 = 158,
        E159 = 159,
        E160 = 160,
        E161 = 161,
        E162 = 162,
        E163 = 163,
        E164 = 164,
        E165 = 165,
        E166 = 166,
        E167 = 167,
        E168 = 168,
        E169 = 169,
        E170 = 170,
        E171 = 171,
        E172 = 172,
        E173 = 173,
        E174 = 174,
        E175 = 175,
        E176 = 176,
        E177 = 177,
        E178 = 178,
        E179 = 179,
        E180 = 180,
        E181 = 181,
        E182 = 182,
        E183 = 183,
        E184 = 184,
        E185 = 185,
        E186 = 186,
        E187 = 187,
        E188 = 188,
        E189 = 189,
        E190 = 190,
        E191 = 191,
        E192 = 192,
        E193 = 193,
        E194 = 194,
        E195 = 195,
        E196 = 196,
        E197 = 197,
        E198 = 198,
        E199 = 199,
        E200 = 200,
        E201 = 201,
        E202 = 202,
        E203 = 203,
        E204 = 204,
        E205 = 205,
        E206 = 206,
        E207 = 207,
        E208 = 208,
        E209 = 209,
        E210 = 210,
        E211 = 211,
        E212 = 212,
        E213 = 213,
        E214 = 214,
        E215 = 215,
        E216 = 216,
        E217 = 217,
        E218 = 218,
        E219 = 219,
        E220 = 220,
        E221 = 221,
        E222 = 222,
        E223 = 223,
        E224 = 224,
        E225 = 225,
        E226 = 226,
        E227 = 227,
        E228 = 228,
        E229 = 229,
        E230 = 230,
        E231 = 231,
        E232 = 232,
        E233 = 233,
        E234 = 234,
        E235 = 235,
        E236 = 236,
        E237 = 237,
        E238 = 238,
        E239 = 239,
        E240 = 240,
        E241 = 241,
        E242 = 242,
        E243 = 243,
        E244 = 244,
        E245 = 245,
        E246 = 246,
        E247 = 247,
        E248 = 248,
        E249 = 249,
        E250 = 250,
        E251 = 251,
        E252 = 252,
        E253 = 253,
        E254 = 254,
        E255 = 255,
        E256 = 256,
        E257 = 257,
        E258 = 258,
        E259 = 259,
        E260 = 260,
        E261 = 261,
        E262 = 262,
        E263 = 263,
        E264 = 264,
        E265 = 265,
        E266 = 266,
        E267 = 267,
        E268 = 268,
        E269 = 269,
        E270 = 270,
        E271 = 271,
        E272 = 272,
        E273 = 273,

        #endregion

        /// <summary>
        /// "No id" under the names the entities use.
        /// </summary>
        None = Undefined,
        /// <summary>
        /// Alias of Undefined (-1); a switch may list only one of Undefined, None and NONE.
        /// </summary>
        NONE = Undefined,

        #region Named message ids
        // Numbered on from the last Ennn id, so none takes an Ennn number.

        AccessDeniedCantModify = 274,
        /// <summary>
        /// This block continues straight after E273: 274 up to 303 with nothing skipped, so its
        /// next id would be 304.
        /// </summary>
        AccessDeniedInactive = 275,
        AccessDeniedInternal = 276,
        AlertMessagePlaceHolder = 277,
        ERROR = 278,
        ID_BLANK = 279,
        IO_ERROR_MESSAGE = 280,
        JournalBalanceZeroInHome = 281,
        LanguageStringAlert = 282,
        Message_Limit = 283,
        MsgIdAlert = 284,
        MsgIdReminder = 285,
        RELOADREQUIRED = 286,
        SMAlert1 = 287,
        SMAlert3 = 288,
        SYSERROR = 289,
        SimplyApp = 290,
        SimplyError = 291,
        WrongFentryDlgText = 292,

        // the log-on path and the SDK
        MsgError_ShowMessage = 293,
        /// <summary>
        /// The ids for the log-on path and the SDK sit in the same run, 293 to 303, and follow the
        /// same rule.
        /// </summary>
        BadPassword = 294,
        NoRightsLoginThirdParty = 295,
        NoRightsAccountantDBMultiUser = 296,
        ERROR_DBLOCKED = 297,
        ERROR_DBEXCL = 298,
        ERROR_SAMEUSER = 299,
        ERROR_BADSERIAL = 300,
        ERROR_USERREG = 301,
        ALRT_INSUF_INFO = 302,
        ALRT_ERR_GEN = 303,
        #endregion

        // the recurring-transactions report's date checks
        Warning = 1300,
        #region Message ids of the conversion of another program's company (010 QBConversion)
        // Numbered from 3700, clear of the other blocks; the order is the order the code names them.
        FileCantOpen = 3700,
        /// <summary>
        /// The conversion block runs 3700 to 3709, apart from the 1000 and 1300 values used
        /// elsewhere, so new conversion ids can follow at 3710.
        /// </summary>
        COMPANY_CONVERSION_FAILED = 3701,
        COMPANY_CONVERSION_COMPRUNNING = 3702,
        CONNECTION_MANAGER_STARTUP_FAILED = 3703,
        CLOSE_CONNECTION_MANAGER_FAILED = 3704,
        CLOSE_CONNECTION_MANAGER_COMMUNICATION_FAILED = 3705,
        CLOSE_CONNECTION_FILE_MISSING = 3706,
        CLOSE_CONNECTION_MYSQL_CONVERSION_FILE_MISSING = 3707,
        CLOSE_CONNECTION_MANAGER_COMMUNICATION_NOT_READY = 3708,
        CLOSE_CONNECTION_MANAGER_COMMUNICATION_TIMEOUT = 3709,
        #endregion
    }

    /// <summary>
    /// Grid event signature in the usual sender-plus-arguments form, carrying a GridEventArgs.
    /// </summary>
    public delegate void GridEventHandler(object sender, GridEventArgs e);

    /// <summary>
    /// Same shape as GridEventHandler but with GridValidEventArgs, for grid validation events.
    /// </summary>
    public delegate void GridValidEventHandler(object sender, GridValidEventArgs e);

    /// <summary>
    /// The message ids the entities name as SageMessageId: the alert kind (AdviceInfo), and the
    /// ids of their own alerts, also passed where a help id is taken.
    /// </summary>
    public static class SageMessageId
    {
        /// <summary>
        /// These are const, so their values are compiled into every calling assembly; if an
        /// underlying SimplyMessageId number changes, callers keep the old number until they are
        /// rebuilt.
        /// </summary>
        public const SimplyMessageId AdviceInfo = SimplyMessageId.ADVICEALERT;
        /// <summary>
        /// Same value as SimplyMessageId.BALZEROINHOME (1243), so either name can be passed.
        /// </summary>
        public const SimplyMessageId BALZEROINHOME = SimplyMessageId.BALZEROINHOME;
        /// <summary>
        /// Cast to int (1244) so it can be passed where a plain int is taken; converting back with
        /// a cast to SimplyMessageId gives ProjErrSkipIncomplete again.
        /// </summary>
        public const int ProjErrSkipIncomplete = (int)SimplyMessageId.ProjErrSkipIncomplete;
    }
}
