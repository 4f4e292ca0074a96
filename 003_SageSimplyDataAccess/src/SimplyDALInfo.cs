/*
 * Maps the short table-name strings of the data file to integer table IDs, and maps those IDs to
 * pairs of string keys: one pair for an entity name and one for a field that must not hold
 * duplicates. GetTableID builds a case-sensitive name-to-ID dictionary the first time it is
 * called. GetEntityNameKey and GetNoDupeFieldName both start from a name, call GetTableID, then
 * switch on the returned ID to fill their two ref outputs. The public TBL_ constants give those
 * same IDs readable names so callers can compare them with GetTableID results. The class also
 * holds process-wide static strings for a password, the logged-in user and an application code,
 * which any caller can read and overwrite.
 */
namespace Sage.Simply.DataAccess
{
    using System.Collections.Generic;

    /// <summary>
    /// Every member is static, so the dictionary and the user strings are shared by all callers in
    /// the process rather than held per instance.
    /// </summary>
    public class SimplyDALInfo
    {
        /// <summary>
        /// IDs come in blocks that start at round decimal values and mix hex and decimal literals;
        /// 0x10 is simply 16, the value after 15. Each constant equals the ID that InitTableIDs
        /// stores for its table name, e.g. TBL_COMPANY is 1 and "tCompany" maps to 1. This first
        /// block runs from 0 to 0x13 (19).
        /// </summary>
        public const int TBL_FILEVERSION = 0;
        public const int TBL_COMPANY = 1;
        public const int TBL_COMPPAY1 = 2;
        public const int TBL_COMPPAY2 = 3;
        public const int TBL_COMPVENCEN = 4;
        public const int TBL_COMPOTHER = 5;
        public const int TBL_COMPCUSTJOUR = 6;
        public const int TBL_COMPNAME = 7;
        public const int TBL_COMPMSG = 8;
        public const int TBL_COMPLINKACT = 9;
        public const int TBL_COMPPIDS = 10;
        public const int TBL_COMPRPTOPT = 11;
        public const int TBL_COMPRPTSORT = 12;
        public const int TBL_COMPRPTFLTR = 13;
        public const int TBL_COMPSHRD = 14;
        public const int TBL_COMPINT = 15;
        /// <summary>
        /// From here the literals switch to hex. 0x10 through 0x13 are 16 to 19, so this block ends
        /// just before TBL_ACCOUNT at 20.
        /// </summary>
        public const int TBL_COMPRPTFRMT = 0x10;
        public const int TBL_COMPFRGNBNK = 0x11;
        public const int TBL_COMPRPTDLGOPT = 0x12;
        public const int TBL_COMPRPTFORM = 0x13;
        /// <summary>
        /// The TBL_ACCOUNT block runs from 20 to 0x1d (29). GetEntityNameKey sends only some of
        /// these IDs to REC_ACCOUNT.
        /// </summary>
        public const int TBL_ACCOUNT = 20;
        public const int TBL_ACCOUNTBUDGET = 0x15;
        public const int TBL_ACCOUNTBUDGETLY = 0x16;
        public const int TBL_ACCOUNTBREXTRA = 0x17;
        public const int TBL_ACCOUNTRECSUM = 0x18;
        public const int TBL_ACCOUNTRECTRANS = 0x19;
        public const int TBL_ACCOUNTRECSUMJE = 0x1a;
        public const int TBL_ACCOUNTFRGNBAL = 0x1b;
        public const int TBL_ACCOUNTUDF = 0x1c;
        public const int TBL_ACCOUNTRECPRJ = 0x1d;
        /// <summary>
        /// The TBL_PROJECT block runs from 30 to 0x23 (35), which leaves 36 to 39 with no constant.
        /// </summary>
        public const int TBL_PROJECT = 30;
        public const int TBL_PROJECTBDGT = 0x1f;
        public const int TBL_PROJECTBDGTLY = 0x20;
        public const int TBL_PROJECTBALFWD = 0x21;
        public const int TBL_PROJECTBALFWDLY = 0x22;
        public const int TBL_PROJECTUDF = 0x23;
        /// <summary>
        /// The TBL_VENDOR block runs from 40 to 0x2e (46). The TBL_CUSTOMER block below uses the
        /// same offsets from 50, so TBL_VENDORTR is 43 and TBL_CUSTOMERTR is 53.
        /// </summary>
        public const int TBL_VENDOR = 40;
        public const int TBL_VENDORMEMO = 0x29;
        public const int TBL_VENDORITEM = 0x2a;
        public const int TBL_VENDORTR = 0x2b;
        public const int TBL_VENDORTRDT = 0x2c;
        public const int TBL_VENDORUDF = 0x2d;
        public const int TBL_VENDORTAXDTL = 0x2e;
        /// <summary>
        /// The TBL_CUSTOMER block runs from 50 to 0x38 (56) and mirrors the vendor block entry for
        /// entry.
        /// </summary>
        public const int TBL_CUSTOMER = 50;
        public const int TBL_CUSTOMERMEMO = 0x33;
        public const int TBL_CUSTOMERITEM = 0x34;
        public const int TBL_CUSTOMERTR = 0x35;
        public const int TBL_CUSTOMERTRDT = 0x36;
        public const int TBL_CUSTOMERUDF = 0x37;
        public const int TBL_CUSTOMERTAXDTL = 0x38;
        /// <summary>
        /// The order block runs from 60 to 0x43 (67). The purchase and sales header and line IDs
        /// come first (60 to 63), and the four tax IDs follow (64 to 67).
        /// </summary>
        public const int TBL_PURORDER = 60;
        public const int TBL_PURORDERLINE = 0x3d;
        public const int TBL_SALORDER = 0x3e;
        public const int TBL_SALORDERLINE = 0x3f;
        public const int TBL_PURORDERLINETAX = 0x40;
        public const int TBL_SALORDERLINETAX = 0x41;
        public const int TBL_PURORDERTOTTAX = 0x42;
        public const int TBL_SALORDERTOTTAX = 0x43;
        /// <summary>
        /// The TBL_EMPUS block runs from 70 to 0x4f (79), and the TBL_EMP block from 80 to 0x59
        /// (89). GetEntityNameKey and GetNoDupeFieldName treat 70 and 80 alike.
        /// </summary>
        public const int TBL_EMPUS = 70;
        public const int TBL_EMPMEMOUS = 0x47;
        public const int TBL_EMPPAYUS = 0x48;
        public const int TBL_EMPPAYSUMLYUS = 0x49;
        public const int TBL_EMPPAYQTDLYUS = 0x4a;
        public const int TBL_EMPPAYYTDUS = 0x4b;
        public const int TBL_EMPPAYYTDHISTUS = 0x4c;
        public const int TBL_EMPPAYQTDUS = 0x4d;
        public const int TBL_EMPPAYQTDHISTUS = 0x4e;
        public const int TBL_EMPUDFUS = 0x4f;
        public const int TBL_EMP = 80;
        public const int TBL_EMPMEMO = 0x51;
        public const int TBL_EMPPAY = 0x52;
        public const int TBL_EMPPAYSUMLY = 0x53;
        public const int TBL_EMPPAYYTD = 0x54;
        public const int TBL_EMPPAYYTDHIST = 0x55;
        public const int TBL_EMPUDF = 0x56;
        public const int TBL_EMPR1 = 0x57;
        public const int TBL_EMPDIRECTDEPOSIT = 0x58;
        public const int TBL_EMPDIRECTDEPOSIT_LOG = 0x59;
        /// <summary>
        /// The TBL_INVENT block runs from 90 to 0x62 (98).
        /// </summary>
        public const int TBL_INVENT = 90;
        public const int TBL_INVENTEXT = 0x5b;
        public const int TBL_INVENFRGNPRC = 0x5c;
        public const int TBL_INVENMOREINFO = 0x5d;
        public const int TBL_INVENTUDF = 0x5e;
        public const int TBL_INVENTBOM = 0x5f;
        public const int TBL_INVENTTAXDTL = 0x60;
        public const int TBL_PRICELIST = 0x61;
        public const int TBL_INVENTPRICE = 0x62;
        /// <summary>
        /// The TBL_JOURENT block runs from 100 to 0x6c (108). Its current, LY and CASH variants
        /// come in groups of three.
        /// </summary>
        public const int TBL_JOURENT = 100;
        public const int TBL_JOURENTACCT = 0x65;
        public const int TBL_JOURENTPRJ = 0x66;
        public const int TBL_JOURENTLY = 0x67;
        public const int TBL_JOURENTACCTLY = 0x68;
        public const int TBL_JOURENTPRJLY = 0x69;
        public const int TBL_JOURENTCASH = 0x6a;
        public const int TBL_JOURENTACCTCASH = 0x6b;
        public const int TBL_JOURENTPRJCASH = 0x6c;
        /// <summary>
        /// From 110 the IDs run on without a break at 120, up to 0x80 (128). TBL_TASKITEM lands on
        /// 120 inside this run.
        /// </summary>
        public const int TBL_USER = 110;
        public const int TBL_USERLOG = 0x6f;
        public const int TBL_USERPRF = 0x70;
        public const int TBL_CURRENCY = 0x71;
        public const int TBL_CURRENCYEXCH = 0x72;
        public const int TBL_CREDITCARD = 0x73;
        public const int TBL_SHIPPER = 0x74;
        public const int TBL_GSTDETAIL = 0x75;
        public const int TBL_QSTDETAIL = 0x76;
        public const int TBL_TASK = 0x77;
        public const int TBL_TASKITEM = 120;
        public const int TBL_STMTDWN = 0x79;
        public const int TBL_STMTDWNLINE = 0x7a;
        public const int TBL_USERWND = 0x7b;
        public const int TBL_USERCNT = 0x7c;
        public const int TBL_TBSTAT = 0x7d;
        public const int TBL_TAXDETAIL = 0x7e;
        public const int TBL_TAXDETAILVATCASH = 0x7f;
        public const int TBL_USERINV = 0x80;
        /// <summary>
        /// The twelve icon IDs run from 130 to 0x8d (141), in a HDR/INDEX pair for each suffix.
        /// GetEntityNameKey maps all twelve to the same key.
        /// </summary>
        public const int TBL_ICONHDRGEN = 130;
        public const int TBL_ICONINDEXGEN = 0x83;
        public const int TBL_ICONHDRVEN = 0x84;
        public const int TBL_ICONINDEXVEN = 0x85;
        public const int TBL_ICONHDRCUS = 134;
        public const int TBL_ICONINDEXCUS = 0x87;
        public const int TBL_ICONHDREMP = 0x88;
        public const int TBL_ICONINDEXEMP = 0x89;
        public const int TBL_ICONHDRINVENT = 0x8a;
        public const int TBL_ICONINDEXINVENT = 0x8b;
        public const int TBL_ICONHDRPRJ = 140;
        public const int TBL_ICONINDEXPRJ = 0x8d;
        /// <summary>
        /// The TBL_ITREC block runs from 150 to 0x9c (156).
        /// </summary>
        public const int TBL_ITREC = 150;
        public const int TBL_ITRECLINE = 0x97;
        public const int TBL_ITLU = 0x98;
        public const int TBL_ITLULINE = 0x99;
        public const int TBL_ITLULINEPRJ = 0x9a;
        public const int TBL_ITLULINETAX = 0x9b;
        public const int TBL_ITLUTOTTAX = 0x9c;
        /// <summary>
        /// The TBL_RCGEN block runs from 160 to 0xb5 (181). No constant takes 0xb6 (182).
        /// </summary>
        public const int TBL_RCGEN = 160;
        public const int TBL_RCGENLINE = 0xa1;
        public const int TBL_RCGENLINEPRJ = 0xa2;
        public const int TBL_RCPUR = 0xa3;
        public const int TBL_RCPURLINE = 0xa4;
        public const int TBL_RCPURLINEPRJ = 0xa5;
        public const int TBL_RCSAL = 0xa6;
        public const int TBL_RCSALLINE = 0xa7;
        public const int TBL_RCSALLINEPRJ = 0xa8;
        public const int TBL_RCPRL = 0xa9;
        public const int TBL_RCPRLPRJ = 170;
        public const int TBL_RCPRLUS = 0xab;
        public const int TBL_RCPRLPRJUS = 0xac;
        public const int TBL_RCTRF = 0xad;
        public const int TBL_RCTRFINLINE = 0xae;
        public const int TBL_RCTRFOUTLINE = 0xaf;
        public const int TBL_RCADJ = 0xb0;
        public const int TBL_RCADJLINE = 0xb1;
        public const int TBL_RCADJLINEPRJ = 0xb2;
        public const int TBL_RCPAY = 0xb3;
        public const int TBL_RCPAYLINE = 180;
        public const int TBL_RCPAYLINEPRJ = 0xb5;
        /// <summary>
        /// IDs 0xb7 to 0xbc (183 to 188) are the only ones InitTableIDs registers under full-length
        /// names such as "DATADICT" and "MSysObjects". They have no t-prefixed short name.
        /// </summary>
        public const int TBL_DATADICT = 0xb7;
        public const int TBL_MSYSACCESSOBJECTS = 0xb8;
        public const int TBL_MSYSACES = 0xb9;
        public const int TBL_MSYSOBJECTS = 0xba;
        public const int TBL_MSYSQUERIES = 0xbb;
        public const int TBL_MSYSRELATIONSHIPS = 0xbc;
        /// <summary>
        /// The tax IDs 0xbd to 0xc2 (189 to 194) all map to REC_SALTAX in GetEntityNameKey.
        /// </summary>
        public const int TBL_CUSTGSTDISC = 0xbd;
        public const int TBL_VENDGSTDISC = 190;
        public const int TBL_TAXAUTH = 0xbf;
        public const int TBL_TAXCODE = 0xc0;
        public const int TBL_TAXCODE_DTL = 0xc1;
        public const int TBL_TAXABLETAX_DTL = 0xc2;
        /// <summary>
        /// The history and department block runs from 200 to 0xdb (219). It includes the TBL_RCBOM
        /// group starting at 210 and the RC tax IDs 0xd6 to 0xdb.
        /// </summary>
        public const int TBL_ACCOUNTHISTREL = 200;
        public const int TBL_ACCOUNTHISTDATE = 0xc9;
        public const int TBL_ACCOUNTHISTINFO = 0xca;
        public const int TBL_JOURENTHIST = 0xcb;
        public const int TBL_JOURENTACCTHIST = 0xcc;
        public const int TBL_JOURENTPRJHIST = 0xcd;
        public const int TBL_HISTDEPARTMENT = 0xce;
        public const int TBL_HISTACCTDEPTREL = 0xcf;
        public const int TBL_HISTACCTRANGE = 0xd0;
        public const int TBL_COMPNOTE = 0xd1;
        public const int TBL_RCBOM = 210;
        public const int TBL_RCBOMLINE = 0xd3;
        public const int TBL_RCTSLIP = 0xd4;
        public const int TBL_RCTSLIPLINE = 0xd5;
        public const int TBL_RCPURLINETAX = 0xd6;
        public const int TBL_RCSALLINETAX = 0xd7;
        public const int TBL_RCPAYLINETAX = 0xd8;
        public const int TBL_RCPURTOTTAX = 0xd9;
        public const int TBL_RCPAYTOTTAX = 0xda;
        public const int TBL_RCSALTOTTAX = 0xdb;
        /// <summary>
        /// From 220 the IDs run on to 0xe9 (233).
        /// </summary>
        public const int TBL_TSREC = 220;
        public const int TBL_TSRECLINE = 0xdd;
        public const int TBL_BATCHPMTCHQS = 0xde;
        public const int TBL_BATCHRCPTS = 0xdf;
        public const int TBL_BATCHPRLCHQS = 0xe0;
        public const int TBL_DEPARTMENT = 0xe1;
        public const int TBL_ACCTDEPTREL = 0xe2;
        public const int TBL_JOURENTTAX = 0xe3;
        public const int TBL_JOURENTTAXLY = 0xe4;
        public const int TBL_RCGENLINETAX = 0xe5;
        public const int TBL_JOURENTTAXHIST = 230;
        public const int TBL_CUSTETRANINFO = 0xe7;
        public const int TBL_ITEMETRANINFO = 0xe8;
        public const int TBL_ITEMETRANPRC = 0xe9;
        /// <summary>
        /// From 240 the IDs run on to 0x112 (274) with no break at 250 or 260.
        /// </summary>
        public const int TBL_TEMP = 240;
        public const int TBL_TEMP1 = 0xf1;
        public const int TBL_TEMP2 = 0xf2;
        public const int TBL_TEMP3 = 0xf3;
        public const int TBL_TEMP4 = 0xf4;
        public const int TBL_TEMP5 = 0xf5;
        public const int TBL_COMPT4 = 0xf6;
        public const int TBL_COMPDEDSETTING = 0xf7;
        public const int TBL_EMPINTL = 250;
        public const int TBL_TEMPPRINT = 0xfb;
        public const int TBL_TEMPPRINT_INC = 0xfc;
        public const int TBL_TEMPPRINT_DED = 0xfd;
        public const int TBL_ACCOUNT_TP = 0xfe;
        public const int TBL_COMPACCTRANGE = 0xff;
        public const int TBL_JOBCATEGORIES = 0x100;
        public const int TBL_USERFORM = 0x101;
        public const int TBL_TSLINEPRJ = 0x102;
        public const int TBL_RCTSLINEPRJ = 0x103;
        public const int TBL_CONACCT = 260;
        public const int TBL_CONACTREL = 0x105;
        public const int TBL_CONBGTACT = 0x106;
        public const int TBL_CONACTRANGE = 0x107;
        public const int TBL_CONPROJECT = 0x108;
        public const int TBL_CONDEPT = 0x109;
        public const int TBL_CONACTDEPT = 0x10a;
        public const int TBL_COMPRPTCOLOPTN = 0x10b;
        public const int TBL_DEPOSIT = 0x10c;
        public const int TBL_DSCHEQUE = 0x10d;
        public const int TBL_DSCASH = 270;
        public const int TBL_TSUSEREMPL = 0x10f;
        public const int TBL_DSDENOM = 0x110;
        public const int TBL_DSMULT = 0x111;
        public const int TBL_TEMP_EMPRPT = 0x112;
        /// <summary>
        /// The payroll income and deduction block runs from 300 to 0x154 (340). Its _CAN and _US
        /// entries come in pairs.
        /// </summary>
        public const int TBL_COMPINCOME_CAN = 300;
        public const int TBL_COMPDEDUCT_CAN = 0x12d;
        public const int TBL_COMPINCOME_US = 0x12e;
        public const int TBL_COMPDEDUCT_US = 0x12f;
        public const int TBL_COMPRPTOPTS = 0x130;
        public const int TBL_COMPRPTOPDT = 0x131;
        public const int TBL_COMPRPTOPEX = 0x132;
        public const int TBL_COMPRPTGROUP = 0x133;
        public const int TBL_EMPT4 = 0x134;
        public const int TBL_BUSPERF = 0x135;
        public const int TBL_GENJOURMISC = 310;
        public const int TBL_GENJOURMISC_LY = 0x137;
        public const int TBL_GENMISCHIST = 0x138;
        public const int TBL_EMPINC_CAN = 0x139;
        public const int TBL_EMPDED_CAN = 0x13a;
        public const int TBL_EMPINC_US = 0x13b;
        public const int TBL_EMPDED_US = 0x13c;
        public const int TBL_EMPPYDET_INC_CAN = 0x13d;
        public const int TBL_EMPPYDET_DED_CAN = 0x13e;
        public const int TBL_EMPPYDET_INC_US = 0x13f;
        public const int TBL_EMPPYDET_DED_US = 320;
        public const int TBL_EMPPYSLY_INC_CAN = 0x141;
        public const int TBL_EMPPYSLY_DED_CAN = 0x142;
        public const int TBL_EMPPYSLY_INC_US = 0x143;
        public const int TBL_EMPPYSLY_DED_US = 0x144;
        public const int TBL_EMPRCPRL_INC_CAN = 0x145;
        public const int TBL_EMPRCPRL_DED_CAN = 0x146;
        public const int TBL_EMPRCPRL_INC_US = 0x147;
        public const int TBL_EMPRCPRL_DED_US = 0x148;
        public const int TBL_COMPTERM = 0x149;
        public const int TBL_CONCURRENCY = 330;
        public const int TBL_EMPPYQTD_INC_US = 0x14b;
        public const int TBL_EMPPYQTD_DED_US = 0x14c;
        public const int TBL_EMPPYQTDHIST_INC_US = 0x14d;
        public const int TBL_EMPPYQTDHIST_DED_US = 0x14e;
        public const int TBL_EMPPYQTDLY_INC_US = 0x14f;
        public const int TBL_EMPPYQTDLY_DED_US = 0x150;
        public const int TBL_EMPPYYTD_INC_US = 0x151;
        public const int TBL_EMPPYYTD_DED_US = 0x152;
        public const int TBL_EMPPYYTDHIST_INC_US = 0x153;
        public const int TBL_EMPPYYTDHIST_DED_US = 340;
        /// <summary>
        /// The last block runs from 350 to 0x19f (415). It skips 0x188 to 0x18a (392 to 394) and
        /// 0x196 (406).
        /// </summary>
        public const int TBL_INVGRP = 350;
        public const int TBL_INVBYLN = 0x15f;
        public const int TBL_SDEPOSIT = 0x160;
        public const int TBL_SDSCHEQUE = 0x161;
        public const int TBL_SDSCASH = 0x162;
        public const int TBL_PRLDET_DEPTALLOC = 0x163;
        public const int TBL_RCPRL_DEPTALLOC = 0x164;
        public const int TBL_SUBPROJ = 0x165;
        public const int TBL_PROJSUBPROJREL = 0x166;
        public const int TBL_PROJBGTBYACCT = 0x167;
        public const int TBL_PROJBGTBYSUBPROJ = 360;
        public const int TBL_CONBGTACTLY = 0x169;
        public const int TBL_CONACCTHISTREL = 0x16a;
        public const int TBL_CONACCTHISTDATE = 0x16b;
        public const int TBL_CONACCTHISTINFO = 0x16c;
        public const int TBL_CONHISTDEPT = 0x16d;
        public const int TBL_CONHISTACCTDEPTREL = 0x16e;
        public const int TBL_COMPSEQ = 0x16f;
        public const int TBL_CONACCTHISTRANG = 0x170;
        public const int TBL_RQRETURNS = 0x171;
        public const int TBL_RQGSTHSTQST = 0x172;
        public const int TBL_RQTIRES = 0x173;
        public const int TBL_RQLODGE = 0x174;
        public const int TBL_RQPREMIUMS = 0x175;
        public const int TBL_RQDEDUCTCONTRI = 0x176;
        public const int TBL_USERPRF2 = 0x177;
        public const int TBL_CONBGPRJ = 0x178;
        public const int TBL_CONPRJBALFWD = 0x179;
        public const int TBL_CONPRJBALFWDLY = 0x17a;
        public const int TBL_COMPFORM = 0x17b;
        public const int TBL_ACCTCOPY = 0x17c;
        public const int TBL_GRPEXP = 0x17d;
        public const int TBL_GRPINCEXP = 0x17e;
        public const int TBL_GRPTAXEXP = 0x17f;
        public const int TBL_GRPUDEXP = 0x180;
        public const int TBL_AUTOBACKUP = 0x181;
        public const int TBL_CUSTSHIPTOADDR = 0x182;
        public const int TBL_COMPTABS = 0x183;
        public const int TBL_INVLOT = 0x184;
        public const int TBL_ITRLOT = 0x185;
        public const int TBL_INVCATEGORY = 0x186;
        public const int TBL_USERROLE = 0x187;
        public const int TBL_EMPPAYSUMHIST = 0x18b;
        public const int TBL_EMPPAYSUMHIST_INC_CAN = 0x18c;
        public const int TBL_EMPPAYSUMHIST_DED_CAN = 0x18d;
        public const int TBL_ACCOUNTBUDGETHIST = 0x18e;
        public const int TBL_PROJECTBALFWDHIST = 0x18f;
        /// <summary>
        /// Written in decimal here, while InitTableIDs writes the same value 401 as 0x191 for
        /// "tITRSNum".
        /// </summary>
        public const int TBL_INVSERIALNUM = 400;
        public const int TBL_ITRSERIALNUMBER = 401;
        public const int TBL_INVSERIALNUM_AVAIL = 0x192;
        public const int TBL_PROJHISTBALANCE = 0x193;
        public const int TBL_SBOMHDR = 0x194;
        public const int TBL_SBOMLINE = 0x195;
        public const int TBL_JOURENTPRJHRS = 0x197;
        public const int TBL_JOURENTPRJHRSLY = 0x198;
        public const int TBL_JOURENTPRJHRHIST = 0x199;
        public const int TBL_CCARDTR = 410;
        public const int TBL_USERRPT = 0x19b;
        public const int TBL_USERROLERPT = 0x19c;
        public const int TBL_USRHWPANE = 0x19d;
        public const int TBL_BB_USER = 0x19e;
        public const int TBL_BB_DATA = 0x19f;
        /// <summary>
        /// Backing field for SuperPassword. The field is public, so writing it directly or through
        /// the property changes the same value. It is null until something assigns it.
        /// </summary>
        public static string s_superPass;
        /// <summary>
        /// Starts with the value of SuperUserName. That getter returns a literal rather than
        /// reading another static field, so static initialization order does not matter here.
        /// </summary>
        public static string m_loggedInUser = SuperUserName;
        /// <summary>
        /// Starts with the same value as m_loggedInUser. The two are separate fields, so setting
        /// LoggedInUser leaves ApplicationCode unchanged.
        /// </summary>
        public static string m_ApplicationCode = SuperUserName;
        /// <summary>
        /// Stays null until the first GetTableID call, which has InitTableIDs fill it. No member of
        /// this class clears it afterwards.
        /// </summary>
        private static Dictionary<string, int> m_tableIDDictionary = null;

