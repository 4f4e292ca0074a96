using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;
using Sage.Simply.Common;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.WebService;

namespace Simply.Domain.QBConversion
{
	/// <summary>
	/// <c>Unpaid AR Invoice Entity Adapter</c> class 
	/// provides for the translation and import of unpaid AR Invoices, Sales Receipts, Refunds
	/// and other payments (to be repesented as AR invoices) from QuickBooks to Simply Accounting.
	/// </summary>
	public class UnpaidARInvoiceAdapter : SimplyEntityAdapter
	{
		private Dictionary<string, bool> m_logUnpaidARInvoiceHash;
		private int m_custTransId;

		private Dictionary<int, double> m_acctHmAmtHash;
		
		private Dictionary<int, double> m_acctFrnAmtHash ;
		
		private List<int> m_usedCurrencyList;

		private ArrayList m_acctKeyList;

		/// <summary>
		/// Constructor of UnpaidARInvoiceAdapter.
		/// </summary>
		public UnpaidARInvoiceAdapter()
		{
			m_logUnpaidARInvoiceHash = new Dictionary<string, bool>();
			m_logUnpaidARInvoiceHash.Clear();

			m_acctHmAmtHash = new Dictionary<int, double>();
			m_acctHmAmtHash.Clear();

			m_acctFrnAmtHash = new Dictionary<int, double>();
			m_acctFrnAmtHash.Clear();

			m_usedCurrencyList = new List<int>();
			m_usedCurrencyList.Clear();

			m_custTransId = 1;

			m_acctKeyList = new ArrayList();
		}

		private Dictionary<int, double> AcctHmAmtHash
		{
			get { return m_acctHmAmtHash; }
		}

		private Dictionary<int, double> AcctFrnAmtHash
		{
			get { return m_acctFrnAmtHash; }
		}

		private List<int> UsedCurrencyList
		{
			get { return m_usedCurrencyList; }
		}

		private ArrayList AcctKeyList
		{
			get { return m_acctKeyList; }
		}

		/// <summary>
		/// Gets title for the progress event handler.
		/// </summary>
		public override string ProgressName
		{
			get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_UnpaidARInvoice"); }
		}

		/// <summary>
		/// Gets or sets the Cust Trans Id property.
		/// </summary>
		public int CustTransId
		{
			get { return m_custTransId; }
			set { m_custTransId = value; }
		}

		/// <summary>
		/// Gets the value of Dependencies property.
		/// </summary>
		public override List<QuickBooksEntities> Dependencies
		{
			get
			{
				if (m_dependencies == null)
				{
					m_dependencies = new List<QuickBooksEntities>();
					m_dependencies.Add(QuickBooksEntities.UnpaidARInvoices);
					m_dependencies.Add(QuickBooksEntities.PaymentTerms); // Payment Terms table: for AR
					m_dependencies.Add(QuickBooksEntities.TaxCode); // tax code table: the PST rates
					m_dependencies.Add(QuickBooksEntities.ChartOfAccount); // For knowing Account type
					m_dependencies.Add(QuickBooksEntities.CustomerJob); // For updating AR account
				}

				return m_dependencies;
			}
		}

		/// <summary>
		/// Maps the invoices from quickbooks to simply accounting.
		/// </summary>
		/// <param name="tranDocsDataTable">TransDocs data table</param>
		/// <param name="tranLinesDataTable">TransLines data table</param>
		/// <param name="tranLinksDataTable">TransLinks data table</param>
		/// <param name="associatedData">Associated data list</param>
		private void MapInvoices(UnpaidARInvoicesDataSet.TranDocsDataTable tranDocsDataTable, UnpaidARInvoicesDataSet.TranLinesDataTable tranLinesDataTable, 
			UnpaidARInvoicesDataSet.TranLinksDataTable tranLinksDataTable, DataTable[] associatedData)
		{
			int totalRecords = tranDocsDataTable.Rows.Count;
			StartProgress(totalRecords);

			// Reference counters are cleared so numbering for this run starts fresh.
			VCRefNumCounterHash.Clear();

			foreach (UnpaidARInvoicesDataSet.TranDocsRow tranDocsRow in tranDocsDataTable)
			{
				if (IsOtherPaymentType(tranDocsRow.TransactionType))
				{
					ImportOtherPaymentAsInvoice(tranDocsRow, tranLinesDataTable, tranLinksDataTable, associatedData);
				}
				else
				{
					ImportUnpaidInvoice(tranDocsRow, tranLinesDataTable, tranLinksDataTable, associatedData);
				}

				InProgress();
			}

			// Balances move only after every document is processed, so all receivables accounts
			// have been collected.
			foreach (int acctKey in AcctKeyList)
			{
				TransferBalanceToARAcct(acctKey);
			}

			CurrencyInfo currencyInfo = new CurrencyInfo();

			// Marks each currency used by an imported receivable, so it is flagged as in use.
			foreach (int currencyId in UsedCurrencyList)
			{
				currencyInfo.Load(currencyId);
				if (!currencyInfo.Used)
				{
					currencyInfo.Used = true;
					currencyInfo.Save();
				}
			}
			CompleteProgress();
		}

