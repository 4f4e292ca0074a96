/*
 * Defines the numeric codes shared by grid code: a column kind enum that starts at 1, a three-way
 * alignment enum and a static table of integer container IDs. Callers compare or switch on these
 * values, so each number is part of the contract, not just each name. Because the IDs are public
 * const, their values are copied into every assembly that uses them when it compiles.
 */
namespace Simply.Domain.Support
{
    /// <summary>
    /// Int-backed with members numbered from TextColumn = 1, so default(ColumnType) is 0, which
    /// names no member; an unset column kind can be told apart from every real kind.
    /// </summary>
    public enum ColumnType : int
    {
        /// <summary>
        /// Later members follow one apart: SelectColumn is 2, InventGridColumn 6, MoneyColumn 9 and
        /// DropdownTextColumn 16. Inserting a member anywhere but at the end renumbers every member
        /// after it, which changes any value already stored or compared as a number.
        /// </summary>
        TextColumn = 1,
        SelectColumn,
        LedgerGridColumn,
        AccountGridColumn,
        ProjectGridColumn,
        InventGridColumn,
        DoubleGridColumn,
        SelectShortColumn,
        MoneyColumn,
        ProjectAllocColumn,
        InventSerialNumGridColumn,
        BooleanGridColumn,
        DateGridColumn,
        InventSerialNumSelectGridColumn,
        BooleanImageHeaderGridColumn,
        /// <summary>
        /// The trailing comma after this last member is allowed in C#; adding members after it
        /// keeps the existing numbers.
        /// </summary>
        DropdownTextColumn,
    }

    /// <summary>
    /// No explicit values, so Left is 0 and is what a default GridColumnAlign holds; Right is 1 and
    /// Center is 2.
    /// </summary>
    public enum GridColumnAlign
    {
        Left,
        Right,
        Center
    }

    /// <summary>
    /// Container ID defined in Simply 2004.
    /// </summary>
    public static class ContainerIDs
    {
        /// <summary>
        /// Base of the journal block; the journal containers below run one apart from 5006 to 5021,
        /// and a second journal run starts at 5050.
        /// </summary>
        public const int IDC_CNT_JOURNALS = 5000;

