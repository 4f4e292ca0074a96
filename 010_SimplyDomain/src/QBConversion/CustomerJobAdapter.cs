using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

using Simply.Domain.Utility;

namespace Simply.Domain.QBConversion
{
	public class CustomerJobAdapter : SimplyEntityAdapter
	{
		private const int CUSTOMER_ID_LIST = 0;
		private const int JOB_ID_LIST = 1;

		private const string m_addressName = "Ship-to Address";
		private const string m_addressNameF = "Adresse d'expédition";

		private Dictionary<int, int> m_jobKeyHash;
		private static SortedList s_customerIDSortedList;
		private static SortedList s_jobIDSortedList;
		private int m_idCount;

		private Dictionary<string, bool> m_logCenNameHash;
		private Dictionary<string, bool> m_logJenNameHash;

		private Customer m_customer;
		private CusMemo m_memo;
		private CustShp m_custShip;
		private CustomerUDF m_custUdf;

		private Project m_job;
		private ProjectUDF m_jobUdf;

		private Dictionary<int, Customer> m_customerObjectHash;

		#region constructors and destructors

		public CustomerJobAdapter()
		{
			m_jobKeyHash = new Dictionary<int, int>();
			s_jobIDSortedList = new SortedList(StringComparer.OrdinalIgnoreCase);
			s_customerIDSortedList = new SortedList(StringComparer.OrdinalIgnoreCase);
			m_idCount = 1;

			m_logCenNameHash = new Dictionary<string, bool>();
			m_logCenNameHash.Clear();
			m_logJenNameHash = new Dictionary<string, bool>();
			m_logJenNameHash.Clear();

			this.m_customer = new Customer();
			this.m_custShip = new CustShp();
			this.m_custUdf = new CustomerUDF();
			this.m_memo = new CusMemo();

			this.m_job = new Project();
			this.m_jobUdf = new ProjectUDF();

			this.m_customerObjectHash = new Dictionary<int, Customer>();
		}

		#endregion

		#region properties