		/// <summary>
		/// Imports the other payment type (i.e. refunds AR, memo AR) as invoice.
		/// </summary>
		/// <param name="currentDocsRow">TransDocs row</param>
		/// <param name="tranLinesDataTable">TransLines data table</param>
		/// <param name="tranLinksDataTable">TransLinks data table</param>
		/// <param name="associatedData">Associated data table</param>
		private void ImportOtherPaymentAsInvoice(UnpaidARInvoicesDataSet.TranDocsRow currentDocsRow, UnpaidARInvoicesDataSet.TranLinesDataTable tranLinesDataTable,
			UnpaidARInvoicesDataSet.TranLinksDataTable tranLinksDataTable, DataTable[] associatedData)
		{
			CustTransList customerTranList = new CustTransList();
			CustTransDetailList customerTranDetList = new CustTransDetailList();

			string source = "";
			double customerHomeAmt;
			double customerFrgnAmt;
			double balanceDue;
			double exchangeRate;
			double depositPaid;
			double otherPaid;
			CustTrans customerTrans;
			CustTransDetail customerTransDet;
			Customer customer;
			CurrencyInfo currentCurrency;

			bool isYearForward = false; // Indicates whether the transaction falls before the fiscal start

			foreach (UnpaidARInvoicesDataSet.TranLinesRow tranLinesRow in tranLinesDataTable)
			{
				if (tranLinesRow.DocKey == currentDocsRow.Key && IsOtherPaymentType(tranLinesRow.TransactionType))
				{
					// Check to see if we need to store the Account Key of these two Gain/Loss accounts
					// Copy the Acct Key to Company's Default Exch/Realized Gain/Loss Acct key
					if (string.Compare(tranLinesRow.Memo, "Rounding Difference") == 0 ||
						string.Compare(tranLinesRow.Memo, "Exchange Gain/Loss", true) == 0)
					{
						if (ExchGLAcctKey == 0)
						{
							ExchGLAcctKey = (int)tranLinesRow.Account;
						}
					}

					if ((string.Compare(tranLinesRow.Paid, "T", true) != 0) &&
						(string.Compare(tranLinesRow.NoPost, "T", true) != 0) &&
						(string.Compare(tranLinesRow.AccountType, "AcctRec", true) == 0))
					{
						customerHomeAmt = 0;
						customerFrgnAmt = 0;
						balanceDue = 0;
						exchangeRate = 1;
						depositPaid = 0;
						otherPaid = 0;
						customerTrans = new CustTrans();
						customerTransDet = new CustTransDetail();

						// This id is shared with the header; CustTransId only moves forward when a
						// new customer transaction is added.
						customerTransDet.TransID = CustTransId;
						// Same clamp as for invoices: history must be dated before the conversion
						// date.
						customerTransDet.Date = (tranLinesRow.Date >= Company.Instance.ConversionDate ? Company.Instance.ConversionDate.Value.AddDays(-1) : tranLinesRow.Date);
						customerTransDet.IsHistTrans = true;
						//Get customer from Entity_key
						customer = GetCustomerForKey((int)tranLinesRow.Entity);
						if (customer != null)
						{
							int accountKey = (int)tranLinesRow.Account;

							currentCurrency = Currencies.Instance.GetCurrency(customer.CurrencyID);
							if (!m_usedCurrencyList.Contains(currentCurrency.ID))
							{
								m_usedCurrencyList.Add(currentCurrency.ID);
							}

							if (!m_acctKeyList.Contains(accountKey))
							{
								m_acctKeyList.Add(accountKey);
							}

							customerHomeAmt = MiscDll.DiscardDecs((double)tranLinesRow.Amount, Currencies.Instance.GetHomeCurrencyDec());
							if (tranLinesRow.NetAmount != 0)
							{
								customerFrgnAmt = MiscDll.DiscardDecs(Convert.ToDouble(tranLinesRow.NetAmount), currentCurrency.DecPlace);
								// The foreign net amount is grossed up by the PST rate from the
								// second associated table. Example: 100.00 at 8 percent gives
								// 108.00.
								customerFrgnAmt = MiscDll.DiscardDecs(customerFrgnAmt * (1 + GetPSTRate(tranLinesRow.SalesTaxKey, associatedData[1]) / 100.0),
									currentCurrency.DecPlace);
							}
							else if ((string.Compare(tranLinesRow.Memo, "Rounding Difference", true) != 0) && (string.Compare(tranLinesRow.Memo, "Exchange Gain/Loss", true) != 0))
							{
								customerFrgnAmt = MiscDll.DiscardDecs(Convert.ToDouble(tranLinesRow.Amount), currentCurrency.DecPlace);
							}

							GetNetAmount(tranLinesRow, tranLinksDataTable, ref depositPaid, ref otherPaid);

							// If memo reduce the amount owe, deposit paid and other paid
							// Checking by amount or transType are not enough to identify a memo.
							// We need to use the combination of both
							if (tranLinesRow.Amount < 0 &&
								string.Compare(tranLinesRow.TransactionType, RepresentativeQBTransactionTypes.CustCred.ToString(), true) == 0)
							{
								// Halved here too so a memo's linked amounts do not cancel against
								// the same amounts on the linked document.
								depositPaid = depositPaid / 2;
								otherPaid = otherPaid / 2;
							}

							balanceDue = Convert.ToDouble(MiscDll.DiscardDecs((double)tranLinesRow.BalanceDue, currentCurrency.DecPlace));
							try
							{
								if ((currentCurrency.ID != CompOther.Instance.HomeCurrencyID) && (customerFrgnAmt != 0))
								{
									// Here the rate is home over foreign; a zero foreign amount or
									// home currency gives 0 with foreign set equal to home.
									exchangeRate = Convert.ToDouble(MiscDll.DiscardDecs(System.Convert.ToDouble(customerHomeAmt / customerFrgnAmt), 7));
								}
								else
								{
									exchangeRate = 0; customerFrgnAmt = customerHomeAmt; 
								}
							}
							catch (Exception)
							{ exchangeRate = 0; customerFrgnAmt = customerHomeAmt; }

							if (balanceDue != 0)
							{
								customerFrgnAmt = balanceDue;
								if (exchangeRate != 0)
								{
									// Payments, refunds and memos where home amount times other
									// paid is positive have the linked amounts taken off; other
									// types have them added.
									if ((string.Compare(tranLinesRow.TransactionType, RepresentativeQBTransactionTypes.CustPymt.ToString(), true) == 0) ||
										(string.Compare(tranLinesRow.TransactionType, RepresentativeQBTransactionTypes.RefundAR.ToString(), true) == 0) ||
										((string.Compare(tranLinesRow.TransactionType, RepresentativeQBTransactionTypes.CustCred.ToString(), true) == 0) && ((customerHomeAmt * otherPaid) > 0)))
									{
										customerHomeAmt = MiscDll.DiscardDecs(customerHomeAmt - ((otherPaid * exchangeRate) + depositPaid), Currencies.Instance.GetHomeCurrencyDec());
									}
									else
									{
										customerHomeAmt = MiscDll.DiscardDecs(customerHomeAmt + ((otherPaid * exchangeRate) + depositPaid), Currencies.Instance.GetHomeCurrencyDec());
									}

									exchangeRate = Convert.ToDouble(MiscDll.DiscardDecs(customerHomeAmt / customerFrgnAmt, 7));
								}
								else
								{
									customerHomeAmt = customerFrgnAmt;
								}
							}

							customerTransDet.AmountHome = new Money(customerHomeAmt);
							customerTransDet.Amount = customerFrgnAmt;
							customerTransDet.ExchRate = exchangeRate;

							customerTrans.ID = CustTransId;
							customerTrans.Date = (currentDocsRow.Date >= Company.Instance.ConversionDate ? Company.Instance.ConversionDate.Value.AddDays(-1) : currentDocsRow.Date);
							customerTrans.PreTaxAmt = customerFrgnAmt;
							customerTrans.CurrencyID = currentCurrency.ID;
							customerTrans.ExchRate = exchangeRate;
							customerTrans.IsForeign = !currentCurrency.IsHome;
							customerTrans.APARLedgerID = customer.ID;


							// Check if there already exists a customer transaction with same customer
							// If so, then create one ustomer transaction line
							CustTrans existCustTrans = new CustTrans();
							CustTransDetail existCustTransDetail = new CustTransDetail();
							// Lines for the same customer in one document are merged into one
							// transaction, so only one id is used per customer.
							if (FindCustTransByCustomer(customer.ID, ref existCustTrans, ref existCustTransDetail, customerTranList, customerTranDetList))
							{
								existCustTrans.PreTaxAmt += customerTrans.PreTaxAmt;
								existCustTransDetail.Amount += customerTransDet.Amount;
								existCustTransDetail.AmountHome += customerTransDet.AmountHome;
							}
							else
							{
								customerTranList.Add(customerTrans);
								customerTranDetList.Add(customerTransDet);

								// Update custTransID to either 1. Next Invoice or 2. Ref Nos.
								CustTransId += 1;
							}
						}
					}
				}
			}

			// The source and yearly totals are set per merged transaction; the break stops at its
			// single detail.
			foreach (CustTrans customerTran in customerTranList)
			{
				source = GetValidatedSource(currentDocsRow.DocumentNumber, currentDocsRow.TransactionType, customerTran.APARLedgerID);
				customerTran.Source = source;

				foreach (CustTransDetail custTransDetail in customerTranDetList)
				{
					if (custTransDetail.TransID == customerTran.ID)
					{
						custTransDetail.Source = source;

						isYearForward = custTransDetail.Date < Company.Instance.FiscalStart;

						Customer customerY = new Customer();
						customerY.Load(customerTran.APARLedgerID);
						if (isYearForward)
						{
							customerY.LastYrAmt += custTransDetail.Amount;
							customerY.AmountLYHome += custTransDetail.AmountHome.Amount;
						}
						else
						{
							customerY.AmountYtd += custTransDetail.Amount;
							customerY.AmountYtdHome += custTransDetail.AmountHome.Amount;
						}
						customerY.Save();

						break;
					}
				}
			}
			customerTranList.Save();
			customerTranDetList.Save();
		}