        public const int IDC_CNT_GENJOUR = 5006;
        public const int IDC_CNT_PURJOUR = 5007;
        public const int IDC_CNT_SALJOUR = 5008;
        public const int IDC_CNT_TIMEJOUR = 5009;
        public const int IDC_CNT_TRBOM = 5010;
        public const int IDC_CNT_BRECJOUR = 5011;
        public const int IDC_CNT_PAYJOUR = 5012;
        public const int IDC_CNT_RECJOUR = 5013;
        public const int IDC_CNT_AUTOPRL = 5014;
        public const int IDC_CNT_ADJJOUR = 5015;
        public const int IDC_CNT_PORDJOUR = 5016;
        public const int IDC_CNT_PQUTJOUR = 5017;
        public const int IDC_CNT_SORDJOUR = 5018;
        public const int IDC_CNT_SQUTJOUR = 5019;
        public const int IDC_CNT_SJPROF = 5020;
        public const int IDC_CNT_SJRETAIL = 5021;
        /// <summary>
        /// A separate run from 5050 to 5057, so checking for a free journal value means checking
        /// both runs.
        /// </summary>
        public const int IDC_CNT_TR1JOUR = 5050;
        public const int IDC_CNT_TR2JOUR = 5051;
        public const int IDC_CNT_VCHISTPAY = 5052;
        public const int IDC_CNT_VHIJOUR = 5053;
        public const int IDC_CNT_CHIJOUR = 5054;
        public const int IDC_CNT_CASHBOOK = 5055;
        public const int IDC_CNT_TLOCJOUR = 5056;
        public const int IDC_CNT_TRFBTWLOC = 5057;
        /// <summary>
        /// Below 5000 the table moves to other blocks: 3000 to 3054 here, then single values and
        /// short runs in ascending order up to 4518.
        /// </summary>
        public const int IDC_CNT_BANKREC = 3000;
        public const int IDC_CNT_BROSTD = 3050;
        public const int IDC_CNT_BRSETUP = 3051;
        public const int IDC_CNT_BRRESOLV = 3052;
        public const int IDC_CNT_BRINCOME = 3053;
        public const int IDC_CNT_BREXPENSE = 3054;
        public const int IDC_CNT_ITLKLIST = 3100;
        public const int IDC_CNT_ORDERLKLIST = 3110;
        public const int IDC_CNT_ADJENT = 3200;
        public const int IDC_CNT_TDMEMO = 3300;
        public const int IDC_CNT_TDRECURR = 3301;
        public const int IDC_CNT_TDPURCDUE = 3302;
        public const int IDC_CNT_TDPURCORD = 3303;
        public const int IDC_CNT_TDSALEDUE = 3304;
        public const int IDC_CNT_TDSALEORD = 3305;
        public const int IDC_CNT_CURRENCY = 3310;
        public const int IDC_CNT_CURREXCHRATE = 3311;
        public const int IDC_CNT_EXCHRATEPICK = 3312;
        public const int IDC_CNT_BANKACCT = 3313;
        public const int IDC_CNT_CREDITCARD = 3500;
        public const int IDC_CNT_CREDITUSED = 3501;
        public const int IDC_CNT_TASKLIST = 3502;
        public const int IDC_CNT_ITEMLIST = 3503;
        public const int IDC_CNT_PROJBDGT = 3600;
        public const int IDC_CNT_VENITEM = 3650;
        public const int IDC_CNT_CENITEM = 3651;
        public const int IDC_CNT_FORBAL = 3652;
        public const int IDC_CNT_CURRATE = 3653;
        /// <summary>
        /// This entry and a few others (IDC_INTEG_..., IDC_MAPQUICKEN...) lack the IDC_CNT prefix
        /// but take numbers from the same sequence, here 3654 between 3653 and 3655; a search for a
        /// free value must include them.
        /// </summary>
        public const int IDC_INTEG_VENFORBANKACCT = 3654;
        public const int IDC_CNT_FORPRICE = 3655;
        public const int IDC_CNT_TAXAUTH = 3656;
        public const int IDC_CNT_TAXCODE = 3657;
        public const int IDC_CNT_TAXONTAX = 3658;
        public const int IDC_CNT_BUILDBOM = 3659;
        public const int IDC_CNT_INVTAXEXMPT = 3660;
        public const int IDC_CNT_CUSTAXEXMPT = 3661;
        public const int IDC_CNT_FISCALDATES = 3662;
        public const int IDC_CNT_BATCH = 3663;
        public const int IDC_CNT_GLHISTACCT = 3664;
        public const int IDC_CNT_ACTIVITY = 3665;
        public const int IDC_CNT_TSLKLIST = 3666;
        public const int IDC_CNT_TAXSUM = 3667;
        public const int IDC_CNT_VENTAXEXMPT = 3668;
        public const int IDC_CNT_AUTOTAXCLEAR = 3669;
        public const int IDC_CNT_TAXHST = 3670;
        public const int IDC_CNT_TAXDTLS = 3671;
        public const int IDC_CNT_TAXSUM2 = 3672;
        public const int IDC_CNT_DEPARTMENT = 3673;
        public const int IDC_CNT_SGJTAXES = 3674;
        public const int IDC_CNT_ACCTBGTDPT = 3675;
        public const int IDC_CNT_WEBFORPRICE = 3676;
        public const int IDC_CNT_PRICELIST = 3677;
        public const int IDC_CNT_PRICEUPD = 3678;
        public const int IDC_CNT_ILPRICE = 3679;
        public const int IDC_CNT_RMBPLST = 3680;
        public const int IDC_INTEG_CENFORBANKACCT = 3681;
        public const int IDC_CNT_DIRECTDEPOSIT = 3700;
        public const int IDC_CNT_ELEC_TRANSFER = 3800;
        public const int IDC_CNT_JENT_EXPORT = 3810;
        public const int IDC_CNT_PRL_ENTITLE_SET = 3840;
        public const int IDC_CNT_PRL_ENTITLE = 3850;
        public const int IDC_CNT_ACCTMAPPING = 3855;
        public const int IDC_MAPQUICKENACCT = 3860;
        public const int IDC_MAPQUICKENCAT = 3870;
        public const int IDC_MAPQUICKENPAYEE = 3880;
        public const int IDC_CNT_JOBCATEGORY = 3890;
        public const int IDC_CNT_INVCATEGORY = 3895;
        public const int IDC_CNT_ACCOUNT = 3900;
        public const int IDC_CNT_DEPT = 3910;
        public const int IDC_CNT_ITEM = 3920;
        public const int IDC_CNT_PLIST = 3930;
        public const int IDC_CNT_SUBSIDIARY = 3940;
        public const int IDC_CNT_SELCOMPANY = 3941; // Missing between Subsidiary and Related.
        public const int IDC_CNT_RELATED = 3950;
        public const int IDC_CNT_UPDATEACCT = 3960;
        public const int IDC_CNT_RENUMBERACCT = 3961;
        public const int IDC_CNT_FORMCOLUMN = 3970;
        public const int IDC_CNT_FORMCOLUMN2 = 3971;
        /// <summary>
        /// The payroll income and deduct entries from here take consecutive values in pairs, such
        /// as 3972/3973 and 3974/3975. The paycheque group adds an _OTH entry, giving 3980, 3981
        /// and 3982.
        /// </summary>
        public const int IDC_CNT_NAMES_PAYROLL_INCOME = 3972;
        public const int IDC_CNT_NAMES_PAYROLL_DEDUCT = 3973;
        public const int IDC_CNT_SYSSETTINGS_PAYROLL_INCOME = 3974;
        public const int IDC_CNT_SYSSETTINGS_PAYROLL_DEDUCT = 3975;
        public const int IDC_CNT_LINKED_ACCNTS_PAYROLL_INCOME = 3976;
        public const int IDC_CNT_LINKED_ACCNTS_PAYROLL_DEDUCT = 3977;
        public const int IDC_CNT_EMPLOYEE_LED_INCOME = 3978;
        public const int IDC_CNT_EMPLOYEE_LED_DEDUCT = 3979;
        public const int IDC_CNT_PAYCHEQUES_INCOME = 3980;
        public const int IDC_CNT_PAYCHEQUES_INCOME_OTH = 3981;
        public const int IDC_CNT_PAYCHEQUES_DEDUCT = 3982;
        public const int IDC_CNT_PAYCHEQUES_TABS_INCOME = 3983;
        public const int IDC_CNT_PAYCHEQUES_TABS_INCOME_OTH = 3984;
        public const int IDC_CNT_PAYCHEQUES_TABS_DEDUCT = 3985;
        public const int IDC_CNT_PAYCHEQUES_RUN = 3986;
        public const int IDC_CNT_ACCTRANGE = 3987;
        public const int IDC_CNT_TRENDS = 3988;
        public const int IDC_CNT_PAYREMIT = 3989;
        public const int IDC_CNT_PAYREMITJOUR = 3990;
        public const int IDC_CNT_DSCHEQUE = 3991;
        /// <summary>
        /// After 3991 the table steps by 100 (4000, 4100, 4200, 4300, 4400) and then resumes single
        /// steps at 4450.
        /// </summary>
        public const int IDC_CNT_DSCHQ_TOADD = 4000;
        public const int IDC_CNT_DSCHQ_ADDED = 4100;
        public const int IDC_CNT_DSCASH = 4200;
        public const int IDC_CNT_DSCSHTOADD = 4300;
        public const int IDC_CNT_DSCSHADDED = 4400;
        public const int IDC_CNT_MYBUSOPTS = 4450;
        public const int IDC_CNT_RPTGRPNAME = 4451;
        public const int IDC_CNT_DSLKUP = 4452;
        public const int IDC_CNT_BUSPERF = 4455;
        public const int IDC_CNT_COMPANY = 4456;
        public const int IDC_CNT_ROEOPTIONS = 4460;
        public const int IDC_CNT_RPTAVACOL = 4465;
        public const int IDC_CNT_RPTSELCOL = 4466;
        public const int IDC_CNT_INVENTLOC = 4470;
        public const int IDC_CNT_SETTINGSUBPRJ = 4471;
        public const int IDC_CNT_PRJLEDSUBPRJ = 4472;
        public const int IDC_CNT_PROJBDGTACCTREV = 4473;
        public const int IDC_CNT_PROJBDGTACCTEXP = 4474;
        public const int IDC_CNT_YTDTAXES = 4475;
        public const int IDC_CNT_WCBEXP = 4476;
        public const int IDC_CNT_EXPORTGENLED = 4478;
        public const int IDC_CNT_EXPORTVENLED = 4479;
        public const int IDC_CNT_EXPORTCENLED = 4480;
        public const int IDC_CNT_EXPORTMENLED = 4481;
        public const int IDC_CNT_EXPORTIENLED = 4482;
        public const int IDC_CNT_EXPORTJENLED = 4483;
        public const int IDC_CNT_ACCOUNTDEPTALLOC = 4484;
        public const int IDC_CNT_DEPTALLOC = 4485;
        public const int IDC_CNT_SUBMITRETURNS = 4486;
        public const int IDC_CNT_SUBMITPMTS = 4487;
        public const int IDC_CNT_SELECTRETURN = 4488;
        public const int IDC_CNT_EXPENSEGROUP = 4489;
        public const int IDC_CNT_EXPGRP_INC = 4491;
        public const int IDC_CNT_EXPGRP_TAX = 4492;
        public const int IDC_CNT_EXPGRP_USR = 4493;
        public const int IDC_CNT_USERDEFINEDEXP = 4494;
        public const int IDC_CNT_MERGECUSTFROM = 4500;
        public const int IDC_CNT_MERGECUSTTO = 4501;
        public const int IDC_CNT_TABS_OUT = 4503;
        public const int IDC_CNT_TABS_IN = 4504;
        public const int IDC_CNT_SHIPTOADDR = 4505;
        /// <summary>
        /// These _WIZ entries, 4506 to 4509, reuse the names of containers 3976, 3977, 3654 and
        /// 3681 under new values, so each pair is two distinct IDs and not an alias.
        /// </summary>
        public const int IDC_CNT_LINKED_ACCNTS_PAYROLL_INCOME_WIZ = 4506;
        public const int IDC_CNT_LINKED_ACCNTS_PAYROLL_DEDUCT_WIZ = 4507;
        public const int IDC_INTEG_VENFORBANKACCT_WIZ = 4508;
        public const int IDC_INTEG_CENFORBANKACCT_WIZ = 4509;
        public const int IDC_CNT_USERS = 4510;
        public const int IDC_CNT_ROLES = 4511;
        public const int IDC_CNT_USERS_PRO = 4512;
        public const int IDC_CNT_USERS_STD = 4513;
        public const int IDC_CNT_ENTER_SERIAL_NUMBER = 4514;
        public const int IDC_CNT_ASSIGN_SERIAL_NUMBER = 4515;
        public const int IDC_CNT_REMOVE_SERIAL_NUMBER = 4516;
        public const int IDC_CNT_ASSANDSEL_SERIAL_NUMBER = 4517;
        public const int IDC_CNT_ACTIVITY_WITHPROJ = 4517;
        /// <summary>
        /// 4518 is the highest value in the 3000 to 4518 range listed here.
        /// </summary>
        public const int IDC_CNT_PURCHASES_COST = 4518;

