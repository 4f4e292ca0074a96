/*
 * Keeps a per-user list of the four most recently viewed report types, stored in the
 * RecentViewRpt1 to RecentViewRpt4 fields of UserPreference2. A value of 0 in a slot marks it as
 * empty. UpdateRecentViewReports moves the current report type to the front of the list.
 * ValidateRecentViewReports removes every entry that the current user has no right to view. Both
 * run their work through TransactionManager.DoTransaction and, when it succeeds, reload the user's
 * preferences through SADataSync. GetReportTitle and CheckUserReportRight both switch on the same
 * numeric report type held in m_rptType.
 */
using System.Collections;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Domain.Reports;
using Simply.Domain.Reports.Support;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.InteropToLegacy;

namespace Simply.Domain.HomeWindows.Reports
{
	public class RecentViewReportDataModel
	{
		/// <summary>
		/// The report type that every operation here acts on. The default constructor sets it to 0,
		/// which GetReportTitle maps to its default title and which CheckUserReportRight allows.
		/// </summary>
		private int m_rptType;
		private ReportSecurityUtil m_rptSecurityUtil;

		public RecentViewReportDataModel()
		{
			m_rptType = 0;
			// Each instance gets its own ReportSecurityUtil, and CheckUserReportRight reads its
			// permission properties.
			m_rptSecurityUtil = new ReportSecurityUtil();
		}	
		
		public RecentViewReportDataModel(int rptType)
		{
			m_rptType = rptType;
			m_rptSecurityUtil = new ReportSecurityUtil();
		}		
		/// <summary>
		/// The setter lets one instance be pointed at different report types in turn, which is how
		/// Validate checks each of the four slots.
		/// </summary>
		public int ReportType
		{
			get{return m_rptType;}
			set{m_rptType = value;}
		}
		
		public ReportSecurityUtil ReportSecurityUtil
		{
			get{return m_rptSecurityUtil;}
		}		
		
		/// <summary>
		/// Runs SaveRecentViewReports inside a transaction. Only when the transaction returns true
		/// are the user preferences reloaded, with true as the second argument;
		/// ValidateRecentViewReports passes false instead. If the transaction reports failure, the
		/// method returns false and skips the reload.
		/// </summary>
		public bool UpdateRecentViewReports()
		{
			if (SimplySystem.Instance.TransactionManager.DoTransaction(new BoolTransactionMethod(this.SaveRecentViewReports)))
			{
				SADataSync.ReloadSNUserPref(User.Instance.ID, true);
				return true;
			}
			return false;
		}

