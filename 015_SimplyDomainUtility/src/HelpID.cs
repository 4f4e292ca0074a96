/*
 * Declares one flat table of named integer constants under name prefixes such as I_, L_, J_, M_,
 * S_, R_, ALRT_, WT_, WZ_ and TABHELP_. Nothing here computes anything or holds state: every
 * member is a public const int, so each reference elsewhere is replaced by its literal value when
 * that code is compiled. Many names share a value, so one number maps back to several names and
 * only the number can be compared. Declaration order does not follow value order, so adding or
 * renumbering an entry needs a search of the whole class for that number.
 */
namespace Simply.Domain.Utility
{

	/// <summary>
	/// The class is neither static nor sealed and has no fields beyond consts, so an instance
	/// carries no data; C# consts are implicitly static and are read as HelpID.Name. Because a
	/// const is copied into each caller at compile time, changing a value here reaches another
	/// assembly only after that assembly is rebuilt.
	/// </summary>
	public class HelpID{
	// Define the const variables for all help
	public const int I_index = 1;
	public const int I_intro = 10;
	public const int I_WhatsNew = 15;
	// Posted entries is the only dual help
	public const int MERGE_POSTED_HELP = 25;
	public const int I_HelpSearch = 35;
	/// <summary>
	/// The L_ names step by 50 from 50 to 300 and then jump to 400. 400 is shared with seven M_v_
	/// names, and the low hundreds are reused by the USE_ and SERV_ series near the end, for
	/// example L_payables at 100 equals USE_Accommodation.
	/// </summary>
	public const int L_general = 50;
	public const int L_payables = 100;
	public const int L_receives = 150;
	public const int L_payroll = 200;
	public const int L_inventory = 250;
	public const int L_projects = 300;
	public const int L_iconwindow = 400;
	/// <summary>
	/// The J_ names climb in steps of 25 or 50 from 550 to 925; TS_ACTSEL and M_journal follow,
	/// then J_gjTaxes at 960 and J_depositslip at 970, so this block is ordered by value only
	/// loosely.
	/// </summary>
	public const int J_general = 550;
	public const int J_bankrec = 575;
	public const int J_purchase = 600;
	public const int J_payment = 650;
	public const int J_sale = 700;
	public const int J_receipt = 750;
	public const int J_payroll = 800;
	public const int J_autopayroll = 825;
	public const int J_transfer = 850;
	public const int J_adjust = 900;
	public const int J_timebilling = 925;
	/// <summary>
	/// 930 is also M_time and TABHELP_Bill_timeslip, so any switch over these values can carry only
	/// one of the three as a case label; C# rejects duplicate case values at compile time.
	/// </summary>
	public const int TS_ACTSEL = 930;
	public const int M_journal = 950;
	public const int J_gjTaxes = 960;
	public const int J_depositslip = 970;
	/// <summary>
	/// The M_MT_ values are widely spaced (1000, 2000, 2500, 3325, 3640, 4000, 5725), and the other
	/// M_ names land in the gaps between them, for example M_open at 1100 lies after M_MT_file and
	/// before M_MT_edit.
	/// </summary>
	public const int M_MT_file = 1000;
	public const int M_MT_edit = 2000;
	public const int M_MT_view = 2500;
	public const int M_MT_maintainenance = 3325;
	public const int M_MT_graph = 3640;
	public const int M_MT_reports = 4000;
	public const int M_MT_help = 5725;
	/// <summary>
	/// From here the M_ names in the 1050 to 1400 span are listed mostly but not fully in value
	/// order, and M_convert (1150) and M_AcctCopyExport (1378) from this span are declared much
	/// further down.
	/// </summary>
	public const int M_new = 1050;
	public const int M_open = 1100;
	public const int M_opensetup = 1110;
	public const int M_save = 1200;
	public const int M_saveas = 1250;
	public const int M_saveacopy = 1260;
	public const int M_backup = 1270;
	public const int M_restore = 1280;
	public const int M_switch = 1290;
	public const int M_userlist = 1295;
	public const int M_import = 1300;
	public const int M_importso = 1305;
	public const int M_importbs = 1310;
	public const int M_importlr = 1315;
	public const int M_importQB = 1318;
	public const int M_importMYOB = 1319;
	public const int M_access = 1320;
	public const int M_gifi = 1330;
	public const int M_prQuartery = 1335;
	public const int M_pr499r2_W2pr = 1336;
	/// <summary>
	/// The entries from M_prQuartery to M_importQKN do not ascend: 1335, 1336, 1340, 1337, 1338,
	/// 1339, 1341. Reading the list by position therefore hides which numbers in this span are
	/// taken.
	/// </summary>
	public const int M_autoUpdate = 1340;
	public const int M_importSA = 1337;
	/// <summary>
	/// H_expinteg_1 near the end of the class also equals 1338, so the two names are
	/// interchangeable by value.
	/// </summary>
	public const int M_exportJE = 1338;
	public const int M_DirectDep = 1339;
	public const int M_importQKN = 1341;
	public const int M_exit = 1350;
	public const int M_importSAP = 1351;
	/// <summary>
	/// M_consolidate and M_updateConsolidated take 1356 and 1357, leaving 1352 to 1355 free between
	/// M_importSAP at 1351 and this entry.
	/// </summary>
	public const int M_consolidate = 1356;
	public const int M_updateConsolidated = 1357;
	public const int M_ImpExpBudget = 1360;
	public const int M_ImpExpPriceList = 1363;
	public const int M_T4EFile = 1365;
	public const int M_R1EFile = 1366;
	public const int M_importTransacWiz = 1367;
	public const int M_importRecordsWiz = 1368;
	public const int M_exportRecordsWiz = 1369;
	/// <summary>
	/// M_AcctCopyCreate, M_AcctCopyImport and M_AcctCopyCancel take 1374 to 1376; M_AcctCopyExport,
	/// declared after M_convert, takes 1378, and 1377 is not held by any name in the class.
	/// </summary>
	public const int M_AcctCopyCreate = 1374;
	public const int M_AcctCopyImport = 1375;
	public const int M_AcctCopyCancel = 1376;
	public const int M_setup = 1400;
	public const int M_print = 1450;
	public const int M_printsig = 1455;
	public const int M_export = 1550;
	public const int M_openxl = 1555;
	public const int M_email = 1600;
	public const int M_bankweb = 1610;
	/// <summary>
	/// M_DBM further down also equals 1620, so code that receives 1620 cannot tell which of the two
	/// names was used, and both cannot be case labels in one switch.
	/// </summary>
	public const int M_home = 1620;
	public const int M_rptsort = 1630;
	public const int M_rptfilter = 1640;
	public const int M_rptcolcust = 1641;
	public const int M_rptcustomize = 1642;
	/// <summary>
	/// M_rptrefresh is 1840, matching M_refresh, not the 1630 to 1655 run around it. The report
	/// option values on the following entries are declared out of order: 1650, 1655, 1653, 1654,
	/// 1651.
	/// </summary>
	public const int M_rptrefresh = 1840;
	public const int M_rptoptions = 1650;
	public const int M_rptfont = 1655;
	public const int M_rptoptionsmenu = 1653;
	public const int M_rptprint = 1654;
	public const int M_rptprintsetting = 1651;
	public const int M_DBM = 1620;
	/// <summary>
	/// M_first, M_prev, M_next and M_last step by 10 from 1800 to 1830; M_refresh continues the run
	/// at 1840, and M_jrefresh fills 1850 just below.
	/// </summary>
	public const int M_first = 1800;
	public const int M_prev = 1810;
	public const int M_next = 1820;
	public const int M_last = 1830;
	public const int M_refresh = 1840;
	// Lists uses Invent and journal uses Jrefresh
	public const int M_invent = 1860;
    public const int M_service = 1860;
	public const int M_activity = 1860;
	public const int M_jrefresh = 1850;
	/// <summary>
	/// From M_undo the values climb from 2010 to 2090 with small gaps; M_edit_record, M_acctwiz and
	/// M_website use the odd values 2045, 2047 and 2049 between M_paste at 2040 and M_create at
	/// 2050.
	/// </summary>
	public const int M_undo = 2010;
	public const int M_cut = 2020;
	public const int M_copy = 2030;
	public const int M_paste = 2040;
	public const int M_edit_record = 2045;
	public const int M_acctwiz = 2047;
	public const int M_website = 2049;
	public const int M_create = 2050;
	public const int M_ledsave = 2055;
	public const int M_remove = 2060;
// 20.0 added to allow reorder of shortcut bar
	public const int M_moveup = 2062;
	public const int M_movedown = 2064;
	public const int M_recreate = 2066;
	public const int M_find = 2070;
	public const int M_dde = 2075;
	public const int M_insline = 2080;
	public const int M_remline = 2090;
// for palette window
	public const int M_restorew = 2095;
//      16.0 Calc menu
	public const int M_setField = 3100;
	public const int M_showCalc = 3105;
// 16.0 eBay
	public const int M_eBay = 3110;
	/// <summary>
	/// After the 3100 values the list returns to 2100; M_track_shipments at 2175 is declared before
	/// M_store at 2110, out of step with the rising 2110 to 2198 sequence that follows.
	/// </summary>
	public const int M_tools = 2100;
	public const int M_track_shipments = 2175;
	public const int M_store = 2110;
// 15.0 Renumbering for cheques
	public const int M_renumbercheques = 2116;
	public const int M_recall = 2120;
	public const int M_adjust_entry = 2125;
	public const int M_adjust_pmt = 2127;
	public const int M_adjust_time = 2129;
	public const int M_adjust_chk = 2130;
	public const int M_recalc_tax = 2135;
	public const int M_rem_posoq = 2137;
	public const int M_adjust_inv = 2140;
	public const int M_lookup_inv = 2150;
	public const int M_prev_inv = 2160;
	public const int M_next_inv = 2170;
	public const int M_fill_po = 2180;
	public const int M_fill_so = 2185;
	public const int M_cancel_bo = 2190;
	/// <summary>
	/// M_match equals M_importbs at 1310, and M_time and M_time_pay reuse 930 and 935, the values
	/// of TS_ACTSEL, TABHELP_Bill_timeslip and TABHELP_Paytime, so these three leave the 2100 to
	/// 2200 run entirely.
	/// </summary>
	public const int M_match = 1310;
	public const int M_time = 930;
	public const int M_time_pay = 935;
	public const int M_keep = 2198;
// 15.0 -- change distribtue
	public const int M_distribute = 2200;
	public const int M_DeptAlloc = 2205;
	public const int M_save_2 = 2210;
	public const int M_post = 2220;
	/// <summary>
	/// TABHELP_Vend_prepay and TABHELP_Cust_prepay near the end take 2230 and 2235, the same values
	/// as M_deposit and M_custdeposit.
	/// </summary>
	public const int M_deposit = 2230;
	public const int M_custdeposit = 2235;
	public const int M_incl_paid = 2240;
	public const int M_custincl_paid = 2245;
	public const int M_save_note = 2250;
	public const int M_print_note = 2260;
	public const int M_todo_switch = 2265;
	public const int M_todo_option = 2270;
	public const int M_reset_date = 2275;
	public const int M_update_todo = 2280;
	public const int M_voucher = 2290;
	public const int M_gjtaxes = 2295;
	/// <summary>
	/// M_Taxsum_line and M_Taxsum both hold 2300, so the two names are interchangeable wherever
	/// they are compared.
	/// </summary>
	public const int M_Taxsum_line = 2300;
	public const int M_Taxsum = 2300;
	/// <summary>
	/// All five W_setup_ names are 1, the same value as I_index, so a value alone never tells one
	/// of these steps from another or from I_index.
	/// </summary>
	public const int W_setup_1 = 1;
	public const int W_setup_2 = 1;
	public const int W_setup_3 = 1;
	public const int W_setup_4 = 1;
	public const int W_setup_5 = 1;
	/// <summary>
	/// The M_v_ names fold many names onto few values: 2520 three times, 2522 three times, 2530
	/// three times, 2535 eight times, 400 seven times and 2600 three times, with 2515 and 2510 held
	/// once each.
	/// </summary>
	public const int M_v_statusbar = 2510;
	public const int M_v_auto_advice = 2515;
	public const int M_v_todolist = 2520;
	public const int M_v_atstart = 2520;
	public const int M_v_aftadv = 2520;
	public const int M_v_checklists = 2522;
	public const int M_v_listatstrt = 2522;
	public const int M_v_listaftadv = 2522;
	public const int M_v_acctnumbers = 2530;
	public const int M_v_trans = 2530;
	public const int M_v_reps = 2530;
	public const int M_v_modules = 2535;
	public const int M_v_mgen = 2535;
	public const int M_v_mpay = 2535;
	public const int M_v_mrec = 2535;
	public const int M_v_mpayr = 2535;
	public const int M_v_minv = 2535;
	public const int M_v_mtime = 2535;
	public const int M_v_mproj = 2535;
	/// <summary>
	/// This name and the six after it equal L_iconwindow, so eight names in all resolve to 400;
	/// M_v_selcompany, M_v_swithclang and M_v_closewin then take 405 to 407 directly after.
	/// </summary>
	public const int M_v_iconwindow = 400;
	public const int M_v_iacct = 400;
	public const int M_v_ivend = 400;
	public const int M_v_icust = 400;
	public const int M_v_iemp = 400;
	public const int M_v_iinv = 400;
	public const int M_v_iproj = 400;
	public const int M_v_selcompany = 405;
	public const int M_v_swithclang = 406;
	public const int M_v_closewin = 407;
	/// <summary>
	/// M_v_wizards, M_v_settings and M_v_chtaccts are all 2600, with M_v_lnkaccts at 2602 declared
	/// between them, so only 2602 and 2610 differ in this group.
	/// </summary>
	public const int M_v_wizards = 2600;
	public const int M_v_settings = 2600;
	public const int M_v_lnkaccts = 2602;
	public const int M_v_chtaccts = 2600;
	public const int M_v_payinteg = 2610;
// the shortcut bar button help ID
	public const int S_Payroll_Link = 2720;
	public const int S_Inventory_Link = 2725;
	public const int MP_setup = 3000;
	public const int S_companyinfo = 3050;
	public const int S_accountinfo = 3080;
	public const int S_payauthinfo = 3085;
	public const int S_accountmapping = 3090;
	public const int S_ExpandedAccounts = 3095;
	/// <summary>
	/// Equals M_setField. Other S_ values also reappear further down: S_salestax 3140 as TAX_SETUP,
	/// S_departments 3130 as DEPT_SETUP and S_currency 3180 as CUR_SETUP.
	/// </summary>
	public const int S_names = 3100;
	public const int S_salestax = 3140;
	public const int S_departments = 3130;
	public const int S_printoptions = 3150;
	public const int S_creditcards = 3160;
	public const int S_currency = 3180;
	public const int S_importduty = 3190;
	public const int S_shipper = 3170;
	/// <summary>
	/// 2525 breaks the run of values around 3100 to 3300; it lies among the M_v_ values 2520 to
	/// 2535 and no other name here takes it.
	/// </summary>
	public const int S_c_appearance = 2525;
	public const int S_c_transwindow = 3200;
	public const int S_settings = 3250;
	public const int S_displayprefs = 3255;
	public const int S_MyBusinessOpts = 3257;
	/// <summary>
	/// S_tab_general's 3265 is shared with WT_STACCTSEG, S_tab_forms's 3298 with four WT_STNEXT
	/// names, and S_tab_internet's 3315 with WT_INTBROWSER_ST and WT_INTBROWSER.
	/// </summary>
	public const int S_tab_system = 3260;
	public const int S_tab_general = 3265;
	public const int S_tab_payables = 3270;
	public const int S_tab_receivables = 3275;
	public const int ST_CEN2 = 3278;
	public const int S_tab_payroll = 3280;
	public const int S_tab_payremit = 3285;
	/// <summary>
	/// Equals WT_STAPPLYTRANTOALL. This name and the next two leave the 3200 range and land among
	/// the WT_ payroll values 7050 to 7095, interleaved with WT_STWORKHRNUM, WT_STENTLCNT,
	/// WT_STPAYREMIT and WT_STUDEOPT.
	/// </summary>
	public const int S_tab_payroll_deds = 7050;
	public const int S_tab_Payroll_entitle = 7065;
	public const int S_tab_UDE_printopt = 7090;
	public const int S_tab_inventory = 3290;
	public const int S_tab_project = 3295;
	public const int S_tab_forms = 3298;
	public const int S_tab_comments = 3305;
	public const int S_tab_email = 3310;
	public const int S_tab_internet = 3315;
	public const int S_tab_salestax = 3317;
	/// <summary>
	/// Declared out of value order: 3317, then 3316 here, then 3318, so the tab entries cannot be
	/// assumed to ascend.
	/// </summary>
	public const int S_tab_onlinebanking = 3316;
	public const int S_tab_dates = 3318;
	public const int S_integration = 3300;