        /// <summary>
        /// Returns a fixed literal with no backing field, so the value cannot change at run time.
        /// The same holds for DefaultUserName, DefaultPassword and SuperUserName below.
        /// </summary>
        public static string TableNameKey
        {
            get
            {
                return "TableNameKey";
            }
        }

        public static string DefaultUserName
        {
            get
            {
                return "sysadmin";
            }
        }

        public static string DefaultPassword
        {
            get
            {
                return "";
            }
        }

        public static string SuperUserName
        {
            get
            {
                return "winsim";
            }
        }

        /// <summary>
        /// Thin wrapper over the public static field s_superPass. It returns null until something
        /// sets it.
        /// </summary>
        public static string SuperPassword
        {
            get
            {
                return s_superPass;
            }
            set
            {
                s_superPass = value;
            }
        }

        /// <summary>
        /// Process-wide value shared by every caller. Until a set happens it returns the
        /// SuperUserName value that m_loggedInUser was initialized with.
        /// </summary>
        public static string LoggedInUser
        {
            get
            {
                return m_loggedInUser;
            }
            set
            {
                m_loggedInUser = value;
            }
        }

        /// <summary>
        /// Wrapper over m_ApplicationCode. Like LoggedInUser, it starts with the SuperUserName
        /// value and is shared process-wide.
        /// </summary>
        public static string ApplicationCode
        {
            get
            {
                return m_ApplicationCode;
            }
            set
            {
                m_ApplicationCode = value;
            }
        }

