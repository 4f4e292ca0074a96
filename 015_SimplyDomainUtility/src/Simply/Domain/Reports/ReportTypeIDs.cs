/*
 * Holds named integer report type ids and a static mapper, GetReportTypeIdFromReportId, that turns
 * a report id into one of those type ids. The mapper is a single switch with three kinds of arm: a
 * declared constant returns itself, extra literal ids with no constant of their own are folded
 * onto a constant (382 returns DepositSlipReport, 381), and anything else falls to the default and
 * returns 0. The grouping comments do not bound the values, so a new constant needs its own case
 * or it will map to 0.
 */
namespace Simply.Domain.Reports
{
    /// <summary>
    /// This class provides a comprehensive list of report type ids. Some possibly are not used in Simply Accounting.
    /// In AP/AR/Projects many of these shouldn't be used since there are certain settings that the reporting structure
    /// depends upon.
    /// If a report didn't have a specific reportTypeId but had it's own reportId column then the reportId column was
    /// given a new negative value and the autonumber was incremented to the next value past it.
    /// </summary>
    public class ReportTypeIDs
    {
        //----------------------------------------------------------------------------
        // AP (250)
        //----------------------------------------------------------------------------
        public const int    VendorAged		= 248;
        /// <summary>
        /// Id 323 also returns CustomerAged, 252.
        /// </summary>
        public const int    CustomerAged	= 252;
        /// <summary>
        /// Id 324 also returns VendorOverdue; its case sits in a later block of the switch rather
        /// than beside 322 and 323.
        /// </summary>
        public const int    VendorOverdue	= 249;
        public const int    CustomerOverdue	= 253;
        /// <summary>
        /// Id 342 also returns PendOrderByVendor, 251.
        /// </summary>
        public const int    PendOrderByVendor	= 251;
        /// <summary>
        /// Id 343 also returns PendOrderByCustomer, 255.
        /// </summary>
        public const int    PendOrderByCustomer	= 255;
        /// <summary>
        /// The mapper folds 367 onto this value, so both 366 and 367 return 366.
        /// </summary>
        public const int    PendPurOrderByInvItem =366;
        /// <summary>
        /// Likewise 368 and 369 both return 368.
        /// </summary>
        public const int    PendSalOrderByInvItem = 368;
        /// <summary>
        /// Id 327 also returns VendorPurch, 250.
        /// </summary>
        public const int	VendorPurch		= 250;
        /// <summary>
        /// Id 326 also returns CustomerSale, 254.
        /// </summary>
        public const int	CustomerSale	= 254;
	
        /// <summary>
        /// The five grouped-list ids run consecutively from 355 to 359; the switch matches them by
        /// literal, and each returns its own value.
        /// </summary>
        public const int	GroupedListVend	= 355;
        public const int	GroupedListCust	= 356;
        public const int	GroupedListEmp	= 357;
        public const int	GroupedListInvt	= 358;
        public const int	GroupedListProj	= 359;
	    public const int	ChequeLog		= 312;
        public const int	GLReport		= 244;
        public const int BankAcctTransReport = 412;
    
        /// <summary>
        /// Id 333 also returns CdnEmployee, 259.
        /// </summary>
        public const int    CdnEmployee     = 259;
        /// <summary>
        /// Id 395 also returns JobCategory, 394.
        /// </summary>
        public const int    JobCategory     = 394;
        /// <summary>
        /// Id 334 also returns USEmployee, 260.
        /// </summary>
        public const int	USEmployee	    = 260;
	    /// <summary>
	    /// Fourteen more ids, 424 through 437, are stacked on the same arm and all return 410.
	    /// </summary>
	    public const int    RecurrTransReport = 410;
	    /// <summary>
	    /// Id 403 also returns SaleJobCatReport, 402.
	    /// </summary>
	    public const int    SaleJobCatReport = 402;
        /// <summary>
        /// Ids 399, 400 and 401 also return 398.
        /// </summary>
        public const int    SaleSalespersonReport = 398;

	    public const int REGLReport = 290;
	    public const int UREGLReport = 291;
	    public const int DirectDepositLog = 346;