	/// <summary>
	/// 5720 is shared with H_finishhist, far from the other S_ values in the 3000 range.
	/// </summary>
	public const int S_setready = 5720;

	public const int S_setsecurity = 3550;
	public const int S_setrole = 3551;
	public const int S_setsecrole = 3552;
	public const int S_S_ChangePassword = 3555;

	public const int S_repairsecurity = 3560;
	/// <summary>
	/// m_compact_db further down also equals 3565, so the two names cannot be told apart by value.
	/// </summary>
	public const int S_consolidacctmap = 3565;
	public const int S_JobCategory = 3566;
	public const int S_tab_backup = 3585;
	/// <summary>
	/// The lower-case m_ prefix gives identifiers separate from any M_ name, since C# names are
	/// case-sensitive. These values run from 3330 to 3349, just below S_usingdate at 3350, with
	/// 3346 not taken.
	/// </summary>
	public const int m_clearinvtrk = 3330;
	public const int m_clearremittance = 3335;
	public const int m_clearinvlk = 3340;
	public const int m_cleartimeslip = 3341;
	public const int m_clearmiscbill = 3342;
	public const int m_clearempdet = 3343;
	public const int m_clearfinhist = 3344;
	public const int m_mergely = 3345;
	public const int m_clearly = 3347;
	public const int m_clearnotes = 3348;
	//  for print logs
	public const int m_clearddlog = 3349;

