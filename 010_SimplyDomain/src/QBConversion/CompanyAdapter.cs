/*
 * Converts a source company's settings into the target company: its name and address, price lists,
 * sales tax authorities and codes, shippers, reminder notes, payroll items with their accounts,
 * and the default and foreign-currency linked accounts. ImportRecords drives the work. It keeps
 * the first company row in m_currentRow and sets the province flags, then passes each associated
 * table, taken by position, to its mapper. Most mappers copy a row into a scratch entity field,
 * and a DoTransaction wrapper saves that field. The wrapper turns any exception into false.
 * Results collect in m_logCompSettingsHash and are written to the conversion log at the end. The
 * province flags must be set before the tax authority step, and the tax authorities must exist
 * before tax codes, because tax code details point at authority IDs 1, 2 and 3.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.InteropToLegacy;

using Simply.Domain.Utility;


namespace Simply.Domain.QBConversion
{
	/// <summary>
	/// Each kind of record has one scratch entity field. A mapper replaces that field with a fresh
	/// object before calling the matching Save*Record callback, so the callbacks take no arguments
	/// and read all their input from these fields.
	/// </summary>
	public class CompanyAdapter : SimplyEntityAdapter
	{
		/// <summary>
		/// Only the first row of the company table is kept. ImportRecords sets it, and
		/// MapCompanyInfoData reads it through SaveNewRecords, so it is null until ImportRecords
		/// has run.
		/// </summary>
		private CompanyDataSet.CompanyRow m_currentRow;

		private PriceList				m_price;	
		/// <summary>
		/// MapProvinceData sets this for NB, NL and NS, and MapTaxAuthorityData clears it if any
		/// tax code has a PST rate above zero. While it is true, authorities 1 and 2 are skipped
		/// and authority 3 is named HST.
		/// </summary>
		private bool					m_maritimeProv;
		/// <summary>
		/// Set only for QC. It switches authority names and the report type to QST and rewrites
		/// "PST" as "QST" in tax code descriptions.
		/// </summary>
		private bool					m_quebac;
		private TaxAuth					m_taxAuth;
		private TaxableTax				m_taxdTax;
		private TaxCode					m_taxCode;
		/// <summary>
		/// Set by MapTaxAuthorityData when any tax code row has CalcProv "T". When true, authority
		/// 2 is created, authority 3 is marked taxable and the piggyback record links the two.
		/// </summary>
		private bool					m_taxOnTax;
		/// <summary>
		/// Together with the four fields below, this carries the current tax code row's rates and
		/// flags into SaveTaxCodeRecord, which cannot take arguments because it runs as a
		/// transaction callback.
		/// </summary>
		private double					m_dPST;
		private double					m_dGST;
		private	bool					m_GSTExempt;
		private	bool					m_PSTExempt;
		private	bool					m_piggyBack;
		/// <summary>
		/// Maps a localized label plus a record name to that record's save result. ImportRecords
		/// hands the whole map to the conversion log once all mapping is done.
		/// </summary>
		private Dictionary<string, bool> m_logCompSettingsHash;
		private Shipper					m_shipper;
		private ForeignBank				m_foreignBank;

		private CompNte					m_todo;
		private LinkedAccountsLine		m_linkedAcctLine;

		/// <summary>
		/// Maps each payroll item's trimmed, upper-case name to the payroll setting ID it was
		/// given. MapPayrollSettings publishes the map in EntityNameMappings.
		/// </summary>
		private Dictionary<string, int>	m_payrollItemNameIDHash;
		/// <summary>
		/// Maps the trimmed, upper-case name of each company-paid (COMPANY type) payroll item to
		/// its user-defined expense slot index, 0 to 4, for slots A to E.
		/// </summary>
		private Dictionary<string, int> m_UDENameIndexHash;

		/// <summary>
		/// The constructor only allocates the scratch entities and maps; nothing is read from the
		/// source until ImportRecords runs.
		/// </summary>
		public CompanyAdapter()
		{
			m_price = new PriceList();
			m_taxAuth = new TaxAuth();
			m_taxdTax = new TaxableTax();
			m_taxCode = new TaxCode();
			m_shipper = new Shipper();
			m_foreignBank = new ForeignBank();
			m_todo = new CompNte();
			m_linkedAcctLine = new LinkedAccountsLine();

			m_maritimeProv = false;
			m_quebac = false;
			m_taxOnTax = false;

			m_logCompSettingsHash = new Dictionary<string, bool>();
			m_payrollItemNameIDHash = new Dictionary<string,int>();
			m_UDENameIndexHash = new Dictionary<string, int>();
			m_logCompSettingsHash.Clear();
		}

		/// <summary>
		/// The value depends on when it is read: MapTaxAuthorityData can clear the flag after
		/// MapProvinceData has set it.
		/// </summary>
		public bool MaritimeProvince
		{
			get	{ return m_maritimeProv; }
		}

		public bool Quebac
		{
			get { return m_quebac; }
		}

		#region SimplyEntity Overrides

		public override string ProgressName
		{
			// The progress caption comes from the localized resource table, not from the entity
			// name.
			get { return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Company"); }
		}

		/// <summary>
		/// The list is built on first access and cached in the base class field, so later reads
		/// return the same list.
		/// </summary>
		public override List<QuickBooksEntities> Dependencies
		{
			get
			{
				if (m_dependencies == null)
				{
					m_dependencies = new List<QuickBooksEntities>();
					// the company's own record first, then the tables ImportRecords reads, in its order:
					// price levels, tax codes (also the source of the tax authorities), ship methods,
					// to-do notes, payroll items (for the payroll accounts)
					m_dependencies.Add(QuickBooksEntities.Company);
					m_dependencies.Add(QuickBooksEntities.PriceLevel);
					m_dependencies.Add(QuickBooksEntities.TaxCode);
					m_dependencies.Add(QuickBooksEntities.ShipVia);
					m_dependencies.Add(QuickBooksEntities.ToDoNote);
					m_dependencies.Add(QuickBooksEntities.PayrollItem);
				}

				return m_dependencies;
			}
		}

		/// <summary>
		/// Fills the company identity and date fields from m_currentRow. Nothing here reports
		/// failure, so the method always returns true unless the mapping throws.
		/// </summary>
		protected override bool SaveNewRecords()
		{
			MapCompanyInfoData(); 

			return true;
		}


		/// <summary>
		/// This entity loads no defaults.
		/// </summary>
		protected override void LoadDefault()
		{
		}

		/// <summary>
		/// Does nothing, and starts no progress, when the company table is empty. The progress
		/// total is every company row plus every associated row. For example, 1 company row, 3
		/// price levels, 5 tax codes, 2 ship methods, no notes and 10 payroll items give 21. Only
		/// some mappers tick progress for each row they handle.
		/// </summary>
		public override void ImportRecords(System.Data.DataSet companyDataSet,
										   params System.Data.DataTable[] associatedData)
		{
			CompanyDataSet theCompanyData = (CompanyDataSet)companyDataSet;  
			CompanyDataSet.CompanyDataTable theCompanyTable = theCompanyData.Company;
			int pbarTotal = 0;
			// company data
			if(theCompanyTable.Rows.Count <= 0)
				return;

			pbarTotal = theCompanyTable.Rows.Count;

			// price level data, tax authority data, tax code data, ship via data
			foreach (System.Data.DataTable dt in associatedData)
				pbarTotal += dt.Rows.Count;

			StartProgress(pbarTotal);

            // Only the first company row is used. Any further rows count toward progress but are
            // never read.
            m_currentRow = (CompanyDataSet.CompanyRow)theCompanyTable.Rows[0];
			 
			CanProvinceEnum provNum;
			// Called here only for its side effects: it sets the maritime and Quebec flags before
			// the tax mappers read them. The returned name and number are discarded, and
			// MapCompanyInfoData maps the province again later.
			MapProvinceData(m_currentRow.LegalState, out provNum);



			// get pricelevel data
			if (QuickBooksConversionParameters.Instance().Edtion == ConvertEdition.Premium
				|| QuickBooksConversionParameters.Instance().Edtion == ConvertEdition.Enterprise)
			{
				// map price level for premium and enterprise version only
				MapPriceLevelData(associatedData[0]);
			}

			// Both calls read associatedData[1], the tax code table. Authorities go first because
			// each tax code detail row refers to authority 1, 2 or 3 by fixed ID.
			MapTaxAuthorityData(associatedData[1]);
			MapTaxCodeData(associatedData[1]);
			// Tables are taken by fixed position: 0 price levels, 1 tax codes, 2 ship methods, 3
			// to-do notes, 4 payroll items. Fewer than five tables means an index exception here.
			MapShipViaData(associatedData[2]);
			MapToDoNoteData(associatedData[3]);
			// All payroll mapping runs inside one transaction. Its overall result is discarded;
			// only the per-item entries that MapPayrollSettings adds reach the log.
			SavePayrollSettings(associatedData[4]);

			// Linked accounts are set up after payroll. Payroll has already filled some
			// LinkedAccounts fields, and the wage-expense checks compare against the linked
			// accounts that exist at that point.
			SetupLinkedAccounts();
			SetupForeignCurrLinkedAccounts();
			
			// The base Save() result is logged under the company information label, alongside all
			// earlier entries.
			m_logCompSettingsHash.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Information"), Save());

			InProgress();
			// Each Add into this log throws on a duplicate key. Two price levels or shippers with
			// the same logged name stop the import at that point.
			ConversionLog.Instance().WriteModuleRecords(m_logCompSettingsHash, ConversionDateType.Company);
			// Called only on the path that reached StartProgress; the early return on an empty
			// company table skips both.
			CompleteProgress();
		}
		
		#endregion

		#region private methods about company information
		/// <summary>
		/// Each identity field prefers the legal value and falls back to a general column when the
		/// trimmed legal value is empty: CompanyName for the name, Address1 for the street,
		/// Address2 for the city and Address3 for the postal code. Each value is cut to the target
		/// width with Head and trimmed again, because the cut can end on a space.
		/// </summary>
		private void MapCompanyInfoData()
		{
			CanProvinceEnum provNumber;
            string temp = "";

            if (!string.IsNullOrEmpty(m_currentRow.LegalName.Trim()))
            {
                // For example, a 60-character legal name keeps its first 52 characters, and any
                // trailing space left by the cut is trimmed off.
                Company.Instance.CompName = StringUtilities.Head(m_currentRow.LegalName.Trim(), 52).Trim();
            }
            else
            {
                Company.Instance.CompName = StringUtilities.Head(m_currentRow.CompanyName.Trim(), 52).Trim();
            }

            if (!string.IsNullOrEmpty(m_currentRow.LegalAddr1.Trim()))
            {
                Company.Instance.Street1 = StringUtilities.Head(m_currentRow.LegalAddr1.Trim(), 50).Trim();
            }
            else
            {
                Company.Instance.Street1 = StringUtilities.Head(m_currentRow.Address1.Trim(), 50).Trim();
            }
			
			if (!string.IsNullOrEmpty(m_currentRow.LegalCity.Trim()))
            {
                Company.Instance.City = StringUtilities.Head(m_currentRow.LegalCity.Trim(), 35).Trim();
            }
            else
            {
                Company.Instance.City = StringUtilities.Head(m_currentRow.Address2.Trim(), 35).Trim();
            }

            if (!string.IsNullOrEmpty(m_currentRow.LegalZip.Trim()))
            {
                Company.Instance.PostalZip = StringUtilities.Head(m_currentRow.LegalZip.Trim(), 9).Trim();
            }
            else
            {
                Company.Instance.PostalZip = StringUtilities.Head(m_currentRow.Address3.Trim(), 9).Trim();
            }

            // The province is mapped a second time so the name and number reach the Company
            // singleton. An empty or unknown code becomes Alberta.
            Company.Instance.ProvState = MapProvinceData(m_currentRow.LegalState, out provNumber);
            Company.Instance.ProvNum = (short)provNumber;

			// Country is written only when a legal country is given; otherwise the Company
			// singleton keeps its earlier value. ActualCountry holds the enum code and Country
			// holds the text, cut to 30 characters.
			if (!string.IsNullOrEmpty(m_currentRow.LegalCountry.Trim()))
			{
                Company.Instance.ActualCountry = (short)MapCountryData(m_currentRow.LegalCountry.Trim());
                Company.Instance.Country = StringUtilities.Head(m_currentRow.LegalCountry.Trim(), 30).Trim(); 
			}

            // Fixed issue 6640: Suppress "-" in a phone number string if its length > 25
            temp = m_currentRow.Phone.Trim();
            // For example, "+1-416-555-0199-ext-123456" is 26 characters, so it becomes
            // "+14165550199ext123456" (21 characters) before formatting and the 25-character cut.
            // A 25-character value keeps its dashes.
            temp = (temp.Length > 25) ? temp.Replace("-", string.Empty) : temp;
            Company.Instance.Phone1 = StringUtilities.Head(FormatPhoneNumber(temp.Trim()), 25).Trim();

            // The fax number follows the same rule as the phone number: dashes are removed only
            // above 25 characters, then the value is formatted and cut to 25.
            temp = m_currentRow.PhoneFax.Trim();
            temp = (temp.Length > 25) ? temp.Replace("-", string.Empty) : temp;
            Company.Instance.Fax = StringUtilities.Head(FormatPhoneNumber(temp.Trim()), 25).Trim();

			// Every converted company gets the commercial type; no source field is consulted.
			Company.Instance.CompType = (short)CompanyType.Commercial;

			// .Date drops the time part, so the fiscal start and end are whole days.
			Company.Instance.FiscalStart = QuickBooksConversionParameters.Instance().FiscalStartDate.Date;
			Company.Instance.FiscalEnd = QuickBooksConversionParameters.Instance().FiscalEndDate.Date;

			// Set conversion date and latest date info by Company earliest transaction date.
			Company.Instance.ConversionDate = QuickBooksConversionParameters.Instance().EarliestTransactionDate.Date;
			// The last-cleared and latest-date fields in Company and CompShared get the same
			// earliest transaction day, so none of them starts later than the conversion date.
			Company.Instance.ITLstClr = QuickBooksConversionParameters.Instance().EarliestTransactionDate.Date;
			Company.Instance.LULstClr = QuickBooksConversionParameters.Instance().EarliestTransactionDate.Date;
			CompShared.Instance.SessionDate = QuickBooksConversionParameters.Instance().EarliestTransactionDate.Date;
			CompShared.Instance.LtstPay = QuickBooksConversionParameters.Instance().EarliestTransactionDate.Date;
			CompShared.Instance.DateLatestTrans = QuickBooksConversionParameters.Instance().EarliestTransactionDate.Date;

		}

		/// <summary>
		/// The match ignores case, and only "Canada" and "US" are recognized. Any other text, such
		/// as "USA" or "United States", falls through to Canada.
		/// </summary>
		private CountryEnum MapCountryData(string country)
		{
			if (string.Compare(country, "Canada", true) == 0)
				return CountryEnum.Canada;

			if (string.Compare(country, "US", true) == 0)
				return CountryEnum.US;

			return CountryEnum.Canada;
		}

		/// <summary>
		/// Codes must be two upper-case letters and match exactly. Lower-case "qc", null and
		/// unknown codes all take the default branch, which gives Alberta. The method sets
		/// m_maritimeProv for NB, NL and NS and m_quebac for QC, but never clears either flag, so a
		/// second call cannot undo what the first one set.
		/// </summary>
		private string MapProvinceData(string province, out CanProvinceEnum provNumber)
		{
			switch (province)
			{
				// "AB" shares the default branch, so Alberta is both an explicit result and the
				// fallback.
				case "AB":
				default:
					provNumber = CanProvinceEnum.ALTA;
					return "Alberta";

				case "BC":
					provNumber = CanProvinceEnum.BC;
					return "British Columbia";

				case "MB":
					provNumber = CanProvinceEnum.MANIT;
					return "Manitoba";

				case "NB":
					provNumber = CanProvinceEnum.NBRUNS;
					m_maritimeProv = true;
					return "New Brunswick";

				case "NL":
					provNumber = CanProvinceEnum.NFLD;
					m_maritimeProv = true;
					return "Newfoundland";

				case "NS":
					provNumber = CanProvinceEnum.NVSCOT;
					m_maritimeProv = true;
					return "Nova Scotia";

				case "NT":
					provNumber = CanProvinceEnum.NWT;
					return "N.W.T.";

				case "NU":
					provNumber = CanProvinceEnum.NNVT;
					return "Nunavut";

				case "ON":
					provNumber = CanProvinceEnum.ONT;
					return "Ontario";

				case "PE":
					provNumber = CanProvinceEnum.PEI;
					return "Prince Edward Island";

				case "QC":
					provNumber = CanProvinceEnum.QUE;
					m_quebac = true;
					return "Quebec";

				case "SK":
					provNumber = CanProvinceEnum.SASK;
					return "Saskatchewan";

				case "YT":
					provNumber = CanProvinceEnum.YUKON;
					return "Yukon";
			}
		}
		#endregion

		#region private methods about Price Level
		
		/// <summary>
		/// Price list IDs start at 4 and rise by one per row; three levels get IDs 4, 5 and 6, and
		/// IDs below 4 are left alone. The level name is copied to both the primary and the French
		/// description. An empty table returns before any work or progress.
		/// </summary>
		private void MapPriceLevelData(System.Data.DataTable priceLevelTable)
		{
			int maxPid = 4;

			if (priceLevelTable.Rows.Count <= 0)
				return;

			string currConvStr = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_PriceLst");
			foreach(PriceLevelDataSet.PriceLevelRow priceLevelRow in priceLevelTable.Rows)
			{
				// step 1: add new PriceList item to the dataset			            			
				PriceList tempPriceLevel = new PriceList();
				m_price.ResetAsAdded();

				tempPriceLevel.ID = maxPid++;
				tempPriceLevel.Active = true;
				tempPriceLevel.Desc = priceLevelRow.Name;
				tempPriceLevel.DescF = priceLevelRow.Name;
				tempPriceLevel.Editable = true;

				// save change to the current price
				m_price = tempPriceLevel;
				// The save result is logged right away, under the label plus the level name.
				m_logCompSettingsHash.Add(currConvStr + " " + m_price.Desc, SavePriceList());

				InProgress();
			}
		}
   
		/// <summary>
		/// Runs the record callback inside a transaction. Any exception, FileNotFoundException
		/// included, becomes false, so a failed save is logged as false instead of ending the
		/// import. The other Save* wrappers in this class follow the same pattern.
		/// </summary>
		private bool SavePriceList(){
			
			try
			{
				return SimplySystem.Instance.TransactionManager.DoTransaction(SavePriceLevelRecord);
			}
			catch (System.IO.FileNotFoundException)
			{
				return false;
			}
			catch (System.Exception)
			{
				return false;
			}
		}
		
		/// <summary>
		/// Saves whatever m_price holds at the moment, so MapPriceLevelData must assign the new
		/// level before calling SavePriceList.
		/// </summary>
		private bool SavePriceLevelRecord()
		{
			m_price.Save();
            
			return true;
		}


        #endregion

		#region private methods about Tax Authority

		/// <summary>
		/// Builds up to three tax authorities with fixed IDs: 1 for PST or QST, 2 for tax on tax, 3
		/// for GST or HST. In Ontario with no CalcProv "T" code, IDs 1 and 3 are saved. In Nova
		/// Scotia with no PST rate, only 3 is saved, named HST. In Quebec with a "T" code, 1 (QST),
		/// 2 (QST2), 3 (GST, taxable) and the piggyback link are all saved.
		/// </summary>
		private void MapTaxAuthorityData(System.Data.DataTable taxCodeTable)
		{
			int defaultRows = 3;
			AcctNum acctNumGST;
			AcctNum acctNumPST;
			bool gstExisted = false;
			bool pstExisted = false;
			
			string currConvStr = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Tax");

            // Both lookups run before the authority branches, so a missing GST or PST tax account
            // is created even when the authority it would belong to is later skipped.
            gstExisted = GetTaxAccountNumber(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_GSTAcct"), out acctNumGST);
			pstExisted = GetTaxAccountNumber(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_PSTAcct"), out acctNumPST);

            // A PST rate above zero on any code clears the maritime flag. After that, authorities
            // 1 and 2 are created as in other provinces, and authority 3 is named GST instead of
            // HST.
            if (m_maritimeProv)
            {
                foreach (TaxCodeDataSet.TaxCodeRow taxCodeRow in taxCodeTable.Rows)
                {
                    if (GetPercentValue(taxCodeRow.PSTRate) > 0.0)
                    {
                        m_maritimeProv = false;
                        break; 
                    }
                }
            }

			// The index picks the authority: 0 is ID 1, 1 is ID 2, 2 is ID 3. A continue skips
			// both the save and the progress tick for that authority.
			for (int i = 0; i < defaultRows; i++)
			{
				TaxAuth tempTaxAuth = new TaxAuth();
				m_taxAuth.ResetAsAdded();
                
                // These defaults apply to all three authorities: revision range 1 to 1, not exempt
                // on purchases, not taxable, and no report type until a branch sets one.
                tempTaxAuth.FirstRev = 1;
                tempTaxAuth.LastRev = 1;
                tempTaxAuth.IsPurTaxExempt = false;
                tempTaxAuth.TaxRpt = (short)TaxAuthRptType.None;
                tempTaxAuth.Taxable = false;
                tempTaxAuth.PTxTrack = true; // QuickBooks AE v8 converting

				// ID 1 is created in every non-maritime company. QST naming and report type apply
				// in Quebec, PST naming elsewhere.
				if (i==0)
				{ 
					// default tax authority for PST, ID=1
					if (m_maritimeProv)
						continue;
					else
						tempTaxAuth.Id = 1;

					if (m_quebac)
					{
                        tempTaxAuth.Name = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_QST");
						tempTaxAuth.TaxRpt = (short)TaxAuthRptType.QST;
					}
					else
                        tempTaxAuth.Name = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_PST");

					if (pstExisted)
					{
						tempTaxAuth.SalesAcctNum = acctNumPST;
						tempTaxAuth.PurchaseAcctNum = acctNumPST;
					}
				}
				else if(i==1)
				{ 
					// default tax authority for PST on PST(tax on tax), ID=2
					if (m_maritimeProv)
						continue;
					else
						tempTaxAuth.Id = 2;

					// recommended: 2009.5.3, remove unwanted tax authority created for AE in Quebec.
					if (taxCodeTable.Rows.Count <= 0)
						continue;
					// m_taxOnTax is set here and nowhere else. In a maritime province this branch
					// exits before the scan, so the flag stays false there; then ID 3 is not
					// taxable and no piggyback record is written.
					foreach(TaxCodeDataSet.TaxCodeRow taxCode in taxCodeTable.Rows)
					{
						if(taxCode.CalcProv == "T")
						{
							m_taxOnTax = true;
							break;
						}
					}

					if(!m_taxOnTax) 
						continue;
					
					if (m_quebac)
					{
						tempTaxAuth.Name = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_QST2");
						tempTaxAuth.TaxRpt = (short)TaxAuthRptType.QST;
					}
					else
                        tempTaxAuth.Name = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_PST2");

					if (pstExisted)
					{
						tempTaxAuth.SalesAcctNum = acctNumPST;
						tempTaxAuth.PurchaseAcctNum = acctNumPST;
					}
				}
				else
				{	// GST
					// ID 3 is reached whatever the province flags are, so GST or HST is always
					// created.
					tempTaxAuth.Id = 3;
					if ( m_maritimeProv )
						tempTaxAuth.Name = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_HST");
					else
                        tempTaxAuth.Name = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_GST");
          
					if (gstExisted)
					{
						tempTaxAuth.SalesAcctNum = acctNumGST;
						tempTaxAuth.PurchaseAcctNum = acctNumGST;
					}

					// The piggyback record below names ID 3 as the taxed authority and ID 2 as the
					// taxer, so ID 3 is marked taxable only in that case.
					if (m_taxOnTax)
					{
						tempTaxAuth.Taxable = true;
					}

					tempTaxAuth.TaxRpt = (short)TaxAuthRptType.GST_HST;
				}

				// The French name copies the localized name, because there is no separate source
				// value for it.
				tempTaxAuth.NameF = tempTaxAuth.Name;

				// save change to the current tax authority
				m_taxAuth = tempTaxAuth;
				m_logCompSettingsHash.Add(currConvStr + " " + tempTaxAuth.Name, SaveTaxAuth());

				InProgress();
			}

			// process piggyback info 
			if (m_taxOnTax)
			{
                currConvStr = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_PiggyBack");
				m_taxdTax.TaxedId = 3;
				m_taxdTax.TaxerId = 2;
                m_taxdTax.FirstRev = 1;
                m_taxdTax.LastRev = 1;
                m_logCompSettingsHash.Add(currConvStr, SaveTaxDTax());

				InProgress();
			}
			// The next ID becomes 4 whichever authorities were saved, so later authorities never
			// reuse 1 to 3. ID 3 is always reached, so m_taxAuth here is the GST authority.
			m_taxAuth.SetNextPID(defaultRows+1);
		}

		/// <summary>
		/// Looks up a tax-collect, taxes-received account by name and calls CreateAccount when none
		/// is found. The out number stays AcctNum(0) when both steps give nothing, and the return
		/// value tells the caller whether an account is available.
		/// </summary>
		private bool GetTaxAccountNumber(string acctName, out AcctNum number)
		{
			Account	theAccount = null;

			number = new AcctNum(0);

			theAccount = GetAccountByClassAndName(acctName, (int)TraditionalAcctClass.TaxCollect, (int)TraditionalAcctType.TaxesReceived, true);
            
            if (theAccount == null)
                theAccount = CreateAccount(acctName, 
                                  (int)TraditionalAcctClass.TaxCollect, 
                                  (int)TraditionalAcctType.TaxesReceived,                                  
                                  AccountType.GroupAccount);
			
			if (theAccount != null)
				number = theAccount.AcctNum;

			return (theAccount != null);
		}

		/// <summary>
		/// Same wrapper pattern as SavePriceList, around SaveTaxAuthRecord.
		/// </summary>
		private bool SaveTaxAuth()
		{
			try
			{
				return SimplySystem.Instance.TransactionManager.DoTransaction(SaveTaxAuthRecord);
			}
			catch (System.IO.FileNotFoundException)
			{
				return false;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		private bool SaveTaxAuthRecord()
		{
			// save the tax authority to database
			m_taxAuth.Save();

			return true;
		}

		/// <summary>
		/// Same wrapper pattern, around the piggyback record in m_taxdTax.
		/// </summary>
		private bool SaveTaxDTax()
		{
			try
			{
				return SimplySystem.Instance.TransactionManager.DoTransaction(SaveTaxDTaxRecord);
			}
			catch (System.IO.FileNotFoundException)
			{
				return false;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		private bool SaveTaxDTaxRecord()
		{
			// save the taxed tax to database
			m_taxdTax.Save();

			return true;
		}
		#endregion

		#region private methods about Tax Code
		
		/// <summary>
		/// Each kept row becomes a tax code, with its rate and exemption details saved in the same
		/// transaction. The first kept row gets GetNextPID(), and each later row the next integer.
		/// For example, with a next PID of 5 and rows A, B and C where B is skipped, A gets 5 and C
		/// gets 6, and SetNextPID(7) runs after the loop.
		/// </summary>
		private void MapTaxCodeData(System.Data.DataTable taxCodeTable)
		{
			int maxPid = 0;
			bool setPid = false;
			bool codeSaved = false;

			string currConvStr = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_TaxCode");
            string taxCodeDescrip = string.Empty;

			foreach (TaxCodeDataSet.TaxCodeRow taxCodeRow in taxCodeTable.Rows)
			{
				TaxCode tempTaxCode = new TaxCode();
				m_taxCode.ResetAsAdded();

				// Only the first two characters of the name become the code. Two names that share
				// those characters give the same code.
				tempTaxCode.Code = StringUtilities.Head(taxCodeRow.Name.Trim(), 2).Trim(); // fixed issue 16844

                // >>> Issue 16507,16508, 2010-10-26 validate tex code
                if (tempTaxCode.Code == "." || IsNullTaxCode(taxCodeRow)) { continue; }
                // <<<

				if (!setPid)
				{
					// GetNextPID is read only once, on the first row that passes the filters, so
					// the rows that are skipped consume no IDs.
					maxPid = tempTaxCode.GetNextPID();
					tempTaxCode.ID = maxPid++;
					setPid = true;
				}
				else
					tempTaxCode.ID = maxPid++;
				
                // >>> Issue 16507,16508, 2010-10-26, description maybe not empty, so need check again.
                taxCodeDescrip = StringUtilities.Head(taxCodeRow.Description.Trim(), 50).Trim();

                //  if QC version
                if (this.m_quebac)
                {
                    //replace "PST " to "QST"
                    //Case1: PST is represented with "PST xxxx" 
                    //Case2: PST is represented with "xxxx PST" 
                    if (taxCodeDescrip.StartsWith("PST "))
                    {
                        // For example, "PST on GST" loses its first character and gets "Q" in
                        // front, giving "QST on GST".
                        taxCodeDescrip = taxCodeDescrip.Remove(0, 1);
                        taxCodeDescrip = taxCodeDescrip.Insert(0, "Q");
                    }

                    if (taxCodeDescrip.EndsWith(" PST"))
                    {
                        // For example, "Exempt PST" (10 characters) loses the 'P' at index 7,
                        // giving "Exempt ST", and "Q" is inserted at index 7, giving "Exempt QST".
                        // All three replacements keep the length, so the 50-character limit still
                        // holds.
                        taxCodeDescrip = taxCodeDescrip.Remove(taxCodeDescrip.Length - 3, 1);
                        taxCodeDescrip = taxCodeDescrip.Insert(taxCodeDescrip.Length - 2, "Q");
                    }

                    taxCodeDescrip = taxCodeDescrip.Replace(" PST ", " QST ");
                }
                
                tempTaxCode.Description = taxCodeDescrip;
                // <<<

				tempTaxCode.DescF = tempTaxCode.Description;
				// Like the other converted records, a tax code starts at revision 1 and is unused
				// and visible.
				tempTaxCode.FirstRev = 1;
				tempTaxCode.LastRev = 1;

				tempTaxCode.Used = false;
				tempTaxCode.Hidden = false;

				// Every converted code is usable on both sales and purchases, because the source
				// carries no such flag.
				tempTaxCode.UseInFlag = TAX_USE.BOTH;

				// process the PST and GST rate 
				m_dPST = GetPercentValue(taxCodeRow.PSTRate);
				m_dGST = GetPercentValue(taxCodeRow.GSTRate);
				m_PSTExempt = (taxCodeRow.PSTExempt == "T");
				m_GSTExempt = (taxCodeRow.GSTExempt == "T");
				m_piggyBack = (taxCodeRow.CalcProv == "T");

				// Assigning Transaction level
				if( (m_dPST > 0 || m_PSTExempt) && (m_dGST > 0 || m_GSTExempt) )
					tempTaxCode.LineNum = (short)TaxCodeLines.Both;
				
				else if( m_dGST == 0 && m_dPST == 0 && !m_GSTExempt && !m_PSTExempt )
					tempTaxCode.LineNum = (short)TaxCodeLines.Invoice;
				
				else
					tempTaxCode.LineNum = (short)TaxCodeLines.Line;
		
				// save change to the current tax code
				m_taxCode = tempTaxCode;
				// The ID is assigned before the save, so a failed save still uses up its ID.
				codeSaved = SaveTaxCode();
				string logKey = currConvStr + " " + m_taxCode.Code;
				// Codes are only the first two characters of the name, so a repeated code gets the
				// full name added to its key. "GS" from "GST" and "GS" from "GST Exempt" become "…
				// GS" and "… GS (GST Exempt)". The indexer write overwrites any further clash
				// instead of throwing.
				if (m_logCompSettingsHash.ContainsKey(logKey))
					logKey += " (" + taxCodeRow.Name.Trim() + ")";
				m_logCompSettingsHash[logKey] = codeSaved;

				// Only codes that saved are entered in TaxCodeMappings, from the source key to the
				// new ID; a failed code gets no mapping.
				if (codeSaved)
					TaxCodeMappings.Add(taxCodeRow.Key, m_taxCode.ID);

				InProgress();
			}

			// fix bug#12914
			if(maxPid > 0)
				m_taxCode.SetNextPID(maxPid);
		}

		/// <summary>
		/// True only when all four rate and exemption strings are empty. A row with any one of them
		/// filled in is converted.
		/// </summary>
		private bool IsNullTaxCode(TaxCodeDataSet.TaxCodeRow row)
		{
			bool bRet = false;

			if(row.GSTExempt == "" && row.PSTExempt == "" && row.GSTRate == "" && row.PSTRate == "")
			{
				bRet = true;
			}

			return bRet;
		}

		/// <summary>
		/// Writes a detail row with a rate. GST goes to authority 3 and is refundable. PST goes to
		/// authority 2 when the code computes tax on tax, otherwise to authority 1. The tax is
		/// never included in the price.
		/// </summary>
		private void MapTaxCodeDetail(bool bGST, bool bPiggyBack, double percent, int taxCodeId)
		{
			TaxCodeDetail tempTaxDetail	= new TaxCodeDetail();

			tempTaxDetail.TaxCodeId = taxCodeId;
			tempTaxDetail.FirstRev = 1;
			tempTaxDetail.LastRev = 1;
			tempTaxDetail.Percent = percent;
			tempTaxDetail.InPrice = false;
			tempTaxDetail.Refundable = bGST;
			tempTaxDetail.Status = TaxStatus.None;

			if (bGST)
				tempTaxDetail.TaxAuthID = 3;
			else
			{
				if (bPiggyBack)
					tempTaxDetail.TaxAuthID = 2;
				else
					tempTaxDetail.TaxAuthID = 1;
			}

			tempTaxDetail.Save();
		}

		/// <summary>
		/// if exempt, save it in the taxcodedetail, and the InPrice flag is false
		/// </summary>
		/// <param name="bGST"></param>
		/// <param name="bPiggyBack"></param>
		/// <param name="bExampt"></param>
		/// <param name="taxCodeId"></param>
		private void MapTaxCodeDetail(bool bGST, bool bPiggyBack, bool bExampt, int taxCodeId)
		{
			// A side with no exemption gets no detail row at all. So a code with a zero rate and
			// no exemption on one side has a detail only for the other side.
			if (!bExampt)
				return;

			TaxCodeDetail tempTaxDetail = new TaxCodeDetail();

			tempTaxDetail.TaxCodeId = taxCodeId;
			tempTaxDetail.FirstRev = 1;
			tempTaxDetail.LastRev = 1;
			tempTaxDetail.Percent = 0;
			tempTaxDetail.InPrice = false;
			tempTaxDetail.Refundable = bGST;
			tempTaxDetail.Status = TaxStatus.Exempt;

			if (bGST)
				tempTaxDetail.TaxAuthID = 3;
			else
			{
				if (bPiggyBack)
					tempTaxDetail.TaxAuthID = 2;
				else
					tempTaxDetail.TaxAuthID = 1;
			}

			tempTaxDetail.Save();
		}

		private bool SaveTaxCode()
		{
			try
			{
				return SimplySystem.Instance.TransactionManager.DoTransaction(SaveTaxCodeRecord);
			}
			catch (System.IO.FileNotFoundException)
			{
				return false;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// The code is saved first, then up to one detail row per side. A positive rate picks the
		/// rate overload (the double argument), and a zero rate picks the exemption overload (the
		/// bool argument). For example, GST 5 with PST exempt writes a 5 percent row for authority
		/// 3 and an exempt row for authority 1.
		/// </summary>
		private bool SaveTaxCodeRecord()
		{
			m_taxCode.Save();
			
			if (m_dGST > 0)
				MapTaxCodeDetail(true, false, m_dGST, m_taxCode.ID);
			else
				MapTaxCodeDetail(true, false, m_GSTExempt, m_taxCode.ID);
			
			if( m_dPST > 0)
				MapTaxCodeDetail(false, m_piggyBack, m_dPST, m_taxCode.ID);
			else
				MapTaxCodeDetail(false, m_piggyBack, m_PSTExempt, m_taxCode.ID);

			return true;
		}
		#endregion

        #region private methods about Ship Via
		/// <summary>
		/// Shipper IDs start at 1 and rise by one per row, and names are cut to 20 characters. An
		/// empty table returns before any work or progress.
		/// </summary>
		private void MapShipViaData(System.Data.DataTable shipViaTable)
		{
			int	maxPid = 1;

			if (shipViaTable.Rows.Count <= 0)
				return;

            string currConvStr = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Shipper");
			// Each ship method is saved on its own, so one failure is logged as false without
			// stopping the others.
			foreach(ShipViaDataSet.ShipViaRow shipViaRow in shipViaTable.Rows)
			{
				Shipper tempShipper = new Shipper();
				m_shipper.ResetAsAdded();

				tempShipper.Id = maxPid++;
				tempShipper.ShipName = StringUtilities.Head(shipViaRow.Name.Trim(), 20).Trim();

				m_shipper = tempShipper;
				m_logCompSettingsHash.Add(currConvStr + " " + m_shipper.ShipName, SaveShipVia());

				InProgress();
			}
		}

		private bool SaveShipVia(){
			try
			{
				return SimplySystem.Instance.TransactionManager.DoTransaction(SaveShipViaRecord);
			}
			catch (System.IO.FileNotFoundException)
			{
				return false;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		private bool SaveShipViaRecord()
		{
			m_shipper.Save();
            
			return true;
		}
		#endregion

        #region private methods about ToDoNote

        /// <summary>
        /// Keeps one note per reminder date. A later note whose Remind value equals an earlier one,
        /// by value equality, is dropped without a log entry or progress tick. Memos are cut to 255
        /// characters.
        /// </summary>
        private void MapToDoNoteData(System.Data.DataTable ToDoNoteTable)
        {
            if(ToDoNoteTable.Rows.Count <= 0)
                return;

            ArrayList retDate = new ArrayList();

            string currConvStr = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ToDoNotes");

            retDate.Clear();
			foreach(ToDoNoteDataSet.ToDoNoteRow note in ToDoNoteTable.Rows)
			{
				CompNte tempTodo = new CompNte();
				m_todo = new CompNte();

                if (!retDate.Contains(note.Remind))
                {
                    retDate.Add(note.Remind);
                    tempTodo.Date = note.Remind;
                    tempTodo.Memo = StringUtilities.Head(note.Description.Trim(), 255).Trim();

                    m_todo = tempTodo;
                    // The log key is the label plus the reminder date as text; the
                    // one-note-per-date rule keeps these keys distinct.
                    m_logCompSettingsHash.Add(currConvStr + " " + m_todo.Date, SaveTodoNote());

                    InProgress();
                }
			}
		}

        private bool SaveTodoNote()
        {
            try
            {
                return SimplySystem.Instance.TransactionManager.DoTransaction(SaveTodoNoteRecord);
            }
            catch (System.IO.FileNotFoundException)
            {
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        private bool SaveTodoNoteRecord()
		{
			m_todo.Save();
            
			return true;
        }

        #endregion

        #region private methods about Payroll Settings

        /// <summary>
        /// Handles each row marked ToBeImport whose type is not "SICK". Expense and liability keys
        /// are first turned into account numbers, with 0 when the account is missing or in the
        /// wrong group. Special items then fill fixed payroll settings and linked accounts, calling
        /// CreateAccount when the row's account is 0 or not usable as a link. COMPANY items fill
        /// expense slots A to E, while deductions and other income items take setting IDs from 9
        /// upward.
        /// </summary>
        private void MapPayrollSettings(System.Data.DataTable payrollItemTable)
        {
            if (payrollItemTable.Rows.Count <= 0)
                return;

            // Income settings and deduction settings are each capped at IDs 9 to 28. With addCoPID
            // starting at 9, the test addCoPID - 9 < 20 allows 20 settings, and a 21st item is
            // skipped without a log entry. COMPANY items and income items share addCoPID, so
            // together they fit within those 20.
            const int maxNumAdd = 20;

            int comCount = 0;
            int addCoPID = 9;
            int addEmpPID = 9;

            string currConvStr = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_PayrollItem");
            string accountName = "";
            
            // Holds the first wage expense account found or created. Later items without a usable
            // expense account reuse it, so at most one such account is created.
            int singleAcctForAllUDE = 0;

            // Every payment authority set in this run gets this same balance-forward date.
            DateTime? tempDate = QuickBooksConversionParameters.Instance().EarliestTransactionDate.Date;

            foreach (PayrollItemDataSet.PayrollItemRow payrollRow in payrollItemTable.Rows)
            {
                    if (payrollRow.ToBeImport && payrollRow.PayrollItemType != "SICK")
                    {
                        Vendor vendorObj = null;

                        // A vendor is looked up only for a positive key, and is used only when it
                        // is a payment authority.
                        if (payrollRow.Vendor > 0)
                            vendorObj = GetVendorForKey(payrollRow.Vendor);

                        // The row is changed in place. For example, an expense key that points at
                        // a liability account becomes 0, which makes the branches below supply a
                        // default account. For ADVNCPAY type items the expense side must be an
                        // asset account.
                        if (payrollRow.AccountExpense != 0)
                        {
                            Account tempAccount = GetAccountForKey(payrollRow.AccountExpense);
                            if (payrollRow.PayrollItemType == "ADVNCPAY")
                                payrollRow.AccountExpense = GetValidAccountNum(AccountGroup.Assets, tempAccount);
                            else
                                payrollRow.AccountExpense = GetValidAccountNum(AccountGroup.ExpenseDirect, tempAccount);
                        }
                        if (payrollRow.AccountLiability != 0)
                        {
                            Account tempAccount = GetAccountForKey(payrollRow.AccountLiability);
                            payrollRow.AccountLiability = GetValidAccountNum(AccountGroup.Liabilities, tempAccount);
                        }

                        if (payrollRow.SpecialItem.ToUpper() == "VACRETAINED")
                        {
                            // VAC RETAINED IS A NON-DEDUCT
                            if (payrollRow.AccountExpense == 0 || !IsValidForPayrollWageExpLinkAccount(payrollRow.AccountExpense))
                            {
                                // Reuses the shared wage account if one exists, otherwise creates
                                // it and remembers it. If CreateAccount returns null, the expense
                                // stays 0.
                                if (singleAcctForAllUDE != 0)
                                {
                                    payrollRow.AccountExpense = singleAcctForAllUDE;
                                }
                                else
                                {
                                    accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_WageExp");

                                    Account acct = CreateAccount(accountName,
                                                      (int)TraditionalAcctClass.Salaries,
                                                      (int)TraditionalAcctType.WagesExpense,                                                      
                                                      AccountType.GroupAccount);

                                    if (acct != null)
                                    {
                                        payrollRow.AccountExpense = singleAcctForAllUDE = acct.AcctNum.AcctNumAsID;
                                    }
                                }

                            }

                            // Income setting 4 is linked to the expense account even when it is
                            // still 0 because account creation failed.
                            IncomePrlSettings.Instance.GetPayrollSettingByID(4).LinkedAcctNum = new AcctNum(payrollRow.AccountExpense);

                            if (payrollRow.AccountLiability == 0 || !IsValidForPayrollLinkAccount(payrollRow.AccountLiability))
                            {
                                accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_VacPay");

                                Account acct = CreateAccount(accountName,
                                                  (int)TraditionalAcctClass.Liability,
                                                  (int)TraditionalAcctType.Loan,                                                  
													AccountType.GroupAccount);

                                if (acct != null)
                                    payrollRow.AccountLiability = acct.AcctNum.AcctNumAsID;
                            }

                            // The vacation-owed linked account takes the liability, which is a
                            // created loan-type liability account when the row's own account was
                            // missing or unusable.
                            LinkedAccounts.Instance.AcNholOwe = new AcctNum(payrollRow.AccountLiability);
                        }
                        else if (payrollRow.SpecialItem.ToUpper() == "ADVNCPAY")
                        {
                            // ADVNCPAY IS A NON-DEDUCT
                            if (payrollRow.AccountExpense == 0 || !IsValidForPayrollLinkAccount(payrollRow.AccountExpense))
                            {
                                // NO NEED to enter a value in the liability account field.
                                accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_PrlAdv");

                                Account acct = CreateAccount(accountName,
                                                  (int)TraditionalAcctClass.Assets,
                                                  (int)TraditionalAcctType.Loan,                                                  
                                                  AccountType.GroupAccount);

                                if (acct != null)
                                    payrollRow.AccountExpense = acct.AcctNum.AcctNumAsID;
                            }

                            IncomePrlSettings.Instance.GetPayrollSettingByID(1).LinkedAcctNum = new AcctNum(payrollRow.AccountExpense);
                            // The advance item takes income setting 1. Registering it here lets
                            // later imports find setting 1 by the item's name.
                            m_payrollItemNameIDHash.Add(payrollRow.Name.Trim().ToUpper(), 1);
                        }
                        else if (payrollRow.SpecialItem.ToUpper() == "FEDTAX")
                        {
                            if (payrollRow.AccountLiability == 0 || !IsValidForPayrollLinkAccount(payrollRow.AccountLiability))
                            {
                                accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_FedTax");

                                Account acct = CreateAccount(accountName,
                                                  (int)TraditionalAcctClass.Liability,
                                                  (int)TraditionalAcctType.GovtPayableOther,
                                                  AccountType.GroupAccount);

                                if (acct != null)
                                    payrollRow.AccountLiability = acct.AcctNum.AcctNumAsID;
                            }

                            // Deduction setting 3 takes the federal tax liability. The payment
                            // authority and balance-forward date are set only for a vendor that is
                            // a payment authority.
                            DeductPrlSettings.Instance.GetPayrollSettingByID(3).LinkedAcctNum = new AcctNum(payrollRow.AccountLiability);

                            if ((vendorObj != null) && vendorObj.PayAuth)
                            {
                                ((DeductPrlSetting)DeductPrlSettings.Instance.GetPayrollSettingByID(3)).PayAuthId = vendorObj.ID;
                                ((DeductPrlSetting)DeductPrlSettings.Instance.GetPayrollSettingByID(3)).BalFwdDate = tempDate;
                            }
                        }
                        else if (payrollRow.SpecialItem.ToUpper() == "COCPP")
                        {
                            if (payrollRow.AccountLiability == 0 || !IsValidForPayrollLinkAccount(payrollRow.AccountLiability))
                            {
                                accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_CppPay");

                                Account acct = CreateAccount(accountName,
                                                  (int)TraditionalAcctClass.Liability,
                                                  (int)TraditionalAcctType.GovtPayableOther,
                                                  AccountType.GroupAccount);

                                if (acct != null)
                                    payrollRow.AccountLiability = acct.AcctNum.AcctNumAsID;
                            }

                            // CPP uses deduction setting 2 for the liability and the CPP expense
                            // linked account for the expense.
                            DeductPrlSettings.Instance.GetPayrollSettingByID(2).LinkedAcctNum = new AcctNum(payrollRow.AccountLiability);

                            if ((vendorObj != null) && vendorObj.PayAuth)
                            {
                                ((DeductPrlSetting)DeductPrlSettings.Instance.GetPayrollSettingByID(2)).PayAuthId = vendorObj.ID;
                                ((DeductPrlSetting)DeductPrlSettings.Instance.GetPayrollSettingByID(2)).BalFwdDate = tempDate;
                            }

                            if (payrollRow.AccountExpense == 0 || !IsValidForPayrollLinkAccount(payrollRow.AccountExpense))
                            {
                                accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_CppExp");

                                Account acct = CreateAccount(accountName,
                                                  (int)TraditionalAcctClass.Salaries,
                                                  (int)TraditionalAcctType.WagesExpense,
                                                  AccountType.GroupAccount);

                                if (acct != null)
                                    payrollRow.AccountExpense = acct.AcctNum.AcctNumAsID;
                            }

                            LinkedAccounts.Instance.AcNcppExp = new AcctNum(payrollRow.AccountExpense);
                        }
                        else if (payrollRow.SpecialItem.ToUpper() == "COEI")
                        {
                            if (payrollRow.AccountLiability == 0 || !IsValidForPayrollLinkAccount(payrollRow.AccountLiability))
                            {
                                accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_EiPay");

                                Account acct = CreateAccount(accountName,
                                                  (int)TraditionalAcctClass.Liability,
                                                  (int)TraditionalAcctType.GovtPayableOther,
                                                  AccountType.GroupAccount);

                                if (acct != null)
                                    payrollRow.AccountLiability = acct.AcctNum.AcctNumAsID;
                            }

                            // EI uses deduction setting 1 for the liability and the EI expense
                            // linked account for the expense.
                            DeductPrlSettings.Instance.GetPayrollSettingByID(1).LinkedAcctNum = new AcctNum(payrollRow.AccountLiability);

                            if ((vendorObj != null) && vendorObj.PayAuth)
                            {
                                ((DeductPrlSetting)DeductPrlSettings.Instance.GetPayrollSettingByID(1)).PayAuthId = vendorObj.ID;
                                ((DeductPrlSetting)DeductPrlSettings.Instance.GetPayrollSettingByID(1)).BalFwdDate = tempDate;
                            }


                            if (payrollRow.AccountExpense == 0 || !IsValidForPayrollLinkAccount(payrollRow.AccountExpense))
                            {
                                accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_EiExp");

                                Account acct = CreateAccount(accountName,
                                                  (int)TraditionalAcctClass.Salaries,
                                                  (int)TraditionalAcctType.WagesExpense,
                                                  AccountType.GroupAccount);

                                if (acct != null)
                                    payrollRow.AccountExpense = acct.AcctNum.AcctNumAsID;
                            }

                            LinkedAccounts.Instance.AcNuicExp = new AcctNum(payrollRow.AccountExpense);
                        }
                        else if (payrollRow.SpecialItem.ToUpper() == "COQPP")
                        {
                            if (payrollRow.AccountLiability == 0 || !IsValidForPayrollLinkAccount(payrollRow.AccountLiability))
                            {
                                accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_QppPay");

                                Account acct = CreateAccount(accountName,
                                                  (int)TraditionalAcctClass.Liability,
                                                  (int)TraditionalAcctType.GovtPayableOther,
                                                  AccountType.GroupAccount);

                                if (acct != null)
                                    payrollRow.AccountLiability = acct.AcctNum.AcctNumAsID;
                            }

                            // QPP uses deduction setting 7 for the liability and the QPP expense
                            // linked account for the expense.
                            DeductPrlSettings.Instance.GetPayrollSettingByID(7).LinkedAcctNum = new AcctNum(payrollRow.AccountLiability);

                            if ((vendorObj != null) && vendorObj.PayAuth)
                            {
                                ((DeductPrlSetting)DeductPrlSettings.Instance.GetPayrollSettingByID(7)).PayAuthId = vendorObj.ID;
                                ((DeductPrlSetting)DeductPrlSettings.Instance.GetPayrollSettingByID(7)).BalFwdDate = tempDate;
                            }

                            if (payrollRow.AccountExpense == 0 || !IsValidForPayrollLinkAccount(payrollRow.AccountExpense))
                            {
                                accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_QppExp");

                                Account acct = CreateAccount(accountName,
                                                  (int)TraditionalAcctClass.Salaries,
                                                  (int)TraditionalAcctType.WagesExpense,
                                                  AccountType.GroupAccount);

                                if (acct != null)
                                    payrollRow.AccountExpense = acct.AcctNum.AcctNumAsID;
                            }

                            LinkedAccounts.Instance.AcNqppExp = new AcctNum(payrollRow.AccountExpense);
                        }
                        else if (payrollRow.SpecialItem.ToUpper() == "QUETAX")
                        {
                            // QST is special case - 

                            //Name - 12 characters,
                            //1st Account Liability - default 2510 QHSF Payable 
                            //2nd Account Expense - default 5130 QHSF Expense
                            //Default:
                            //PR Tax group name - A,B,C, or D = QST
                            //Chart field - Not Used

                            CompNames.Instance.CompNameList[(int)AdjustClass.Aclass].PRTaxDef
                                    = CompNames.Instance.CompNameList[(int)AdjustClass.Eclass].PRTaxDef
                                    = StringUtilities.Head(payrollRow.Name.Trim(), 12);

                            if (payrollRow.AccountLiability == 0 || !IsValidForPayrollLinkAccount(payrollRow.AccountLiability))
                            {
                                accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_QTax");

                                Account acct = CreateAccount(accountName,
                                                  (int)TraditionalAcctClass.Liability,
                                                  (int)TraditionalAcctType.GovtPayableOther,
                                                  AccountType.GroupAccount);

                                if (acct != null)
                                    payrollRow.AccountLiability = acct.AcctNum.AcctNumAsID;
                            }

                            // Deduction setting 6 takes the item's name, cut to 12 characters, for
                            // both languages, and its liability account.
                            DeductPrlSetting tempQST = (DeductPrlSetting)DeductPrlSettings.Instance.GetPayrollSettingByID(6);

                            tempQST.Name = tempQST.NameF = StringUtilities.Head(payrollRow.Name.Trim(), 12);
                            tempQST.LinkedAcctNum = new AcctNum(payrollRow.AccountLiability);

                            if ((vendorObj != null) && vendorObj.PayAuth)
                            {
                                tempQST.PayAuthId = vendorObj.ID;
                                tempQST.BalFwdDate = tempDate;
                            }

                            accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_QhsfPay");

                            // The two accounts for setting 8 and the AcNqHipEx linked account are
                            // created unconditionally; the row's own accounts are not used for
                            // them.
                            Account acct2 = CreateAccount(accountName,
                                              (int)TraditionalAcctClass.Liability,
                                              (int)TraditionalAcctType.GovtPayableOther,
                                              AccountType.GroupAccount);

                            if (acct2 != null)
                                DeductPrlSettings.Instance.GetPayrollSettingByID(8).LinkedAcctNum = acct2.AcctNum;

                            accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_QhsfExp");

                            Account acct3 = CreateAccount(accountName,
                                              (int)TraditionalAcctClass.Salaries,
                                              (int)TraditionalAcctType.WagesExpense,
                                              AccountType.GroupAccount);

                            if (acct3 != null)
                                LinkedAccounts.Instance.AcNqHipEx = acct3.AcctNum;
                        }
                        else if (payrollRow.SpecialItem.ToUpper() == "COQPIP")
                        {
                            if (payrollRow.AccountLiability == 0 || !IsValidForPayrollLinkAccount(payrollRow.AccountLiability))
                            {
                                accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_QpipPay");

                                Account acct = CreateAccount(accountName,
                                                  (int)TraditionalAcctClass.Liability,
                                                  (int)TraditionalAcctType.GovtPayableOther,
                                                  AccountType.GroupAccount);

                                if (acct != null)
                                    payrollRow.AccountLiability = acct.AcctNum.AcctNumAsID;
                            }

                            // QPIP uses deduction setting 29, which is above the 9 to 28 range
                            // used for added deductions, and a separate expense linked account.
                            DeductPrlSettings.Instance.GetPayrollSettingByID(29).LinkedAcctNum = new AcctNum(payrollRow.AccountLiability);

                            if ((vendorObj != null) && vendorObj.PayAuth)
                            {
                                ((DeductPrlSetting)DeductPrlSettings.Instance.GetPayrollSettingByID(29)).PayAuthId = vendorObj.ID;
                                ((DeductPrlSetting)DeductPrlSettings.Instance.GetPayrollSettingByID(29)).BalFwdDate = tempDate;
                            }

                            if (payrollRow.AccountExpense == 0 || !IsValidForPayrollLinkAccount(payrollRow.AccountExpense))
                            {
                                accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_QpipExp");

                                Account acct = CreateAccount(accountName,
                                                  (int)TraditionalAcctClass.Salaries,
                                                  (int)TraditionalAcctType.WagesExpense,
                                                  AccountType.GroupAccount);

                                if (acct != null)
                                    payrollRow.AccountExpense = acct.AcctNum.AcctNumAsID;
                            }

                            LinkedAccounts.Instance.AcNQpipEx = new AcctNum(payrollRow.AccountExpense);
                        }
                        else if (payrollRow.PayrollItemType.Trim().ToUpper() == "COMPANY")
                        {
                            // UDE is a caculate item

                            // 1. map UDE with CompPayroll
                            // 2. map UDE with IncomePrlSettings

                            if (payrollRow.ToBeImport)
                            {
                                // Allows five COMPANY items at most, and only while income IDs
                                // remain. The slot index picks the letter: 0 A, 1 B, 2 C, 3 D, 4
                                // E. A sixth COMPANY item is skipped.
                                if (comCount < 5 && addCoPID - 9 < maxNumAdd)
                                {
                                    //1. map UDE with CompPayroll
                                    if (payrollRow.AccountExpense == 0 || !IsValidForPayrollLinkAccount(payrollRow.AccountExpense))
                                    {
                                        accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Expense");
                                        accountName = payrollRow.Name + " " + accountName;

                                        Account acct = CreateAccount(accountName,
                                                          (int)TraditionalAcctClass.Salaries,
                                                          (int)TraditionalAcctType.OtherExpenses,                                                          
                                                          AccountType.GroupAccount);

                                        if (acct != null)
                                            payrollRow.AccountExpense = acct.AcctNum.AcctNumAsID;
                                    }

                                    if (payrollRow.AccountLiability == 0 || !IsValidForPayrollLinkAccount(payrollRow.AccountLiability))
                                    {
                                        accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Payable");
                                        accountName = payrollRow.Name + " " + accountName;

                                        Account acct = CreateAccount(accountName,
                                                          (int)TraditionalAcctClass.Liability,
                                                          (int)TraditionalAcctType.OtherCurrentLiabilities,                                                         
                                                          AccountType.GroupAccount);

                                        if (acct != null)
                                            payrollRow.AccountLiability = acct.AcctNum.AcctNumAsID;
                                    }

                                    if (comCount == 0)
                                    {
                                        // Slot A's name, cut to 12 characters, is written to both
                                        // the A-class and E-class name lists, and its expense and
                                        // payable accounts become linked accounts. Slots B to E
                                        // below repeat this with their own fields.
                                        CompNames.Instance.CompNameList[(int)AdjustClass.Aclass].UDExpADef = CompNames.Instance.CompNameList[(int)AdjustClass.Eclass].UDExpADef = StringUtilities.Head(payrollRow.Name.Trim(), 12);
                                        LinkedAccounts.Instance.AcNUExpAE = new AcctNum(payrollRow.AccountExpense);
                                        LinkedAccounts.Instance.AcNUExpAP = new AcctNum(payrollRow.AccountLiability);

                                        if ((vendorObj != null) && vendorObj.PayAuth)
                                        {
                                            CompPayroll.Instance.UDExpAPA = vendorObj.ID;
                                            CompPayroll.Instance.UDExpABalFwdDate = tempDate;
                                        }
                                    }
                                    else if (comCount == 1)
                                    {
                                        CompNames.Instance.CompNameList[(int)AdjustClass.Aclass].UDExpBDef = CompNames.Instance.CompNameList[(int)AdjustClass.Eclass].UDExpBDef = StringUtilities.Head(payrollRow.Name.Trim(), 12);
                                        LinkedAccounts.Instance.AcNUExpBE = new AcctNum(payrollRow.AccountExpense);
                                        LinkedAccounts.Instance.AcNUExpBP = new AcctNum(payrollRow.AccountLiability);

                                        if ((vendorObj != null) && vendorObj.PayAuth)
                                        {
                                            CompPayroll.Instance.UDExpBPA = vendorObj.ID;
                                            CompPayroll.Instance.UDExpBBalFwdDate = tempDate;
                                        }
                                    }
                                    else if (comCount == 2)
                                    {
                                        CompNames.Instance.CompNameList[(int)AdjustClass.Aclass].UDExpCDef = CompNames.Instance.CompNameList[(int)AdjustClass.Eclass].UDExpCDef = StringUtilities.Head(payrollRow.Name.Trim(), 12);
                                        LinkedAccounts.Instance.AcNUExpCE = new AcctNum(payrollRow.AccountExpense);
                                        LinkedAccounts.Instance.AcNUExpCP = new AcctNum(payrollRow.AccountLiability);

                                        if ((vendorObj != null) && vendorObj.PayAuth)
                                        {
                                            CompPayroll.Instance.UDExpCPA = vendorObj.ID;
                                            CompPayroll.Instance.UDExpCBalFwdDate = tempDate;
                                        }
                                    }
                                    else if (comCount == 3)
                                    {
                                        CompNames.Instance.CompNameList[(int)AdjustClass.Aclass].UDExpDDef = CompNames.Instance.CompNameList[(int)AdjustClass.Eclass].UDExpDDef = StringUtilities.Head(payrollRow.Name.Trim(), 12);
                                        LinkedAccounts.Instance.AcNUExpDE = new AcctNum(payrollRow.AccountExpense);
                                        LinkedAccounts.Instance.AcNUExpDP = new AcctNum(payrollRow.AccountLiability);

                                        if ((vendorObj != null) && vendorObj.PayAuth)
                                        {
                                            CompPayroll.Instance.UDExpDPA = vendorObj.ID;
                                            CompPayroll.Instance.UDExpDBalFwdDate = tempDate;
                                        }
                                    }
                                    else if (comCount == 4)
                                    {
                                        CompNames.Instance.CompNameList[(int)AdjustClass.Aclass].UDExpEDef = CompNames.Instance.CompNameList[(int)AdjustClass.Eclass].UDExpEDef = StringUtilities.Head(payrollRow.Name.Trim(), 12);
                                        LinkedAccounts.Instance.AcNUExpEE = new AcctNum(payrollRow.AccountExpense);
                                        LinkedAccounts.Instance.AcNUExpEP = new AcctNum(payrollRow.AccountLiability);
                                        if ((vendorObj != null) && vendorObj.PayAuth)
                                        {
                                            CompPayroll.Instance.UDExpEPA = vendorObj.ID;
                                            CompPayroll.Instance.UDExpEBalFwdDate = tempDate;
                                        }
                                    }

                                    // Add throws if a second item has the same trimmed, upper-case
                                    // name. That ends the payroll mapping at this item, and the
                                    // transaction wrapper reports false.
                                    m_UDENameIndexHash.Add(payrollRow.Name.Trim().ToUpper(), comCount);
                                    comCount++;

                                    // setup the IncomePrlSettings table
                                    IncomePrlSetting IncSet = (IncomePrlSetting)IncomePrlSettings.Instance.
                                        GetPayrollSettingByID(addCoPID++);


                                    IncSet.Name = IncSet.NameF = StringUtilities.Head(payrollRow.Name.Trim(), 12);
                                    IncSet.IncomeType = INCOME_CLASS.AUTOMATIC;
                                    IncSet.Unit = "Period";
                                    IncSet.Tax = payrollRow.FederalTax;
                                    IncSet.TaxQ = payrollRow.QuebecTax;
                                    IncSet.Ei = payrollRow.EI;
                                    IncSet.CppQ = payrollRow.CppQpp;
                                    IncSet.InsHr = false;   // it should not be insurable for Hours
                                    IncSet.Vac = payrollRow.Vac;
                                    IncSet.Qpip = payrollRow.Qpip;
                                    IncSet.Eht = payrollRow.Eht;
                                    IncSet.Qhsf = payrollRow.Qhsf;

                                    // link another account with the IncomePrlSettings
                                    if (singleAcctForAllUDE != 0)
                                    {
                                        payrollRow.AccountExpense = singleAcctForAllUDE;
                                    }
                                    else
                                    {
                                        accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_WageExp");

                                        Account tempAcct = GetAccountByClassAndName(accountName,
                                                                    (int)TraditionalAcctClass.Salaries,
                                                                    (int)TraditionalAcctType.WagesExpense,
                                                                    true);

                                        // A found account is kept only if its name equals the
                                        // localized wage expense name, ignoring case; otherwise
                                        // CreateAccount is called.
                                        if (tempAcct == null
                                            || (string.Compare(tempAcct.Name, accountName, true) != 0))
                                        {
                                            tempAcct = CreateAccount(accountName,
                                                              (int)TraditionalAcctClass.Salaries,
                                                              (int)TraditionalAcctType.WagesExpense,
                                                              AccountType.GroupAccount);
                                        }

                                        if (tempAcct != null)
                                        {
                                            payrollRow.AccountExpense = singleAcctForAllUDE = tempAcct.AcctNum.AcctNumAsID;
                                        }
                                    }

                                    IncSet.LinkedAcctNum = new AcctNum(payrollRow.AccountExpense);

                                    // Logged as true when mapped. These settings are not saved
                                    // here, so there is no save result to record.
                                    m_logCompSettingsHash.Add(currConvStr + " " + payrollRow.Name, true);
                                    // addCoPID has already been advanced, so addCoPID - 1 is the
                                    // ID this item took.
                                    m_payrollItemNameIDHash.Add(payrollRow.Name.Trim().ToUpper(), addCoPID - 1);
                                }
                            }
                        }
                        else
                        {
                            if (payrollRow.ToBeImport)
                            {
                                if (payrollRow.PayrollItemType.Trim().ToUpper() == "DEDUCT")
                                {
                                    // Add to CompNames: the deduction names
                                    if (addEmpPID - 9 < maxNumAdd)
                                    {
                                        // Deductions take their own IDs from 9 upward. DeductByAmt
                                        // is true unless the default amount contains "%". Each tax
                                        // and "after" flag is the inverse of the row's matching
                                        // flag, so a row with FederalTax true gets Tax false.
                                        DeductPrlSetting DeductSet = (DeductPrlSetting)DeductPrlSettings.Instance.GetPayrollSettingByID(addEmpPID++);

                                        DeductSet.Name = DeductSet.NameF = StringUtilities.Head(payrollRow.Name.Trim(), 12);
                                        DeductSet.DeductByAmt = !payrollRow.DefaultAmount.Contains("%");
                                        DeductSet.Tax = !payrollRow.FederalTax;
                                        DeductSet.AfterTaxQ = !payrollRow.QuebecTax;
                                        DeductSet.AfterEI = !payrollRow.EI;
                                        DeductSet.AfterCppQpp = !payrollRow.CppQpp;
                                        DeductSet.AfterVac = !payrollRow.Vac;
                                        DeductSet.Qpip = !payrollRow.Qpip;
                                        DeductSet.AfterEht = !payrollRow.Eht;
                                        DeductSet.AfterQhsf = !payrollRow.Qhsf;

                                        if (payrollRow.AccountLiability == 0 || !IsValidForPayrollLinkAccount(payrollRow.AccountLiability))
                                        {
                                            accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Payable");
                                            // The default liability name uses the 12-character
                                            // setting name, so two long names with the same first
                                            // 12 characters give the same account name.
                                            accountName = DeductSet.Name + " " + accountName;

                                            Account acct = CreateAccount(accountName,
                                                              (int)TraditionalAcctClass.Liability,
                                                              (int)TraditionalAcctType.OtherCurrentLiabilities,
                                                              AccountType.GroupAccount);

                                            if (acct != null)
                                                payrollRow.AccountLiability = acct.AcctNum.AcctNumAsID;
                                        }

                                        DeductSet.LinkedAcctNum = new AcctNum(payrollRow.AccountLiability);

                                        if ((vendorObj != null) && vendorObj.PayAuth)
                                        {
                                            DeductSet.PayAuthId = vendorObj.ID;
                                            DeductSet.BalFwdDate = tempDate;
                                        }
                                        m_logCompSettingsHash.Add(currConvStr + " " + payrollRow.Name, true);
                                        m_payrollItemNameIDHash.Add(payrollRow.Name.Trim().ToUpper(), addEmpPID - 1);
                                    }
                                }
                                else // income item
                                {
                                    if (addCoPID - 9 < maxNumAdd)
                                    {
                                        IncomePrlSetting IncSet = (IncomePrlSetting)IncomePrlSettings.Instance.
                                            GetPayrollSettingByID(addCoPID++);

                                        IncSet.Name = IncSet.NameF = StringUtilities.Head(payrollRow.Name.Trim(), 12);
                                        // HOURLY items become hourly income counted in hours.
                                        // Every other income type becomes salaried income counted
                                        // per period.
                                        if (payrollRow.PayrollItemType.Trim().ToUpper() == "HOURLY")
                                        {
                                            IncSet.IncomeType = INCOME_CLASS.HOURLY;
                                            IncSet.Unit = "Hour";
                                        }
                                        else
                                        {
                                            IncSet.IncomeType = INCOME_CLASS.SALARIED;
                                            IncSet.Unit = "Period";
                                        }

                                        IncSet.Tax = payrollRow.FederalTax;
                                        IncSet.TaxQ = payrollRow.QuebecTax;
                                        IncSet.Ei = payrollRow.EI;
                                        IncSet.CppQ = payrollRow.CppQpp;
                                        IncSet.InsHr = payrollRow.InsHour;
                                        IncSet.Vac = payrollRow.Vac;
                                        IncSet.Qpip = payrollRow.Qpip;
                                        IncSet.Eht = payrollRow.Eht;
                                        IncSet.Qhsf = payrollRow.Qhsf;

                                        // Same fallback as for VACRETAINED: the shared wage
                                        // account is reused, or created once and remembered.
                                        if (payrollRow.AccountExpense == 0 || !IsValidForPayrollWageExpLinkAccount(payrollRow.AccountExpense))
                                        {
                                            if (singleAcctForAllUDE != 0)
                                            {
                                                payrollRow.AccountExpense = singleAcctForAllUDE;
                                            }
                                            else
                                            {
                                                accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_WageExp");

                                                Account acct = CreateAccount(accountName,
                                                                  (int)TraditionalAcctClass.Salaries,
                                                                  (int)TraditionalAcctType.WagesExpense,
                                                                  AccountType.GroupAccount);

                                                if (acct != null)
                                                {
                                                    payrollRow.AccountExpense = singleAcctForAllUDE = acct.AcctNum.AcctNumAsID;
                                                }
                                            }
                                        }

                                        IncSet.LinkedAcctNum = new AcctNum(payrollRow.AccountExpense);
                                        m_logCompSettingsHash.Add(currConvStr + " " + payrollRow.Name, true);
                                        m_payrollItemNameIDHash.Add(payrollRow.Name.Trim().ToUpper(), addCoPID - 1);
                                    }
                                }
                            }
                        }

                        // Progress ticks once for each item that passed the outer filter,
                        // including items skipped by the slot or ID caps.
                        InProgress();
                    }
            }

            // Both maps go into the shared static EntityNameMappings under localized keys, only
            // after every row has been processed.
            SimplyEntityAdapter.EntityNameMappings.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_PayrollItemName"), m_payrollItemNameIDHash);
            SimplyEntityAdapter.EntityNameMappings.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_UDE"), m_UDENameIndexHash);
        }

        /// <summary>
        /// An account is usable as a link only if it is not an inventory account and is not already
        /// a linked account.
        /// </summary>
        private bool IsValidForPayrollLinkAccount(int acctNum)
        {
            AcctNum tempAcctNum = new AcctNum(acctNum);

            AccountListRec acctListRec = AccountListRecMgr.Instance.GetRecByAcctNum(tempAcctNum);
            return !acctListRec.Invent && !LinkedAccounts.Instance.IsLinkedAccount(tempAcctNum);
        }

		// For UDE, UDE also can uses currnt assets accounts checked by user if it is link account for time clock.
		private bool IsValidForPayrollWageExpLinkAccount(int acctNum)
		{
			AcctNum tempAcctNum = new AcctNum(acctNum);
			
			AccountListRec acctListRec = AccountListRecMgr.Instance.GetRecByAcctNum(tempAcctNum);

			if (acctListRec.Invent)
				return false;

			// Unlike IsValidForPayrollLinkAccount, an account that is already linked is still
			// accepted when an income payroll setting links it. This lets several income items
			// share one wage expense account.
			return !LinkedAccounts.Instance.IsLinkedAccount(tempAcctNum) || IncomePrlSettings.Instance.IsLinkedAccount(tempAcctNum, AcctNum.GetAcctNumIDComparison());
		}

        /// <summary>
        /// Returns the account's number only when the account exists and belongs to the requested
        /// group; otherwise it returns 0, which callers treat as "no account".
        /// </summary>
        private int GetValidAccountNum(short acctGroup, Account account)
        {
            int returnAcctID = 0;

            if (account != null && account.GetAccountGroup().AccountGroupNum() == acctGroup)
            {
                returnAcctID = account.AcctNum.AcctNumAsID;
            }

            return returnAcctID;
        }

		/// <summary>
		/// The table is passed as the transaction's state object, so the whole payroll mapping runs
		/// as one transaction. ImportRecords discards the result.
		/// </summary>
		private bool SavePayrollSettings(System.Data.DataTable payrollItemTable)
		{
			try
			{
				return SimplySystem.Instance.TransactionManager.DoTransaction(SavePayrollSettingsRecord, payrollItemTable);
			}
			catch (System.IO.FileNotFoundException)
			{
				return false;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Casts the state object back to the table that SavePayrollSettings passed in.
		/// </summary>
		private bool SavePayrollSettingsRecord(object payrollItemTable)
		{
			MapPayrollSettings((System.Data.DataTable)payrollItemTable);

			return true;
		}
        #endregion

		#region private mehtods about Link Account

		private void SetupLinkedAccounts()
		{
			string accountName;
			Account acct = null;
			bool changed = false;

			LinkedAccountsLine linkAcctLine = new LinkedAccountsLine();
			linkAcctLine.CompId = 1;
			linkAcctLine.LineNum = 1;
			linkAcctLine.Load();

			// Account Receavable
			accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_AcctRec");

			acct = GetAccountByClassAndName(accountName, (int)TraditionalAcctClass.Assets, (int)TraditionalAcctType.MainAccRec, true);

			if (acct == null)
			{
				acct = CreateAccount(accountName,
									  (int)TraditionalAcctClass.Assets,
									  (int)TraditionalAcctType.MainAccRec,									 
									  AccountType.GroupAccount);
			}

			if (acct != null)
			{
				linkAcctLine.AcNaccRec = acct.AcctNum.AcctNumAsID;
				linkAcctLine.AcNPrePay = acct.AcctNum.AcctNumAsID;
				changed = true;
			}

			// Each currency other than the home currency gets a foreign balance record on the
			// receivable account.
			foreach (CurrencyInfo currency in Currencies.Instance.CurrencyInfoList)
			{
				if (currency.ID != CompOther.Instance.HomeCurrencyID)
				{
					AcctFrgnBalance acctBalance = new AcctFrgnBalance(acct.AcctNum, currency);
					acctBalance.Save();
				}
			}

			// Account Payable
			accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_AcctPay");
			acct = GetAccountByClassAndName(accountName, (int)TraditionalAcctClass.Liability, (int)TraditionalAcctType.MainAccPay, true);
		    
            if (acct == null)
			{
				acct = CreateAccount(accountName,
									  (int)TraditionalAcctClass.Liability,
									  (int)TraditionalAcctType.MainAccPay,								  
									  AccountType.GroupAccount);
			}

			if (acct != null)
			{
				linkAcctLine.AcNaccPay = acct.AcctNum.AcctNumAsID;
				linkAcctLine.AcNPrePyP = acct.AcctNum.AcctNumAsID;
				changed = true;
			}

			// The payable account gets the same per-currency foreign balance records as the
			// receivable account.
			foreach (CurrencyInfo currency in Currencies.Instance.CurrencyInfoList)
			{
				if (currency.ID != CompOther.Instance.HomeCurrencyID)
				{
					AcctFrgnBalance acctBalance = new AcctFrgnBalance(acct.AcctNum,currency);
					acctBalance.Save();
				}
			}


			// Main Cash
			accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_BankAcct");
			acct = GetAccountByClassAndName(accountName, (int)TraditionalAcctClass.Assets, (int)TraditionalAcctType.Bank, true);

			if (acct == null)
			{
				acct = CreateAccount(accountName, (int)TraditionalAcctClass.Assets, (int)TraditionalAcctType.Bank, AccountType.GroupAccount);
			}

			if (acct != null)
			{
				linkAcctLine.AcNcashV = acct.AcctNum.AcctNumAsID;
				linkAcctLine.AcNcashC = acct.AcctNum.AcctNumAsID;
				linkAcctLine.AcNcashE = acct.AcctNum.AcctNumAsID;
				changed = true;
			}

			// Retained Earnings L
			accountName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_RE");
			acct = null;

			// Retained earnings is searched in EquitiesList instead of through
			// GetAccountByClassAndName. The first account whose class value and name, ignoring
			// case, both match is used.
			foreach(Account items in EquitiesList)
			{
				if ( items.AcctClass == (int)TraditionalAcctType.RetainedEarns
					&& string.Compare(accountName, items.Name, true) == 0 )
				{
					acct = items;
					break;
				}
			}

            if (acct == null)
            {
					 // recommended fix 2009-5-10, QuickBooks AE v8 will convert current earnings to Retained Earnings.
					acct = CreateAccount(accountName,
					  (int)TraditionalAcctClass.Equity,
					  (int)TraditionalAcctType.RetainedEarns,
					  AccountType.GroupAccount);
            }

			if (acct != null)
			{
				linkAcctLine.AcNretErn = acct.AcctNum.AcctNumAsID;
				changed = true;
			}

			// Saving only when something changed means a run where every lookup and creation
			// failed leaves the stored line as it was.
			if (changed)
			{
				m_linkedAcctLine = linkAcctLine;
				// The save result is not logged or returned.
				SaveLinkedAccount();
			}
		}

		private bool SaveLinkedAccount()
		{
			try
			{
				return SimplySystem.Instance.TransactionManager.DoTransaction(SaveLinkedAccountItem);
			}
			catch (System.IO.FileNotFoundException)
			{
				return false;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		private bool SaveLinkedAccountItem()
		{
			// save the Linked Account to database
			m_linkedAcctLine.Save();

			return true;
		}
		#endregion

		#region private methods about ForeignBank
		
		/// <summary>
		/// For each non-home currency, the first current-asset bank account in that currency
		/// becomes the foreign bank link for both payables and receivables. A currency with no such
		/// account gets no links. Each linked currency adds two log entries and two progress ticks.
		/// </summary>
		private void SetupForeignCurrLinkedAccounts()
		{
			CurrencyInfo currency;

			foreach(CurrencyInfo tempCurrency in Currencies.Instance.CurrencyInfoList)
			{
				currency = tempCurrency;  

				if (!currency.IsHome)
				{
					foreach (Account acct in CurrentAssetsList)
					{
						if (acct.AcctClass == (int)TraditionalAcctType.Bank && acct.Currency.ID == currency.ID)
						{
                            ProcessForeignCurrBankAccount((short)VendorCustomerType.Payable, currency, acct.AcctNum.AcctNumAsID, "NET_QBConv_APForeignLinkAcct");
                            InProgress();
                            ProcessForeignCurrBankAccount((short)VendorCustomerType.Receivable, currency, acct.AcctNum.AcctNumAsID, "NET_QBConv_ARForeignLinkAcct");
                            InProgress();
							// Only the first matching bank account per currency is used, so a
							// second account in the same currency is ignored.
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The record links one module and currency to a bank account with department 0. Its log
		/// key is the localized text for strId plus the currency code, so each currency and module
		/// pair gets its own key.
		/// </summary>
		private void ProcessForeignCurrBankAccount(short module, CurrencyInfo currency, int acctNum, string strId)
		{
			ForeignBank tempForeignBank = new ForeignBank();

			m_foreignBank.ResetAsAdded();

			tempForeignBank.Module = module;
			tempForeignBank.CurrncyId = currency.ID;
			tempForeignBank.AcctId = acctNum;
			tempForeignBank.AcctDptId = 0;

			m_foreignBank = tempForeignBank;
			m_logCompSettingsHash.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", strId) + " " + currency.CurrCode, SaveForeignCurrBankAccount());
		}

		///<summary>
		/// This function is called in a transaction context.  It will return True if all the modifications were committed to the repository,
		/// and False in the event of a failure.
		///</summary>
		private bool SaveForeignCurrBankAccount()
		{
			try
			{
				return SimplySystem.Instance.TransactionManager.DoTransaction(SaveForeignCurrBankAccountRecord);
			}
			catch (System.IO.FileNotFoundException)
			{
				return false;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Saves whatever m_foreignBank holds, so ProcessForeignCurrBankAccount must assign it
		/// before calling the wrapper.
		/// </summary>
		private bool SaveForeignCurrBankAccountRecord()
		{
			// save the Currency Info to database

			// set foreign bank db structure row from object model for modification!!
			m_foreignBank.Save();

			return true;
		}

		#endregion

	}
}