	    //---------------------------------------------
	    //	Day Books 227 - 236
	    //---------------------------------------------
	    public const int JourEntriesAll	    	=      	227;
	    public const int JourEntriesGeneral	    =      	228;
	    public const int JourEntriesAcctRec		=      229;
	    /// <summary>
	    /// 407 lies outside the 227–236 range named in the heading above; the mapper still returns
	    /// it unchanged.
	    /// </summary>
	    public const int JourEntriesDepositSlip		=      407;
	    public const int JourEntriesPurchases	=      230;
	    public const int JourEntriesPayments	=      231;
	    public const int JourEntriesSales	    =      232;
	    public const int JourEntriesReceipts	=	    233;
	    public const int JourEntriesPayroll	    = 234;
	    public const int JourEntriesItemAssembly	= 	235;
	    public const int JourEntriesInventAdj       = 236;
	    //-----------------------------------------------
	    // Online Banking 246 - 247
	    //-----------------------------------------------
	    public const int ImpOnlineTrans         = 246;
	    /// <summary>
	    /// Ids 442 and 443 share the switch arm for 247 and return 247.
	    /// </summary>
	    public const int OnlineAcctStatments    = 247;
	    //-----------------------------------------
	    // EXPENSE FORMS
	    //-----------------------------------------
	    public const int DedExpReport           = 375;
	    /// <summary>
	    /// Id 361 also returns RemittanceReport, 360.
	    /// </summary>
	    public const int RemittanceReport       =  360;
	    //---------------------------------------------
	    // Financial  - 240 - 243
	    //---------------------------------------------
	    public const int     IncomeStateReport        	=     241; // Profit and Loss Statement
	    public const int     GMIncomeStateReport		=     319; // Grouped Margin Income Statement from AP11
	    public const int     BalanceSheetReport		=     240;
	    public const int     TrialBalanceReport		=     242;
	    public const int     CashFlowProjReport		=     243;

	    public const int MultiPeriodBSReport        = 297;
	    public const int MultiPeriodISReport        = 298;
	    public const int MultiPeriodTBReport        = 299;

	    //-------------------------------------------
	    //		Inventory Reports 267 - 271
	    //-------------------------------------------
	    public const int     InvtTransactionReport	    =    270;
	    /// <summary>
	    /// Id 329 also returns 269.
	    /// </summary>
	    public const int     InvtSalesReport	        =    269;
	    /// <summary>
	    /// Id 320 also returns 267.
	    /// </summary>
	    public const int     InvtSynopReport		        =    267;
	    /// <summary>
	    /// Id 321 also returns 268.
	    /// </summary>
	    public const int     InvtStatReport		        =    268;
	    /// <summary>
	    /// 354 falls outside the 267–271 range in the heading; the switch lists it as a literal
	    /// that returns itself.
	    /// </summary>
	    public const int     InvtQtyReport                =    354;

	// constants for departmental reports - these have been added in a
	// descriptive and more reusable format.
	    public const int	        DepartmentalBSReport        = 391;
	    public const int	        DepartmentalISReport        = 392;
	    public const int	        DepartmentalTBReport        = 393;
	    public const int	        ConsolidatedBSReport        = 388;
	    public const int	        ConsolidatedISReport        = 389;
	    public const int	        ConsolidatedTBReport        = 390;
	    public const int	        BudgetReport	            = 383;
	    public const int	        InvtFIFOCost                = 440;

	    public const int StatementCashFlowReport            = 289;

	    public const int     InvSerialNumReport             = 441;
	    /// <summary>
	    /// Id 445 shares the arm for 444 and returns 444.
	    /// </summary>
	    public const int    ProjectHoursByEmployees         = 444;

	/// <summary>
	/// Id 330 also returns 271.
	/// </summary>
	public const int ProjectIncomeReport                    = 271;
	/// <summary>
	/// Id 331 also returns 272.
	/// </summary>
	public const int ProjectAllocationReport                = 272;
	public const int AcctRecReport                          = 318;
	public const int AcctRecTransReport                     = 245;
    /// <summary>
    /// AR DEPOSIT SLIP
    /// </summary>
    public const int DepositSlipReport                      = 381;
    
	//---- dynamic allocation reports
	    public const int    ProductAnalysisReport			=   362;
	    /// <summary>
	    /// Id 365 also returns 364.
	    /// </summary>
	    public const int    CustomerAnalysisReport			=   364;

	// default project reports
        public const int UnallocatedProjectAmounts			=   274;
	/// <summary>
	/// Id 344 also returns 257.
	/// </summary>
	public const int TaxReport				=   257;
	// This is a forecast report for projects
        public const int ForecastReport				= 	379;
        /// <summary>
        /// Id 422 also returns 273.
        /// </summary>
        public const int ProjectActualBudget                    = 	273;
	/// <summary>
	/// Id 423 also returns 409.
	/// </summary>
	public const int ProjectBudgetPeriod			=  	409;  // 5.10 ENGL