	public const int S_usingdate = 3350;
	public const int S_newyear = 3355;
	public const int S_bus_cal = 3360;
	public const int S_simbus = 3365;
	public const int S_autoclear = 3370;
	/// <summary>
	/// M_checklists at 3372 sits inside the S_ run between S_autoclear at 3370 and S_updatebudget
	/// at 3375.
	/// </summary>
	public const int M_checklists = 3372;
	public const int S_updatebudget = 3375;
	public const int S_updateclaims = 3380;
	public const int S_updatepricelist = 3390;
	public const int S_purgejournals = 3450;
	public const int S_purgepaidinv = 3500;
	public const int S_cleartax = 3520;
	public const int S_clearbankrec = 3522;
	public const int S_clearbankstmt = 3523;
	public const int S_cleargst = 3525;
	public const int m_compact_db = 3565;
	public const int S_checkintegrity = 3600;
	public const int S_checkinvbal = 3602;
	/// <summary>
	/// 188 and 189 lie far below the 3600 values around them; no other name in the class takes
	/// either number.
	/// </summary>
	public const int S_mergerecs = 188;
	public const int S_checkintegrityAdv = 189;
	/// <summary>
	/// The g_ values step by 25 from 3650 to 3925, twelve names, lying between M_MT_graph at 3640
	/// and M_MT_reports at 4000.
	/// </summary>
	public const int g_payage = 3650;
	public const int g_recage = 3675;
	public const int g_netpro = 3700;
	public const int g_svrec = 3725;
	public const int g_svbgt = 3750;
	public const int g_evbgt = 3775;
	public const int g_curvly = 3800;
	public const int g_tot_rev = 3825;
	public const int g_tot_exp = 3850;
	public const int g_payables = 3875;
	public const int g_receivables = 3900;
	public const int g_rec_vs_pay = 3925;
	/// <summary>
	/// The R_ names run from 4025 to 4999, above M_MT_reports at 4000; several of them share
	/// values, so report names are not one-to-one with numbers.
	/// </summary>
	public const int R_jourentry = 4025;
	public const int R_display = 4050;
	public const int R_dispgen = 4051;
	public const int R_grpdisplay = 4052;
	public const int R_payrunsum = 4055;
	public const int R_payrundet = 4060;
	public const int R_financials = 4075;
	public const int R_balances = 4100;
	public const int R_incomestate = 4150;
	public const int R_gmincomestate = 4175;
	public const int R_trialbal = 4200;
	public const int R_statecashflow = 4210;
	public const int R_cashflow = 4220;
	public const int R_genledger = 4250;
	public const int R_chequelog = 4252;
	public const int R_REGL = 4255;
	public const int R_UREGL = 4260;
	/// <summary>
	/// Equals R_incomestate at 4150, while R_Forecast at 4160 on the next entry lies between them
	/// and R_trialbal at 4200.
	/// </summary>
	public const int R_DEPTincomestate = 4150;
	public const int R_Forecast = 4160;
	public const int R_acctrec = 4270;
	public const int R_bankrec = 4275;
	public const int R_bankstmt = 4280;
	public const int R_downstmt = 4285;
	public const int R_BankAcctTrans = 4288;
	public const int R_payables = 4290;
	public const int R_vendor = 4300;
	public const int R_vendorover = 4310;
	public const int R_vendpur = 4325;
	public const int R_pendpo = 4330;
	public const int R_cdnt5018 = 4331;
	public const int R_usa1099s = 4333;
	public const int R_receivables = 4340;
	public const int R_cust = 4350;
	public const int R_custover = 4360;
	public const int R_custsales = 4375;
	public const int R_pendoe = 4380;
	public const int R_merchanso = 4381;
	public const int R_merchanpo = 4382;
	/// <summary>
	/// R_Btimecust, R_Btimeemp and R_Btimeact share 4390, and the three R_Ptime names after them
	/// share 4395; R_Ptimesheet alone takes 4398.
	/// </summary>
	public const int R_Btimecust = 4390;
	public const int R_Btimeemp = 4390;
	public const int R_Btimeact = 4390;
	public const int R_Ptimecust = 4395;
	public const int R_Ptimeemp = 4395;
	public const int R_Ptimeact = 4395;
	public const int R_Ptimesheet = 4398;
	public const int R_custstmt = 4400;
	public const int R_rcentries = 4410;
	public const int R_tax = 4420;
	public const int R_gst = 4425;
	public const int R_payroll = 4440;
	/// <summary>
	/// R_intltax, R_CdEmpSumm and R_USEmpSumm all hold 4450, while R_JobCategory takes 4451
	/// directly after.
	/// </summary>
	public const int R_intltax = 4450;
	public const int R_CdEmpSumm = 4450;
	public const int R_USEmpSumm = 4450;
	public const int R_JobCategory = 4451;
	public const int R_DedExpRt = 4460;
	public const int R_RemitRpt = 4470;
	public const int R_PIERRpt = 4480;
	public const int R_cdnt4 = 4550;
	public const int R_cdnr1 = 4600;
	public const int R_cdnroe = 4630;
	public const int R_usaw2 = 4650;
	public const int R_usaw2pr = 4655;
	public const int R_usasuta = 4700;
	public const int R_usa940 = 4750;
	public const int R_usa941 = 4800;
	public const int R_inventory = 4840;
	public const int R_inv = 4850;
	public const int R_invfifocost = 4852;
	public const int R_invqty = 4855;
	public const int R_invtrans = 4860;
	public const int R_invsal = 4870;
	public const int R_invact = 4890;
	public const int R_projectincome = 4900;
	public const int R_projectalloc = 4910;
	public const int R_projecthoursbyemp = 4912;
	public const int R_projectbudget = 4915;
	/// <summary>
	/// 4816 lies below R_inventory at 4840, outside the 4900 to 4916 project values it is declared
	/// among; R_projectbdgprd follows at 4916.
	/// </summary>
	public const int R_projunalloc = 4816;
	public const int R_projectbdgprd = 4916;
	public const int R_transdetails = 4920;
	public const int R_unpaiddetails = 4925;
	public const int R_PrintBatches = 4927;
	public const int R_mgmyreports = 4930;
	public const int R_MSOffice = 4940;
	public const int R_SAF_IRP5_IT3A = 4945;
	public const int R_mailing = 4950;
	public const int R_DirectDepLog = 4955;
	public const int R_Budget = 4960;
	public const int R_EmpSales = 4965;
	public const int R_revsalesperson = 4966;
	public const int R_TSAlloByEmp = 4970;
	public const int R_TSAlloByPrj = 4975;
	public const int R_MyReport = 4980;
	public const int R_ReportCenter = 4981;
	public const int R_analysis = 4985;
	public const int R_prodanalysis = 4987;
	public const int R_salessyn = 4988;
	public const int R_salesrcpt = 4989;
	public const int R_consolidBS = 4990;
	public const int R_consolidTB = 4991;
	public const int R_consolidIS = 4992;
	public const int R_ROEOptions = 4993;
	public const int R_VerticalReport = 4994;
	public const int R_DEPTdeptbs = 4995;
	public const int R_DEPTdeptb = 4996;
	public const int R_depslip = 4997;
	public const int R_pricelist = 4998;	// added 26.0
	/// <summary>
	/// 4999 is the last integer below M_options at 5000, so this run of R_ values has no further
	/// room before the M_ and O_ numbers.
	/// </summary>
	public const int R_invsnum = 4999;		// added 27.0
	/// <summary>
	/// M_options at 5000 is followed by the O_ values 5010 to 5200, and M_view at 5600 by the V_
	/// values 5625 to 5710.
	/// </summary>
	public const int M_options = 5000;
	public const int O_checkacct = 5010;
	public const int O_buttons = 5025;
	public const int O_autoarrange = 5050;
	public const int O_arrangeicons = 5100;
	public const int O_resorticons = 5150;
	public const int O_restwindow = 5200;
	public const int M_view = 5600;
	public const int V_icon = 5625;
	public const int V_smallicon = 5650;
	public const int V_name = 5700;
	public const int V_chart = 5710;
	/// <summary>
	/// M_convert (1150) and M_AcctCopyExport (1378) belong numerically to the 1000 to 1400 block
	/// near the top; neither number is taken by any other name.
	/// </summary>
	public const int M_convert = 1150;
	public const int M_AcctCopyExport = 1378;
	/// <summary>
	/// Shares 5720 with S_setready, and sits just below M_MT_help at 5725.
	/// </summary>
	public const int H_finishhist = 5720;
	public const int M_websitehelp = 5730;
	public const int M_manualshelp = 5733;
	/// <summary>
	/// BR_seloutamts further down also equals 5735, so these two names are interchangeable by
	/// value.
	/// </summary>
	public const int H_reconcile = 5735;
	public const int H_advice = 5750;
	public const int H_about = 5775;
	public const int H_enterkeycode = 5778;
	public const int H_unlockaprl = 5780;
	public const int H_renewaprl = 5785;
	/// <summary>
	/// The B_ values step by 50 from 5800 to 5950, then P_procedures at 6000 and P_printing at 6050
	/// continue the same step.
	/// </summary>
	public const int B_finddlg = 5800;
	public const int B_reportdlg = 5850;
	public const int B_advicedlg = 5900;
	public const int B_setupdlg = 5950;
	public const int P_procedures = 6000;
	public const int P_printing = 6050;
	public const int G_glossary = 7000;
	/// <summary>
	/// BR_setup takes 7100, but BR_seloutamts on the next entry returns to 5735, so the two BR_
	/// names are not adjacent numerically.
	/// </summary>
	public const int BR_setup = 7100;
	public const int BR_seloutamts = 5735;
	/// <summary>
	/// The P_ values here run from 7200 to 7260 in steps of 2, 3 or 5, separate from P_procedures
	/// and P_printing above.
	/// </summary>
	public const int P_reports = 7200;
	public const int P_graphs = 7202;
	public const int P_payroll = 7205;
	public const int P_payment = 7210;
	public const int P_timeslip = 7212;
	public const int P_quotes = 7215;
	public const int P_labels = 7220;
	public const int P_statements = 7225;
	public const int P_W2s_T4s = 7230;
	public const int P_receipt = 7235;
	public const int P_invoice = 7240;
	public const int P_porders = 7245;
	public const int P_sorders = 7250;
	public const int P_directDeposit = 7255;
	public const int P_depositslip = 7260;
	/// <summary>
	/// 3175 falls between S_shipper at 3170 and S_currency at 3180; CUR_SETUP, TAX_SETUP and
	/// DEPT_SETUP repeat S_ values, while TAXCODE_SETUP (3145) and MYREPORT_SETUP (3148) take
	/// numbers of their own.
	/// </summary>
	public const int ST_PRINT = 3175;
	public const int CUR_SETUP = 3180;
	public const int TAX_SETUP = 3140;
	public const int TAXCODE_SETUP = 3145;
	public const int DEPT_SETUP = 3130;
	public const int MYREPORT_SETUP = 3148;
	/// <summary>
	/// The ALRT_ values mostly lie between 8100 and 9102, with exceptions: three names reuse 1270
	/// and two are 0.
	/// </summary>
	public const int ALRT_Import = 8100;
	/// <summary>
	/// ALRT_BakGeneric, ALRT_BakNewYear and ALRT_BakImport all equal M_backup at 1270, while
	/// ALRT_BakConv between them takes its own 8120.
	/// </summary>
	public const int ALRT_BakGeneric = 1270;
	public const int ALRT_BakConv = 8120;
	public const int ALRT_BakNewYear = 1270;
	public const int ALRT_BakImport = 1270;
	public const int ALRT_Damage = 8150;
	public const int ALRT_NoDisk = 8200;
	public const int ALRT_Memory = 8250;
	public const int ALRT_GLOrder = 8300;
	public const int ALRT_DDEClose = 8410;
	public const int ALRT_CaretPnt = 8430;
	public const int ALRT_RemVenCen = 8440;
	public const int ALRT_PageLen = 8450;
	public const int ALRT_BadDate = 8460;
	public const int ALRT_CaretOpn = 8470;
	public const int ALRT_ChqNum = 8480;
	/// <summary>
	/// Equals ALRT_BadDate at 8460, so these two names cannot be told apart by value.
	/// </summary>
	public const int ALRT_JEDate = 8460;
	public const int ALRT_MaxTrans = 8490;
	public const int ALRT_NoPntrs = 8495;
	public const int ALRT_Offset = 8510;
	public const int ALRT_1TimeVen = 8520;
	public const int ALRT_Qty2Big = 8530;
	public const int ALRT_1TimeCen = 8540;
	public const int ALRT_NoInteg = 8550;
	public const int ALRT_BrEndDate = 8560;
	public const int ALRT_BrHasEnt = 8570;
	public const int ALRT_Chq2Big = 8580;
	public const int ALRT_NoDist = 8590;
	public const int ALRT_InvVal = 8600;
	public const int ALRT_CashInteg = 8610;
	public const int ALRT_NoInvAct = 8620;
	public const int ALRT_BadInvAct = 8630;
	public const int ALRT_NoReady = 8640;
	public const int ALRT_PRDate = 8650;
	public const int ALRT_StDate = 8660;
	public const int ALRT_NoRetEarn = 8670;
	public const int ALRT_NoRemInt = 8690;
	public const int ALRT_NoRemUse = 8700;
// 15.0 -- All transactions to use same Prnt id
	public const int ALRT_NoChqPnt = 8710;
	public const int ALRT_NoInvPnt = 8710;
	public const int ALRT_NoPOPnt = 8710;
	public const int ALRT_NoOEPnt = 8710;
	public const int ALRT_NoQTPnt = 8710;
	public const int ALRT_NoTSPnt = 8710;
	public const int ALRT_NoGLRedy = 8720;
	public const int ALRT_NoLedRedy = 8730;
	/// <summary>
	/// ALRT_NoIntAcct and ALRT_NoAssAcct are the only names equal to 0. An int field or array
	/// element that was never assigned also defaults to 0 in C#, so a comparison against either
	/// name matches such a value too.
	/// </summary>
	public const int ALRT_NoIntAcct = 0;
	public const int ALRT_NoInvRedy = 8740;
	public const int ALRT_NoAssAcct = 0;
	public const int ALRT_NoRedyAmt = 8750;
	public const int ALRT_BadInvAmt = 8760;
	/// <summary>
	/// ALRT_BadInvAmt and ALRT_BadInvAmt2 both hold 8760, and ALRT_CaretInfo and ALRT_CaretStrt
	/// below both hold 8780.
	/// </summary>
	public const int ALRT_BadInvAmt2 = 8760;
	public const int ALRT_NoRepRedy = 8770;
	public const int ALRT_CaretInfo = 8780;
	public const int ALRT_CaretStrt = 8780;
	public const int ALRT_CaretCSV = 8790;
	public const int ALRT_NoAccess = 8800;
	public const int ALRT_PostCtrlAcct = 8820;
	public const int ALRT_AcctSetup = 8821;
	public const int ALRT_RemoveInvCat = 8825;
	/// <summary>
	/// Values from here to ALRT_NotLastDet do not ascend: 8848, 8810, 8830, 8850.
	/// </summary>
	public const int ALRT_MUOnWin2000 = 8848;
	public const int ALRT_OldEntry = 8810;
	public const int ALRT_MYDRemoved = 8830;
	public const int ALRT_NotLastDet = 8850;
	public const int ALRT_TaxOutOfDate = 8860;
	public const int ALRT_AdjInCal = 8880;
	public const int ALRT_AdjInFiscal = 8890;
	public const int ALRT_Adj_NoJE = 8900;
	public const int ALRT_Adj_NoPrev = 8940;
	public const int ALRT_Adj_InvHasPay = 8950;
	public const int ALRT_Adj_DeleteItem = 8960;
	public const int ALRT_Adj_NoGSTRec = 8970;
	public const int ALRT_Adj_NoQSTRec = 8980;
	public const int ALRT_DSNum = 8990;
	/// <summary>
	/// 8999 and then 9000 to 9003 are consecutive, so this range has no free number before
	/// ALRT_Conv_PenEarn at 9005.
	/// </summary>
	public const int ALRT_AcctRestoreWarning = 8999;
	public const int ALRT_AcctCopyOutstanding = 9000;
	public const int ALRT_AcctCopyNoMatch = 9001;
	public const int ALRT_AcctCopyDenied = 9002;
	public const int ALRT_AcctCopyAcctDigitErr = 9003;
	public const int ALRT_Conv_PenEarn = 9005;
	public const int ALRT_PrintAccrossPage = 9006;
	public const int ALRT_UsingCustomSettings = 9008;
	public const int ALRT_PageOrientation = 9009;
	// Payroll Expense Groups
	public const int ALRT_PayrollExpGrpEnable = 9010;
	public const int ALRT_PayrollExpGrpDisable = 9011;
	public const int ALRT_PayrollExpGrpDeleteWarn = 9012;
	public const int ALRT_PayorllExpGrpUndefined = 9013;
	public const int ALRT_PrlExpGrpDisableJobCat = 9014;
	public const int ALRT_PrlExpGrpDelWarnJobCat = 9015;
	public const int ALRT_PrlExpGrpNoAssocJobCat = 9016;
	public const int ALRT_PrlExpGrpNoAssignJobCat = 9017;
	public const int ALRT_PrlExpGrpNoReAssignJobCat = 9018;
	public const int ALRT_PayRemitNewPA = 9019;
	public const int ALRT_AdjSales_NoLineDisc = 9047;
	public const int ALRT_FIFO_OnOff = 9048;
	
