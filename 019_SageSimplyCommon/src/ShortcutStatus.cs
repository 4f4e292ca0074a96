/*
 * Gives each shortcut target a 16-bit number: module identifiers take 1000 to 1009, each module's
 * add, modify and remove commands take a thousand block, and its other commands and reports take
 * small numbers. Members are grouped by module in declaration order, but within the report group
 * the numbers do not follow that order. Some members share a value, so turning a stored number
 * back into a name is ambiguous for those values.
 */
namespace Sage.Simply.Common
{

    /// <summary>
    /// The short base type bounds every member to -32768..32767; all values here, the largest being
    /// 7003, fit. Enum.IsDefined accepts only listed values, so unused numbers such as 2 and 3
    /// after VEN_VIEW, or 20 to 29 before CEN_VIEW, are not defined.
    /// </summary>
    public enum ShortcutStatus : short
    {
        //VENDORS
        VENDORSID = 1000,

        /// <summary>
        /// Entity commands follow a pattern: VIEW takes a small number, while ADD, MOD and REM take
        /// 1, 2 and 3 in the module's thousand block, here 2001 to 2003.
        /// </summary>
        VEN_VIEW = 1,
        VEN_ADD = 2001,
        VEN_MOD = 2002,
        VEN_REM = 2003,

        PQ_CRT = 4,
        PQ_FND = 5,
        PQ_ADJ = 6,

        PO_CRT = 7,
        PO_FND = 8,
        PO_ADJ = 9,

        PI_CRT = 10,
        PI_FND = 11,
        PI_ADJ = 12,
        PI_PAY = 13,

        PCC_BILL = 14,

        PC_EXP = 15,

        PAY_REM = 16,

        FND_PAY = 17,
        ADJ_PAY = 18,

        VP_SET = 19,

        //CUSTOMERS
        CUSTOMERSID = 1001,

        /// <summary>
        /// Customer entity commands use the 3000 block, and the other customer actions continue the
        /// small sequence at 34 after the vendor run ends at 19.
        /// </summary>
        CEN_VIEW = 30,
        CEN_ADD = 3001,
        CEN_MOD = 3002,
        CEN_REM = 3003,

        SQ_CRT = 34,
        SQ_FND = 35,
        SQ_ADJ = 36,

        SO_CRT = 37,
        SO_FND = 38,
        SO_ADJ = 39,

        SI_CRT = 40,
        SI_FND = 41,
        SI_ADJ = 42,

        REC_PAY = 43,

        FND_RCPT = 44,
        ADJ_RCPT = 45,

        CS_SET = 46,

        //INVENTORY
        INVENTORYID = 1002,

        INV_VIEW = 50,
        INV_ADD = 4001,
        INV_MOD = 4002,
        INV_REM = 4003,

        /// <summary>
        /// BILL_MAT and ITM_ASMBLY continue the inventory block past REM, at 4004 and 4005, instead
        /// of taking small numbers like INV_ADJ.
        /// </summary>
        BILL_MAT = 4004,
        ITM_ASMBLY = 4005,

        INV_ADJ = 51,
        INV_TRSF = 52,

        INV_SET = 53,

        //EMPLOYEES
        EMPLOYEESID = 1003,

        EMP_VIEW = 60,
        EMP_ADD = 5001,
        EMP_MOD = 5002,
        /// <summary>
        /// EMP_REM takes 61 from the small sequence rather than a 5000-block number, and PAY_CHQRUN
        /// takes 5005, so 5003 and 5004 are not used.
        /// </summary>
        EMP_REM = 61,

        CRT_PCHQ = 62,
        PAY_CHQRUN = 5005,
        ADJ_PCHQ = 63,

        EMP_SET = 64,

        //PROJECTS
        PROJECTSID = 1004,

        JEN_VIEW = 70,
        JEN_ADD = 6001,
        JEN_MOD = 6002,
        JEN_REM = 6003,

        JEN_SET = 71,

        //BANKING
        BANKINGID = 1005,

        ACC_VIEW = 80,
        /// <summary>
        /// Banking's entity commands use the 1000 block, so ACC_ADD, ACC_MOD and ACC_REM equal
        /// CUSTOMERSID, INVENTORYID and EMPLOYEESID, 1001 to 1003. Casting 1002 to ShortcutStatus
        /// yields a value equal to both ACC_MOD and INVENTORYID; equality checks and switch cases
        /// cannot tell them apart, and ToString may return either name.
        /// </summary>
        ACC_ADD = 1001,
        ACC_MOD = 1002,
        ACC_REM = 1003,

        TRS_MON = 81,
        ACC_REC = 82,

        FND_DS = 83,
        CRT_DS = 84,