		public override string ProgressName
		{
			get { return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_CustomerJob"); }
		}

		public override List<QuickBooksEntities> Dependencies
		{
			get
			{
				if (m_dependencies == null)
				{
					m_dependencies = new List<QuickBooksEntities>();
					m_dependencies.Add(QuickBooksEntities.CustomerJob);
					m_dependencies.Add(QuickBooksEntities.SalesRep);
					m_dependencies.Add(QuickBooksEntities.PaymentTerms);
					m_dependencies.Add(QuickBooksEntities.Currency);
				}
					
				return m_dependencies;
			}
		}
		#endregion

		#region methods

		protected override bool SaveNewRecords()
		{
			m_customer.Save();
			m_custShip.Save();
			m_custUdf.Save();
			m_memo.Save();

			return true;
		}

		protected override void LoadDefault()
		{
		}
	
		public override void ImportRecords(DataSet customerJobDataSet, params DataTable[] associatedData)
		{
			CustomerJobDataSet customerJobData = (CustomerJobDataSet) customerJobDataSet;
			CustomerJobDataSet.CustomerJobDataTable customerJobTable = customerJobData.CustomerJob;

			int cenId = 1;
			int jenId = 1;
			int numRecords = customerJobTable.Rows.Count;

			// With jobs selected, every row gets one InProgress call in each of three passes
			// (customers, separate projects, customers with projects), so the total is tripled.
			if (QuickBooksConversionParameters.Instance().SelectedLists.Contains(ConversionDateType.Jobs))
				numRecords *= 3;

			StartProgress(numRecords);

			SortedList[] sl = GenerateUniqueIDs(customerJobTable);

			try
			{
				//Apply the unique IDs of the sorted lists to their rows
				foreach (string key in sl[CUSTOMER_ID_LIST].Keys)
					((CustomerJobDataSet.CustomerJobRow)sl[CUSTOMER_ID_LIST][key]).Name = key;

				// Customer names must be applied before ProcessCustomers, because MapCenData reads
				// currentRow.Name.
				ProcessCustomers(customerJobTable, associatedData, ref cenId);

				//if customer jobs, import SepearetdJobs as well as Jobs linked with customers
				if (QuickBooksConversionParameters.Instance().SelectedLists.Contains(ConversionDateType.Jobs))
				{
					foreach (string key in sl[JOB_ID_LIST].Keys)
						((CustomerJobDataSet.CustomerJobRow)sl[JOB_ID_LIST][key]).Name = key;

					// The key hash filled by GenerateUniqueIDs is emptied here so that the two
					// project passes rebuild it from records they actually saved. The second pass
					// then skips any key the first pass added.
					m_jobKeyHash.Clear();
					ProcessSeparateProjects(customerJobTable, ref jenId);
					ProcessCustomersWithProjects(customerJobTable, ref jenId);
				}
			}
			catch (Exception e) {}

			// The logs and the key mapping are written even when the try block above stops early.
			ConversionLog.Instance().WriteModuleRecords(this.m_logCenNameHash, ConversionDateType.Customers);
			ConversionLog.Instance().WriteModuleRecords(this.m_logJenNameHash, ConversionDateType.Jobs);

			// Publishes the map from source row key to Customer under the localized customer
			// entity name.
			SimplyEntityAdapter.EntityKeyMappings.Add (SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Customer"), m_customerObjectHash);
			CompleteProgress();
		}
																								
		private SortedList[] GenerateUniqueIDs(CustomerJobDataSet.CustomerJobDataTable customerJobData)
		{
			//First Iterate Through QB Customers and Create a sorted list with only the unique ids
			// Avoids duplicate work by checking if the sorted lists have already been initialized from a previous call. 
			// This is specifically to optimize the 'GenerateUniqueId' 
			if (s_customerIDSortedList.Count == 0 && s_jobIDSortedList.Count == 0)
			{
				foreach (CustomerJobDataSet.CustomerJobRow currentRow in customerJobData.Rows)
				{
					// Sub-customers use FullName, so rows that share a short Name under different
					// parents still get distinct customer names. The name is cut to 52 characters,
					// the same limit MapCenData applies.
					String uniqueID = StringUtilities.Head(((currentRow.Parent == 0) ? currentRow.Name.Trim() : currentRow.FullName.Trim()), 52).Trim();
					String nextID = uniqueID;
					//Search The Customer Sorted List, with the next generated ID, in order to check for collisions
					while (s_customerIDSortedList.ContainsKey(nextID))
					{
						// One counter serves every collision in this pass, so suffix numbers grow
						// across different names and do not restart for each name. The suffixed ID
						// also stays within 52 characters.
						nextID = StringUtilities.AddSuffix(uniqueID, "-", m_idCount, 52);
						m_idCount++;
					}
					//When there is not collision, set the id for the row and add it to the customer list
					currentRow.Name = nextID;
					// Keys compare case-insensitively, so "Smith" and "SMITH" collide and the
					// second one gets a suffix.
					s_customerIDSortedList.Add(nextID, currentRow);
				}

				//Customer Complete, Now Iterate through QB Jobs, that do not have their Parent as Customer, and generate ids for them
				m_idCount = 1;
				foreach (CustomerJobDataSet.CustomerJobRow currentRow in customerJobData.Rows)
				{
					//Check if Job at a Level 0 -> then do not create Job for it
					//Check if Job that is not an MTCC and Parent=0 -> do not create job for it
					if (currentRow.Parent != 0 && currentRow.NestLevel != 0)
					{
						String uniqueID = StringUtilities.Head(currentRow.Name.Trim(), 52).Trim();
						String nextID = uniqueID;
						//Search The Customer Sorted List, with the next generated ID, in order to check for collisions
						while (s_jobIDSortedList.ContainsKey(nextID))
						{
							nextID = StringUtilities.AddSuffix(uniqueID, "-", m_idCount, 52);
							m_idCount++;
						}
						//When there is not collision, set the id for the row and add it to the customer list
						currentRow.Name = nextID;
						s_jobIDSortedList.Add(nextID, currentRow);

						// Recording the key lets the separate-job pass skip rows that were already
						// named as jobs.
						m_jobKeyHash.Add(currentRow.Key, currentRow.Key);
					}
				}

				// DateTime(0) is the unset date the row returns for missing job dates.
				DateTime zeroDate = new DateTime(0);
				//Customer Complete, Now Iterate through QB Jobs, search for separate Jobs, generate ids for them
				foreach (CustomerJobDataSet.CustomerJobRow currentRow in customerJobData.Rows)
				{
					if (currentRow.Parent == 0)
					{
						//In case of Separate jobs:
						//1. Check if the job data exists.
						//2. Check if the Job is not created as a customer earlier (using the Job Key Hash).
						//3. Check if the job is not the parent of any other job in the list - by looking through all jobs
						//4. Generate IDs
						// Earlier this code was looking for jobs by name, but -QB 8.0 allows duplicate job names so we need to check by key rather than by name
						// This also means we can't rely solely upon the Sorted Lists that are generated before

						if (currentRow.JobDescription != string.Empty || currentRow.JobStatus != string.Empty || currentRow.JobStart != zeroDate || currentRow.JobProjectedEnd != zeroDate || currentRow.JobActualEnd != zeroDate)
						{
							if(!m_jobKeyHash.ContainsKey(currentRow.Key)) 
							{
								bool isParent = false;
								//Search Through All Rows to see if this current row itself has a child that is a job, then do not make the current row a Job
								for (int i = 0; i < s_jobIDSortedList.Count; i++)
								{
									CustomerJobDataSet.CustomerJobRow tempSortedListRow = (CustomerJobDataSet.CustomerJobRow)s_jobIDSortedList.GetByIndex(i);
									if (tempSortedListRow.Parent == currentRow.Key)
									{
										isParent = true;
										break;
									}
								}
								
								if (!isParent)
								{
									String uniqueID = StringUtilities.Head(currentRow.Name.Trim(), 52).Trim();
									String nextID = uniqueID;
									//Search The Customer Sorted List, with the next generated ID, in order to check for collisions
									while (s_jobIDSortedList.ContainsKey(nextID))
									{
										nextID = StringUtilities.AddSuffix(uniqueID, "-", m_idCount, 52);
										m_idCount++;
									}
									//When there is not collision, set the id for the row and add it to the customer list
									currentRow.Name = nextID;
									s_jobIDSortedList.Add(nextID, currentRow);

									m_jobKeyHash.Add(currentRow.Key, currentRow.Key);
								}
							}
						}
					}
				}
			}
			// Index 0 holds customers and index 1 holds jobs, matching CUSTOMER_ID_LIST and
			// JOB_ID_LIST.
			return new SortedList[2] { s_customerIDSortedList, s_jobIDSortedList };
		}

		private void ProcessCustomers(CustomerJobDataSet.CustomerJobDataTable customerJobTable, DataTable[] associatedData, ref int id)
		{
			int cenCnt = 1;
			// Keys and values are the custom field number (1–15), so GetByIndex returns the field
			// number in ascending order.
			SortedList selectedCustFields = new SortedList();

			foreach (CustomerJobDataSet.CustomerJobRow currentRow in customerJobTable.Rows)
			{
				if (currentRow.CustomField1.Trim().Length > 0 && !selectedCustFields.ContainsKey(1))
					selectedCustFields.Add(1, 1);
				if (currentRow.CustomField2.Trim().Length > 0 && !selectedCustFields.ContainsKey (2))
					selectedCustFields.Add(2, 2);
				if (currentRow.CustomField3.Trim().Length > 0 && !selectedCustFields.ContainsKey (3))
					selectedCustFields.Add(3, 3);
				if (currentRow.CustomField4.Trim().Length > 0 && !selectedCustFields.ContainsKey (4))
					selectedCustFields.Add(4, 4);
				if (currentRow.CustomField5.Trim().Length > 0 && !selectedCustFields.ContainsKey (5))
					selectedCustFields.Add(5, 5);
				if (currentRow.CustomField6.Trim().Length > 0 && !selectedCustFields.ContainsKey (6))
					selectedCustFields.Add(6, 6);
				if (currentRow.CustomField7.Trim().Length > 0 && !selectedCustFields.ContainsKey (7))
					selectedCustFields.Add(7, 7);
				if (currentRow.CustomField8.Trim().Length > 0 && !selectedCustFields.ContainsKey (8))
					selectedCustFields.Add(8, 8);
				if (currentRow.CustomField9.Trim().Length > 0 && !selectedCustFields.ContainsKey (9))
					selectedCustFields.Add(9, 9);
				if (currentRow.CustomField10.Trim().Length > 0 && !selectedCustFields.ContainsKey (10))
					selectedCustFields.Add(10, 10);
				if (currentRow.CustomField11.Trim().Length > 0 && !selectedCustFields.ContainsKey (11))
					selectedCustFields.Add(11, 11);
				if (currentRow.CustomField12.Trim().Length > 0 && !selectedCustFields.ContainsKey (12))
					selectedCustFields.Add(12, 12);
				if (currentRow.CustomField13.Trim().Length > 0 && !selectedCustFields.ContainsKey (13))
					selectedCustFields.Add(13, 13);
				if (currentRow.CustomField14.Trim().Length > 0 && !selectedCustFields.ContainsKey (14))
					selectedCustFields.Add(14, 14);
				if (currentRow.CustomField15.Trim().Length > 0 && !selectedCustFields.ContainsKey (15))
					selectedCustFields.Add(15, 15);

				// Only five user-defined slots exist, so scanning stops after five distinct
				// non-empty fields are found. Fields that appear only in later rows are not picked
				// up.
				if (selectedCustFields.Count >= 5)
					break;
			}


			foreach (CustomerJobDataSet.CustomerJobRow currentRow in customerJobTable.Rows)
			{
				try
				{
					Customer tmpCust = new Customer();
					CusMemo tmpMemo = new CusMemo();
					CustShp tmpCustShip  = new CustShp();
					CustomerUDF tmpCustUdf = new CustomerUDF();
					// The previous record objects are reset to the added state before they are
					// replaced below.
					m_customer.ResetAsAdded();
					m_memo.ResetAsAdded();
					m_custShip.ResetAsAdded();
					m_custUdf.ResetAsAdded();

					tmpCust.ID = id;
					tmpMemo.CusId = id;
					tmpCustShip.CustId = id;
					// The ship-to ID has its own counter starting at 1, while id carries on to the
					// caller through ref.
					tmpCustShip.Id = cenCnt++;
					tmpCustUdf.ID = id++;

					MapCenData(currentRow, ref tmpCust, ref tmpMemo, ref tmpCustShip, ref tmpCustUdf, associatedData, selectedCustFields);

					// SaveNewRecords saves the clone, while the original tmpCust is the object
					// kept in the key map.
					m_customer = (Customer)tmpCust.Clone();
					m_memo = tmpMemo;
					m_custShip = tmpCustShip;
					m_custUdf = tmpCustUdf;

					//Add the row key and Customer object to the hash
					m_customerObjectHash.Add(currentRow.Key, tmpCust);

					// Save() runs before Add. A duplicate name would make Add throw after the
					// record was saved, and the catch then skips logging that record.
					m_logCenNameHash.Add(m_customer.Name, Save());

				}
				catch (Exception e) {}
				finally
				{
					InProgress();
				}
			}
		}

		private void MapCenData(CustomerJobDataSet.CustomerJobRow currentRow, ref Customer customer, ref CusMemo memo, ref CustShp custShip, ref CustomerUDF custUdf, DataTable[] associatedData, SortedList selectedCustFields)
		{
			String phoneNo = "";
			//Name
			customer.Inactive = (currentRow.InActive == "T");
			customer.IntCust = false;
			customer.Name = StringUtilities.Head(currentRow.Name.Trim(), 52).Trim();
			customer.CompID = 1;

			customer.Contact = StringUtilities.Head(currentRow.Contact.Trim(), 30).Trim();


			phoneNo = currentRow.Phone.Trim();
			// Dashes are removed only when the number is longer than the 25-character field. For
			// example, a 27-character number containing 4 dashes becomes 23 characters and fits.
			phoneNo = phoneNo.Length > 25 ? phoneNo.Replace("-", string.Empty) : phoneNo;

			customer.Phone1 = StringUtilities.Head(FormatPhoneNumber(phoneNo.Trim()), 25).Trim();

			phoneNo = currentRow.Phone2.Trim();
			phoneNo = phoneNo.Length > 25 ? phoneNo.Replace("-", string.Empty) : phoneNo;

			customer.Phone2 = StringUtilities.Head(FormatPhoneNumber(phoneNo.Trim()), 25).Trim();

			phoneNo = currentRow.PhoneFax.Trim();
			phoneNo = phoneNo.Length > 25 ? phoneNo.Replace("-", string.Empty) : phoneNo;

			customer.Fax = StringUtilities.Head(FormatPhoneNumber(phoneNo.Trim()), 25).Trim();
			customer.Email = StringUtilities.Head(currentRow.Email.Trim(), 50).Trim();
			customer.WebSite = "";

			SimplyAddress simplyAddress = ConvertQBAddressToSimplyAddress(currentRow.BillAddress1, currentRow.BillAddress2, currentRow.BillAddress3, currentRow.BillAddress4, currentRow.BillAddress5);
			customer.Street1 = StringUtilities.Head(simplyAddress.address1.Trim(), 50).Trim();
			customer.Street2 = StringUtilities.Head(simplyAddress.address2.Trim(), 50).Trim();
			customer.City = StringUtilities.Head(simplyAddress.city.Trim(), 35).Trim();
			customer.ProvState = StringUtilities.Head(simplyAddress.province.Trim(), 20).Trim();
			customer.PostalZip = StringUtilities.Head(simplyAddress.postcode.Trim(), 9).Trim();
			customer.Country = StringUtilities.Head(simplyAddress.country.Trim(), 30).Trim();
			custShip.AddrName = m_addressName;
			custShip.AddrNameF = m_addressNameF;
			custShip.DefAddr = (false);

			// The currency, employee and terms lookups rely on the Currency, EmployeeSalesRep and
			// PaymentTerms adapters listed in Dependencies.
			customer.CurrencyID = GetCurrencyFromKey(currentRow.Currency).ID;

			// associatedData[1] must be the payment terms table.
			SetTerms(associatedData[1], customer, currentRow.Terms);
			
			// Keeps at most 4 decimal places of the credit limit.
			customer.CrLimit = MiscDll.DiscardDecs(Convert.ToDouble(currentRow.CreditLimit), 4);

			if (currentRow.SalesRepKey != 0)
				customer.SalManID = GetEmployeeIDFromKey((int) currentRow.SalesRepKey);

			customer.PriceListId = currentRow.PriceLevel;

			customer.TaxCodeID = GetMappedTaxCodeID(currentRow.TaxCode);

			//Memo
			if (currentRow.Notes.Trim().Length > 0)
				memo.Memo = StringUtilities.Head(currentRow.Notes.Trim(), 255).Trim();

			//User Defined Fallds
			custUdf.UsrDfnd1 = StringUtilities.Head(GetCustomFieldValue(currentRow, selectedCustFields, 0), 50).Trim();
			custUdf.UsrDfnd2 = StringUtilities.Head(GetCustomFieldValue(currentRow, selectedCustFields, 1), 50).Trim();
			custUdf.UsrDfnd3 = StringUtilities.Head(GetCustomFieldValue(currentRow, selectedCustFields, 2), 50).Trim();
			custUdf.UsrDfnd4 = StringUtilities.Head(GetCustomFieldValue(currentRow, selectedCustFields, 3), 50).Trim();
			custUdf.UsrDfnd5 = StringUtilities.Head(GetCustomFieldValue(currentRow, selectedCustFields, 4), 50).Trim();

			// This overrides the assignment above. With no price level the customer gets list 1,
			// and source level n maps to list n+3, so level 1 becomes list 4.
			customer.PriceListId = 1;
			if (currentRow.PriceLevel >= 1)
				customer.PriceListId = (short) (currentRow.PriceLevel + 3);

			customer.Statement = true;
			customer.InvtLocationID = 1;
			customer.UseMailAd = true;
		}

		private void SetTerms(DataTable paymentTermsTable, Customer customer, int terms)
		{
			// terms is an int, so the filter needs no quoting.
			DataRow[] rows = paymentTermsTable.Select("Key = " + terms);

			if (rows.Length > 0)
			{
				PaymentTermsDataSet.PaymentTermsRow payRow = (PaymentTermsDataSet.PaymentTermsRow) rows[0];
				// Only day-based terms with no discount-before value are converted. Other terms
				// leave the customer's terms unchanged.
				if ((payRow.DateDriven != "T") && (payRow.DiscountBefore <= 0))
				{
					double pymtDisc = 0.00;
					short pymtDays = payRow.DiscountDays;
					short pymtTerms = payRow.DueDays;

					String discPercent = payRow.DiscountPercent.Trim();
					try
					{
						if (discPercent.Length > 0)
						{
							// A value such as "2%" becomes 2.0. Text that will not parse falls
							// back to 0.
							discPercent = discPercent.Replace("%", string.Empty);
							pymtDisc = Convert.ToDouble(discPercent);
						}
						else
							pymtDisc = 0;
					}
					catch (OverflowException e)
					{
						pymtDisc = 0;
					}
					catch (System.FormatException e)
					{
						pymtDisc = 0;
					}
					catch (System.ArgumentException e)
					{
						pymtDisc = 0;
					}
					finally
					{
						//check and validate PaymentTerms
						ValidPaymentTerms(ref pymtDays, ref pymtTerms, ref pymtDisc);
						customer.DiscountDay = pymtDays;
						customer.NetDay = pymtTerms;
						customer.DiscPercent = pymtDisc;
					}
				}
			}
		}
		#endregion

		#region Jen Methods
		private void ProcessSeparateProjects(CustomerJobDataSet.CustomerJobDataTable customerJobTable, ref int id)
		{
			foreach (CustomerJobDataSet.CustomerJobRow currentRow in customerJobTable.Rows)
			{
				try
				{
					//First check that the current row is a job. All jobs have a nest level of 1.
					//Also check that the job was not created as a customer earlier.
					//If a job is created as a customer, it will have a nest level and parent = 0. 
					//If the job is not a MTCC (multi-currency company), then Parent = 0 and NestLevel = 0 

					if ((currentRow.Parent != 0) && (currentRow.NestLevel != 0))
					{
						Project tmpJob = new Project();
						m_job.ResetAsAdded();
						m_jobUdf.ResetAsAdded();
						
						tmpJob.ID = id;
						m_jobUdf.ID = id++;

						MapJenData(currentRow, ref tmpJob);
						
						m_job = tmpJob;
						m_logJenNameHash.Add(m_job.Name, SaveJen());
						
						// Stops ProcessCustomersWithProjects from creating the same project a
						// second time.
						m_jobKeyHash.Add(currentRow.Key,currentRow.Key);
					}
				}
				catch (Exception e) {}
				finally
				{
					InProgress();
				}
			}
		}
		private void ProcessCustomersWithProjects(CustomerJobDataSet.CustomerJobDataTable customerJobTable, ref int id)
		{
			foreach (CustomerJobDataSet.CustomerJobRow currentRow in customerJobTable.Rows)
			{
				bool isParent = false;
				// Skip customers/jobs that are parents of other jobs
				for (int i = 0; i < s_jobIDSortedList.Count; i++)
				{
					CustomerJobDataSet.CustomerJobRow tempSortedListRow = (CustomerJobDataSet.CustomerJobRow)s_jobIDSortedList.GetByIndex(i);
					if (tempSortedListRow.Parent == currentRow.Key)
					{
						isParent = true;
						break;
					}
				}

				// Every path through the loop calls InProgress exactly once, which keeps the count
				// at one per row for the tripled total.
				if (isParent)
				{
					InProgress();
					continue;
				}

				DateTime zeroDate = new DateTime(0);

				if (currentRow.Parent == 0)
					{
						//In case of Customers:
						//1. Check if the customer data exists.
						//2. Check if the Job is not created as a customer earlier (using the Job Key Hash)
						if (currentRow.JobDescription != string.Empty || currentRow.JobStatus != string.Empty || currentRow.JobStart != zeroDate || currentRow.JobProjectedEnd != zeroDate || currentRow.JobActualEnd != zeroDate)
						{
							if(!m_jobKeyHash.ContainsKey(currentRow.Key))
							{
								try
								{		
									Project tmpJob = new Project();
									m_job.ResetAsAdded();
									m_jobUdf.ResetAsAdded();
									m_jobUdf.ID = id;
									tmpJob.ID = id++;

									MapJenData(currentRow, ref tmpJob);
									m_job = tmpJob;
									m_logJenNameHash.Add(m_job.Name, SaveJen());

									m_jobKeyHash.Add(currentRow.Key, currentRow.Key);
								}
								catch (Exception e) {}
							}
						}
					}
					InProgress();
			}
		}

		private void MapJenData(CustomerJobDataSet.CustomerJobRow currentRow, ref Project job)
		{
			DateTime zeroDate = new DateTime(0);
			DateTime jobDate = currentRow.JobActualEnd;

			job.Name = StringUtilities.Head(currentRow.Name.Trim(), 52).Trim();
			job.NameF = job.Name;

			job.Inactive = (currentRow.InActive == "T");
			job.CompId = 1;

			if (currentRow.JobStart == zeroDate)
				job.Start = QuickBooksConversionParameters.Instance().EarliestTransactionDate.Date;
			else
				job.Start = currentRow.JobStart;

			// Year 1 is the unset DateTime, the same condition as comparing with zeroDate. The
			// actual end date wins over the projected end, and with neither set the end is left
			// empty.
			if (jobDate.Year != 1)
				job.End = jobDate;
			else if (currentRow.JobProjectedEnd != zeroDate)
				job.End = currentRow.JobProjectedEnd;
			else
				job.End = null;

			// Statuses are compared case-insensitively with localized texts. Awarded maps to In
			// progress, and any unrecognised status becomes Pending.
			if (String.Compare(currentRow.JobStatus.Trim(), SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_JobPending"), true) == 0)
				job.Status = (short)ProjectStatus.Pending;
			else if (String.Compare(currentRow.JobStatus.Trim(), SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_JobProgress"), true) == 0)
				job.Status = (short)ProjectStatus.InProgress;
			else if (String.Compare(currentRow.JobStatus.Trim(), SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_JobAward"), true) == 0)
				job.Status = (short)ProjectStatus.InProgress;
			else if (String.Compare(currentRow.JobStatus.Trim(), SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_JobNotAward"), true) == 0)
				job.Status = (short)ProjectStatus.NotAwarded;
			else if (String.Compare(currentRow.JobStatus.Trim(), SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_JobClosed"), true) == 0)
				job.Status = (short)ProjectStatus.Closed;
			else 
				job.Status = (short)ProjectStatus.Pending;
		}
		private bool SaveJen()
		{
			try 
			{
				// Both project saves run inside one transaction. Any exception is reported as
				// false, and that is what gets logged.
				return SimplySystem.Instance.TransactionManager.DoTransaction(new Sage.DALRONO.RALNONO.Framework.BusinessLogic.BoolTransactionMethod(SaveNewJenRecords));
			}
			catch (FileNotFoundException) 
			{
				return false;
			} 
			catch (Exception e)
			{
				return false;
			}
		}

		private bool SaveNewJenRecords()
		{
			m_job.Save();
			m_jobUdf.Save();
			return true;  
		}
		#endregion

		private string GetCustomFieldValue(CustomerJobDataSet.CustomerJobRow currentRow, SortedList selectedCustFields, int idx)
		{
			// With fewer selected fields than idx+1 the slot is left empty. For example, when only
			// two fields are in use, slots 3–5 stay blank.
			if (selectedCustFields.Count < idx + 1)
				return string.Empty;

			// The stored value is the source field number, so slot idx takes the idx-th lowest
			// selected field.
			switch ((int)selectedCustFields.GetByIndex(idx))
			{
				case 2:
					return currentRow.CustomField2.Trim();
				case 3:
					return currentRow.CustomField3.Trim();
				case 4:
					return currentRow.CustomField4.Trim();
				case 5:
					return currentRow.CustomField5.Trim();
				case 6:
					return currentRow.CustomField6.Trim();
				case 7:
					return currentRow.CustomField7.Trim();
				case 8:
					return currentRow.CustomField8.Trim();
				case 9:
					return currentRow.CustomField9.Trim();
				case 10:
					return currentRow.CustomField10.Trim();
				case 11:
					return currentRow.CustomField11.Trim();
				case 12:
					return currentRow.CustomField12.Trim();
				case 13:
					return currentRow.CustomField13.Trim();
				case 14:
					return currentRow.CustomField14.Trim();
				case 15:
					return currentRow.CustomField15.Trim();
				case 1:
				default:
					return currentRow.CustomField1.Trim();
			}
		}
		
	}
}