	/// <summary>
	/// The 9050 to 9063 run here continues in two places near the end of the class, which declare
	/// 9057, 9065 to 9083 and 9085 to 9102, so a new 9000-range value must be checked against all
	/// three places.
	/// </summary>
	public const int ALRT_InvalidFIFORecurEntry = 9050;
	public const int ALRT_NegQtyFIFORecurEntry = 9051;
	public const int ALRT_PONonZeroQtyInFIFO = 9052;
	public const int ALRT_NegPosValuesInFIFO = 9053;
	public const int ALRT_NegPosValuesInFIFO_InvAdj = 9054;
	public const int ALRT_NotStrongPassword = 9055;
	public const int ALRT_SERIALZATION_OnOff = 9056;
	/// <summary>
	/// 9057, between ALRT_SERIALZATION_OnOff and this entry, is taken by ALRT_H_DUPSNUM near the
	/// end of the class.
	/// </summary>
	public const int ALRT_ChangeEntryFiscYear = 9058;
	public const int ALRT_ReverseEntryPrevYear = 9059;
	public const int ALRT_EntryAftYrEndOotOfBounds = 9060;
	public const int ALRT_H_FractionalQty = 9061;
	public const int ALRT_H_SNumQtyDontMatch = 9062;
	public const int ALRT_H_SNumAlreadyRtn = 9063;

	/// <summary>
	/// 9084 fills the gap between ALRT_H_SNUM_UnitFractionalRelationship (9083) and
	/// ALRT_H_SNUM_CannotBuild (9085), both declared much further down.
	/// </summary>
	public const int ALRT_TurnOffAddExpCustInv = 9084;

	public const int ALRT_UserPasswordReset = 9099;
	/// <summary>
	/// 9101 sits between ALRT_Connection_Manager (9100) and ALRT_H_SNUM_AUDITSTAMP_CONFLICT (9102),
	/// which are declared further down.
	/// </summary>
	public const int ALRT_FractionalCompSet = 9101;