        UP_DD = 85,

        //COMPANY
        COMPANYID = 1006,

        SC_DBM = 90,
        SC_BACKUP = 91,
        SC_RESTORE = 92,
        VRFY_COMPDATA = 93,
        CLR_DATA = 94,

        IMP_REC = 95,
        EXP_REC = 96,

        CRT_GJ = 97,
        FIND_GJ = 98,

        CRT_AC = 99,
        IMP_ACCT = 100,
        CAN_ACCT = 101,

        CMP_SET = 102,
        CMP_GETTINGSTARTED = 103,

        //TIME&BILLING
        TIMEBILLINGID = 1007,

        /// <summary>
        /// Time and billing fills its 7000 block with three members that do not use the VIEW, ADD,
        /// MOD, REM naming, and its other commands resume the small sequence at 110.
        /// </summary>
        TIMESLP = 7001,

        INV_TIM = 7002,

        EMP_TIM = 7003,

        CRT_TIM = 110,
        FND_TIM = 111,
        ADJ_TIM = 112,

        //REPORTS
        REPORTSID = 1008,

        /// <summary>
        /// MYREPORTSID closes the module identifier range at 1009; apart from the banking values,
        /// every number from 1000 to 1009 is a module identifier.
        /// </summary>
        MYREPORTSID = 1009,

        /// <summary>
        /// Report numbers run from 221 to 447 but not in declaration order: REPORT_BS_COMP is 416
        /// while the next member is 297. Code that groups or tests reports must therefore name
        /// members or list values, not rely on position or a numeric span.
        /// </summary>
        REPORT_BS = 240,
        REPORT_BS_COMP = 416,
        REPORT_MPBS = 297,
        REPORT_DEPTBS = 391,
        REPORT_IS = 241,
        REPORT_IS_COMP2 = 417,
        REPORT_IS_COMP4 = 439,
        REPORT_MPIS = 298,
        REPORT_DEPTIS = 392,
        REPORT_GMIS = 319,
        REPORT_GMIS_COMP = 418,
        REPORT_TB = 242,
        REPORT_TB_COMP = 420,
        REPORT_MPTB = 299,
        REPORT_TB_HIST = 421,
        REPORT_DEPTTB = 393,
        REPORT_SCF = 289,
        REPORT_BUDGET = 383,
        REPORT_DISP_ALL = 227,
        REPORT_GL = 244,
        REPORT_CF = 243,
        REPORT_CF_DET = 415,
        REPORT_REGL = 290,
        REPORT_UREGL = 291,
        REPORT_ACCTREC = 318,
        REPORT_ACCTREC_DET = 332,
        REPORT_ACCTREC_SUMOUTSTAND = 414,
        REPORT_BRD = 245,
        REPORT_DISP_BRJ = 229,
        REPORT_DS = 381,
        REPORT_DS_DET = 382,
        REPORT_DISP_DSLIP = 407,
        REPORT_BANKTRANS = 412,
        REPORT_BSTMT = 246,
        REPORT_CHQLOG = 312,
        REPORT_ELEC_TRANSFER_LOG = 346,
        REPORT_DISP_GEN = 221,
        REPORT_DISP_GEN_FLDS = 300,
        REPORT_DISP_GNJ = 228,