        /// <summary>
        /// Returns its result through the two ref parameters, and both are assigned on every path.
        /// The table name is first turned into an ID by GetTableID, and that ID picks a key. Names
        /// not in the dictionary, and null, give -1, which matches no case and so yields
        /// REC_GENERIC with fileName "io_error". For example, "tBgtAct" gives 0x15, so fileName
        /// becomes "NET_io_error" and the key "REC_ACTBGT".
        /// </summary>
        public static void GetEntityNameKey(string tableName, ref string fileName, ref string entityNameKey)
        {
            // This is the default that each branch keeps unless it assigns fileName itself. So
            // "tVendor" (40) comes back with "io_error", while "tVenMemo" (0x29) comes back with
            // "NET_io_error".
            fileName = "io_error";
            // The case labels are raw numbers rather than TBL_ constants, and each equals the
            // constant of the same value. For example, 0x149 is TBL_COMPTERM (329) and 0x183 is
            // TBL_COMPTABS (387).
            switch (GetTableID(tableName))
            {
                // Most company IDs share REC_COMINFO, and so do 110 (TBL_USER), 0x6f
                // (TBL_USERLOG), 0x7d (TBL_TBSTAT), 0xf6, 0xf7 and 0x149. 6, 0x12 and 0x13 are
                // absent from this list. 6 gets its own key below, and 0x12 and 0x13 fall through
                // to REC_GENERIC.
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 0x10:
                case 0x11:
                case 110:
                case 0x6f:
                case 0x7d:
                case 0xf6:
                case 0xf7:
                case 0x149:
                    entityNameKey = "REC_COMINFO";
                    return;

                // TBL_COMPCUSTJOUR (6) and TBL_COMPTABS (0x183) share one key even though their
                // IDs are far apart.
                case 6:
                case 0x183:
                    entityNameKey = "REC_TRANSCUST";
                    return;

                // These are the user-preference IDs 0x70, 0x7b, 0x7c and TBL_USERPRF2 (0x177,
                // 375). TBL_USER itself (110) went to REC_COMINFO above.
                case 0x70:
                case 0x7b:
                case 0x7c:
                case 0x177:
                    entityNameKey = "REC_USERPRE";
                    return;

                // TBL_ACCOUNT and its foreign-balance ID, the history IDs 200 to 0xcf (minus 0xcb
                // to 0xcd, which are journal history), and the department IDs 0xe1 and 0xe2 all
                // share REC_ACCOUNT. 0x1c and 0x1d are not listed, so "tActUDF" gets REC_GENERIC.
                case 20:
                case 0x1b:
                case 200:
                case 0xc9:
                case 0xca:
                case 0xce:
                case 0xcf:
                case 0xe1:
                case 0xe2:
                    entityNameKey = "REC_ACCOUNT";
                    return;

                // This covers both account-range IDs: TBL_HISTACCTRANGE (0xd0, 208) and
                // TBL_COMPACCTRANGE (0xff, 255).
                case 0xd0:
                case 0xff:
                    entityNameKey = "REC_ACCTRANG";
                    return;

                // Current-year and LY account budgets (0x15, 0x16) are among the branches that
                // switch fileName to "NET_io_error".
                case 0x15:
                case 0x16:
                    fileName = "NET_io_error";
                    entityNameKey = "REC_ACTBGT";
                    return;

                // The TBL_ACCOUNTBR through TBL_ACCOUNTRECSUMJE IDs (0x17 to 0x1a) keep the
                // default fileName.
                case 0x17:
                case 0x18:
                case 0x19:
                case 0x1a:
                    entityNameKey = "REC_ACCTBR";
                    return;

                // This is the only branch that sets fileName to "NET_Alert", and its key lacks the
                // REC_ prefix used everywhere else. "tProject" reaches it through ID 30.
                case 30:
                    fileName = "NET_Alert";
                    entityNameKey = "ALRTPROJ";
                    return;

                // Only the current-year project budget 0x1f is listed. "tBgtPrjL" gives 0x20,
                // matches nothing and returns REC_GENERIC with "io_error".
                case 0x1f:
                    fileName = "NET_io_error";
                    entityNameKey = "REC_PRJBGTAMT";
                    return;

                // Both balance-forward IDs, 0x21 and its LY variant 0x22, share one key and the
                // "NET_io_error" fileName.
                case 0x21:
                case 0x22:
                    fileName = "NET_io_error";
                    entityNameKey = "REC_PRJBALFWD";
                    return;

                // The vendor branches from here to REC_VENDORINVOICE are mirrored by the customer
                // branches below, at the same offsets from 50.
                case 40:
                    entityNameKey = "REC_VENDOR";
                    return;

                case 0x29:
                    fileName = "NET_io_error";
                    entityNameKey = "REC_VENDORMEMO";
                    return;

                // The vendor item ID keeps the default fileName, unlike the memo and transaction
                // IDs around it.
                case 0x2a:
                    entityNameKey = "REC_VENITEM";
                    return;

                // The transaction header (0x2b) and detail (0x2c) share one key. 0x2d has no case
                // and falls through to REC_GENERIC.
                case 0x2b:
                case 0x2c:
                    fileName = "NET_io_error";
                    entityNameKey = "REC_VENDORINVOICE";
                    return;

                // The customer IDs mirror the vendor ones: 50, 0x33 with "NET_io_error", 0x34,
                // then 0x35 and 0x36 with "NET_io_error".
                case 50:
                    entityNameKey = "REC_CUSTOMER";
                    return;

                case 0x33:
                    fileName = "NET_io_error";
                    entityNameKey = "REC_CUSTOMERMEMO";
                    return;

                // The key spelling differs from the vendor counterpart REC_VENITEM, so the two
                // item IDs get different keys.
                case 0x34:
                    entityNameKey = "REC_CENITEM";
                    return;

                case 0x35:
                case 0x36:
                    fileName = "NET_io_error";
                    entityNameKey = "REC_CUSTOMERINVOICE";
                    return;

                // The header and line IDs share a key for each order type. The tax IDs 0x40 to
                // 0x43 are not listed and fall through to REC_GENERIC.
                case 60:
                case 0x3d:
                    entityNameKey = "REC_PURORDER";
                    return;

                case 0x3e:
                case 0x3f:
                    entityNameKey = "REC_SALORDER";
                    return;

                // The TBL_EMPUS (70) and TBL_EMP (80) base IDs produce the same key, so both
                // employee blocks behave alike here.
                case 70:
                case 80:
                    entityNameKey = "REC_EMPLOYEE";
                    return;

                // The memo IDs of both employee blocks (0x47 and 0x51) share this key and the
                // "NET_io_error" fileName.
                case 0x47:
                case 0x51:
                    fileName = "NET_io_error";
                    entityNameKey = "REC_EMPMEMO";
                    return;

                // The pay IDs 0x48 to 0x4e and 0x52 to 0x55 share REC_EMPDTL. The UDF IDs 0x4f and
                // 0x56 and the later payroll IDs from 0x139 up are absent, so they get
                // REC_GENERIC.
                case 0x48:
                case 0x49:
                case 0x4a:
                case 0x4b:
                case 0x4c:
                case 0x4d:
                case 0x4e:
                case 0x52:
                case 0x53:
                case 0x54:
                case 0x55:
                    entityNameKey = "REC_EMPDTL";
                    return;

                // This covers only 90, 0x5b, 0x5c and 0x5f. The inventory info, UDF and tax IDs
                // 0x5d, 0x5e and 0x60 go elsewhere: 0x60 to REC_SALTAX, and the other two to
                // REC_GENERIC.
                case 90:
                case 0x5b:
                case 0x5c:
                case 0x5f:
                    entityNameKey = "REC_INVENT";
                    return;

                // All nine journal IDs from 100 to 0x6c share one key. So do the history IDs 0xcb
                // to 0xcd and the journal tax IDs 0xe3, 0xe4 and 230.
                case 100:
                case 0x65:
                case 0x66:
                case 0x67:
                case 0x68:
                case 0x69:
                case 0x6a:
                case 0x6b:
                case 0x6c:
                case 0xcb:
                case 0xcc:
                case 0xcd:
                case 0xe3:
                case 0xe4:
                case 230:
                    entityNameKey = "REC_JOURENT";
                    return;

                // The currency ID and the exchange-rate ID below get separate keys.
                case 0x71:
                    entityNameKey = "REC_CURRENCY";
                    return;

                case 0x72:
                    entityNameKey = "REC_EXCHRATE";
                    return;

                // TBL_CREDITCARD (0x73) and TBL_CCARDTR (410) share one key, so "tCCard" and
                // "tCCardTr" give the same result.
                case 0x73:
                case 410:
                    entityNameKey = "REC_CREDITCARD";
                    return;

                case 0x74:
                    entityNameKey = "REC_SHIPPER";
                    return;

                // Tax detail IDs from the vendor (0x2e), customer (0x38) and inventory (0x60)
                // blocks, plus the tax IDs 0x75 to 0x7f and 0xbd to 0xc2, all come out as
                // REC_SALTAX.
                case 0x2e:
                case 0x38:
                case 0x60:
                case 0x75:
                case 0x76:
                case 0x7e:
                case 0x7f:
                case 0xbd:
                case 190:
                case 0xbf:
                case 0xc0:
                case 0xc1:
                case 0xc2:
                    entityNameKey = "REC_SALTAX";
                    return;

                // The task header (0x77) and task item (120) share a key.
                case 0x77:
                case 120:
                    entityNameKey = "REC_TASK";
                    return;

                case 0x79:
                case 0x7a:
                    entityNameKey = "REC_STMTDWN";
                    return;

                // All twelve icon IDs, 130 through 0x8d, share REC_LEDGWND.
                case 130:
                case 0x83:
                case 0x84:
                case 0x85:
                case 0x86:
                case 0x87:
                case 0x88:
                case 0x89:
                case 0x8a:
                case 0x8b:
                case 140:
                case 0x8d:
                    entityNameKey = "REC_LEDGWND";
                    return;

                // Only the ITREC header and line IDs are listed here. The ITLU IDs follow in their
                // own group.
                case 150:
                case 0x97:
                    entityNameKey = "REC_INVTRACK";
                    return;

                // 0x98 to 0x9a map to REC_ITLU. The tax IDs 0x9b and 0x9c are not listed and give
                // REC_GENERIC.
                case 0x98:
                case 0x99:
                case 0x9a:
                    entityNameKey = "REC_ITLU";
                    return;

                // The widest group covers every RC ID from 160 to 0xb5, 210 to 0xda, and 0xe5.
                // 0xdb is not included, so "tRCPurTT" (0xd9) gives REC_RECTRANS while "tRCSalTT"
                // (0xdb, 219) gives REC_GENERIC. The same holds for "tRCTSlpP" (0x103).
                case 160:
                case 0xa1:
                case 0xa2:
                case 0xa3:
                case 0xa4:
                case 0xa5:
                case 0xa6:
                case 0xa7:
                case 0xa8:
                case 0xa9:
                case 170:
                case 0xab:
                case 0xac:
                case 0xad:
                case 0xae:
                case 0xaf:
                case 0xb0:
                case 0xb1:
                case 0xb2:
                case 0xb3:
                case 180:
                case 0xb5:
                case 210:
                case 0xd3:
                case 0xd4:
                case 0xd5:
                case 0xd6:
                case 0xd7:
                case 0xd8:
                case 0xd9:
                case 0xda:
                case 0xe5:
                    entityNameKey = "REC_RECTRANS";
                    return;

                case 0xd1:
                    entityNameKey = "REC_NOTE";
                    return;

                // The TSREC header (220) and line (0xdd) share a key.
                case 220:
                case 0xdd:
                    entityNameKey = "REC_TSLIP";
                    return;

                // 0xdf gets its own key, while the neighbouring 0xde and 0xe0 share REC_CHQS
                // below.
                case 0xdf:
                    entityNameKey = "REC_RCPTS";
                    return;

                case 0xde:
                case 0xe0:
                    entityNameKey = "REC_CHQS";
                    return;

                // The deposit-slip IDs 0x10c to 0x111 each get a distinct key. 0x10f
                // (TBL_TSUSEREMPL) sits between them, has no case and gives REC_GENERIC.
                case 0x10c:
                    entityNameKey = "REC_DEPOSIT";
                    return;

                case 0x10d:
                    entityNameKey = "REC_DSCHEQUE";
                    return;

                case 270:
                    entityNameKey = "REC_DSCASH";
                    return;

                case 0x110:
                    entityNameKey = "REC_DSDENOM";
                    return;

                case 0x111:
                    entityNameKey = "REC_DSMULT";
                    return;

                // ID 350 is registered in InitTableIDs under "tInvLoc", so that name is the one
                // that produces REC_INVGRP.
                case 350:
                    entityNameKey = "REC_INVGRP";
                    return;

                case 0x15f:
                    entityNameKey = "REC_INVBYLN";
                    return;

                // Only 0x17d is mapped. The other group IDs 0x17e to 0x180 fall through to
                // REC_GENERIC.
                case 0x17d:
                    entityNameKey = "REC_EXPGRP";
                    return;

                case 0x182:
                    entityNameKey = "REC_CUSTSHIPTOADDR";
                    return;

                // The lot, category and SBOM IDs that follow each get a key of their own.
                case 0x184:
                    entityNameKey = "REC_INVLOT";
                    return;

                case 0x185:
                    entityNameKey = "REC_ITRLOT";
                    return;

                case 0x186:
                    entityNameKey = "REC_INVCATEGORY";
                    return;

                case 0x194:
                    entityNameKey = "REC_SBOMHDR";
                    return;

                case 0x195:
                    entityNameKey = "REC_SBOMLINE";
                    return;
            }
            // Reached for every ID without a case label, including -1. No case that changes
            // fileName falls through to here, so fileName is still "io_error".
            entityNameKey = "REC_GENERIC";
        }