	/// <summary>
	/// 1075 is held by no other name in the class; it lies between M_new at 1050 and M_open at
	/// 1100.
	/// </summary>
	public const int WIZ_SETUP_CHECKLIST = 1075;
	/// <summary>
	/// The WT_ names are the largest group, and many share values; from here 7015 is held twice,
	/// 7025 twice and 7030 three times.
	/// </summary>
	public const int WT_STFONT = 7005;
	public const int WT_STSIZE = 7010;
	public const int WT_STACCTTERM = 7015;
	public const int WT_STNONACCTTERM = 7015;
	public const int WT_STSHOWSTART = 7020;
	public const int WT_STHWSGLCLK = 7025;
	public const int WT_STHWDBLCLK = 7025;
	public const int WT_STAUTOREFLIST = 7026;
	public const int WT_STAUTOSEARCH = 7027;
	public const int WT_STXLENGLISH = 7030;
	public const int WT_STXLFRENCH = 7030;
	public const int WT_STXLSPANISH = 7030;
	public const int WT_STAUTO_RESET_DONT_ASK = 7040;
	public const int WT_STAPPLYTRANTOALL = 7050;
	/// <summary>
	/// WT_STCASHDATE's 6910 is also WT_ST_NEXTDSLIP, and WT_STDAYSINFUTURE and WT_STDAYSINFUTURETX
	/// share 6940; the three backup-related entries are declared as 6955, 6960, then 6950.
	/// </summary>
	public const int WT_STCASH = 6905;
	public const int WT_STCASHDATE = 6910;
	public const int WT_STENABLEITLOOKUP = 6915;
	public const int WT_STCHQASSRCE = 6920;
	public const int WT_STLOKPOSTB4DATE = 6926;
	public const int WT_STALLOWFUTURE = 6930;
	public const int WT_STWARNFUTURE = 6935;
	public const int WT_STDAYSINFUTURE = 6940;
	public const int WT_STDAYSINFUTURETX = 6940;
	public const int WT_STHISTMNTWARN = 6945;
	public const int WT_STBACKUPFREQ = 6955;
	public const int WT_STBACKUPNUM = 6960;
	public const int WT_STASKSAVE = 6950;
	public const int WT_STVOUCHER = 6965;
	/// <summary>
	/// 6805 is shared with WT_STBATCHDEPOSIT and 6820 with WT_STBATCHTIMESLIP. The tax values from
	/// here are not in order: 6805, 6810, 6815, 6835, 6840, 6845, then 6820.
	/// </summary>
	public const int WT_STGSTRATE1 = 6805;
	public const int WT_STGSTRATE2 = 6810;
	public const int WT_STUSEQST = 6815;
	public const int WT_STQSTNO = 6835;
	public const int WT_STQSTRATE1 = 6840;
	public const int WT_STQSTRATE2 = 6845;
	public const int WT_STSTATETAX_CAN = 6820;
	public const int WT_STPSTFREIGHT = 6825;
	public const int WT_STPSTONGST = 6830;
	public const int WT_STSTATETAX_US = 6850;
	public const int WT_STFREIGHTTAX = 6855;
	/// <summary>
	/// 6790 equals WT_STVENQUOTE and 6570 on the next entry equals WT_STPJBUDGETPRDS, so budget
	/// names share numbers with unrelated WT_ names.
	/// </summary>
	public const int WT_STBUDGET = 6790;
	public const int WT_STBUDGETPRDS = 6570;
	/// <summary>
	/// Equals S_tab_general at 3265, outside the WT_ values in the 6000 and 7000 ranges.
	/// </summary>
	public const int WT_STACCTSEG = 3265;
	/// <summary>
	/// WT_STAPAGE1 to WT_STAPAGE3 and WT_STARAGE1 to WT_STARAGE3 pair up at 6305, 6310 and 6315, so
	/// each pair cannot be told apart by value.
	/// </summary>
	public const int WT_STAPAGE1 = 6305;
	public const int WT_STAPAGE2 = 6310;
	public const int WT_STAPAGE3 = 6315;
	public const int WT_STAPDISCTAX = 6780;
	public const int WT_STVENORDER = 6785;
	public const int WT_STVENQUOTE = 6790;
	public const int WT_STARAGE1 = 6305;
	public const int WT_STARAGE2 = 6310;
	public const int WT_STARAGE3 = 6315;
	public const int WT_STINTCHARGE = 6320;
	public const int WT_STINTRATE = 6325;
	public const int WT_STINTWHEN = 6330;
	public const int WT_STSTATEMENTDAYS = 6335;
	public const int WT_STDISCP = 6340;
	public const int WT_STDISCD = 6345;
	public const int WT_STNETD = 6350;
	public const int WT_STARDISCTAX = 6355;
	public const int WT_STPRTTAXAUTHID = 6360;
	public const int WT_STTAXAUTHID = 6365;
	public const int WT_STARDFTAXCODE = 6370;
	public const int WT_STCENORDER = 6375;
	public const int WT_STCENQUOTE = 6380;
	public const int WT_STPRINTSALESPERSON = 6385;
	public const int WT_STUIFACTOR = 6410;
	public const int WT_STEHTFACTOR = 6415;
	public const int WT_STQHSFFACTOR = 6420;
	public const int WT_STQUETIP = 6425;
	/// <summary>
	/// The ten names WT_STDEDATAX to WT_STDEDJTAX all hold 6435, and the ten WT_STDEDUCATAX to
	/// WT_STDEDUCJTAX entries further down reuse it, twenty names for one number.
	/// </summary>
	public const int WT_STDEDATAX = 6435;
	public const int WT_STDEDBTAX = 6435;
	public const int WT_STDEDCTAX = 6435;
	public const int WT_STDEDDTAX = 6435;
	public const int WT_STDEDETAX = 6435;
	public const int WT_STDEDFTAX = 6435;
	public const int WT_STDEDGTAX = 6435;
	public const int WT_STDEDHTAX = 6435;
	public const int WT_STDEDITAX = 6435;
	public const int WT_STDEDJTAX = 6435;
	/// <summary>
	/// All twenty names from WT_CDSTDEDABYAMT to WT_CDSTDEDJBYPER hold 6440, so neither the letter
	/// nor the by-amount or by-percent choice changes the value.
	/// </summary>
	public const int WT_CDSTDEDABYAMT = 6440;
	public const int WT_CDSTDEDBBYAMT = 6440;
	public const int WT_CDSTDEDCBYAMT = 6440;
	public const int WT_CDSTDEDDBYAMT = 6440;
	public const int WT_CDSTDEDEBYAMT = 6440;
	public const int WT_CDSTDEDFBYAMT = 6440;
	public const int WT_CDSTDEDGBYAMT = 6440;
	public const int WT_CDSTDEDHBYAMT = 6440;
	public const int WT_CDSTDEDIBYAMT = 6440;
	public const int WT_CDSTDEDJBYAMT = 6440;
	public const int WT_CDSTDEDABYPER = 6440;
	public const int WT_CDSTDEDBBYPER = 6440;
	public const int WT_CDSTDEDCBYPER = 6440;
	public const int WT_CDSTDEDDBYPER = 6440;
	public const int WT_CDSTDEDEBYPER = 6440;
	public const int WT_CDSTDEDFBYPER = 6440;
	public const int WT_CDSTDEDGBYPER = 6440;
	public const int WT_CDSTDEDHBYPER = 6440;
	public const int WT_CDSTDEDIBYPER = 6440;
	public const int WT_CDSTDEDJBYPER = 6440;
	public const int WT_STSDIRATE = 6450;
	public const int WT_STSUTARATE = 6455;
	public const int WT_STFUTARATE = 6460;
	/// <summary>
	/// From here to WT_STDEDJSDI every name is 7055, except the twenty that end in BYAMT or BYPER,
	/// which are 7060. For example WT_STDEDCSIT is 7055 and WT_STDEDCBYPER is 7060.
	/// </summary>
	public const int WT_STINCATAXBOXUS = 7055;
	public const int WT_STINCBTAXBOXUS = 7055;
	public const int WT_STINCCTAXBOXUS = 7055;
	public const int WT_STINCDTAXBOXUS = 7055;
	public const int WT_STINCETAXBOXUS = 7055;
	public const int WT_STREGTAXBOXUS = 7055;
	public const int WT_STOVT1TAXBOXUS = 7055;
	public const int WT_STOVT2TAXBOXUS = 7055;
	public const int WT_STINCAGETTAXUS = 7055;
	public const int WT_STINCBGETTAXUS = 7055;
	public const int WT_STINCCGETTAXUS = 7055;
	public const int WT_STINCDGETTAXUS = 7055;
	public const int WT_STINCEGETTAXUS = 7055;
	public const int WT_STREGGETTAXUS = 7055;
	public const int WT_STOVT1GETTAXUS = 7055;
	public const int WT_STOVT2GETTAXUS = 7055;
	public const int WT_STINCASSMED = 7055;
	public const int WT_STINCBSSMED = 7055;
	public const int WT_STINCCSSMED = 7055;
	public const int WT_STINCDSSMED = 7055;
	public const int WT_STINCESSMED = 7055;
	public const int WT_STREGSSMED = 7055;
	public const int WT_STOVT1SSMED = 7055;
	public const int WT_STOVT2SSMED = 7055;
	public const int WT_STINCAFIT = 7055;
	public const int WT_STINCBFIT = 7055;
	public const int WT_STINCCFIT = 7055;
	public const int WT_STINCDFIT = 7055;
	public const int WT_STINCEFIT = 7055;
	public const int WT_STREGFIT = 7055;
	public const int WT_STOVT1FIT = 7055;
	public const int WT_STOVT2FIT = 7055;
	public const int WT_STINCASIT = 7055;
	public const int WT_STINCBSIT = 7055;
	public const int WT_STINCCSIT = 7055;
	public const int WT_STINCDSIT = 7055;
	public const int WT_STINCESIT = 7055;
	public const int WT_STREGSIT = 7055;
	public const int WT_STOVT1SIT = 7055;
	public const int WT_STOVT2SIT = 7055;
	public const int WT_STINCASUTA = 7055;
	public const int WT_STINCBSUTA = 7055;
	public const int WT_STINCCSUTA = 7055;
	public const int WT_STINCDSUTA = 7055;
	public const int WT_STINCESUTA = 7055;
	public const int WT_STREGSUTA = 7055;
	public const int WT_STOVT1SUTA = 7055;
	public const int WT_STOVT2SUTA = 7055;
	public const int WT_STINCASDI = 7055;
	public const int WT_STINCBSDI = 7055;
	public const int WT_STINCCSDI = 7055;
	public const int WT_STINCDSDI = 7055;
	public const int WT_STINCESDI = 7055;
	public const int WT_STREGSDI = 7055;
	public const int WT_STOVT1SDI = 7055;
	public const int WT_STOVT2SDI = 7055;
	public const int WT_STINCBENEFITUS = 7055;
	public const int WT_SSMEDBENEFIT = 7055;
	public const int WT_FITBENEFIT = 7055;
	public const int WT_SITBENEFIT = 7055;
	public const int WT_SUTABENEFIT = 7055;
	public const int WT_SDIBENEFIT = 7055;
	public const int WT_STDEDA = 7055;
	public const int WT_STDEDB = 7055;
	public const int WT_STDEDC = 7055;
	public const int WT_STDEDD = 7055;
	public const int WT_STDEDE = 7055;
	public const int WT_STDEDATEXT = 7055;
	public const int WT_STDEDBTEXT = 7055;
	public const int WT_STDEDCTEXT = 7055;
	public const int WT_STDEDDTEXT = 7055;
	public const int WT_STDEDETEXT = 7055;
	public const int WT_STDEDFTEXT = 7055;
	public const int WT_STDEDGTEXT = 7055;
	public const int WT_STDEDHTEXT = 7055;
	public const int WT_STDEDAFIC = 7055;
	public const int WT_STDEDAFIT = 7055;
	public const int WT_STDEDASIT = 7055;
	public const int WT_STDEDASUT = 7055;
	public const int WT_STDEDASDI = 7055;
	public const int WT_STDEDABYAMT = 7060;
	public const int WT_STDEDABYPER = 7060;
	public const int WT_STDEDBFIC = 7055;
	public const int WT_STDEDBFIT = 7055;
	public const int WT_STDEDBSIT = 7055;
	public const int WT_STDEDBSUT = 7055;
	public const int WT_STDEDBSDI = 7055;
	public const int WT_STDEDBBYAMT = 7060;
	public const int WT_STDEDBBYPER = 7060;
	public const int WT_STDEDCFIC = 7055;
	public const int WT_STDEDCFIT = 7055;
	public const int WT_STDEDCSIT = 7055;
	public const int WT_STDEDCSUT = 7055;
	public const int WT_STDEDCSDI = 7055;
	public const int WT_STDEDCBYAMT = 7060;
	public const int WT_STDEDCBYPER = 7060;
	public const int WT_STDEDDFIC = 7055;
	public const int WT_STDEDDFIT = 7055;
	public const int WT_STDEDDSIT = 7055;
	public const int WT_STDEDDSUT = 7055;
	public const int WT_STDEDDSDI = 7055;
	public const int WT_STDEDDBYAMT = 7060;
	public const int WT_STDEDDBYPER = 7060;
	public const int WT_STDEDEFIC = 7055;
	public const int WT_STDEDEFIT = 7055;
	public const int WT_STDEDESIT = 7055;
	public const int WT_STDEDESUT = 7055;
	public const int WT_STDEDESDI = 7055;
	public const int WT_STDEDEBYAMT = 7060;
	public const int WT_STDEDEBYPER = 7060;
	public const int WT_STDEDFFIC = 7055;
	public const int WT_STDEDFFIT = 7055;
	public const int WT_STDEDFSIT = 7055;
	public const int WT_STDEDFSUT = 7055;
	public const int WT_STDEDFSDI = 7055;
	public const int WT_STDEDFBYAMT = 7060;
	public const int WT_STDEDFBYPER = 7060;
	public const int WT_STDEDGFIC = 7055;
	public const int WT_STDEDGFIT = 7055;
	public const int WT_STDEDGSIT = 7055;
	public const int WT_STDEDGSUT = 7055;
	public const int WT_STDEDGSDI = 7055;
	public const int WT_STDEDGBYAMT = 7060;
	public const int WT_STDEDGBYPER = 7060;
	public const int WT_STDEDHFIC = 7055;
	public const int WT_STDEDHFIT = 7055;
	public const int WT_STDEDHSIT = 7055;
	public const int WT_STDEDHSUT = 7055;
	public const int WT_STDEDHSDI = 7055;
	public const int WT_STDEDHBYAMT = 7060;
	public const int WT_STDEDHBYPER = 7060;
	public const int WT_STDEDIFIC = 7055;
	public const int WT_STDEDIFIT = 7055;
	public const int WT_STDEDISIT = 7055;
	public const int WT_STDEDISUT = 7055;
	public const int WT_STDEDISDI = 7055;
	public const int WT_STDEDIBYAMT = 7060;
	public const int WT_STDEDIBYPER = 7060;
	public const int WT_STDEDJFIC = 7055;
	public const int WT_STDEDJFIT = 7055;
	public const int WT_STDEDJSIT = 7055;
	public const int WT_STDEDJSUT = 7055;
	public const int WT_STDEDJSDI = 7055;
	public const int WT_STDEDJBYAMT = 7060;
	public const int WT_STDEDJBYPER = 7060;
	/// <summary>
	/// 7070, 7075, 7085 and 7095 interleave with S_tab_Payroll_entitle at 7065 and
	/// S_tab_UDE_printopt at 7090, so numbers in the 7050 to 7095 span belong to both prefixes.
	/// </summary>
	public const int WT_STWORKHRNUM = 7070;
	public const int WT_STENTLCNT = 7075;
	public const int WT_STPAYREMIT = 7085;
	public const int WT_STUDEOPT = 7095;
	/// <summary>
	/// WT_STPROFIT, WT_STMARKUP and WT_STMARGIN share 6505, and WT_STWHICHKEY, WT_STITEMKEY and
	/// WT_STDESCRKEY share 6510.
	/// </summary>
	public const int WT_STPROFIT = 6505;
	public const int WT_STMARKUP = 6505;
	public const int WT_STMARGIN = 6505;
	public const int WT_STWHICHKEY = 6510;
	public const int WT_STITEMKEY = 6510;
	public const int WT_STDESCRKEY = 6510;
	/// <summary>
	/// This is a separate identifier from WT_STDEDESDI (7055) and holds its own value 6515.
	/// </summary>
	public const int WT_STDEDESDI_INV = 6515;
	public const int WT_STFORGNPRC = 6520;
	/// <summary>
	/// Four names share 6555 and the next three share 6560, so the distribution entries reduce to
	/// two numbers.
	/// </summary>
	public const int WT_STPRDIST = 6555;
	public const int WT_STPRAMOUNT = 6555;
	public const int WT_STPRPERCENT = 6555;
	public const int WT_STPRHOURS = 6555;
	public const int WT_STGLDIST = 6560;
	public const int WT_STGLAMOUNT = 6560;
	public const int WT_STGLPERCENT = 6560;
	public const int WT_STPJBUDGET = 6565;
	public const int WT_STPJBUDGETPRDS = 6570;
	public const int WT_STWARNDIST = 6575;
	public const int WT_STTABPROJ = 6580;
	public const int WT_STUSEPROJ = 6585;
	public const int WT_STINVCOMMENT = 6705;
	public const int WT_STORDERCOMMENT = 6710;
	public const int WT_STQUOTECOMMENT = 6715;
	public const int WT_STDATES = 6716;
	public const int WT_STFORMLIST = 6755;
	public const int WT_STFORMMSG = 6760;
	public const int WT_STFORM_PDF = 6765;
	/// <summary>
	/// The WT_STNEXT values are not ordered: 6605, 6608, 6615, 6625, four at 3298, then 6610, 6620
	/// and 6627. The four at 3298 equal S_tab_forms.
	/// </summary>
	public const int WT_STNEXTINV = 6605;
	public const int WT_STNEXTDIRDEP = 6608;
	public const int WT_STNEXTPO = 6615;
	public const int WT_STNEXTSO = 6625;
	public const int WT_STNEXTCHK = 3298;
	public const int WT_STNEXTAPCHK = 3298;
	public const int WT_STNEXTAPCHK2 = 3298;
	public const int WT_STNEXTPRCHK = 3298;
	public const int WT_STNEXTRCPT = 6610;
	public const int WT_STNEXTDEPOSIT = 6620;
	public const int WT_STNEXTTIMESLIP = 6627;
	/// <summary>
	/// The confirmation values run 6630, 6640, 6650, 6655, then 6635, 6645 and 6647, so they
	/// interleave rather than ascend.
	/// </summary>
	public const int WT_STCONFINV = 6630;
	public const int WT_STCONFPO = 6640;
	public const int WT_STCONFOE = 6650;
	public const int WT_STCONFQT = 6655;
	public const int WT_STCONFCHK = 6635;
	public const int WT_STCONFRCPT = 6645;
	public const int WT_STCONFTIMESLIP = 6647;
	/// <summary>
	/// WT_STNAMEQT and WT_STNAMETIMESLIP below both hold 6690.
	/// </summary>
	public const int WT_STNAMEINV = 6660;
	public const int WT_STNAMEPO = 6670;
	public const int WT_STNAMEOE = 6680;
	public const int WT_STNAMEQT = 6690;
	public const int WT_STNAMECHK = 6665;
	public const int WT_STNAMERCPT = 6675;
	public const int WT_STNAMESTMT = 6685;
	public const int WT_STNAMETIMESLIP = 6690;
	public const int WT_STVERFYINV = 6720;
	public const int WT_STVERFYQT = 6725;
	public const int WT_STVERFYRCPT = 6730;
	public const int WT_STVERFYDEPOSIT = 6735;
	public const int WT_STVERFYPO = 6740;
	public const int WT_STVERFYCHK = 6745;
	public const int WT_STVERFYTIMESLIP = 6750;
	/// <summary>
	/// The batch values run 6778 to 6820; 6805 equals WT_STGSTRATE1 and 6820 equals
	/// WT_STSTATETAX_CAN, so two batch names share numbers with tax names.
	/// </summary>
	public const int WT_STBATCHINV = 6778;
	public const int WT_STBATCHQT = 6787;
	public const int WT_STBATCHOE = 6792;
	public const int WT_STBATCHRCPT = 6795;
	public const int WT_STBATCHSTMT = 6800;
	public const int WT_STBATCHDEPOSIT = 6805;
	public const int WT_STBATCHPO = 6812;
	public const int WT_STBATCHCHK = 6817;
	public const int WT_STBATCHTIMESLIP = 6820;
	/// <summary>
	/// WT_ST_NEXTDSLIP at 6910 equals WT_STCASHDATE, while WT_STVERFYDSLIP, WT_STCONFDSLIP and
	/// WT_STBATCHDSLIP take 6911 to 6913.
	/// </summary>
	public const int WT_STCHKDUPINV = 6900;
	public const int WT_STCHKDUPRCPT = 6903;
	public const int WT_ST_NEXTDSLIP = 6910;
	public const int WT_STVERFYDSLIP = 6911;
	public const int WT_STCONFDSLIP = 6912;
	public const int WT_STBATCHDSLIP = 6913;
	/// <summary>
	/// Both names equal S_tab_internet at 3315.
	/// </summary>
	public const int WT_INTBROWSER_ST = 3315;
	public const int WT_INTBROWSER = 3315;
	/// <summary>
	/// The WT_PO values start at 7305 but are not ordered; 7330 is held three times (WT_PODEF,
	/// WT_PODEFBUT, WT_POEMAILDEFBUT) and 7325 twice (WT_POBROBUT, WT_POEMAILBROBUT).
	/// </summary>
	public const int WT_POPRNTER = 7305;
	public const int WT_POSETUP = 7310;
	public const int WT_REPORTSETTINGS = 7332;
	public const int WT_POFONT = 7335;
	public const int WT_POSIZE = 7340;
	public const int WT_POTOP = 7345;
	public const int WT_POLEFT = 7350;
	public const int WT_POSHOWFILTERED = 7352;
	public const int WT_POSHOWPRINTON = 7355;
	public const int WT_POSHOWMYRPTNAME = 7356;
	public const int WT_POFORMLENGTH = 7315;
	public const int WT_PODEF = 7330;
	public const int WT_POBROBUT = 7325;
	public const int WT_PODEFBUT = 7330;
	public const int WT_POEMAILFORM = 7320;
	public const int WT_POEMAILBROBUT = 7325;
	public const int WT_POEMAILDEFBUT = 7330;
	public const int WT_POLABHGT = 7360;
	public const int WT_POLABWDT = 7365;
	public const int WT_POLABNUMX = 7370;
	public const int WT_POSHOWSUBTOTAL = 7375;
	public const int WT_POTRACKNUM = 7376;
	public const int WT_POLESSTHAN = 7377;
	public const int WT_POONHAND = 7378;
	/// <summary>
	/// Every name from here through WT_CJADJALLOC, 53 in all, is 3205. No other name in the class
	/// takes 3205, which lies just above S_c_transwindow at 3200.
	/// </summary>
	public const int WT_CJGENALLOC = 3205;
	public const int WT_CJGENCOMMENT = 3205;
	public const int WT_CJBRECDEPNO = 3205;
	public const int WT_CJBRECCOMM = 3205;
	public const int WT_CJPURITEM = 3205;
	public const int WT_CJPURRECD = 3205;
	public const int WT_CJPURORDER = 3205;
	public const int WT_CJPURBACKORDER = 3205;
	public const int WT_CJPURUNIT = 3205;
	public const int WT_CJPURDESC = 3205;
	public const int WT_CJPURPRICE = 3205;
	public const int WT_CJPURACCOUNT = 3205;
	public const int WT_CJPURALLOC = 3205;
	public const int WT_CJPURDUTYAMT = 3205;
	public const int WT_CJPURDUTYPER = 3205;
	public const int WT_CJPURTAXCODE = 3205;
	public const int WT_CJPURTAXAMT = 3205;
	public const int WT_CJPAYDISCAVAIL = 3205;
	public const int WT_CJPAYDISCTAKEN = 3205;
	public const int WT_CJPAYMISCDESC = 3205;
	public const int WT_CJPAYMISCTAXCODE = 3205;
	public const int WT_CJPAYMISCTAXAMT = 3205;
	public const int WT_CJPAYMISCALLOC = 3205;
	public const int WT_CJSALITEM = 3205;
	public const int WT_CJSALRECD = 3205;
	public const int WT_CJSALORDER = 3205;
	public const int WT_CJSALBACKORDER = 3205;
	public const int WT_CJSALUNIT = 3205;
	public const int WT_CJSALDESC = 3205;
	public const int WT_CJSALPRICE = 3205;
	public const int WT_CJSALACCOUNT = 3205;
	public const int WT_CJSALTAXCODE = 3205;
	public const int WT_CJSALALLOC = 3205;
	public const int WT_CJTIMEDESC = 3205;
	public const int WT_CJTIMEAMT = 3205;
	public const int WT_CJTIMEPAYTIME = 3205;
	public const int WT_CJTIMEPAYRATE = 3205;
	public const int WT_CJTIMEPAYSTAT = 3205;
	public const int WT_CJTIMEALLOC = 3205;
	public const int WT_CJRECDISCAVAIL = 3205;
	public const int WT_CJRECDISCTAKEN = 3205;
	public const int WT_CJPRLPRINT = 3205;
	public const int WT_CJPRLALLOC = 3205;
	public const int WT_CJPRLTIPS = 3205;
	public const int WT_CJPRLBEN = 3205;
	public const int WT_CJITEMUNIT = 3205;
	public const int WT_CJITEMDESC = 3205;
	public const int WT_CJITEMCOST = 3205;
	public const int WT_CJADJUNIT = 3205;
	public const int WT_CJADJDESC = 3205;
	public const int WT_CJADJCOST = 3205;
	public const int WT_CJADJACCT = 3205;
	public const int WT_CJADJALLOC = 3205;
	/// <summary>
	/// 2625 and the AW_ values 2650 to 2690 in steps of 10 sit between M_v_payinteg at 2610 and
	/// S_Payroll_Link at 2720.
	/// </summary>
	public const int H_HW_account_grp_class = 2625;
	public const int AW_ASSET_CLASS = 2650;
	public const int AW_LIABI_CLASS = 2660;
	public const int AW_EQUIT_CLASS = 2670;
	public const int AW_EXPEN_CLASS = 2680;
	public const int AW_REVEN_CLASS = 2690;
	/// <summary>
	/// For each letter A to J the same seven values repeat: TAX 6435, TAXQ 6470, EI 6471, CPPQPP
	/// 6472, EHT 6473, QHSF 6474, VACATION 6475. For example WT_STDEDFEHT equals WT_STDEDBEHT at
	/// 6473.
	/// </summary>
	public const int WT_STDEDUCATAX = 6435;
	public const int WT_STDEDATAXQ = 6470;
	public const int WT_STDEDAEI = 6471;
	public const int WT_STDEDACPPQPP = 6472;
	public const int WT_STDEDAEHT = 6473;
	public const int WT_STDEDAQHSF = 6474;
	public const int WT_STDEDAVACATION = 6475;
	public const int WT_STDEDUCBTAX = 6435;
	public const int WT_STDEDBTAXQ = 6470;
	public const int WT_STDEDBEI = 6471;
	public const int WT_STDEDBCPPQPP = 6472;
	public const int WT_STDEDBEHT = 6473;
	public const int WT_STDEDBQHSF = 6474;
	public const int WT_STDEDBVACATION = 6475;
	public const int WT_STDEDUCCTAX = 6435;
	public const int WT_STDEDCTAXQ = 6470;
	public const int WT_STDEDCEI = 6471;
	public const int WT_STDEDCCPPQPP = 6472;
	public const int WT_STDEDCEHT = 6473;
	public const int WT_STDEDCQHSF = 6474;
	public const int WT_STDEDCVACATION = 6475;
	public const int WT_STDEDUCDTAX = 6435;
	public const int WT_STDEDDTAXQ = 6470;
	public const int WT_STDEDDEI = 6471;
	public const int WT_STDEDDCPPQPP = 6472;
	public const int WT_STDEDDEHT = 6473;
	public const int WT_STDEDDQHSF = 6474;
	public const int WT_STDEDDVACATION = 6475;
	public const int WT_STDEDUCETAX = 6435;
	public const int WT_STDEDETAXQ = 6470;
	public const int WT_STDEDEEI = 6471;
	public const int WT_STDEDECPPQPP = 6472;
	public const int WT_STDEDEEHT = 6473;
	public const int WT_STDEDEQHSF = 6474;
	public const int WT_STDEDEVACATION = 6475;
	public const int WT_STDEDUCFTAX = 6435;
	public const int WT_STDEDFTAXQ = 6470;
	public const int WT_STDEDFEI = 6471;
	public const int WT_STDEDFCPPQPP = 6472;
	public const int WT_STDEDFEHT = 6473;
	public const int WT_STDEDFQHSF = 6474;
	public const int WT_STDEDFVACATION = 6475;
	public const int WT_STDEDUCGTAX = 6435;
	public const int WT_STDEDGTAXQ = 6470;
	public const int WT_STDEDGEI = 6471;
	public const int WT_STDEDGCPPQPP = 6472;
	public const int WT_STDEDGEHT = 6473;
	public const int WT_STDEDGQHSF = 6474;
	public const int WT_STDEDGVACATION = 6475;
	public const int WT_STDEDUCHTAX = 6435;
	public const int WT_STDEDHTAXQ = 6470;
	public const int WT_STDEDHEI = 6471;
	public const int WT_STDEDHCPPQPP = 6472;
	public const int WT_STDEDHEHT = 6473;
	public const int WT_STDEDHQHSF = 6474;
	public const int WT_STDEDHVACATION = 6475;
	public const int WT_STDEDUCITAX = 6435;
	public const int WT_STDEDITAXQ = 6470;
	public const int WT_STDEDIEI = 6471;
	public const int WT_STDEDICPPQPP = 6472;
	public const int WT_STDEDIEHT = 6473;
	public const int WT_STDEDIQHSF = 6474;
	public const int WT_STDEDIVACATION = 6475;
	public const int WT_STDEDUCJTAX = 6435;
	public const int WT_STDEDJTAXQ = 6470;
	public const int WT_STDEDJEI = 6471;
	public const int WT_STDEDJCPPQPP = 6472;
	public const int WT_STDEDJEHT = 6473;
	public const int WT_STDEDJQHSF = 6474;
	public const int WT_STDEDJVACATION = 6475;
	/// <summary>
	/// 6476 and 6477 follow directly after the 6470 to 6475 per-letter values.
	/// </summary>
	public const int WT_STDEINCOMES_CNT = 6476;
	public const int WT_STDEDUCTIONS_CNT = 6477;
	/// <summary>
	/// Every name from here through WT_STOVT2INSHRS, 96 in all, is 6480, so none of these names can
	/// be told apart by value.
	/// </summary>
	public const int WT_STINCAGETTAX = 6480;
	public const int WT_STINCBGETTAX = 6480;
	public const int WT_STINCCGETTAX = 6480;
	public const int WT_STINCDGETTAX = 6480;
	public const int WT_STINCEGETTAX = 6480;
	public const int WT_STREGGETTAX = 6480;
	public const int WT_STOVT1GETTAX = 6480;
	public const int WT_STOVT2GETTAX = 6480;
	public const int WT_STINCATAXQUE = 6480;
	public const int WT_STINCBTAXQUE = 6480;
	public const int WT_STINCCTAXQUE = 6480;
	public const int WT_STINCDTAXQUE = 6480;
	public const int WT_STINCETAXQUE = 6480;
	public const int WT_STREGTAXQUE = 6480;
	public const int WT_STOVT1TAXQUE = 6480;
	public const int WT_STOVT2TAXQUE = 6480;
	public const int WT_STINCAEI = 6480;
	public const int WT_STINCBEI = 6480;
	public const int WT_STINCCEI = 6480;
	public const int WT_STINCDEI = 6480;
	public const int WT_STINCEEI = 6480;
	public const int WT_STREGEI = 6480;
	public const int WT_STOVT1EI = 6480;
	public const int WT_STOVT2EI = 6480;
	public const int WT_STINCACPPQPP = 6480;
	public const int WT_STINCBCPPQPP = 6480;
	public const int WT_STINCCCPPQPP = 6480;
	public const int WT_STINCDCPPQPP = 6480;
	public const int WT_STINCECPPQPP = 6480;
	public const int WT_STREGCPPQPP = 6480;
	public const int WT_STOVT1CPPQPP = 6480;
	public const int WT_STOVT2CPPQPP = 6480;
	public const int WT_STINCAEHT = 6480;
	public const int WT_STINCBEHT = 6480;
	public const int WT_STINCCEHT = 6480;
	public const int WT_STINCDEHT = 6480;
	public const int WT_STINCEEHT = 6480;
	public const int WT_STREGEHT = 6480;
	public const int WT_STOVT1EHT = 6480;
	public const int WT_STOVT2EHT = 6480;
	public const int WT_STINCAQHSF = 6480;
	public const int WT_STINCBQHSF = 6480;
	public const int WT_STINCCQHSF = 6480;
	public const int WT_STINCDQHSF = 6480;
	public const int WT_STINCEQHSF = 6480;
	public const int WT_STREGQHSF = 6480;
	public const int WT_STOVT1QHSF = 6480;
	public const int WT_STOVT2QHSF = 6480;
	public const int WT_STINCAVACATION = 6480;
	public const int WT_STINCBVACATION = 6480;
	public const int WT_STINCCVACATION = 6480;
	public const int WT_STINCDVACATION = 6480;
	public const int WT_STINCEVACATION = 6480;
	public const int WT_STREGVACATION = 6480;
	public const int WT_STOVT1VACATION = 6480;
	public const int WT_STOVT2VACATION = 6480;
	public const int WT_STINCATAXBOX = 6480;
	public const int WT_STINCBTAXBOX = 6480;
	public const int WT_STINCCTAXBOX = 6480;
	public const int WT_STINCDTAXBOX = 6480;
	public const int WT_STINCETAXBOX = 6480;
	public const int WT_STREGTAXBOX = 6480;
	public const int WT_STOVT1TAXBOX = 6480;
	public const int WT_STOVT2TAXBOX = 6480;
	public const int WT_STINCATAX = 6480;
	public const int WT_STINCBTAX = 6480;
	public const int WT_STINCCTAX = 6480;
	public const int WT_STINCDTAX = 6480;
	public const int WT_STINCETAX = 6480;
	public const int WT_STREGTAX = 6480;
	public const int WT_STOVT1TAX = 6480;
	public const int WT_STOVT2TAX = 6480;
	public const int WT_STINCBENEFIT = 6480;
	public const int WT_TAXBENEFIT = 6480;
	public const int WT_TAXQBENEFIT = 6480;
	public const int WT_EIBENEFIT = 6480;
	public const int WT_CPPQPPBENEFIT = 6480;
	public const int WT_EHTBENEFIT = 6480;
	public const int WT_QHSFBENEFIT = 6480;
	public const int WT_VACBENEFIT = 6480;
	public const int WT_STINCBENEFITQ = 6480;
	public const int WT_TAXBENEFITQ = 6480;
	public const int WT_TAXQBENEFITQ = 6480;
	public const int WT_EIBENEFITQ = 6480;
	public const int WT_CPPQPPBENEFITQ = 6480;
	public const int WT_EHTBENEFITQ = 6480;
	public const int WT_QHSFBENEFITQ = 6480;
	public const int WT_VACBENEFITQ = 6480;
	public const int WT_STINCAINSHRS = 6480;
	public const int WT_STINCBINSHRS = 6480;
	public const int WT_STINCCINSHRS = 6480;
	public const int WT_STINCDINSHRS = 6480;
	public const int WT_STINCEINSHRS = 6480;
	public const int WT_STREGINSHRS = 6480;
	public const int WT_STOVT1INSHRS = 6480;
	public const int WT_STOVT2INSHRS = 6480;
	/// <summary>
	/// The USE_ values step by 100 from 100 to 1600 and reuse numbers held by other prefixes, for
	/// example USE_Constr_Contract at 300 equals L_projects and USE_Medical_Dental at 800 equals
	/// J_payroll.
	/// </summary>
	public const int USE_Accommodation = 100;
	public const int USE_Agriculture = 200;
	public const int USE_Constr_Contract = 300;
	public const int USE_Educ_Serv = 400;
	public const int USE_Entertainment = 500;
	public const int USE_Food_Beverage = 600;
	public const int USE_Manuf_Indust = 700;
	public const int USE_Medical_Dental = 800;
	public const int USE_Non_Profit = 900;
	public const int USE_Other = 1000;
	public const int USE_Personal_Serv = 1100;
	public const int USE_Prof_Serv = 1200;
	public const int USE_Real_Estate = 1300;
	public const int USE_Retail = 1400;
	public const int USE_Service = 1500;
	public const int USE_Transportation = 1600;
	/// <summary>
	/// The SERV_ values step by 100 from 100 to 1900 but skip 700 and 900, and they overlap USE_
	/// and other prefixes just as USE_ does.
	/// </summary>
	public const int SERV_SimplyCARE = 100;
	public const int SERV_Phone = 200;
	public const int SERV_WebStore = 300;
	public const int SERV_SAPro = 400;
	public const int SERV_Payroll = 500;
	public const int SERV_DirectDeposit = 600;
	public const int SERV_DataBackup = 800;
	public const int SERV_RemoteAccess = 1000;
	public const int SERV_CCServices = 1100;
	public const int SERV_TechSupport = 1200;
	public const int SERV_Forms = 1300;
	public const int SERV_Consultant = 1400;
	public const int SERV_HelpAndSupport = 1500;
	public const int SERV_SAPre = 1600;
	public const int SERV_Training = 1700;
	public const int SERV_ACT = 1800;
	public const int SERV_Upgrade = 1900;
//	Tabbed dialog help section
	public const int TABHELP_Enter_balances = 10100;
	public const int TABHELP_Modify_account = 10200;
	public const int TABHELP_Setup_departments = 10300;
	public const int TABHELP_Print_accounts = 10400;
	public const int TABHELP_Print_fin_reports = 10500;
	public const int TABHELP_Transfer_funds = 10600;
	public const int TABHELP_Prep_bankrec = 10700;
	public const int TABHELP_Setup_consolidation = 10800;
	public const int TABHELP_Enter_hist_inv_pmt = 11100;
	public const int TABHELP_Create_vendor = 11200;
	public const int TABHELP_Enter_purchase = 11300;
	public const int TABHELP_PO2invoice = 11400;
	public const int TABHELP_Enter_PO = 11500;
	public const int TABHELP_Enter_PQ = 11550;
	public const int TABHELP_Print_cheque = 11600;
	public const int TABHELP_Return_item = 11700;
	/// <summary>
	/// 2230 equals M_deposit, and TABHELP_Cust_prepay below reuses M_custdeposit's 2235, so both
	/// leave the TABHELP_ blocks.
	/// </summary>
	public const int TABHELP_Vend_prepay = 2230;
	public const int TABHELP_Make_vend_inact = 11900;
	public const int TABHELP_Enter_histinv_recpt = 12100;
	public const int TABHELP_Create_customer = 12200;
	public const int TABHELP_Make_sale = 12300;
	public const int TABHELP_Convert2invoice = 12400;
	public const int TABHELP_Enter_SO = 12500;
	public const int TABHELP_Enter_SQ = 12550;
	public const int TABHELP_Cust_prepay = 2235;
	public const int TABHELP_Preferred_price = 12700;
	public const int TABHELP_Enter_refund = 12800;
	/// <summary>
	/// Equals TABHELP_Make_vend_inact at 11900, so the two names share a value across the 11100 and
	/// 12100 blocks.
	/// </summary>
	public const int TABHELP_Make_cust_inactive = 11900;
	public const int TABHELP_Enter_hist_deds = 13100;
	public const int TABHELP_Create_employee = 13200;
	public const int TABHELP_Paychq = 13300;
	public const int TABHELP_Print_gov_forms = 13400;
	public const int TABHELP_Payadvances = 13500;
	public const int TABHELP_Vacation = 13600;
	public const int TABHELP_Record_empl_dept = 13700;
	public const int TABHELP_Enter_onhand_inventory = 14100;
	public const int TABHELP_Create_inventory = 14200;
	public const int TABHELP_Change_prices = 14300;
	public const int TABHELP_Bill_of_materials = 14400;
	public const int TABHELP_Enter_invadjust = 14500;
	public const int TABHELP_Create_project = 15100;
	public const int TABHELP_Acct_allocate = 15200;
	public const int TABHELP_Alloc_trans = 15300;
	public const int TABHELP_List_projects = 15400;
	public const int TABHELP_Enter_timeslip = 16100;
	/// <summary>
	/// 930 and 935 repeat TS_ACTSEL, M_time and M_time_pay, outside the TABHELP_ blocks.
	/// </summary>
	public const int TABHELP_Bill_timeslip = 930;
	public const int TABHELP_Paytime = 935;
	/// <summary>
	/// 55000 and 55100 are the largest values in the class.
	/// </summary>
	public const int TABHELP_CustomizeMyBus = 55000;
	public const int TABHELP_Pro_Premiem_Only = 55100;
	/// <summary>
	/// The only negative constant in the class, so a sign test separates it from every other value
	/// here.
	/// </summary>
	public const int TABHELP_Tips = -1; // -1 default to that there is no online video/tips available
	/// <summary>
	/// 3 is held by no other name in the class.
	/// </summary>
	public const int WZ_NEWCOMPANY_HELP = 3;
// Company creation wizard help
	public const int WZ_NEWDB0_HELLO = 20100;
	public const int WZ_NEWDB0_SETUPOPT = 20200;
	public const int WZ_NEWDB_NEEDASSISTANCE = 20300;
	public const int WZ_NEWDB1_HOW = 20400;
	public const int WZ_NEWDB1_HOW_PAY = 20500;
	public const int WZ_NEWDB3_SIMPLY = 20600;
	public const int WZ_NEWDB3_QUICKENQIF = 20700;
	public const int WZ_NEWDB3_QBIIF_PAY = 20800;
	public const int WZ_NEWDB3_MYOB_PAY = 20900;
	public const int WZ_NEWDB2A_STARTER = 21100;
	public const int WZ_NEWDB_COMPANYTYPE = 21200;
	public const int WZ_NEWDB_COMPANYTYPE_PAY = 21300;
	public const int WZ_NEWDB5_CANNAM = 21400;
	public const int WZ_NEWDB5_USNAM = 21500;
	public const int WZ_NEWDB3_FNAME = 21600;
	public const int WZ_NEWDB4_CALENDAR_SPAY = 21700;
	public const int WZ_NEWDB4_FISCAL = 21800;
	public const int WZ_NEWDB2B_STARTER = 21900;
	public const int WZ_NEWDB2C_STARTER = 22100;
	public const int WZ_NEWDB2E_STARTER = 22200;
	public const int WZ_NEWDB2EA_STARTER_INTL = 22300;
	public const int WZ_NEWDB2EA_STARTER = 22400;
	public const int WZ_NEWDB_USEDEPT = 22500;
	public const int WZ_NEWDB2F_STARTER = 22600;
	public const int WZ_NEWDB2F_STARTER_US = 22700;
	public const int WZ_NEWDB5B_USEPAY = 22800;
	public const int WZ_NEWDB6A_TERMINOLOGY = 22900;
	public const int WZ_NEWDB6_USEBUS = 23100;
	public const int WZ_NEWDB7_GSTEMPNUMS = 23200;
	public const int WZ_NEWDB7_FEDSTATEID = 23300;
	public const int WZ_NEWDB12_HIDEMODULES = 23400;
	public const int WZ_NEWDB9_PRSERVICES = 23500;
	public const int WZ_NEWDB9_PRDEFINCS = 23600;
	public const int WZ_NEWDB9_PRDEFDEDS = 23700;
	public const int WZ_NEWDB9_PRDEFUDEXPENT = 23800;
	public const int WZ_NEWDB10_OTHDEF = 23900;
	public const int WZ_NEWDB10_USOTHDEF = 24100;
	public const int WZ_NEWDB11_PRINTSET = 24200;
	public const int WZ_NEWDB13_USEIT = 24300;
	public const int WZ_NEWDB14_USECASH = 24400;
	public const int WZ_NEWDB15_USEBUDGET = 24500;
	public const int WZ_NEWDB15A_USEPROJBUDGET = 24600;
	public const int WZ_NEWDB16_USEBANKREC = 24700;
	public const int WZ_NEWDB_TAXSETTAX = 24800;
	public const int WZ_NEWDB_TAXRATE = 24900;
	public const int WZ_NEWDB18_PAYROLL = 25100;
	public const int WZ_NEWDB30_FORMS_PAY = 25200;
	public const int WZ_NEWDB30_FORMS = 25300;
	public const int WZ_NEWDB_WHATSNEXT = 25400;
	public const int WZ_NEWDB35_FINISH = 25500;
//    Company File import Wizard
	public const int WZ_NEWDB3_QBIIF = 25600;
	public const int WZ_NEWDB3_MYOB = 25700;
	public const int WZ_NEWDB3_QUICKENQIF_PAY = 25750;
//  Database Conversion
	public const int CON_UpdateAcctRelationship = 25800;
	public const int WT_DS_ADDCHEQUE = 25900;
	public const int WT_DS_ADDCASH = 26000;
	public const int WT_DS_FORM = 26100;
	public const int H_depositslip = 26200;
//  Form Designer Help
	public const int FD_FormDesigner = 26300;
	public const int FD_FormDesigner_Col = 26310;
	public const int H_acctmap_conv = 26400;
	public const int S_clearDSlip = 26500;
	//Serialization
	public const int H_HowToEnterSerialNumber = 27111;
	public const int H_EnterSerialNumberWin = 27112;
	public const int H_SelectSerialNumberWin = 27113;
	public const int H_AssignSerialNumberWin = 27114;
	public const int H_AssAndSelectSerialNumber = 27117;
	public const int H_CreateSerialNumberWin = 27122;
//  help for data conversion error
	public const int H_exp_findfile = 8000;
	public const int H_exp_badfile = 8001;
	public const int H_imp_badfile = 8002;
	public const int H_imp_badver = 8003;
	public const int M_import_ledrec = 8004;
	public const int H_ContactSimply = 8080;
	public const int H_RemitTax = 8081;
	/// <summary>
	/// Each H_expinteg_ and H_impinteg_ name copies an existing value: H_expinteg_1 to H_expinteg_3
	/// equal M_exportJE, H_exp_findfile and H_exp_badfile; H_impinteg_1 to H_impinteg_3 equal
	/// M_import_ledrec, H_imp_badfile and H_imp_badver; the fourth and fifth of each are 1.
	/// </summary>
	public const int H_expinteg_1 = 1338;
	public const int H_expinteg_2 = 8000;
	public const int H_expinteg_3 = 8001;
	public const int H_expinteg_4 = 1;
	public const int H_expinteg_5 = 1;
	public const int H_impinteg_1 = 8004;
	public const int H_impinteg_2 = 8002;
	public const int H_impinteg_3 = 8003;
	public const int H_impinteg_4 = 1;
	public const int H_impinteg_5 = 1;
	/// <summary>
	/// 8020 to 8022 follow H_ContactSimply and H_RemitTax at 8080 and 8081 in declaration order,
	/// though lower in value.
	/// </summary>
	public const int H_busperf = 8020;
//  Database Connversion Wizard
	public const int H_DBConvWiz = 8021;
//  Import Wizard
	public const int H_NewFileWiz = 8022;
	public const int H_AdjPur_CreditNoteCreate = 27100;
	public const int H_AdjPur_TransDateTooEarly = 27101;
	public const int H_AdjSal_CreditNoteCreate = 27110;
	/// <summary>
	/// The H_HW_ values cover every number from 1010 to 1038 and then 1040, except H_HW_setupusers,
	/// which takes 2731; 1039 is held by no name.
	/// </summary>
	public const int H_HW_pmt_disc = 1010;
	public const int H_HW_foreign_vendor = 1011;
	public const int H_HW_pre_pmt = 1012;
	public const int H_HW_recur_pmt = 1013;
	public const int H_HW_set_customer = 1014;
	public const int H_HW_deposit = 1015;
	public const int H_HW_remit_saletax = 1016;
	public const int H_HW_customize_saleform = 1017;
	public const int H_HW_history_data = 1018;
	public const int H_HW_create_acctcopy = 1019;
	public const int H_HW_customize_companyform = 1020;
	public const int H_HW_create_department = 1021;
	public const int H_HW_open_acctcpy = 1022;
	public const int H_HW_paycheque = 1023;
	public const int H_HW_payroll_remit = 1024;
	public const int H_HW_linked_account = 1025;
	public const int H_HW_foreign_currencies = 1026;
	public const int H_HW_direct_deposit = 1027;
	/// <summary>
	/// 2731 sits next to S_Project_Link at 2730, far from the 1010 to 1040 run of the names around
	/// it.
	/// </summary>
	public const int H_HW_setupusers = 2731;
	public const int H_HW_set_invent_service = 1028;
	public const int H_HW_mod_item_price = 1029;
	public const int H_HW_mod_price_list = 1030;
	public const int H_HW_allow_negatives = 1031;
	public const int H_HW_import_price_list = 1032;
	public const int H_HW_set_packingslip = 1033;
	public const int H_HW_set_invent_locations = 1034;
	public const int H_HW_set_invent_category = 1035;
//Projects
	public const int H_HW_create_proj_budget = 1036;
	public const int H_HW_allocate_proj_amt = 1037;
	public const int H_HW_create_detail_proj_budget = 1038;
	public const int S_Project_Link = 2730;
	public const int H_rptcen_project = 27157;
	public const int H_HW_add_shortcut = 1040;
//  special section for SimpleGreen
	public const int H_SG_LandingPage = 1060;
	public const int H_SG_Modules = 1061;
	public const int H_SG_AccountTypes = 1062;
	public const int H_SG_BalanceAPAR = 1063;
	public const int H_SG_BalanceDRCR = 1064;
	public const int H_SG_ARNotEqual = 1065;
	public const int H_SG_APNotEqual = 1066;
// pop up for advanced reporting
	public const int H_AdvancedReporting = 3164;
	public const int SPS_CreditCardInfo = 3167;
	public const int SPS_WhatIsThisLink = 3168;
	public const int SPS_CreditCardProcess = 3169;
//    ----------------------------- Serialization --------------------------------------------------------
	public const int ALRT_H_SNUMINWIN_AlreadyInUse = 9067;
	public const int ALRT_H_SNUM_AlreadySelected = 9068;
	public const int ALRT_H_SNUM_AlreadyInUseForItem = 9069;
	public const int ALRT_H_SNUM_NotAvailable = 9070;
	public const int ALRT_H_SNUM_ClearItemNotInStock = 9071;
	public const int ALRT_H_SNUM_ClearItemAlreadyInStock = 9072;
	public const int ALRT_H_SNUM_AdjustItemNotInStock = 9073;
	public const int ALRT_H_SNUM_AdjustItemAlreadyInStock = 9074;
	public const int ALRT_H_SNUM_NegativeOpeningQuantity = 9080;
	public const int ALRT_H_SNUM_FractionalOpeningQuantity = 9081;
	public const int ALRT_H_SNUM_RemoveSerializedUnits = 9082;
	public const int ALRT_H_SNUM_TurnOffSerializationOnLed = 9079;
	public const int ALRT_H_SNUM_UnitFractionalRelationship = 9083;