        //Security Container
        public const int IDC_CNT_SEC_SETUP = 6000;
        /// <summary>
        /// Shares 6000 with IDC_CNT_SEC_SETUP, so the two names compare equal. C# rejects duplicate
        /// case values, so they cannot both be case labels in one switch. The security block runs
        /// from 6000 to 6003.
        /// </summary>
        public const int IDC_CNT_SEC_SETUP_CUST = 6000;
        public const int IDC_CNT_SEC_SETUP_VEND = 6001;
        public const int IDC_CNT_SEC_SETUP_ACCT = 6002;
        public const int IDC_CNT_SEC_SETUP_EMPL = 6003;
        /// <summary>
        /// Private, so only code inside ContainerIDs can name it; other code reaches 6050 through
        /// IDC_CNT_HOMEWINDOW_CUST, the first of a run that goes one apart to 6055.
        /// </summary>
        private const int IDC_CNT_HOMEWINDOW = 6050;
        public const int IDC_CNT_HOMEWINDOW_CUST = IDC_CNT_HOMEWINDOW;
        public const int IDC_CNT_HOMEWINDOW_VEND = 6051;
        public const int IDC_CNT_HOMEWINDOW_INV = 6052;
        public const int IDC_CNT_HOMEWINDOW_EMPL = 6053;
        public const int IDC_CNT_HOMEWINDOW_PROJ = 6054;
        public const int IDC_CNT_HOMEWINDOW_ACCT = 6055;

    }
}