        /// <summary>
        /// Works like GetEntityNameKey, but the defaults are reversed. fileName starts as
        /// "NET_io_error" and is reset to "io_error" only when no case matches. So fileName is
        /// "NET_io_error" exactly when a specific FLD_ key is returned. For example, "tVendor"
        /// gives ("NET_io_error", "FLD_VENDORNAME"), while "tVenMemo" gives ("io_error",
        /// "FLD_GENERIC").
        /// </summary>
        public static void GetNoDupeFieldName(string tableName, ref string fileName, ref string fieldNameKey)
        {
            // Setting this before the switch lets each matching case assign only fieldNameKey
            // before it returns.
            fileName = "NET_io_error";
            switch (GetTableID(tableName))
            {
                // Only base or header IDs appear in this switch. The related line, memo and UDF
                // IDs in each block get FLD_GENERIC.
                case 20:
                    fieldNameKey = "FLD_ACCTNUMBER";
                    return;

                case 30:
                    fieldNameKey = "FLD_PROJNAME";
                    return;

                case 40:
                    fieldNameKey = "FLD_VENDORNAME";
                    return;

                // The vendor transaction header (0x2b) has its own key. The detail ID 0x2c is not
                // listed.
                case 0x2b:
                    fieldNameKey = "FLD_VENDORINVSRC";
                    return;

                case 50:
                    fieldNameKey = "FLD_CUSTOMERNAME";
                    return;

                case 0x35:
                    fieldNameKey = "FLD_CUSTOMERINVSRC";
                    return;

                // The sales order (0x3e) is listed before the purchase order (60). Label order has
                // no effect on which case a value selects.
                case 0x3e:
                    fieldNameKey = "FLD_SALORDERNUMBER";
                    return;

                case 60:
                    fieldNameKey = "FLD_PURORDERNUMBER";
                    return;

                // Both employee base IDs, 70 and 80, give the same field key.
                case 70:
                case 80:
                    fieldNameKey = "FLD_EMPNAME";
                    return;

                case 90:
                    fieldNameKey = "FLD_INVNUM";
                    return;

                // The TSREC line ID 0xdd and the header ID 220 both map to the same key.
                case 0xdd:
                case 220:
                    fieldNameKey = "FLD_TSLIPNUMBER";
                    return;
            }
            // This covers every unmatched ID, including -1 from an unknown or null name, and
            // replaces the "NET_io_error" default set above.
            fileName = "io_error";
            fieldNameKey = "FLD_GENERIC";
        }