	/// <summary>
	/// 9085 to 9095 are consecutive and ascend, so a new entry here needs a number at 9096 or
	/// above, below ALRT_Connection_Manager at 9100.
	/// </summary>
	public const int ALRT_H_SNUM_CannotBuild = 9085;
	public const int ALRT_H_SNUM_PosBomNotEnoughComps = 9086;
	public const int ALRT_H_SNUM_NegBomNotEnoughComps = 9087;
	public const int ALRT_H_SNUM_PosBomTooManyComps = 9088;
	public const int ALRT_H_SNUM_NegBomTooManyComps = 9089;
	public const int ALRT_H_SNUM_PosBomCannotRmvComps = 9090;
	public const int ALRT_H_SNUM_NegBomCannotRmvComps = 9091;
	public const int ALRT_H_SNUM_BomCompFractional = 9092;
	public const int ALRT_H_SNUM_NegBomNotEnoughCompsPost = 9093;
	public const int ALRT_H_DISSEM_CompAlreadyInStock = 9094;
	public const int ALRT_H_SNUM_CompInAssembly = 9095;
	public const int ALRT_Connection_Manager = 9100;
	public const int ALRT_H_SNUM_AUDITSTAMP_CONFLICT = 9102;
//  Help for QB conversion
	public const int H_QBConv_vista = 17000;
	public const int H_QBConv_what_convert = 17001;
	public const int H_QBConv_after_convert = 17002;
	public const int H_QBConv_wizard_btn = 17003;
	public const int H_QBConv_date_format = 17004;
	public const int H_QBConv_loading_fail = 17005;
	public const int H_QBConv_newComp_fail = 17006;
	public const int H_QBConv_nocovert_toBasic = 17007;
	public const int H_QBConv_wizard_error = 17009;


	/// <summary>
	/// 9057, 9065 and 9066 fill gaps in the 9050 to 9063 run declared earlier, and 9075 to 9078
	/// fill the gap left in the 9067 to 9083 serialization run above.
	/// </summary>
	public const int ALRT_H_DUPSNUM = 9057;
	public const int ALRT_H_SNUM_CannotReversePurInvoice = 9075;
	public const int ALRT_H_SNUM_CannotReverseSalInvoice = 9076;
	public const int ALRT_H_SNUM_TurnOnSerialization = 9077;
	public const int ALRT_H_SNUM_TurnOffSerialization = 9078;
	public const int ALRT_H_PriorSerialization = 9065;
	public const int ALRT_UsedNextAvailNum = 9066;
	


}

}