		public bool ValidateRecentViewReports()
		{
			// Runs Validate inside a transaction and reloads the preferences with false only when
			// the transaction succeeds.
			if (SimplySystem.Instance.TransactionManager.DoTransaction(new BoolTransactionMethod(this.Validate)))
			{
				SADataSync.ReloadSNUserPref(User.Instance.ID, false);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Does a linear search for m_rptType in at most the first four entries. On a match it
		/// returns true and idx holds the position. If the type is not found, idx ends equal to the
		/// search limit. On an empty list it returns false at once and leaves idx untouched.
		/// Example: in [5, 7, 9, 11], type 9 gives true with idx 2, and type 3 gives false with idx
		/// 4.
		/// </summary>
		private bool FindNdxByRptType(ArrayList rptList, ref int idx)
		{
			int lastIdx = rptList.Count;
			bool bExist = false;
			if (lastIdx==0)
				return false;
			else if (lastIdx>4)
				lastIdx = 4;
			
			// idx is reset here, so the value the caller passes in only matters for the empty-list
			// return above.
			idx = 0;
			while (idx<lastIdx)
			{
				if (((int)rptList[idx])==m_rptType)
				{
					bExist = true;
					break;
				}
				idx++;	
			}
			return bExist;
		}

		/// <summary>
		/// Makes m_rptType the first entry while keeping the list at four items. Example: [5, 7, 9,
		/// 11] with type 9 becomes [9, 5, 7, 11]. With type 3, the last entry 11 is dropped first,
		/// giving [3, 5, 7, 9].
		/// </summary>
		private void AddOneRecentViewReportAtFront(ref ArrayList rptList)
		{
			int idx = 0;
			if (FindNdxByRptType(rptList, ref idx))
			{
				//Move report from some location (idx) to top of the list unless it is already in the first one
				if (idx!=0)
				{
					rptList.RemoveAt(idx);
					rptList.Insert(0, m_rptType);
				}
			}
			else
			{
				//Remove the old one in the last place if list has 4 reports already
				if (rptList.Count==4)
				{
					// Dropping the oldest entry before inserting keeps the count at four, so the
					// caller can read indexes 0 to 3.
					rptList.RemoveAt(3);
				}
				rptList.Insert(0, m_rptType);
			}
		}
		
		/// <summary>
		/// Transaction body used by UpdateRecentViewReports. It returns true on every path, whether
		/// or not anything was saved.
		/// </summary>
		private bool SaveRecentViewReports()
		{
			//Do nothing if new report type is same as the old one in the 1st place
			if (UserPreference2.Instance.RecentViewRpt1==m_rptType)
				return true;
			
			// The list is built from all four slots, including empty ones with value 0. It
			// therefore always starts with exactly four items, and AddOneRecentViewReportAtFront
			// keeps it at four.
			ArrayList rptList = new ArrayList();

			// Slots are added in order 1 to 4, so index 0 is the most recent report and index 3
			// the oldest.
			rptList.AddRange(new int[]{UserPreference2.Instance.RecentViewRpt1, 
										  UserPreference2.Instance.RecentViewRpt2,
										  UserPreference2.Instance.RecentViewRpt3,
										  UserPreference2.Instance.RecentViewRpt4});
			
			// If the slots already hold duplicates, only the first occurrence of m_rptType is
			// moved. The list is passed by ref, but the method only changes the same ArrayList in
			// place.
			AddOneRecentViewReportAtFront(ref rptList);
			
			//Save the settings back to DB
			UserPreference2.Instance.RecentViewRpt1 = (int)rptList[0];
			// The four slots are written back in list order even when only their order changed,
			// and Save is called once after all four are set.
			UserPreference2.Instance.RecentViewRpt2 = (int)rptList[1];
			UserPreference2.Instance.RecentViewRpt3 = (int)rptList[2];
			UserPreference2.Instance.RecentViewRpt4 = (int)rptList[3];
			UserPreference2.Instance.Save();
			
			return true;
		}
		
		/// <summary>
		/// Removes the first occurrence of m_rptType among the first four entries and appends 0 so
		/// the list stays four items long. If the type is absent, the list is left unchanged.
		/// Example: [5, 7, 9, 11] with type 7 becomes [5, 9, 11, 0]. With type 11, the last slot is
		/// simply set to 0.
		/// </summary>
		private void RemoveFromRecentViewReports(ref ArrayList rptList)
		{
			int idx = 0;
			if (FindNdxByRptType(rptList, ref idx))
			{
				//Remove the report and leave an empty entry in the last place
				if (idx==3)
					rptList[3] = 0;
				else
				{
					// Removing the entry shifts the later entries up by one, and inserting at
					// index 3 restores the fourth, empty slot.
					rptList.RemoveAt(idx);
					rptList.Insert(3, 0);
				}
			}

		}		
		
		/// <summary>
		/// Returns the title for a report by type passed
		/// </summary>
		public string GetReportTitle()
		{
			// Several report types share one title; for example, 252 and 323 both give
			// REPORT_CUST. Most titles come from the net_ReportType string section. Some come from
			// TerminologyBridge and one from the RptCenter section. Any type without a case,
			// including 0, gets the REPORT_NULL string.
			switch (m_rptType)
			{
			case 412:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_BANKTRANS"); 
			case 240:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_BS");
			case 241:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_IS");
			case 417:
			case 439:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_IS_COMP");
			case 319:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_GMIS");
			case 242:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_TB");
			case 289:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_SCF");
			case 243:
			case 415:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_SF");
			case 244:
				// TerminologyBridge.Create() is called afresh on each lookup that uses it, rather
				// than being kept in a field.
				return TerminologyBridge.Create().SC_GeneralLedgerName;
			case 312:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_CHQLOG"); 
			case 290:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_REGL");
			case 291:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_UREGL");
			case 297:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_MPBS");
			case 298:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_MPIS");
			case 299:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_MPTB"); 
			case 379:
			case 438:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_FORECAST"); 
			case 391:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_DEPTBS");
			case 392:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_DEPTIS");
			case 393:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_DEPTTB");
			case 248:
			case 322:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_VEND"); 
			case 249:
			case 324:
				return TerminologyBridge.Create().ReportTitleAPAgedText; 
			case 251:
			case 342:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_VENDPOVENDOR");
			case 366:
			case 367:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_VENDPOINVENT");
			case 368:
			case 369:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_SOINVENT");
			case 252:
			case 323:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_CUST");
			case 253:
			case 325:
				return TerminologyBridge.Create().ReportTitleARAgedText; 
			case 255:
			case 343:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_SOCUST"); 
			case 257:
			case 344:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_CDTAX");
			case 259:
			case 333:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_EMPLOYEE");
			case 394:
			case 395:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_CDJOB");
			case 360:
			case 361:
				return SimplyLanguage.Instance.GetString("net_ReportType","REPORT_REMITSUM");
			case 446:
				return SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_PIER");
			case 375:
			case 376:
			case 377:
			case 378:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_CDDEDEXPSUM"); 
			case 260:
			case 334:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_EMPLOYEE");
			case 396:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_CDJOB");
			case 267:
			case 320:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_INVENT");
			case 440:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_INVFIFOCOST");
			case 441:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_INVSNUM");
			case 354:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_INVENTQTY");
			case 268:
			case 321:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_INVSTAT"); 
			case 269:
			case 329:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_INVSALE"); 
			case 270:
			case 328:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_INVACT"); 
			case 271:
			case 330:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_JOBS");
			case 272:
			case 331:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_JOBSALLOCATION");
			case 444:
			case 445:
				return SimplyLanguage.Instance.GetString("NET_ReportType", "REPORT_JOBSHOURSBYEMP");
			case 409:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_JOBSBGTPRD"); 
			case 274:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_JOBSUNALLOCATE"); 
			case 273:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_JOBSBGTCOMP"); 
			case 292:
			case 335:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_TIMECUST"); 
			case 293:
			case 336:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_TIMEEMP"); 
			case 294:
			case 337:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_TIMEACT"); 
			case 313:
			case 341:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_TIMESHT"); 
			case 314:
			case 338:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_TIMEEMP_PRL"); 
			case 315:
			case 339:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_TIMEACT_PRL"); 
			case 316:
			case 340:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_TIMEINC_PRL"); 
			case 384:
			case 385:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_TSALLO_EMP"); 
			case 386:
			case 387:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_TSALLO_PRJ"); 
			case 221:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_DISP_GEN"); 
			case 222:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_DISP_VEN"); 
			case 223:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_DISP_CEN"); 
			case 224:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_DISP_MEN"); 
			case 225:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_DISP_INV"); 
			case 226:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_DISP_JEN"); 
			case 355:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_GROUP_VEN"); 
			case 356:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_GROUP_CEN"); 
			case 357:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_GROUP_MEN"); 
			case 358:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_GROUP_INV"); 
			case 359:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_GROUP_JEN"); 
			case 300:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_DISP_GEN_FLDS"); 
			case 227:
				return TerminologyBridge.Create().ReportTitleALLText;
			case 228:
				return TerminologyBridge.Create().ReportTitleGNJText;
			case 229:
				return TerminologyBridge.Create().ReportTitleBRJText;
			case 407:
				return TerminologyBridge.Create().ReportTitleDSLIPText;
			case 230:
				return TerminologyBridge.Create().ReportTitlePUJText;
			case 231:
				return TerminologyBridge.Create().ReportTitlePYJText;
			case 232:
				return TerminologyBridge.Create().ReportTitleSLJText;
			case 233:
				return TerminologyBridge.Create().ReportTitleRCJText;
			case 234:
				return TerminologyBridge.Create().ReportTitlePRJText;
			case 235:
				// The title for 235 depends on VersionFactoryDomain's BOMandItemAssemblyVisible
				// flag: the BOM title when it is true, the item-assembly title otherwise.
				if (VersionFactoryDomain.Instance.BOMandItemAssemblyVisible)
					return TerminologyBridge.Create().ReportTitleBOMText;
				else
					return TerminologyBridge.Create().ReportTitleITMASSEMText;
			case 236:
				return TerminologyBridge.Create().ReportTitleINVADJText;
			case 238:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_UNPAID_PUJ"); 
			case 239:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_UNPAID_SLJ");
			case 348:
				return SimplyLanguage.Instance.GetString("net_ReportType","REPORT_PRICELISTS");
			case 250:
			case 327:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_VENDPURCH");
			case 254:
			case 326:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_CUSTSALE");
			case 318:
			case 332:
			case 414:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_ACCTREC");
			case 245:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_BRD");
			case 381:
			case 382:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_DS"); 
			case 246:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_BSTMT"); 
			case 247:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_STMTDWN"); 
			case 346:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_ELEC_TRANSFER_LOG");
			case 383:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_BUDGET");
			case 402:
			case 403:
				return SimplyLanguage.Instance.GetString("net_ReportType","REPORT_SALJOBCATSUM");
			case 398:
			case 399:
			case 400:
			case 401:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_SALESPERSONSUM_SALITM");
			case 364:
			case 365:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_ANALYSIS_CUSTOMER");
			case 362:
			case 363:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_ANALYSIS_PRODUCT");
			case 380:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_CUST_SALESSYN");
			case 447:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_CUST_SALESRCPT");
			case 388:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_SUBBS");
			case 389:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_SUBIS");
			case 390:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_SUBTB");
			case 410:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_RCENT");
			default:
				return SimplyLanguage.Instance.GetString("net_ReportType", "REPORT_NULL");
			}
		}
				
		/// <summary>
		/// Maps the report type to a single ReportSecurityUtil permission flag, with related report
		/// types sharing a flag. Any type without a case returns true. Validate therefore never
		/// removes such a type, and 0 is also allowed, although Validate skips 0 before calling
		/// here.
		/// </summary>
		private bool CheckUserReportRight()
		{
			switch (m_rptType) 
			{
			case 221:
			case 300:
				return m_rptSecurityUtil.AccountListEnabled;
			case 222:
			case 355:
				return m_rptSecurityUtil.VendorListEnabled;
			case 223:			
			case 356:
				return m_rptSecurityUtil.CustomerListEnabled;			
			case 224:		
			case 357:
				return m_rptSecurityUtil.EmployeeListEnabled;
			case 225:
			case 358:
				return m_rptSecurityUtil.InventListEnabled;
			case 231:
				return m_rptSecurityUtil.PaymentEntriesEnabled;
			case 233:
				return m_rptSecurityUtil.ReceiptEntriesEnabled;
			case 407:
				return m_rptSecurityUtil.DSEntriesEnabled;
			case 229:
				return m_rptSecurityUtil.BankRecEntriesEnabled;
			case 234:
				return m_rptSecurityUtil.PayrollEntriesEnabled;
			case 235:
				return m_rptSecurityUtil.AssemblyEntriesEnabled;
			case 236:
				return m_rptSecurityUtil.InventAdjEntriesEnabled;
			case 240:
			case 416:
				return m_rptSecurityUtil.BalanceSheetMenuItemEnabled;
			case 241:
			case 417:
			case 439:
				return m_rptSecurityUtil.IncomeStatementMenuItemEnabled;
			case 319:
			case 418:
				return m_rptSecurityUtil.GMISEnabled;
			case 242:
			case 420:
				return m_rptSecurityUtil.TrialBalanceMenuItemEnabled;
			case 289:
				return m_rptSecurityUtil.StatCashFlowEnabled;
			case 243:
			case 415:
				return m_rptSecurityUtil.CashFlowProjectionMenuItemEnabled;
			case 244:
				return m_rptSecurityUtil.GeneralLedgerMenuItemEnabled;
			case 383:
				return m_rptSecurityUtil.BudgetEnabled; 
			case 290:
				return m_rptSecurityUtil.REGLEnabled;
			case 291:
				return m_rptSecurityUtil.UREGLEnabled;
			case 228:
			case 388:
			case 389:
			case 390:
			case 412:
				return m_rptSecurityUtil.FinancialMenuItemEnabled;
			case 297:
				return m_rptSecurityUtil.MPBSEnabled;
			case 298:
				return m_rptSecurityUtil.MPISEnabled;
			case 299:
				return m_rptSecurityUtil.MPTBEnabled;
			case 391:
				return m_rptSecurityUtil.DeptBSEnabled;
			case 392:
				return m_rptSecurityUtil.DeptISEnabled;
			case 393:
				return m_rptSecurityUtil.DeptTBEnabled; 
			case 227:
				return m_rptSecurityUtil.AllEntriesMenuItemEnabled;   
			case 230:
			case 248:
			case 249:
			case 251:
			case 366:
			case 367:
				return m_rptSecurityUtil.VendorAgedOverdueEnabled;   
			case 250:
			case 327:
				return m_rptSecurityUtil.VendorPurchaseEnabled;   
			case 232:
			case 252:
			case 253:
			case 255:
			case 343:
			case 368:
			case 369:
				return m_rptSecurityUtil.CustAgedOverdueEnabled;   
			case 254:
			case 326:
			case 398:
			case 399:
			case 402:
			case 403:
				return m_rptSecurityUtil.CustSalesEnabled;   
			case 226:
			case 271:
			case 272:
			case 273:
			case 274:
			case 330:
			case 331:
			case 359:
			case 409:
			case 422:
			case 423:
				return m_rptSecurityUtil.ProjectEnabled;
			case 245:
			case 246:
			case 247:
			case 318:
			case 332:
			case 414:
				return m_rptSecurityUtil.BankRecEnabled;
			case 381:
			case 382:
				return m_rptSecurityUtil.DSEnabled;
			case 267:
			case 320:
				return m_rptSecurityUtil.InventSynEnabled;
			case 354:
				return m_rptSecurityUtil.InventQtyEnabled;
			case 312:
				return m_rptSecurityUtil.ChqLogEnabled;
			case 346:
				return m_rptSecurityUtil.DDLogEnabled;
			case 257:
			case 344:
				return m_rptSecurityUtil.TaxEnabled;
			case 259:
			case 260:
			case 333:
			case 360:
			case 361:
			case 375:
			case 376:
			case 377:
			case 378:
			case 394:
			case 395:
			case 396:
				return m_rptSecurityUtil.EmployeeEnabled;
			case 268:
			case 321:
				return m_rptSecurityUtil.InventStatEnabled;
			case 269:
			case 329:
				return m_rptSecurityUtil.InventSalesEnabled;
			case 270:
			case 328:
				return m_rptSecurityUtil.InventTransEnabled;
			case 348:
				return m_rptSecurityUtil.PriceListEnabled;
			case 362:
			case 363:
			case 364:
			case 365:
			case 380:
				return m_rptSecurityUtil.SalesSynopsisEnabled;
			case 447:
				return m_rptSecurityUtil.SalesReceiptsEnabled;
			case 292:
			case 293:
			case 294:
			case 313:
			case 314:
			case 315:
			case 316:
			case 384:  // Timeslip allocation report
			case 386:  // Timeslip allocation report by job
				return m_rptSecurityUtil.TSBillingEnabled;
			case 379:
			case 438:
				return m_rptSecurityUtil.ForecastEnabled;
			case 440:
				return m_rptSecurityUtil.InventFIFOEnabled;
			case 441:
				return m_rptSecurityUtil.InventSNumEnabled;
			case 410:
				return m_rptSecurityUtil.RecurEntriesEnabled;
			default:
				return true;
			}
		}
		
		/// <summary>
		/// Transaction body used by ValidateRecentViewReports. It checks each slot through a
		/// separate helper instance, so this instance's m_rptType stays unchanged. Each failing
		/// entry is removed and the list is padded with 0. Example: slots [5, 7, 9, 11] where only
		/// 7 fails become [5, 9, 11, 0]. It returns true on every path.
		/// </summary>
		private bool Validate()
		{
			ArrayList rptList = new ArrayList();
			RecentViewReportDataModel rptModel = new RecentViewReportDataModel();
			bool bChange = false;

			// The list starts with four items, and each removal keeps it at four, so indexes 0 to
			// 3 are always valid at the save below.
			rptList.AddRange(new int[]{UserPreference2.Instance.RecentViewRpt1, 
										  UserPreference2.Instance.RecentViewRpt2,
										  UserPreference2.Instance.RecentViewRpt3,
										  UserPreference2.Instance.RecentViewRpt4});

			//Remove the one if current user don't have the privilege to view it.
			rptModel.ReportType = UserPreference2.Instance.RecentViewRpt1;
			// The slot values are read from UserPreference2 rather than from rptList, so an
			// earlier removal does not change which four values get checked. Each removal then
			// finds its entry in rptList by value. A value of 0 marks an empty slot and is
			// skipped.
			if (rptModel.ReportType!=0)
				if (!rptModel.CheckUserReportRight())
				{
					rptModel.RemoveFromRecentViewReports(ref rptList);
					bChange = true;
				}			
			// If the same type appears in two slots and fails the check, each check removes one
			// occurrence, so both are removed.
			rptModel.ReportType = UserPreference2.Instance.RecentViewRpt2;
			if (rptModel.ReportType!=0)
				if (!rptModel.CheckUserReportRight())
				{
					rptModel.RemoveFromRecentViewReports(ref rptList);
					bChange = true;
				}
			rptModel.ReportType = UserPreference2.Instance.RecentViewRpt3;
			if (rptModel.ReportType!=0)
				if (!rptModel.CheckUserReportRight())
				{
					rptModel.RemoveFromRecentViewReports(ref rptList);
					bChange = true;
				}
			rptModel.ReportType = UserPreference2.Instance.RecentViewRpt4;		
			if (rptModel.ReportType!=0)		
				if (!rptModel.CheckUserReportRight())
				{
					rptModel.RemoveFromRecentViewReports(ref rptList);
					bChange = true;
				}
					
			// Preferences are written and saved only when at least one entry was removed. A list
			// where every entry passes is left untouched.
			if (bChange)
			{
				//Save the settings back to DB
				UserPreference2.Instance.RecentViewRpt1 = (int)rptList[0];
				UserPreference2.Instance.RecentViewRpt2 = (int)rptList[1];
				UserPreference2.Instance.RecentViewRpt3 = (int)rptList[2];
				UserPreference2.Instance.RecentViewRpt4 = (int)rptList[3];
				UserPreference2.Instance.Save();
			}
			
			return true;
		}		
	}
}