	// new from aqw files
        public const int PIERReport				= 446;
        /// <summary>
        /// Both 380 and 447 appear in the switch as literals and return their own constants.
        /// </summary>
        public const int SalesSynopsisReport			= 380;
        public const int SalesReceiptsReport                    = 447;
	// NOT SET UP AS A REPORT YET     
        public const int TimeBillingEmpPayroll			=  314; // only one that's a report
        public const int TimeBillingActPayroll		=  315; // REMOVED IN PROJECTS 7	
        public const int TimeBillingIncPayroll		=  316; // REMOVED IN PROJECTS 7 	

    public const int TimeBillingCustomer			=  292;
	public const int TimeBillingEmployee			=  293;
	public const int TimeBillingActivity			=  294;
	public const int TimeSheetReport              = 313;

    // Price Lists
    public const int PriceListsReport                       = 348;

    // Core print report list
    public const int ChartOfAccountsReport                  = 221;
    public const int AccountListReport                      = 300;
    public const int VendorListReport                       = 222;
    public const int CustomerListReport                     = 223;
    public const int EmployeeListReport                     = 224;
    public const int InventoryListReport                    = 225;
    public const int ProjectListReport                      = 226;

    /// <summary>
    /// Id 385 also returns 384.
    /// </summary>
    public const int TimeSlipAllocByEmp                     = 384;
    /// <summary>
    /// Id 387 also returns 386.
    /// </summary>
    public const int TimeSlipAllocByPrj                     = 386;

    //---------------------------------
    // US EXPENSE and JOB CODE forms
    //---------------------------------
    public const int USDedExpReport                         = 377;
    /// <summary>
    /// 396 returns itself through its own literal case, separate from the JobCategory arm that
    /// takes 394 and 395.
    /// </summary>
    public const int USJobCatReport                         = 396;

    //------Historical Trial Balance----
    public const int HistTrialBalanceReport                 = 421;

    // No reports or proc support in Sage 50 for these
    public const int UnpaidPurchaseReport                   = 238;
    public const int UnpaidSalesReport                      = 239;