		/// <summary>
		/// Find the customer transaction list and detail list in memory
		/// either to pass out the existing customer 
		/// or create new customer transaction and detail for updating
		/// </summary>
		/// <param name="custId">customer id</param>
		/// <param name="existCustTran">outcome of existing customer transaction</param>
		/// <param name="existCustTransDet">outcome of existing customer transaction detail</param>
		/// <param name="customerTranList">the list of customer transaction</param>
		/// <param name="customerTranDetList">the list of customer transaction detail</param>
		/// <returns>a value indicating as success</returns>
		private bool FindCustTransByCustomer(int custId, ref CustTrans existCustTran, ref CustTransDetail existCustTransDet, 
			CustTransList customerTranList, CustTransDetailList customerTranDetList)
		{
			bool result = false;

			// When no match is found existCustTran keeps the caller's fresh object, and the detail
			// search runs on its default id; only the return value tells whether a match exists.
			foreach (CustTrans custTran in customerTranList)
			{
				if (custTran.APARLedgerID == custId)
				{
					existCustTran = custTran;
					result = true;
					break;
				}
			}

			foreach (CustTransDetail custTranDetails in customerTranDetList)
			{
				if (custTranDetails.TransID == existCustTran.ID)
				{
					existCustTransDet = custTranDetails;
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Imports the unpaid invoice based on the current docs row.
		/// </summary>
		/// <param name="currentDocsRow">TransDocs row</param>
		/// <param name="tranLinesDataTable">TransLines data table</param>
		/// <param name="tranLinksDataTable">TransLinks data table</param>
		/// <param name="associatedData">Associated data table</param>
		private void ImportUnpaidInvoice(UnpaidARInvoicesDataSet.TranDocsRow currentDocsRow, UnpaidARInvoicesDataSet.TranLinesDataTable tranLinesDataTable,
			UnpaidARInvoicesDataSet.TranLinksDataTable tranLinksDataTable, DataTable[] associatedData)
		{
			int customerId = 0;
			string customerName = "";
			double exchangeRate = 0.0;
			double preTaxAmt = 0.0;
			bool customerLinesMapped;
			CustTrans customerTrans = new CustTrans();
			CustTransDetail custTransDetail = new CustTransDetail();
			string source = "";
			DateTime? dueDateFromQb = null;
			CurrencyInfo currencyInfo = GetCurrencyFromKey(currentDocsRow.Currency);
			// A blank currency description means the key did not resolve, so home currency is
			// used.
			if (String.IsNullOrEmpty(currencyInfo.Description.Trim()))
			{
				currencyInfo.Load(CompOther.Instance.HomeCurrencyID);
			}
			short currencyDecimal = currencyInfo.DecPlace;

			customerLinesMapped = MapInvoiceLines(currentDocsRow, tranLinesDataTable,
				tranLinksDataTable, ref custTransDetail, ref customerId, ref exchangeRate,
				ref preTaxAmt, ref customerName, currencyDecimal, currencyInfo.ID, ref dueDateFromQb);
			
			if (customerLinesMapped)
			{
				customerTrans.ResetAsAdded();
				custTransDetail.ResetAsAdded();

				customerTrans.ID = CustTransId;
				customerTrans.Date = (currentDocsRow.Date >= Company.Instance.ConversionDate ? Company.Instance.ConversionDate.Value.AddDays(-1) : currentDocsRow.Date);
				customerTrans.CurrencyID = currencyInfo.ID;
				if (currencyInfo.ID != CompOther.Instance.HomeCurrencyID)
				{
					customerTrans.IsForeign = true;
				}
				else
				{
					customerTrans.IsForeign = false;
				}
				customerTrans.APARLedgerID = customerId;
				customerTrans.ExchRate = exchangeRate;
				customerTrans.PreTaxAmt = preTaxAmt;

				source = GetValidatedSource(currentDocsRow.DocumentNumber, currentDocsRow.TransactionType, customerId);
				customerTrans.Source = source;
				custTransDetail.Source = source;
				SetTerms(associatedData[0], customerTrans, currentDocsRow.TransactionType, currentDocsRow.Terms, 
					customerTrans.Date, currentDocsRow.Date, dueDateFromQb);
				customerTrans.Save();
				custTransDetail.Save();
				CustTransId += 1;
				// Each non-blank customer name is logged once, however many invoices it has.
				if(!m_logUnpaidARInvoiceHash.ContainsKey(customerName) && !String.IsNullOrEmpty(customerName.Trim()))
				{
					m_logUnpaidARInvoiceHash.Add(customerName, true);
				}
			}

		}

		/// <summary>
		/// Maps the invoice lines for TransLines entry
		/// </summary>
		/// <param name="currentDocsRow">TransDocs row</param>
		/// <param name="tranLinesDataTable">TransLines data table</param>
		/// <param name="tranLinksDataTable">TransLinks data table</param>
		/// <param name="customerTransDet">Customer transaction</param>
		/// <param name="customerId">Customer Id</param>
		/// <param name="exchangeRate">Exchange rate</param>
		/// <param name="preTaxAmt">PreTax amount</param>
		/// <param name="customerName">Customer name</param>
		/// <returns>True or False indicating success</returns>
		private bool MapInvoiceLines(UnpaidARInvoicesDataSet.TranDocsRow currentDocsRow, UnpaidARInvoicesDataSet.TranLinesDataTable tranLinesDataTable,
			UnpaidARInvoicesDataSet.TranLinksDataTable tranLinksDataTable, ref CustTransDetail customerTransDet, ref int customerId, 
			ref double exchangeRate, ref double preTaxAmt, ref string customerName, short currencyDecimal, int currencyId, ref DateTime? dueDate)
		{
			bool status = false;
			double homeCurrencyAmt = 0;
			double netAmount = 0;
			double balanceDue = 0;
			double depositPaid = 0;
			double otherPaid = 0;
			Customer existingCustomer = null;
			int accountKey = 0;
			string dbAccountType = "";
			bool exchRateSet = false;
			bool isYearForward = false;

			foreach (UnpaidARInvoicesDataSet.TranLinesRow tranLinesRow in tranLinesDataTable)
			{
				if (tranLinesRow.DocKey == currentDocsRow.Key)
				{
					// Check to see if we need to store the Account Key of these two Gain/Loss accounts
					// Copy the Acct Key to Company's Default Exch/Realized Gain/Loss Acct key
					if (string.Compare(tranLinesRow.Memo, "Rounding Difference", true) == 0 ||
						string.Compare(tranLinesRow.Memo, "Exchange Gain/Loss", true) == 0)
					{
						if (ExchGLAcctKey == 0)
						{
							ExchGLAcctKey = (int)tranLinesRow.Account;
						}
					}

					// Item type check is for sales tax lines
					if ((string.Compare(tranLinesRow.Paid, "T", true) != 0 || 
						(string.Compare(tranLinesRow.Paid, "T", true) == 0 && 
						 string.Compare(tranLinesRow.AutoTax, "T", true) == 0 &&
						 tranLinesRow.Amount == 0)) ||
						(string.Compare(tranLinesRow.Paid, "T", true) == 0 && 
						 string.Compare(tranLinesRow.Memo, "Rounding Difference", true) == 0 &&
						 tranLinesRow.NetAmount == 0) ||
						(string.Compare(tranLinesRow.Paid, "T", true) == 0 &&
						 string.Compare(tranLinesRow.Memo, "Exchange Gain/Loss", true) == 0 &&
						 tranLinesRow.NetAmount == 0))
					{
						// Products should not be linked to the AR subsidiary ledger but should be linked to an inventory dept account
						// however it is possible to encounter a product account while mapping the transline history, in this situation we
						// don't want to load the trans data for this line (it should be a zero amount sales tax line)
						// Group and subtotal items should also not be mapped as invoice transactions here
						if(string.Compare(tranLinesRow.NoPost, "T", true) != 0 && 
							tranLinesRow.Item != 32001 && 
							string.Compare(tranLinesRow.ItemType, "Group", true) != 0 &&
							string.Compare(tranLinesRow.ItemType, "Subtotal", true) != 0)
						{
							// Line 0 is the document header: it supplies date and customer and
							// adds no amounts.
							if ((tranLinesRow.Line) == 0)
							{
								//Get customer id from Entity_key for header line
								customerTransDet.TransID = CustTransId;
								// Dates on or after the conversion date are moved to the day
								// before it, so history always comes before the conversion.
								customerTransDet.Date = (tranLinesRow.Date >= Company.Instance.ConversionDate ? Company.Instance.ConversionDate.Value.AddDays(-1) : tranLinesRow.Date);
								isYearForward = customerTransDet.Date < Company.Instance.FiscalStart;
								customerTransDet.IsHistTrans = true;
								existingCustomer = GetCustomerForKey((int)tranLinesRow.Entity);
							}
							else
							{
								// Check DocTerms for DueDate
								if ((string.Compare(tranLinesRow.TransactionType, RepresentativeQBTransactionTypes.CustChrg.ToString(), true) == 0)
									|| (string.Compare(tranLinesRow.TransactionType, RepresentativeQBTransactionTypes.CustInvc.ToString(), true) == 0))
								{
									// The first due date found on a later line wins; later lines
									// do not overwrite it.
									if (!dueDate.HasValue)
									{
										dueDate = tranLinesRow.Due;
									}
								}


								if (string.Compare(tranLinesRow.TransactionType, RepresentativeQBTransactionTypes.CashSale.ToString(), true) == 0)
								{
									// Only accumulate transaction/souce currency amount
									netAmount = MiscDll.DiscardDecs((netAmount + (double)tranLinesRow.Amount), Currencies.Instance.GetHomeCurrencyDec());

									if (tranLinesRow.BalanceDue != 0)
									{
										// 07/24/06: should use net amount as QB just like the insight report uses net amount column when determining payment
										homeCurrencyAmt = MiscDll.DiscardDecs((homeCurrencyAmt + GetNetAmount(tranLinesRow, tranLinksDataTable, ref depositPaid, ref otherPaid)),
											currencyDecimal);
										// subtract the current deposit paid from the home amount because it is being added in this calculation but should not be used again
										homeCurrencyAmt = homeCurrencyAmt - depositPaid;
										// reset so it doesn't conflict when used in the else
										depositPaid = 0;
									}
									else if ((string.Compare(tranLinesRow.Memo, "Rounding Difference", true) != 0) && (string.Compare(tranLinesRow.Memo, "Exchange Gain/Loss", true) != 0))
									{
										homeCurrencyAmt = MiscDll.DiscardDecs((homeCurrencyAmt + (double)tranLinesRow.Amount), currencyDecimal);
									}
								}
								else
								{
									// Skip lines whose sign is opposite to the document, except discount lines
									if ((string.Compare(tranLinesRow.ItemType, "Discount", true) != 0)
										&& ((string.Compare(tranLinesRow.TransactionType, RepresentativeQBTransactionTypes.CustChrg.ToString(), true) == 0
										&& tranLinesRow.NetAmount > 0)
										|| (string.Compare(tranLinesRow.TransactionType, RepresentativeQBTransactionTypes.CustInvc.ToString(), true) == 0
										&& tranLinesRow.NetAmount < 0)))
									{
										continue;
									}

									// Only accumulate transaction/source currency amount
									netAmount = MiscDll.DiscardDecs((netAmount + -1.0 * (double)tranLinesRow.Amount), Currencies.Instance.GetHomeCurrencyDec());
									if (tranLinesRow.NetAmount != 0)
									{
										// 07/24/06: for balance due lines, the amount is already net of deposits/creditmemo's
										// but for lines that are fully serviced from a credit memo (meaning it has no balance due) we need to use the net amount field
										// instead of amount because it may exceed the amount of the line because it includes line level surcharges
										homeCurrencyAmt = MiscDll.DiscardDecs((homeCurrencyAmt + -1.0 * (double)tranLinesRow.NetAmount), currencyDecimal);
									}
									else if ((string.Compare(tranLinesRow.Memo, "Rounding Difference", true) != 0) && (string.Compare(tranLinesRow.Memo, "Exchange Gain/Loss", true) != 0))
									{ homeCurrencyAmt = MiscDll.DiscardDecs((homeCurrencyAmt + -1.0 * (double)tranLinesRow.Amount), currencyDecimal); }

									// set deposit paid and other paid for the first invoice line if there is a balance
									if (!exchRateSet && (double)tranLinesRow.BalanceDue != 0)
									{
										GetNetAmount(tranLinesRow, tranLinksDataTable, ref depositPaid, ref otherPaid);
										exchRateSet = true;
										if (string.Compare(tranLinesRow.TransactionType, RepresentativeQBTransactionTypes.CustInvc.ToString(), true) == 0)
										{
											// set such that it does not cancel itself out
											depositPaid = depositPaid / 2;
											otherPaid = otherPaid / 2;
										}
									}
								}

								// Balance signs follow the same rule: negated for everything
								// except sales receipts.
								if (string.Compare(tranLinesRow.TransactionType, RepresentativeQBTransactionTypes.CashSale.ToString(), true) != 0)
								{
									// Only accumulate transaction/source balance amount
									balanceDue = MiscDll.DiscardDecs((balanceDue + -1.0 * (double)tranLinesRow.BalanceDue), currencyDecimal);
								}
								else // sales receipts are the opposite sign
								{
									balanceDue = MiscDll.DiscardDecs((balanceDue + (double)tranLinesRow.BalanceDue), currencyDecimal);
								}
							}
							dbAccountType = tranLinesRow.AccountType;
							accountKey = (int)tranLinesRow.Account;

							// Only receivables lines record the currency and account so the
							// balances can later be moved and the currency marked used.
							if (string.Compare(dbAccountType, "AcctRec", true) == 0)
							{
								if (!UsedCurrencyList.Contains(currencyId))
								{
									UsedCurrencyList.Add(currencyId);
								}
								
								if (!AcctKeyList.Contains(accountKey))
								{
									AcctKeyList.Add(accountKey);
								}
							}
						}
					}
				}
			}

			try
			{
				// Home-currency documents and zero source totals give rate 0, which later means no
				// conversion.
				if ((currencyId != CompOther.Instance.HomeCurrencyID) && (homeCurrencyAmt != 0))
				{
					// Rate is home over foreign: netAmount holds home totals and homeCurrencyAmt
					// holds source-currency totals, as the swapped names show. Example: 130.00
					// home over 100.00 source gives 1.3000000.
					exchangeRate = Convert.ToDouble(MiscDll.DiscardDecs(System.Convert.ToDouble(netAmount / homeCurrencyAmt), 7));
				}
				else
				{
					exchangeRate = 0;
				}
			}
			catch (Exception)
			{ exchangeRate = 0; }

			// Create customer transaction detail entity
			customerTransDet.ExchRate = exchangeRate;

			// A nonzero balance replaces the source amount, so only the unpaid part is recorded;
			// the home amount is adjusted by the linked payments and the rate is worked out again
			// from the two adjusted values.
			if (balanceDue != 0)
			{
				homeCurrencyAmt = balanceDue;
				if (exchangeRate != 0)
				{
					if ((string.Compare(currentDocsRow.TransactionType, RepresentativeQBTransactionTypes.CashSale.ToString(), true) == 0)
						|| (string.Compare(currentDocsRow.TransactionType, RepresentativeQBTransactionTypes.CustInvc.ToString(), true) == 0))
					{
						// Invoices and cash sales subtract the payments converted at the first
						// rate; other types add them, because their amounts carry the opposite
						// sign.
						netAmount = MiscDll.DiscardDecs((netAmount - (((otherPaid * exchangeRate)) + depositPaid)), Currencies.Instance.GetHomeCurrencyDec());
					}
					else
					{
						netAmount = MiscDll.DiscardDecs((netAmount + (((otherPaid * exchangeRate)) + depositPaid)), Currencies.Instance.GetHomeCurrencyDec());
					}
					exchangeRate = Convert.ToDouble(MiscDll.DiscardDecs(netAmount / homeCurrencyAmt, 7));
				}
				else
				{
					// With no rate the document is in home currency, so the home amount equals the
					// balance.
					netAmount = homeCurrencyAmt;
				}
			}

			netAmount = MiscDll.DiscardDecs(netAmount, Currencies.Instance.GetHomeCurrencyDec());
			homeCurrencyAmt = MiscDll.DiscardDecs(homeCurrencyAmt, currencyDecimal);
			preTaxAmt = MiscDll.DiscardDecs(homeCurrencyAmt, currencyDecimal);
			customerTransDet.AmountHome = new Money(netAmount);
			customerTransDet.Amount = homeCurrencyAmt;

			// Reloading by name refreshes the customer before totals are added, so yearly amounts
			// build on stored values. A document with no header customer returns false and nothing
			// is saved.
			if (existingCustomer != null)
			{
				existingCustomer.Load(existingCustomer.Name);
				customerId = existingCustomer.ID;
				customerName = existingCustomer.Name;
				// Transactions dated before fiscal start go into last year's totals, the rest into
				// year to date.
				if (isYearForward)
				{
					existingCustomer.LastYrAmt += homeCurrencyAmt;
					existingCustomer.AmountLYHome += netAmount;
				}
				else
				{
					existingCustomer.AmountYtd += homeCurrencyAmt;
					existingCustomer.AmountYtdHome += netAmount;
				}
				existingCustomer.Save();
				status = true;

			}
			else
			{
				customerId = -1;
				status = false;
			}
			return status;
		}

		/// <summary>
		/// Gets the overall original net amount of the unpaid Invoice.  
		/// This result is the amount of the original invoice and 
		/// not of the current invoice.
		/// </summary>
		/// <param name="transLine">The TransLine</param>
		/// <param name="tranLinksDataTable">TransLinks data table</param>
		/// <param name="depositPaid">Deposit paid used to subtract from the total as the net amount 
		/// should be a measure of amounts  owing to the company and deposit paid no longer result 
		/// in an amount owing to the company</param>
		/// <param name="otherPaid">Other paid used to subtract from the total as the net amount 
		/// should be a measure of amounts  owing to the company and other payments paid no longer result 
		/// in an amount owing to the company</param>
		/// <returns>NetAmount for each unpaid invoice</returns>
		private double GetNetAmount(UnpaidARInvoicesDataSet.TranLinesRow transLine, 
			UnpaidARInvoicesDataSet.TranLinksDataTable tranLinksDataTable, ref double depositPaid, ref double otherPaid)
		{
			// A zero balance returns 0 without reading links, so depositPaid and otherPaid stay as
			// the caller left them.
			if (transLine.BalanceDue == 0)
			{
				return 0;
			}

			// get all the links from this document
			DataRow[] rows = tranLinksDataTable.Select("DocumentFrom = " + transLine.DocKey);
			
			if (rows.Length > 0)
			{
				UnpaidARInvoicesDataSet.TranLinksRow tranLink;
				
				foreach (DataRow row in rows)
				{
					tranLink = ((UnpaidARInvoicesDataSet.TranLinksRow)row);

					// A Payment link adds its full amount to depositPaid; every other link adds to
					// otherPaid.
					if (string.Compare(tranLink.TransactionType, RepresentativeQBTransactionTypes.CustPymt.ToString(), true) == 0)
					{ depositPaid = (depositPaid + (double)tranLink.Amount); }
					else if (((string.Compare(tranLink.TransactionType, RepresentativeQBTransactionTypes.CustInvc.ToString(), true) == 0) &&
						(tranLink.DocumentFrom != tranLink.DocumentTo)) || // Apply payment sign is positive
						((string.Compare(tranLink.TransactionType, RepresentativeQBTransactionTypes.CustInvc.ToString(), true) != 0) &&
						(tranLink.DocumentFrom == tranLink.DocumentTo)) || // In the reverse direction the sign is negative
						((string.Compare(tranLink.TransactionType, RepresentativeQBTransactionTypes.CustCred.ToString(), true) == 0) && // Credit memo sign
						!IsTransLinePayType(transLine))) // don't move two credit memo records 07/19/06
					{ otherPaid = (otherPaid + (double)tranLink.Amount / 2); }
					else { otherPaid = (otherPaid + (double)tranLink.Amount); }
				}
			}

			// Both ref totals are added to, not reset, so callers must zero them first; the result
			// counts them, and MapInvoiceLines subtracts depositPaid again after this call.
			return ((double)transLine.BalanceDue + otherPaid + depositPaid);
		}

		/// <summary>
		/// Determines if the transline points to a payment record or not
		/// </summary>
		/// <param name="transLine">The TransLine</param>
		/// <returns>value indicating success</returns>
		private bool IsTransLinePayType(UnpaidARInvoicesDataSet.TranLinesRow transLine)
		{
			if ((((string.Compare(transLine.TransactionType, RepresentativeQBTransactionTypes.CustInvc.ToString(), true) == 0) ||
				(string.Compare(transLine.TransactionType, RepresentativeQBTransactionTypes.CashSale.ToString(), true) == 0) ||
				(string.Compare(transLine.TransactionType, RepresentativeQBTransactionTypes.RefundAR.ToString(), true) == 0)) ||
				((string.Compare(transLine.TransactionType, RepresentativeQBTransactionTypes.CustCred.ToString(), true) == 0) &&
				(transLine.Amount < 0)) || // Credit memo positive sign in table
				((string.Compare(transLine.TransactionType, RepresentativeQBTransactionTypes.CustPymt.ToString(), true) == 0) &&
				(transLine.Amount < 0))))
			{ return true; }

			return false;
		}

		/// <summary>
		/// sets terms on a customer transaction based upon the quickbooks payment terms
		/// </summary>
		/// <param name="paymentTermsTable">Payment terms data</param>
		/// <param name="customerTrans">CustomerTrans entity</param>
		/// <param name="transType">transaction type</param>
		/// <param name="terms">key to QuickBooks terms</param>
		/// <param name="newInvDate">new invoice date</param>
		/// <param name="origInvDate">Original invoice date</param>
		/// <param name="dueDate">due date</param>
		private void SetTerms(DataTable paymentTermsTable, CustTrans customerTrans, string transType, int terms, DateTime? newInvDate,
			DateTime origInvDate, DateTime? dueDate)
		{
			// get the payment terms row for the key from the qb data row
			DataRow[] rows = paymentTermsTable.Select("Key = " + terms);
			string discPercent;
			short discDay;
			short netDay;
			double discPct = 0.0;
			// Days from the moved invoice date back to the original date; it is zero unless the
			// date was moved before the conversion date. Discount days are shifted by it so the
			// discount deadline stays where it was.
			int overdueDelta = (origInvDate - (DateTime)newInvDate).Days;
			TimeSpan timeSpan;

			if (dueDate == null)
			{
				netDay = 0;
			}
			else
			{
				// net days run from the new invoice date to the due date
				timeSpan = ((DateTime)dueDate) - ((DateTime)newInvDate);
				netDay = (short)timeSpan.Days;
			}

			if (rows.Length > 0)
			{
				PaymentTermsDataSet.PaymentTermsRow paymentTermsRow;
				paymentTermsRow = ((PaymentTermsDataSet.PaymentTermsRow)rows[0]);

				// Anything other than "T" counts as day-count terms.
				if (paymentTermsRow.DateDriven != "T")
				{
					discDay = (short)(paymentTermsRow.DiscountDays + overdueDelta);
				}
				else // if it is date-driven
				{
					DateTime? invDate;
					// Date-driven terms give a day of the month; days past month end are capped at
					// the last day. Example: day 31 in a 30-day month becomes day 30.
					invDate = new DateTime(origInvDate.Year, origInvDate.Month, 1); // make a 'skeleton' of found invoice date
					// only day matters here
					if (paymentTermsRow.DiscountBefore <= Sage.Simply.Domain.Entities.Support.SimplyBaseDate.EndOfMonth(invDate))
					{
						invDate = new DateTime(origInvDate.Year, origInvDate.Month, paymentTermsRow.DiscountBefore);
					}
					else // if the day is greater than the last day of the month
					{
						// use the end of the month then (we know the day-month-year is valid
						invDate = new DateTime(origInvDate.Year, origInvDate.Month, Sage.Simply.Domain.Entities.Support.SimplyBaseDate.EndOfMonth(invDate));
					}
					// find the new days
					timeSpan = (TimeSpan)(invDate - newInvDate);
					discDay = (short)timeSpan.Days;
				}

				// A "%" sign is removed; text that does not parse gives 0 percent, and the finally
				// block still checks and stores all three values.
				discPercent = paymentTermsRow.DiscountPercent.Trim();

				try
				{
					if (discPercent.Length > 0)
					{
						discPercent = discPercent.Replace("%", string.Empty);
						discPct = Convert.ToDouble(discPercent);
					}
					else
					{
						discPct = 0;
					}
				}
				catch (OverflowException)
				{
					discPct = 0;
				}
				// numbers not formatted in the right format
				catch (FormatException)
				{
					discPct = 0;
				}
				catch (ArgumentException)
				{
					discPct = 0;
				}
				finally
				{
					ValidPaymentTerms(ref discDay, ref netDay, ref discPct);
					customerTrans.DiscDay = discDay;
					customerTrans.NetDay = netDay;
					customerTrans.DiscPercent = discPct;
				}
			}
			else if ((string.Compare(transType, RepresentativeQBTransactionTypes.CustChrg.ToString(), true) == 0)
			|| (string.Compare(transType, RepresentativeQBTransactionTypes.CustInvc.ToString(), true) == 0))
			{
				customerTrans.NetDay = netDay;
			}
		}

		/// <summary>
		/// Transfers balance to AR account.
		/// </summary>
		/// <param name="acctKey">Account key</param>
		private void TransferBalanceToARAcct(int acctKey)
		{
			LinkedAccountsLine linkedActLine = new LinkedAccountsLine();
			linkedActLine.CompId = 1;
			linkedActLine.LineNum = 1;
			linkedActLine.Load();

			AcctNum multiNameAcct;
			AcctNum multiNameAcctNum;
			Account tofromAcct = new Account();
			Account fromAcct = new Account();

			// Balances on receivables accounts other than the linked receivables account are moved
			// into it and the source account is set to zero, home and foreign.
			multiNameAcct = GetAccountForKey(acctKey).AcctNum;
			fromAcct.Load(multiNameAcct);
			if (multiNameAcct.AcctNumAsID != linkedActLine.AcNaccRec)
			{
				multiNameAcctNum = new AcctNum(linkedActLine.AcNaccRec);
				tofromAcct.Load(multiNameAcctNum);
				tofromAcct.StartBalance += fromAcct.StartBalance;
				tofromAcct.CurrentBalance += fromAcct.CurrentBalance;
				tofromAcct.Save();
				fromAcct.StartBalance = new Money(0, fromAcct.Currency);
				fromAcct.CurrentBalance = new Money(0, fromAcct.Currency);
				fromAcct.FrgnStartBalance = new Money(0, fromAcct.Currency);
				fromAcct.FrgnCurrentBalance = new Money(0, fromAcct.Currency);
				fromAcct.Save();
			}
		}

		/// <summary>
		/// Saves the new records added during conversion.
		/// </summary>
		/// <returns>to indicate whether the save is success.</returns>
		protected override bool SaveNewRecords()
		{
			//Write to the log
			ConversionLog.Instance().WriteModuleRecords(m_logUnpaidARInvoiceHash, ConversionDateType.UnpaidARInvoices);

			if(CompOther.Instance.UseMultiCurr)
			{
				LinkedAccountsLine acct = new LinkedAccountsLine();
				acct.CompId = 1;
				acct.LineNum = 1;
				acct.Load();

				// The exchange gain/loss linked account comes from the first rounding or exchange
				// line seen; otherwise one is found by name or created.
				Account exchGLAcct = GetAccountForKey(SimplyEntityAdapter.ExchGLAcctKey);

				if (exchGLAcct != null)
				{
					// Use the account found for the Exch/Realized Gain/Loss key as the Exchange Gain/Loss account
					acct.AcNActCon = exchGLAcct.AcctNum.AcctNumAsID;
				}
				else
				{
					string determinedAcctName = "";
					Account determinedAcct = null;

					determinedAcctName = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_CURREXCHACCT");
					determinedAcct = GetAccountByClassAndName(determinedAcctName, 5, 3, true);
					if (determinedAcct == null)
					{
						determinedAcct = CreateAccount(determinedAcctName, 5, 3, AccountType.GroupAccount);
					}
					if (determinedAcct != null)
					{
						acct.AcNActCon = determinedAcct.AcctNum.AcctNumAsID;
					}
				}
				acct.Save();
			}
			return true;
		}

		/// <summary>
		/// Loads the default.
		/// </summary>
		protected override void LoadDefault()
		{
		}

		/// <summary>
		/// Imports the records.  This function is called for each TransDoc row.
		/// </summary>
		/// <param name="tranDocsDataSet">TransDocs row</param>
		/// <param name="associatedData">The associated data</param>
		public override void ImportRecords(DataSet tranDocsDataSet, params DataTable[] associatedData)
		{
			UnpaidARInvoicesDataSet invoicesDs = (UnpaidARInvoicesDataSet)tranDocsDataSet;
			UnpaidARInvoicesDataSet.TranDocsDataTable tranDocs = invoicesDs.TranDocs;
			UnpaidARInvoicesDataSet.TranLinesDataTable tranLines = invoicesDs.TranLines;
			UnpaidARInvoicesDataSet.TranLinksDataTable tranLinks = invoicesDs.TranLinks;

			MapInvoices(tranDocs, tranLines, tranLinks, associatedData);

			//Save the imported list
			Save();
		}
	}
}