        REPORT_DISP_CEN = 223,
        REPORT_GROUP_CEN = 356,
        REPORT_CUST = 252,
        REPORT_CUSTDET = 323,
        REPORT_CUSTOVER = 253,
        REPORT_CUSTOVERDET = 325,
        REPORT_CUSTSALESUM = 326,
        REPORT_CUSTSALE = 254,
        REPORT_DISP_SLJ = 232,
        REPORT_DISP_RCJ = 233,
        REPORT_SALJOBCATSUM = 402,
        REPORT_SALJOBCATDET = 403,
        REPORT_SALESPERSONSUM_SALITM = 398,
        REPORT_SALESPERSONDET_SALITM = 399,
        REPORT_CUSTOE = 255,
        REPORT_CUSTOE_DET = 343,
        REPORT_INVENTSAL = 368,
        REPORT_INVENTSAL_DET = 369,
        REPORT_DISP_VEN = 222,
        REPORT_GROUP_VEN = 355,
        REPORT_VEND = 248,
        REPORT_VENDDET = 322,
        REPORT_VENDOVER = 249,
        REPORT_VENDOVERDET = 324,
        REPORT_VENDPURCHSUM = 327,
        REPORT_VENDPURCH = 250,
        REPORT_DISP_PUJ = 230,
        REPORT_DISP_PYJ = 231,
        REPORT_VENDPO = 251,
        REPORT_VENDPO_DET = 342,
        REPORT_INVENTPUR = 366,
        REPORT_INVENTPUR_DET = 367,
        REPORT_DISP_INV = 225,
        REPORT_GROUP_INV = 358,
        REPORT_INVENT = 267,
        REPORT_INVFIFOCOST = 440,
        REPORT_INVENTQTY = 354,
        REPORT_INVSTAT = 268,
        REPORT_INVSALESUM = 329,
        REPORT_INVSALE = 269,
        REPORT_INVACTSUM = 328,
        REPORT_INVACT = 270,
        REPORT_PRICELISTS = 348,
        REPORT_DISP_TRJ = 235,
        REPORT_DISP_ADJ = 236,
        REPORT_DISP_MEN = 224,
        REPORT_GROUP_MEN = 357,
        REPORT_CDEMPSUMM = 259,
        REPORT_CDEMPDET = 333,
        REPORT_CDDEDEXPSUM = 375,
        REPORT_CDDEDEXPDET = 376,
        REPORT_CDJOBSUMM = 394,
        REPORT_CDJOBDET = 395,
        REPORT_REMITSUM = 360,
        REPORT_REMITDET = 361,
        REPORT_PIER = 446,
        REPORT_DISP_PRJ = 234,
        REPORT_CDTAX = 257,
        REPORT_CDTAX_DET = 344,
        REPORT_DISP_JEN = 226,
        REPORT_GROUP_JEN = 359,
        REPORT_JOBS = 271,
        REPORT_JOBSDET = 330,
        REPORT_JOBSALLOCATION = 272,
        REPORT_JOBSALLOCATIONDET = 331,
        REPORT_PROJHOURSBYEMP_SUM = 444,
        REPORT_PROJHOURSBYEMP_DET = 445,
        REPORT_JOBSUNALLOCATE = 274,
        REPORT_JOBSBGTCOMP = 273,
        REPORT_JOBSBGTCOMP_DET = 422,
        REPORT_JOBSBGTPRD = 409,
        REPORT_JOBSBGTPRD_DET = 423,
        REPORT_TIMECUST = 292,
        REPORT_TIMECUST_DET = 335,
        REPORT_TIMEEMP = 293,
        REPORT_TIMEEMP_DET = 336,
        REPORT_TIMEACT = 294,
        REPORT_TIMEACT_DET = 337,
        REPORT_TIMESHT = 313,
        REPORT_TIMESHT_DET = 341,
        REPORT_TIMEEMP_PRL = 314,
        REPORT_TIMEEMP_PRL_DET = 338,
        REPORT_TIMEACT_PRL = 315,
        REPORT_TIMEACT_PRL_DET = 339,
        REPORT_TIMEINC_PRL = 316,
        REPORT_TIMEINC_PRL_DET = 340,
        REPORT_TSALLO_EMP_SUM = 384,
        REPORT_TSALLO_EMP_DET = 385,
        REPORT_TSALLO_PRJ_SUM = 386,
        REPORT_TSALLO_PRJ_DET = 387,

        /// <summary>
        /// The REPORT_RCENT_ members form an unbroken run from 424 to 437, one number per member.
        /// </summary>
        REPORT_RCENT_ALL = 424,
        REPORT_RCENT_GL = 425,
        REPORT_RCENT_PURINV = 426,
        REPORT_RCENT_PURORD = 427,
        REPORT_RCENT_PURQUO = 428,
        REPORT_RCENT_PYJ = 429,
        REPORT_RCENT_CUSINV = 430,
        REPORT_RCENT_CUSORD = 431,
        REPORT_RCENT_CUSQUO = 432,
        REPORT_RCENT_PCHK = 433,
        REPORT_RCENT_BOM = 434,
        REPORT_RCENT_INVASSM = 435,
        REPORT_RCENT_INVADJ = 436,
        REPORT_RCENT_TIMESLIPS = 437,

        REPORT_FORECAST = 379,
        REPORT_FORECAST_DET = 438,

        REPORT_ANALYSIS_CUSTOMER = 364,
        REPORT_ANALYSIS_CUSTOMER_DET = 365,
        REPORT_ANALYSIS_PRODUCT = 362,
        REPORT_ANALYSIS_PRODUCT_DET = 363,
        REPORT_CUST_SALESSYN = 380,
        REPORT_CUST_SALESRCPT = 447,

        REPORT_INVSNUM = 441,

        /// <summary>
        /// These two reports, 238 and 239, sit at the low end of the report numbers despite coming
        /// last; the trailing comma after them is valid C#.
        /// </summary>
        REPORT_UNPAID_PUJ = 238,
        REPORT_UNPAID_SLJ = 239,

    }
}