        /**
         * Use this method to map an id from the reportIDS class to a REPORT_TYPE value
         * This is useful after you have obtained the ID from the autonumber from a
         * SELECT INSERTID to a listreport type class.  You could of course not specify a REPORT_TYPE
         * value if you just set it in the listreport type class from the ReportIDS constants
         * Result:  A new value
         * @param reportId
         *            The reportId from the reportIDS class
         */
        public static int GetReportTypeIdFromReportId(int reportId) 
        {
		    // Every declared constant appears as a case label, so looking up a constant gives back
		    // that constant. Stacked labels that end in one return give several ids the same
		    // result. C# requires all labels to be distinct, so reordering the cases changes no
		    // mapping.
		    switch (reportId) 
            {
			    //---------------------------------------------
			    //	Day Books 227 - 236
			    //---------------------------------------------
			    case JourEntriesAll		:
                    return	JourEntriesAll;
			
			    case JourEntriesGeneral	:
                    return	JourEntriesGeneral;
			
			    case JourEntriesAcctRec	:
                    return	JourEntriesAcctRec;
			
                case DepositSlipReport:
                    return DepositSlipReport;
				
                // No constant holds 382, so it is written as a literal; without this arm 382 would
                // reach the default and return 0.
                case 382:
					return DepositSlipReport;

			    case JourEntriesPurchases :
				    return	JourEntriesPurchases;
			
			    case JourEntriesPayments :
				    return	JourEntriesPayments;
			
			    case JourEntriesSales	:
				    return	JourEntriesSales;
			
			    case JourEntriesReceipts:
				    return	JourEntriesReceipts;
			
			    case JourEntriesPayroll :
				    return	JourEntriesPayroll;

			    case TaxReport :
				    return	TaxReport;
			
                // Canadian calls it federal income tax, only one IRS report style for both
			    case 344:
				    return	TaxReport;
			    
			    case JourEntriesItemAssembly	:
				    return	JourEntriesItemAssembly;
			    
			    case JourEntriesInventAdj	:
				    return	JourEntriesInventAdj;
				
                case JourEntriesDepositSlip:
                    return JourEntriesDepositSlip;

			    //---------------------------------------------
			    //	GL
			    //---------------------------------------------
    			
			    case GLReport :
				    return	GLReport;

			    //-----------------------------------------------
			    // Online Banking 246 - 247
			    //-----------------------------------------------
			    case ImpOnlineTrans	:
				    return	ImpOnlineTrans;
			
			    case OnlineAcctStatments :	
			    case 442:
			    case 443:
				    return	OnlineAcctStatments;	

			    //---------------------------------------------
			    //	AP 248 - 255
			    //---------------------------------------------
			    // these are reports
			
			    case VendorAged	:
				    return	VendorAged;
			
			    case VendorOverdue:
				    return	VendorOverdue;
			
			    case VendorPurch :
				    return	VendorPurch;
			
			    case PendOrderByVendor:
				    return	PendOrderByVendor;
			
			    case CustomerAged :
				    return	CustomerAged;
			
			    case CustomerOverdue :
				    return	CustomerOverdue;
			
			    case CustomerSale :
				    return	CustomerSale;
			
			    case PendOrderByCustomer:
				    return	PendOrderByCustomer;
			
			    // these reports share the same manager but aren't aged or overdue print outs
			    case 322:
				    return  VendorAged;
			    case 323:
				    return CustomerAged;
			    case 325:
				    return CustomerOverdue;
			
			    //----------------------------------------------
			    // Banking 290 - 291
			    //----------------------------------------------
			
			    case REGLReport:
				    return	REGLReport;
			
			    case UREGLReport:
				    return  UREGLReport;
			
			    //---------------------------------------------
			    //	AR 318 
			    //---------------------------------------------

			    case ReportTypeIDs.AcctRecReport:
                // The ReportTypeIDs prefix names the same constant the unqualified cases use; this
                // arm gathers 318 with the literals 332 and 414.
                case 332:
                case 414:
				    return	ReportTypeIDs.AcctRecReport;
					
			    //----------------------------------------------
			    // AR/AP Transactions 245
			    //----------------------------------------------
			    case AcctRecTransReport :
				    return	AcctRecTransReport;
			
			    //---------------------------------------------
			    //	T & B 292 - 294, 313 - 316
			    //----------------------------------------------
			
			    // expense and hours summaries
			    case TimeBillingCustomer :
				    return	TimeBillingCustomer;
			
			    case TimeBillingEmployee :
				    return	TimeBillingEmployee;
			
			    case TimeBillingActivity :
				    return	TimeBillingActivity;
			
			    case ChequeLog	:
				    return	ChequeLog;
			
			    case TimeSheetReport :
				    return 	TimeSheetReport;
			
			    // payroll deduction reports along these same lines

			    case TimeBillingEmpPayroll :
				    return	TimeBillingEmpPayroll;
			
			    case TimeBillingActPayroll :
				    return	TimeBillingActPayroll;
			
			    case TimeBillingIncPayroll :
				    return	TimeBillingIncPayroll;
			
			    // WE PROBABLY SHOULDN'T FIT THESE IN WITH THE REST
			    //----------------------------------------------
			    // This isn't the same as #2 below for some reason!!!
			    //----------------------------------------------
				
			    case 324:
				    return	VendorOverdue;
			    
			    case 326:
				    return CustomerSale;
			    
			    case 327:
				    return	VendorPurch;
			
			    //----------------------------------------------
			    // Time and Billing 335 - 341
			    //----------------------------------------------
			
			    case 335:
				    return	TimeBillingCustomer;
			    
			    case 336:
				    return	TimeBillingEmployee;
			    
			    case 337:
				    return	TimeBillingActivity;
			    
			    case 338:
				    return	TimeBillingEmpPayroll;
			    
			    case 339:
				    return	TimeBillingActPayroll;
			    
			    case 340:
				    return	TimeBillingIncPayroll;
			    
			    case 341:
				    return	TimeSheetReport;
				
			    // AP/AR support
			    case 342:
				    return	PendOrderByVendor;
			    
			    case 343:
				    return	PendOrderByCustomer;

                case PriceListsReport:
                    return PriceListsReport;

                case ChartOfAccountsReport :
				    return	ChartOfAccountsReport;
				
			    case AccountListReport:
				    return AccountListReport;
				
			    case USDedExpReport:
			    case 378:
				    return USDedExpReport;
			    case 376:
			    case DedExpReport:
				    return DedExpReport;
				
			    // These five list reports share one arm that returns reportId itself, which gives
			    // the same result as returning each constant by name.
			    case VendorListReport :
			    case CustomerListReport :
			    case EmployeeListReport :
			    case InventoryListReport :
			    case ProjectListReport :
				    return	reportId;
				
			    // 355 - 359 are equal to the GroupedList constants, so these cases return their
			    // own value.
			    case 355:
				    return GroupedListVend;
			    case 356:
				    return GroupedListCust;
			    case 357:
				    return GroupedListEmp;
			    case 358:
				    return GroupedListInvt;
			    case 359:
				    return GroupedListProj;
				
			    // 440 sits between the pending-order cases only by placement and returns itself,
			    // InvtFIFOCost.
			    case 366:
				    return PendPurOrderByInvItem;
                case 440:
                    return InvtFIFOCost;
			    case 367:
				    return PendPurOrderByInvItem;
			    case 368:
				    return PendSalOrderByInvItem;
			    case 369:
				    return PendSalOrderByInvItem;			
				    
			    case 384:
			    case 385:
				    return TimeSlipAllocByEmp;
			    case 386:
			    case 387:
				    return TimeSlipAllocByPrj;
				
			    case 398:
			    case 399:
			    case 400:
			    case 401:
				    return SaleSalespersonReport;
				
			    case 402: 
			    case 403:
				    return SaleJobCatReport;
			    case 410:
			    case 424:
			    case 425:
			    case 426:
			    case 427:
			    case 428:
			    case 429:
			    case 430:
			    case 431:
			    case 432:
			    case 433:
			    case 434:
			    case 435:
			    case 436:
			    case 437:
				    return RecurrTransReport;
			    case 412:
				    return BankAcctTransReport;

				    // this and 259 share the same print method
			    case 333:
			    case CdnEmployee:
				    return CdnEmployee;
			    case USEmployee:
			    case 334:
				    return USEmployee;
				
			    case DirectDepositLog:
				    return DirectDepositLog;
				
                case JobCategory:
                    return JobCategory;
                case 395:
                    return JobCategory;
				
			    case 396:
				    return USJobCatReport;
			    case 361:
			    case RemittanceReport:
				    return RemittanceReport;

                // Literal ids fold onto the financial statements here: 416, 417 and 439 give 240,
                // 418 gives 319, 420 gives 242, and 415 gives 243. 241 and 289 map only to
                // themselves.
                case 416:
                case 417:
                case 439:
                case BalanceSheetReport:
                    return BalanceSheetReport;
                case 418:
                case GMIncomeStateReport:
                    return GMIncomeStateReport;
			    case IncomeStateReport:
				    return IncomeStateReport;
                case 420:
                case TrialBalanceReport:
                    return TrialBalanceReport;

                case HistTrialBalanceReport:
                    return HistTrialBalanceReport;

                case StatementCashFlowReport:
                    return StatementCashFlowReport;
                case 415:
			    case CashFlowProjReport:
				    return CashFlowProjReport;
				
                case UnallocatedProjectAmounts:
                    return UnallocatedProjectAmounts;
                case 422:
                case ProjectActualBudget:
                    return ProjectActualBudget;
                case 423:
                case ProjectBudgetPeriod:
                    return ProjectBudgetPeriod;
                case 330:
                case ProjectIncomeReport:
                    return ProjectIncomeReport;
                case 331:
                case ProjectAllocationReport:
                    return ProjectAllocationReport;
                case ForecastReport:
                case 438:
                    return ForecastReport;

                case 238:
                    return UnpaidPurchaseReport;
                case 239:
                    return UnpaidSalesReport;

                case 380:
                    return SalesSynopsisReport;
                case 447:
                    return SalesReceiptsReport;

                case 363:
                case ProductAnalysisReport:
                    return ProductAnalysisReport;
                case 365:
                case CustomerAnalysisReport:
                    return CustomerAnalysisReport;
				
                case MultiPeriodBSReport:
				    return MultiPeriodBSReport;
                case MultiPeriodISReport:
				    return MultiPeriodISReport;
                case MultiPeriodTBReport:
				    return MultiPeriodTBReport;
				
                case 329:
                case InvtSalesReport:
				    return InvtSalesReport;
                case 328:
                case InvtTransactionReport:
				    return InvtTransactionReport;
                case 320:
                case InvtSynopReport:
				    return InvtSynopReport;
                case 321:
                case InvtStatReport:
				    return InvtStatReport;
                case 354:
				    return InvtQtyReport;
				
                case 391:
				    return DepartmentalBSReport;	
                case 392:
				    return DepartmentalISReport;
                case 393:
				    return DepartmentalTBReport;
		
                case 388:
				    return ConsolidatedBSReport;	
                case 389:
				    return ConsolidatedISReport;
                case 390:
				    return ConsolidatedTBReport;

                case 383:
                    return BudgetReport;

                case 441:
                    return InvSerialNumReport;

                case 445 :
                case ProjectHoursByEmployees:
                    return ProjectHoursByEmployees;

                case 446:
                    return PIERReport;

			    // 0 differs from every declared constant, so a 0 result means the id is not
			    // recognised.
			    default:
				    return 0;
            }
        }
    }
}