        /// <summary>
        /// Returns the ID registered for tableName, or -1 when the name is null or not registered.
        /// Lookups use the dictionary's default string comparer, which is ordinal and
        /// case-sensitive. So "tAccount" returns 20 but "taccount" returns -1.
        /// </summary>
        public static int GetTableID(string tableName)
        {
            // The dictionary is built lazily on the first call. Every caller that needs an ID goes
            // through this method, so no caller has to initialize it first.
            if (m_tableIDDictionary == null)
            {
                InitTableIDs();
            }
            // The null test comes first because Dictionary.ContainsKey throws
            // ArgumentNullException on a null key. The && short-circuits before that call.
            if ((tableName != null) && m_tableIDDictionary.ContainsKey(tableName))
            {
                return m_tableIDDictionary[tableName];
            }
            // -1 matches no case label in either switch, so both mapping methods fall through to
            // their generic keys.
            return -1;
        }

        /// <summary>
        /// Replaces the field with a new dictionary and fills it with every name-to-ID pair. The
        /// capacity of 400 only presizes the storage, and the dictionary still grows if it needs
        /// more room. Dictionary.Add throws ArgumentException on a repeated key, so each name may
        /// appear only once. Two names may share an ID value, though none shown here do.
        /// </summary>
        private static void InitTableIDs()
        {
            m_tableIDDictionary = new Dictionary<string, int>(400);
            // Keys are the short table names, matched exactly as written. Each value equals the
            // TBL_ constant of the same number.
            m_tableIDDictionary.Add("tFileVer", 0);
            m_tableIDDictionary.Add("tCompany", 1);
            m_tableIDDictionary.Add("tCompPy1", 2);
            m_tableIDDictionary.Add("tCompPy2", 3);
            m_tableIDDictionary.Add("tCompVC", 4);
            m_tableIDDictionary.Add("tCompOth", 5);
            m_tableIDDictionary.Add("tCompCJ", 6);
            m_tableIDDictionary.Add("tCompNam", 7);
            m_tableIDDictionary.Add("tCompMsg", 8);
            m_tableIDDictionary.Add("tLinkAct", 9);
            m_tableIDDictionary.Add("tNxtPIds", 10);
            m_tableIDDictionary.Add("tRptOptn", 11);
            m_tableIDDictionary.Add("tRptSort", 12);
            m_tableIDDictionary.Add("tRptFltr", 13);
            m_tableIDDictionary.Add("tCompShr", 14);
            m_tableIDDictionary.Add("tCompInt", 15);
            m_tableIDDictionary.Add("tRptFrmt", 0x10);
            m_tableIDDictionary.Add("tFrgnBnk", 0x11);
            m_tableIDDictionary.Add("tRptDlg", 0x12);
            m_tableIDDictionary.Add("tRptForm", 0x13);
            m_tableIDDictionary.Add("tAccount", 20);
            m_tableIDDictionary.Add("tBgtAct", 0x15);
            m_tableIDDictionary.Add("tBgtActL", 0x16);
            m_tableIDDictionary.Add("tBRInfo", 0x17);
            m_tableIDDictionary.Add("tBRSum", 0x18);
            m_tableIDDictionary.Add("tBRTr", 0x19);
            m_tableIDDictionary.Add("tBRSumJE", 0x1a);
            m_tableIDDictionary.Add("tActFBal", 0x1b);
            m_tableIDDictionary.Add("tActUDF", 0x1c);
            m_tableIDDictionary.Add("tBRPrj", 0x1d);
            m_tableIDDictionary.Add("tProject", 30);
            m_tableIDDictionary.Add("tBgtPrj", 0x1f);
            m_tableIDDictionary.Add("tBgtPrjL", 0x20);
            m_tableIDDictionary.Add("tPjBFwd", 0x21);
            m_tableIDDictionary.Add("tPjBFwdL", 0x22);
            m_tableIDDictionary.Add("tPrjUDF", 0x23);
            m_tableIDDictionary.Add("tVendor", 40);
            m_tableIDDictionary.Add("tVenMemo", 0x29);
            m_tableIDDictionary.Add("tVenItem", 0x2a);
            m_tableIDDictionary.Add("tVenTr", 0x2b);
            m_tableIDDictionary.Add("tVenTrDt", 0x2c);
            m_tableIDDictionary.Add("tVenUDF", 0x2d);
            m_tableIDDictionary.Add("tVenTxDt", 0x2e);
            m_tableIDDictionary.Add("tCustomr", 50);
            m_tableIDDictionary.Add("tCusMemo", 0x33);
            m_tableIDDictionary.Add("tCusItem", 0x34);
            m_tableIDDictionary.Add("tCusTr", 0x35);
            m_tableIDDictionary.Add("tCusTrDt", 0x36);
            m_tableIDDictionary.Add("tCusUDF", 0x37);
            m_tableIDDictionary.Add("tCusTxDt", 0x38);
            m_tableIDDictionary.Add("tPurOrdr", 60);
            // "tPOLineT" (0x40) is added before "tSalOrdr" (0x3e). Insertion order does not affect
            // lookups.
            m_tableIDDictionary.Add("tPOLine", 0x3d);
            m_tableIDDictionary.Add("tPOLineT", 0x40);
            m_tableIDDictionary.Add("tSalOrdr", 0x3e);
            m_tableIDDictionary.Add("tSOLine", 0x3f);
            m_tableIDDictionary.Add("tSOLineT", 0x41);
            m_tableIDDictionary.Add("tPOToT", 0x42);
            m_tableIDDictionary.Add("tSOToT", 0x43);
            m_tableIDDictionary.Add("tEmpUS", 70);
            m_tableIDDictionary.Add("tEmpMmoU", 0x47);
            m_tableIDDictionary.Add("tPyDetU", 0x48);
            m_tableIDDictionary.Add("tPySLYU", 0x49);
            m_tableIDDictionary.Add("tPyQLYU", 0x4a);
            m_tableIDDictionary.Add("tPyYTDU", 0x4b);
            m_tableIDDictionary.Add("tPyYTDHU", 0x4c);
            m_tableIDDictionary.Add("tPyQTDU", 0x4d);
            m_tableIDDictionary.Add("tPyQTDHU", 0x4e);
            m_tableIDDictionary.Add("tEmpUDFU", 0x4f);
            m_tableIDDictionary.Add("tEmp", 80);
            m_tableIDDictionary.Add("tEmpMemo", 0x51);
            m_tableIDDictionary.Add("tPyDet", 0x52);
            m_tableIDDictionary.Add("tPySLY", 0x53);
            m_tableIDDictionary.Add("tPyYTD", 0x54);
            m_tableIDDictionary.Add("tPyYTDH", 0x55);
            m_tableIDDictionary.Add("tEmpUDF", 0x56);
            m_tableIDDictionary.Add("tEmpR1", 0x57);
            m_tableIDDictionary.Add("tEmpDD", 0x58);
            m_tableIDDictionary.Add("tEmpDDLg", 0x59);
            m_tableIDDictionary.Add("tInvent", 90);
            m_tableIDDictionary.Add("tInvExt", 0x5b);
            m_tableIDDictionary.Add("tInvFPrc", 0x5c);
            m_tableIDDictionary.Add("tInvInfo", 0x5d);
            m_tableIDDictionary.Add("tInvUDF", 0x5e);
            m_tableIDDictionary.Add("tInvBOM", 0x5f);
            m_tableIDDictionary.Add("tInvTxDt", 0x60);
            m_tableIDDictionary.Add("tPrcList", 0x61);
            m_tableIDDictionary.Add("tInvPrc", 0x62);
            m_tableIDDictionary.Add("tJourEnt", 100);
            m_tableIDDictionary.Add("tJEntAct", 0x65);
            m_tableIDDictionary.Add("tJEntPrj", 0x66);
            m_tableIDDictionary.Add("tJEntLY", 0x67);
            m_tableIDDictionary.Add("tJEntLYA", 0x68);
            m_tableIDDictionary.Add("tJEntLYP", 0x69);
            m_tableIDDictionary.Add("tJEntCsh", 0x6a);
            m_tableIDDictionary.Add("tJEntCA", 0x6b);
            m_tableIDDictionary.Add("tJEntCP", 0x6c);
            m_tableIDDictionary.Add("tUser", 110);
            m_tableIDDictionary.Add("tUserLog", 0x6f);
            m_tableIDDictionary.Add("tUserPrf", 0x70);
            m_tableIDDictionary.Add("tCurrncy", 0x71);
            m_tableIDDictionary.Add("tCurrExR", 0x72);
            m_tableIDDictionary.Add("tCCard", 0x73);
            m_tableIDDictionary.Add("tShipper", 0x74);
            m_tableIDDictionary.Add("tGSTDet", 0x75);
            m_tableIDDictionary.Add("tQSTDet", 0x76);
            m_tableIDDictionary.Add("tTask", 0x77);
            m_tableIDDictionary.Add("tTaskItm", 120);
            m_tableIDDictionary.Add("tStmtDwn", 0x79);
            m_tableIDDictionary.Add("tSDLine", 0x7a);
            m_tableIDDictionary.Add("tUserWnd", 0x7b);
            m_tableIDDictionary.Add("tUserCnt", 0x7c);
            m_tableIDDictionary.Add("tTBStat", 0x7d);
            m_tableIDDictionary.Add("tTaxDtl", 0x7e);
            m_tableIDDictionary.Add("tTxDtlVC", 0x7f);
            m_tableIDDictionary.Add("tIcnHdrG", 130);
            m_tableIDDictionary.Add("tIcnNdxG", 0x83);
            m_tableIDDictionary.Add("tIcnHdrV", 0x84);
            m_tableIDDictionary.Add("tIcnNdxV", 0x85);
            m_tableIDDictionary.Add("tIcnHdrC", 0x86);
            m_tableIDDictionary.Add("tIcnNdxC", 0x87);
            m_tableIDDictionary.Add("tIcnHdrE", 0x88);
            m_tableIDDictionary.Add("tIcnNdxE", 0x89);
            m_tableIDDictionary.Add("tIcnHdrI", 0x8a);
            m_tableIDDictionary.Add("tIcnNdxI", 0x8b);
            m_tableIDDictionary.Add("tIcnHdrP", 140);
            m_tableIDDictionary.Add("tIcnNdxP", 0x8d);
            m_tableIDDictionary.Add("tITRec", 150);
            m_tableIDDictionary.Add("tITRLine", 0x97);
            m_tableIDDictionary.Add("tITLU", 0x98);
            m_tableIDDictionary.Add("tITLULi", 0x99);
            m_tableIDDictionary.Add("tITLULiP", 0x9a);
            m_tableIDDictionary.Add("tITLULiT", 0x9b);
            m_tableIDDictionary.Add("tITLUToT", 0x9c);
            m_tableIDDictionary.Add("tRCGen", 160);
            m_tableIDDictionary.Add("tRCGenL", 0xa1);
            m_tableIDDictionary.Add("tRCGenLP", 0xa2);
            m_tableIDDictionary.Add("tRCPur", 0xa3);
            m_tableIDDictionary.Add("tRCPurL", 0xa4);
            m_tableIDDictionary.Add("tRCPurLP", 0xa5);
            m_tableIDDictionary.Add("tRCSal", 0xa6);
            m_tableIDDictionary.Add("tRCSalL", 0xa7);
            m_tableIDDictionary.Add("tRCSalLP", 0xa8);
            m_tableIDDictionary.Add("tRCPrl", 0xa9);
            m_tableIDDictionary.Add("tRCPrlP", 170);
            m_tableIDDictionary.Add("tRCPrlU", 0xab);
            m_tableIDDictionary.Add("tRCPrlUP", 0xac);
            m_tableIDDictionary.Add("tRCTrf", 0xad);
            m_tableIDDictionary.Add("tRCTIn", 0xae);
            m_tableIDDictionary.Add("tRCTOut", 0xaf);
            m_tableIDDictionary.Add("tRCAdj", 0xb0);
            m_tableIDDictionary.Add("tRCAdjL", 0xb1);
            m_tableIDDictionary.Add("tRCAdjLP", 0xb2);
            m_tableIDDictionary.Add("tRCPay", 0xb3);
            m_tableIDDictionary.Add("tRCPayL", 180);
            m_tableIDDictionary.Add("tRCPayLP", 0xb5);
            // These entries use full names instead of the short t-prefixed form and cover IDs 0xb7
            // to 0xbc.
            m_tableIDDictionary.Add("DATADICT", 0xb7);
            m_tableIDDictionary.Add("MSysAccessObjects", 0xb8);
            m_tableIDDictionary.Add("MSysACEs", 0xb9);
            m_tableIDDictionary.Add("MSysObjects", 0xba);
            m_tableIDDictionary.Add("MSysQueries", 0xbb);
            m_tableIDDictionary.Add("MSysRelationships", 0xbc);
            m_tableIDDictionary.Add("tCusGDtA", 0xbd);
            m_tableIDDictionary.Add("tVenGDtA", 190);
            m_tableIDDictionary.Add("tTaxAuth", 0xbf);
            m_tableIDDictionary.Add("tTaxCode", 0xc0);
            m_tableIDDictionary.Add("tTxCdDtl", 0xc1);
            m_tableIDDictionary.Add("tTaxdTax", 0xc2);
            m_tableIDDictionary.Add("tActHRel", 200);
            m_tableIDDictionary.Add("tActHDat", 0xc9);
            m_tableIDDictionary.Add("tActHInf", 0xca);
            m_tableIDDictionary.Add("tJEH", 0xcb);
            m_tableIDDictionary.Add("tJEAH", 0xcc);
            m_tableIDDictionary.Add("tJEPH", 0xcd);
            m_tableIDDictionary.Add("tActHDpt", 0xce);
            m_tableIDDictionary.Add("tActHDRl", 0xcf);
            m_tableIDDictionary.Add("tCompNte", 0xd1);
            m_tableIDDictionary.Add("tRCBom", 210);
            m_tableIDDictionary.Add("tRCBomL", 0xd3);
            m_tableIDDictionary.Add("tRCTSlp", 0xd4);
            m_tableIDDictionary.Add("tRCTSlpL", 0xd5);
            m_tableIDDictionary.Add("tRCPurLT", 0xd6);
            m_tableIDDictionary.Add("tRCSalLT", 0xd7);
            m_tableIDDictionary.Add("tRCPayLT", 0xd8);
            m_tableIDDictionary.Add("tRCPurTT", 0xd9);
            m_tableIDDictionary.Add("tRCPayTT", 0xda);
            m_tableIDDictionary.Add("tRCSalTT", 0xdb);
            m_tableIDDictionary.Add("tTSRec", 220);
            m_tableIDDictionary.Add("tTSLine", 0xdd);
            m_tableIDDictionary.Add("tPmtHdr", 0xde);
            m_tableIDDictionary.Add("tRcptHdr", 0xdf);
            m_tableIDDictionary.Add("tPrlHdr", 0xe0);
            m_tableIDDictionary.Add("tActDpt", 0xe1);
            m_tableIDDictionary.Add("tActDRel", 0xe2);
            m_tableIDDictionary.Add("tJEntTax", 0xe3);
            m_tableIDDictionary.Add("tJEntLYT", 0xe4);
            m_tableIDDictionary.Add("tRCGenLT", 0xe5);
            m_tableIDDictionary.Add("tJETH", 230);
            m_tableIDDictionary.Add("tCustET", 0xe7);
            m_tableIDDictionary.Add("tInvET", 0xe8);
            m_tableIDDictionary.Add("tInvETP", 0xe9);
            m_tableIDDictionary.Add("tTemp", 240);
            m_tableIDDictionary.Add("tTemp1", 0xf1);
            m_tableIDDictionary.Add("tTemp2", 0xf2);
            m_tableIDDictionary.Add("tTemp3", 0xf3);
            m_tableIDDictionary.Add("tTemp4", 0xf4);
            m_tableIDDictionary.Add("tTemp5", 0xf5);
            // The names and values here do not follow numeric order: "tCompPy4" maps to 0xf6
            // (TBL_COMPT4) and "tCompPy3" to 0xf7 (TBL_COMPDEDSETTING). Go by the value, not the
            // suffix.
            m_tableIDDictionary.Add("tCompPy4", 0xf6);
            m_tableIDDictionary.Add("tCompPy3", 0xf7);
            m_tableIDDictionary.Add("tEmpIntl", 250);
            m_tableIDDictionary.Add("tTempPrn", 0xfb);
            m_tableIDDictionary.Add("tTmpPrnI", 0xfc);
            m_tableIDDictionary.Add("tTmpPrnD", 0xfd);
            m_tableIDDictionary.Add("tActTP", 0xfe);
            m_tableIDDictionary.Add("tActRang", 0xff);
            // "tActHRng" is inserted among the 0xf_ entries but maps to 0xd0 (208), the value of
            // TBL_HISTACCTRANGE.
            m_tableIDDictionary.Add("tActHRng", 0xd0);
            m_tableIDDictionary.Add("tJobCat", 0x100);
            m_tableIDDictionary.Add("tUserFrm", 0x101);
            m_tableIDDictionary.Add("tTSLiPrj", 0x102);
            m_tableIDDictionary.Add("tRCTSlpP", 0x103);
            m_tableIDDictionary.Add("tCnAcct", 260);
            m_tableIDDictionary.Add("tCnActRl", 0x105);
            m_tableIDDictionary.Add("tCnBgtAc", 0x106);
            m_tableIDDictionary.Add("tCnAcRng", 0x107);
            m_tableIDDictionary.Add("tCnProj", 0x108);
            m_tableIDDictionary.Add("tCnDpt", 0x109);
            m_tableIDDictionary.Add("tCnAcDpt", 0x10a);
            m_tableIDDictionary.Add("tRptCols", 0x10b);
            m_tableIDDictionary.Add("tDeposit", 0x10c);
            m_tableIDDictionary.Add("tDSCheq", 0x10d);
            m_tableIDDictionary.Add("tDSCash", 270);
            m_tableIDDictionary.Add("tTSUser", 0x10f);
            m_tableIDDictionary.Add("tDSDenom", 0x110);
            m_tableIDDictionary.Add("tDSMult", 0x111);
            m_tableIDDictionary.Add("tTempEmp", 0x112);
            // "tCompPy5" to "tCompPy8" map to 300 to 0x12f, the TBL_COMPINCOME_CAN to
            // TBL_COMPDEDUCT_US constants.
            m_tableIDDictionary.Add("tCompPy5", 300);
            m_tableIDDictionary.Add("tCompPy6", 0x12d);
            m_tableIDDictionary.Add("tCompPy7", 0x12e);
            m_tableIDDictionary.Add("tCompPy8", 0x12f);
            m_tableIDDictionary.Add("tRptOpts", 0x130);
            m_tableIDDictionary.Add("tRptOpDt", 0x131);
            m_tableIDDictionary.Add("tRptOpEx", 0x132);
            m_tableIDDictionary.Add("tRptGrp", 0x133);
            m_tableIDDictionary.Add("tEmpT4", 0x134);
            m_tableIDDictionary.Add("tBusPerf", 0x135);
            m_tableIDDictionary.Add("tGJMsc", 310);
            m_tableIDDictionary.Add("tGJMscLY", 0x137);
            m_tableIDDictionary.Add("tGMscH", 0x138);
            m_tableIDDictionary.Add("tEmpPy1", 0x139);
            m_tableIDDictionary.Add("tEmpPy2", 0x13a);
            m_tableIDDictionary.Add("tEmpPyU1", 0x13b);
            m_tableIDDictionary.Add("tEmpPyU2", 0x13c);
            m_tableIDDictionary.Add("tPyDet1", 0x13d);
            m_tableIDDictionary.Add("tPyDet2", 0x13e);
            m_tableIDDictionary.Add("tPyDetU1", 0x13f);
            m_tableIDDictionary.Add("tPyDetU2", 320);
            m_tableIDDictionary.Add("tPySLY1", 0x141);
            m_tableIDDictionary.Add("tPySLY2", 0x142);
            m_tableIDDictionary.Add("tPySLYU1", 0x143);
            m_tableIDDictionary.Add("tPySLYU2", 0x144);
            m_tableIDDictionary.Add("tRCPrl1", 0x145);
            m_tableIDDictionary.Add("tRCPrl2", 0x146);
            m_tableIDDictionary.Add("tRCPrlU1", 0x147);
            m_tableIDDictionary.Add("tRCPrlU2", 0x148);
            m_tableIDDictionary.Add("tCompTrm", 0x149);
            m_tableIDDictionary.Add("tCnCurr", 330);
            m_tableIDDictionary.Add("tPyQTDU1", 0x14b);
            m_tableIDDictionary.Add("tPyQTDU2", 0x14c);
            m_tableIDDictionary.Add("tPyQTDH1", 0x14d);
            m_tableIDDictionary.Add("tPyQTDH2", 0x14e);
            m_tableIDDictionary.Add("tPyQLYU1", 0x14f);
            m_tableIDDictionary.Add("tPyQLYU2", 0x150);
            m_tableIDDictionary.Add("tPyYTDU1", 0x151);
            m_tableIDDictionary.Add("tPyYTDU2", 0x152);
            m_tableIDDictionary.Add("tPyYTDH1", 0x153);
            m_tableIDDictionary.Add("tPyYTDH2", 340);
            // The name here is "tInvLoc", while the constant for 350 is TBL_INVGRP.
            // GetEntityNameKey turns this name into REC_INVGRP.
            m_tableIDDictionary.Add("tInvLoc", 350);
            m_tableIDDictionary.Add("tInvByLn", 0x15f);
            m_tableIDDictionary.Add("tSDSHdr", 0x160);
            m_tableIDDictionary.Add("tSDSChqs", 0x161);
            m_tableIDDictionary.Add("tSDSCash", 0x162);
            m_tableIDDictionary.Add("tPrlDptA", 0x163);
            m_tableIDDictionary.Add("tRCPrlDA", 0x164);
            m_tableIDDictionary.Add("tSubPrj", 0x165);
            m_tableIDDictionary.Add("tPrjSRel", 0x166);
            m_tableIDDictionary.Add("tPrjBgtA", 0x167);
            m_tableIDDictionary.Add("tPrjBgtP", 360);
            m_tableIDDictionary.Add("tCnBgAcL", 0x169);
            m_tableIDDictionary.Add("tCnAHRel", 0x16a);
            m_tableIDDictionary.Add("tCnAHDat", 0x16b);
            m_tableIDDictionary.Add("tCnAHInf", 0x16c);
            m_tableIDDictionary.Add("tCnAHDpt", 0x16d);
            m_tableIDDictionary.Add("tCnAHDRl", 0x16e);
            m_tableIDDictionary.Add("tCompSeq", 0x16f);
            m_tableIDDictionary.Add("tCnAHRng", 0x170);
            m_tableIDDictionary.Add("tRQRet", 0x171);
            m_tableIDDictionary.Add("tRQQst", 0x172);
            m_tableIDDictionary.Add("tRQTires", 0x173);
            m_tableIDDictionary.Add("tRQLodge", 0x174);
            m_tableIDDictionary.Add("tRQPrems", 0x175);
            m_tableIDDictionary.Add("tRQDed", 0x176);
            m_tableIDDictionary.Add("tUsrPrf2", 0x177);
            m_tableIDDictionary.Add("tCnBgPrj", 0x178);
            m_tableIDDictionary.Add("tCnPBFd", 0x179);
            m_tableIDDictionary.Add("tCnPBFdL", 0x17a);
            m_tableIDDictionary.Add("tCompFrm", 0x17b);
            m_tableIDDictionary.Add("tAcctCpy", 0x17c);
            m_tableIDDictionary.Add("tGrpExp", 0x17d);
            m_tableIDDictionary.Add("tGrpIncE", 0x17e);
            m_tableIDDictionary.Add("tGrpTaxE", 0x17f);
            m_tableIDDictionary.Add("tGrpUDE", 0x180);
            m_tableIDDictionary.Add("tSchBack", 0x181);
            m_tableIDDictionary.Add("tCustShp", 0x182);
            m_tableIDDictionary.Add("tCompTab", 0x183);
            m_tableIDDictionary.Add("tInvLot", 0x184);
            m_tableIDDictionary.Add("tITRLot", 0x185);
            m_tableIDDictionary.Add("tInvCate", 0x186);
            m_tableIDDictionary.Add("tUsrRole", 0x187);
            m_tableIDDictionary.Add("tPySH", 0x18b);
            m_tableIDDictionary.Add("tPyS1H", 0x18c);
            m_tableIDDictionary.Add("tPyS2H", 0x18d);
            m_tableIDDictionary.Add("tBgtAH", 0x18e);
            m_tableIDDictionary.Add("tPjBFH", 0x18f);
            m_tableIDDictionary.Add("tInvSNum", 400);
            // The literal 0x191 equals the decimal 401 used for TBL_ITRSERIALNUMBER.
            m_tableIDDictionary.Add("tITRSNum", 0x191);
            m_tableIDDictionary.Add("tInvSNAv", 0x192);
            m_tableIDDictionary.Add("tPrjHBal", 0x193);
            m_tableIDDictionary.Add("tSBom", 0x194);
            m_tableIDDictionary.Add("tSBomLn", 0x195);
            m_tableIDDictionary.Add("tJEntPH", 0x197);
            m_tableIDDictionary.Add("tJELYPH", 0x198);
            m_tableIDDictionary.Add("tJEPHH", 0x199);
            // 410 shares REC_CREDITCARD with "tCCard" in GetEntityNameKey.
            m_tableIDDictionary.Add("tCCardTr", 410);
            m_tableIDDictionary.Add("tUsrRpt", 0x19b);
            m_tableIDDictionary.Add("tUsrRRpt", 0x19c);
            m_tableIDDictionary.Add("tUsrPane", 0x19d);
            // These last two entries hold the highest IDs, 0x19e (414) and 0x19f (415).
            m_tableIDDictionary.Add("tBBUser", 0x19e);
            m_tableIDDictionary.Add("tBBData", 0x19f);
        }
    }
}
