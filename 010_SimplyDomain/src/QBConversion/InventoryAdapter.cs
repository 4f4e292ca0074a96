/*
 * Converts QuickBooks inventory item rows into Simply inventory items, together with their user
 * fields, location, lot, price list and bill-of-materials records. ImportRecords first gives each
 * row a unique, case-insensitive item number and writes it back to the row's Name. It then walks
 * the rows in sorted order, refills the per-item entity fields and saves them through the base
 * class, with SaveNewRecords writing the entities and marking the linked accounts as inventory
 * accounts. SetInventoryInfo must run first for each item, because it sets the Service flag and
 * accounts that later steps read, and it records each item by QuickBooks key so the later
 * bill-of-materials pass can link assembly components. Company settings and the conversion log are
 * updated last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Simply.Domain.Utility;

namespace Simply.Domain.QBConversion
{
	public class InventoryAdapter : SimplyEntityAdapter
	{
		// Entities we need to fill
		private Invent m_inventory;
		/// <summary>
		/// These hold the records of the item being converted; ImportRecords replaces each of them
		/// for every item and SaveNewRecords saves them.
		/// </summary>
		private InventUDF m_inventUdf;
		private InvExt m_inventExt;
		private InvLot m_inventLot;
		private InvInfo m_inventInfo;
		private InvPriceList m_invPriceList;
		private InventByLocation m_invByLoc;
		/// <summary>
		/// Unlike the per-item fields, this list gathers bill-of-materials lines for all assemblies
		/// and is saved once after the item loop.
		/// </summary>
		private InvBOMList m_bomList;

		/// <summary>
		/// Maps each saved part code to the result of Save; it is handed to the conversion log at
		/// the end of ImportRecords.
		/// </summary>
		private Dictionary<string, bool> m_inventoryObjectHash;

		/// <summary>
		/// Static, so every instance shares it; keys are unique item numbers compared ignoring
		/// case, values are the source rows.
		/// </summary>
		private static SortedList m_inventorySortedList;

		/// <summary>
		/// Maps a QuickBooks item key to the Invent built for it, so assembly rows can find their
		/// component items by key.
		/// </summary>
		private Dictionary<Int32, Invent> m_qbItemKeyToSAInventoryHash;

		public InventoryAdapter()
		{
			this.m_inventory = new Invent();
			this.m_inventUdf = new InventUDF();
			this.m_inventExt = new InvExt();
			this.m_inventLot = new InvLot();
			this.m_inventInfo = new InvInfo();
			this.m_invByLoc = new InventByLocation();
			this.m_invPriceList = new InvPriceList();
			this.m_bomList = new InvBOMList();

			this.m_inventoryObjectHash = new Dictionary<string, bool>();
			this.m_qbItemKeyToSAInventoryHash = new Dictionary<Int32, Invent>();
			// Every new adapter empties the shared list, so GenerateUniqueIDs rebuilds it from the
			// table this instance imports.
			InventoryAdapter.m_inventorySortedList = new SortedList(StringComparer.OrdinalIgnoreCase);
		}

		public override string ProgressName
		{
			get
			{
				return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Item");
			}
		}

		/// <summary>
		/// Built on first read and then reused.
		/// </summary>
		public override List<QuickBooksEntities> Dependencies
		{
			get
			{
				if (base.m_dependencies == null)
				{
					base.m_dependencies = new List<QuickBooksEntities>();
					base.m_dependencies.Add(QuickBooksEntities.InventoryItem);
					base.m_dependencies.Add(QuickBooksEntities.PriceLevel);
					base.m_dependencies.Add(QuickBooksEntities.Settings);
					base.m_dependencies.Add(QuickBooksEntities.GeneralLedger);
				}
				return base.m_dependencies;
			}
		}

		/// <summary>
		/// The typed item table is walked in sorted-name order; associatedData[0] must hold the
		/// price-level rows, which SetInventoryPriceList reads for non-Pro editions.
		/// </summary>
		public override void ImportRecords(DataSet inventoryDataSet, params DataTable[] associatedData)
		{
			InventoryItemDataSet inventoryItemDataSetTyped = ((InventoryItemDataSet)inventoryDataSet);
			InventoryItemDataSet.InventoryItemDataTable inventoryItemData = inventoryItemDataSetTyped.InventoryItem;

			// Incremented before use, so the first converted item gets ID 1; lotId starts at 1 and
			// rises with it, so each lot ID equals its item ID.
			int itemId = 0;
			int rows = inventoryItemData.Rows.Count;
			int lotId = 1;
			double quantity = 0.0;
			double value = 0.0;
			// Becomes true once any item has a negative on-hand quantity and is later passed to
			// SaveCompSettings.
			bool negValue = false;

			this.StartProgress(rows);

			// Each key is written back to its row so that PartCode, taken from Name, carries the
			// de-duplicated number.
			SortedList sortedList = this.GenerateUniqueIDs(inventoryItemData);
			foreach (string source in sortedList.Keys)
			{
				((InventoryItemDataSet.InventoryItemRow)sortedList[source]).Name = source;
			}
			
			// SortedList yields values in key order, so item IDs follow the alphabetical order of
			// the unique item numbers.
			foreach (InventoryItemDataSet.InventoryItemRow inventRow in sortedList.Values)
			{
				// Only these five item types become inventory records; any other type is skipped
				// but still advances progress.
				switch (inventRow.ItemType)
				{
					case "Service":
					case "InvtPart":
					case "NonInvtPart":
					case "OthCharge":
					case "InvtAssy":
						itemId = itemId + 1;
						this.m_inventory = new Invent();
						this.m_inventUdf = new InventUDF();
						this.m_inventExt = new InvExt();
						this.m_inventLot = new InvLot();
						this.m_inventInfo = new InvInfo();
						this.m_invByLoc = new InventByLocation();
						this.m_invPriceList = new InvPriceList();
						// Must precede the quantity logic, because it sets the Service flag tested
						// next.
						this.SetInventoryInfo(this.m_inventory, itemId, inventRow);

						if (!this.m_inventory.Service)
						{
							try
							{
								// On-hand count is already in stock units and is stored as is.
								quantity = MiscDll.DiscardDecs(Convert.ToDouble(inventRow.OnHandCount), 4);
							}
							catch (Exception)
							{
								quantity = 0.0;
							}

							try
							{
								value = MiscDll.DiscardDecs(Convert.ToDouble(inventRow.OnHandValue), 2);
							}
							catch (Exception)
							{
								value = 0.0;
							}

							// Quantity and value of opposite sign drop the value; for example 5
							// units worth -20 give value 0, as does any value with zero quantity.
							if (quantity * value < 0.0)
							{
								value = 0.0;
							}
							else if (quantity == 0.0 && value != 0.0)
							{
								value = 0.0;
							}
						}
						else
						{
							// Service-type items carry no stock, so they start with zero quantity
							// and value.
							quantity = 0.0;
							value = 0.0;
						}

						this.m_inventUdf.ID = itemId;
						// Each custom field is trimmed and cut to at most 50 characters.
						this.m_inventUdf.UsrDfnd1 = StringUtilities.Head(inventRow.CustomField1.Trim(), 50).Trim();
						this.m_inventUdf.UsrDfnd2 = StringUtilities.Head(inventRow.CustomField2.Trim(), 50).Trim();
						this.m_inventUdf.UsrDfnd3 = StringUtilities.Head(inventRow.CustomField3.Trim(), 50).Trim();
						this.m_inventUdf.UsrDfnd4 = StringUtilities.Head(inventRow.CustomField4.Trim(), 50).Trim();
						this.m_inventUdf.UsrDfnd5 = StringUtilities.Head(inventRow.CustomField5.Trim(), 50).Trim();
						
						this.m_inventExt.InventId = itemId;
						// All items are placed at location 1.
						this.m_inventExt.InvLocId = 1;
						this.m_inventExt.QtyAtClr = quantity;
						this.m_inventExt.ValAtClr = value;
						
						this.m_inventLot.Id = lotId;
						this.m_inventLot.InventId = itemId;
						this.m_inventLot.InvLocId = 1;
						lotId++;
						
						this.m_inventInfo.InventId = itemId;
						
						this.m_invByLoc.InventId = itemId;
						this.m_invByLoc.InvLocId = 1;
						
						try
						{
							// Text that fails to convert yields a cost of 0 rather than stopping
							// the import.
							this.m_invByLoc.LastCost = MiscDll.DiscardDecs(Convert.ToDouble(inventRow.AverageCost), 4);
						}
						catch (Exception)
						{
							this.m_invByLoc.LastCost = 0.0;
						}

						try
						{
							// Changed from "CostStk" to "EnteredCost" to use the actual
							// "cost price" instead of the averaged cost.
							this.m_invByLoc.LastPPrce = MiscDll.DiscardDecs(Convert.ToDouble(inventRow.EnteredCost), 4);
						}
						catch (Exception)
						{
							this.m_invByLoc.LastPPrce = 0.0;
						}
						if (!m_inventory.Service)
						{

							try
							{
								// Assemblies take their order point from the build point, other
								// stock items from the reorder point; negative results are clamped
								// to 0.
								if (inventRow.ItemType == "InvtAssy")
								{
									this.m_invByLoc.OrderPt = MiscDll.DiscardDecs(Convert.ToDouble(inventRow.BuildPoint), 4);
								}
								else
								{
									this.m_invByLoc.OrderPt = MiscDll.DiscardDecs(Convert.ToDouble(inventRow.ReorderPoint), 4);
								}
							}
							catch (Exception)
							{
								this.m_invByLoc.OrderPt = 0.0;
							}
							if (this.m_invByLoc.OrderPt < 0.0)
							{
								this.m_invByLoc.OrderPt = 0.0;
							}
						}

						// The current and H-prefixed stock fields receive the same opening
						// quantity and value.
						this.m_invByLoc.InStock = this.m_invByLoc.HInStock = quantity;
						this.m_invByLoc.CostStk = this.m_invByLoc.HCostStk = value;

						if (quantity < 0)
						{
							negValue = true;
						}

						// Adds the price rows for this item to the fresh price list before Save
						// writes it.
						this.SetInventoryPriceList(inventRow, itemId, associatedData[0], this.m_invPriceList);

						// Dictionary.Add throws if the same part code is added twice.
						this.m_inventoryObjectHash.Add(this.m_inventory.PartCode, this.Save());

						break;
					default:
						break;
				}
				base.InProgress();
			}
			// Bills of materials are built only outside the Pro edition, and only after the loop
			// so every component item already exists in the key map.
			if (QuickBooksConversionParameters.Instance().Edtion != QuickBooksConversionParameters.QuickBooksEdition.QB_Pro)
			{
				foreach (InventoryItemDataSet.InventoryItemRow assemblyRow in sortedList.Values)
				{
					if (assemblyRow.ItemType == "InvtAssy"&& assemblyRow.GroupCount > 0)
					{
						this.SetInventoryBOMList(this.m_bomList, assemblyRow);
					}
				}
				// Saved once, holding the lines of all assemblies.
				this.m_bomList.Save();
			}

			try
			{
				(SimplySystem.Instance.TransactionManager).DoTransaction(new TransactionMethodWithParam(this.SaveCompSettings), negValue);
			}
			catch (Exception) { }

			// Write all added records to the log
			ConversionLog.Instance().WriteModuleRecords(this.m_inventoryObjectHash, ConversionDateType.InventoryItems);

			base.CompleteProgress();
		}

		
		/// <summary>
		/// Saves the seven per-item entities, then loads each linked account with a number above 0
		/// and sets its Invent flag if not set; the asset account is flagged only for non-service
		/// items. One Account object is reused for all three loads. Returns true in every case.
		/// </summary>
		protected override bool SaveNewRecords()
		{
			this.m_inventory.Save();
			this.m_inventUdf.Save();
			this.m_inventExt.Save();
			this.m_inventLot.Save();
			this.m_inventInfo.Save();
			this.m_invByLoc.Save();
			this.m_invPriceList.Save();

			Account account = new Account();

			if (m_inventory.AcNAsset > 0)
			{
				account.Load(new AcctNum(m_inventory.AcNAsset));
				if (account.Invent == false && m_inventory.Service == false)
				{
					account.Invent = true;
					account.Save();

				}
			}

			if (m_inventory.AcNRev > 0)
			{
				account.Load(new AcctNum(m_inventory.AcNRev));
				if (account.Invent == false)
				{
					account.Invent = true;
					account.Save();
				}
			}

			if (m_inventory.AcNExp > 0)
			{
				account.Load(new AcctNum(m_inventory.AcNExp));
				if (account.Invent == false)
				{
					account.Invent = true;
					account.Save();
				}
			}

			// Always return true, because we have handled our own
			// *partial* error logging.
			return true;
		}

		
		protected override void LoadDefault()
		{
			// We rely on the imported itemIds
		}
		
		/// <summary>
		/// The boxed bool is the negValue flag from ImportRecords; negative inventory is only ever
		/// switched on here, never off.
		/// </summary>
		private void SaveCompSettings(object param)
		{
			bool allowNeg = (bool)param;

			if (allowNeg)
			{
				CompOther.Instance.AllowNegativeInventory = true;
			}

			// More than two currencies means foreign prices are not
			// carried over from the imported company.
			if (Currencies.Instance.CurrencyInfoList.Count > 2)
			{
				CompOther.Instance.UseForeignPrice = false;
			}
		}

		/// <summary>
		/// Builds the list only while the shared list is empty, otherwise returns it as is. A
		/// clashing number is retried with AddSuffix, a "-" separator and a counter, limited to 52
		/// characters; the counter is shared across the whole table rather than restarting per
		/// name.
		/// </summary>
		private SortedList GenerateUniqueIDs(DataTable inventoryItemData)
		{
			int suffix = 1;
			if (InventoryAdapter.m_inventorySortedList.Keys.Count <= 0)
			{
				foreach (InventoryItemDataSet.InventoryItemRow inventRow in inventoryItemData.Rows)
				{
					string itemNo = this.GetItemNo(inventRow, inventoryItemData);
					string uniqueId = itemNo;
					while (InventoryAdapter.m_inventorySortedList.ContainsKey(uniqueId))
					{
						uniqueId = StringUtilities.AddSuffix(itemNo, "-", suffix, 52);
						suffix++;
					}
					InventoryAdapter.m_inventorySortedList.Add(uniqueId, inventRow);
				}
			}
			return InventoryAdapter.m_inventorySortedList;
		}
		

		/// <summary>
		/// A row with a nonzero Parent gets its parent's name prefixed, one level only; for example
		/// parent "Hardware" and row "Bolt" give "Hardware : Bolt". The result is trimmed and cut
		/// to 52 characters.
		/// </summary>
		private string GetItemNo(InventoryItemDataSet.InventoryItemRow inventRow, DataTable inventoryItemData)
		{
			string itemNo = inventRow.Name.Trim();
			if (inventRow.Parent != 0)
			{
				// DataTable.Select filters on the Key column; with no matching parent the row's
				// own name is used.
				DataRow[] parentRows = inventoryItemData.Select("Key = " + inventRow.Parent);
				if (parentRows.Length > 0)
				{
					InventoryItemDataSet.InventoryItemRow inventoryItemRow = (InventoryItemDataSet.InventoryItemRow)parentRows[0];
					itemNo = inventoryItemRow.Name.Trim() + " : " + itemNo;
				}
			}
			itemNo = StringUtilities.Head(itemNo.Trim(), 52).Trim();
			return itemNo;
		}
		
		/// <summary>
		/// Fills the item header from the row and registers it in the key map; the row's zero unit
		/// ratios are overwritten with 1 along the way.
		/// </summary>
		private void SetInventoryInfo(Invent inventoryItem, int id, InventoryItemDataSet.InventoryItemRow currentRow)
		{			
			inventoryItem.ID = id;
			inventoryItem.CompId = 1;
			inventoryItem.PartCode = StringUtilities.Head(currentRow.Name.Trim(), 52); //QuickBooks 2010 Item Name/Number
			inventoryItem.Inactive = (currentRow.InActive == "T");
			if (currentRow.Description.Trim() != string.Empty)
			{
				// The sales description is preferred; the purchase description is used only when
				// it is blank, and either is cut to 75 characters.
				inventoryItem.Name = inventoryItem.NameF = StringUtilities.Head(currentRow.Description.Trim(), 75);
			}
			else
			{
				inventoryItem.Name = inventoryItem.NameF = StringUtilities.Head(currentRow.PurchaseDescription.Trim(), 75);
			}

			// Service items count as service activities except in the Pro edition; other charges
			// and non-inventory parts are services without activity.
			if ("Service" == currentRow.ItemType)
			{
				inventoryItem.Service = true;
				if (QuickBooksConversionParameters.Instance().Edtion == QuickBooksConversionParameters.QuickBooksEdition.QB_Pro)
				{
					inventoryItem.ServActivity = false;
				}
				else
				{
					inventoryItem.ServActivity = true;
				}
			}
			else if ("OthCharge" == currentRow.ItemType || "NonInvtPart" == currentRow.ItemType)
			{
				inventoryItem.Service = true;
				inventoryItem.ServActivity = false;
			}
			else
			{
				inventoryItem.Service = false;
				inventoryItem.ServActivity = false;
			}


			// Do these now, since we use accountid later to determine inventory flag
			this.AssignLinkedAccount(inventoryItem, currentRow);

			// First, get all our units
			string stockUnitTrimmed = currentRow.StockUnit.Trim();
			string sellUnitTrimmed = currentRow.SellUnit.Trim();
			string buyUnitTrimmed = currentRow.BuyUnit.Trim();
			
			// Then tidy up the units and assure that there are no empty fields
			if (currentRow.SellPerStock == 0)
			{
				// A zero ratio is replaced by 1 so the division below cannot divide by zero.
				currentRow.SellPerStock = 1;
			}
			if (currentRow.SellPerBuy == 0)
			{
				currentRow.SellPerBuy = 1;
			}
			
			double sellPerStock = currentRow.SellPerStock;
			// Converts the buy ratio to stock terms; for example SellPerStock 12 and SellPerBuy 24
			// give 2 stock units per buy unit.
			double sellPerBuy = currentRow.SellPerBuy / currentRow.SellPerStock;
			int uniqueUnitCount = 1;
			
			// A unit name shared with a different ratio gets a numeric suffix; stock "box", sell
			// "box" and SellPerStock 12 give sell unit "box1", and the next clash would use 2.
			if (stockUnitTrimmed == sellUnitTrimmed && sellPerStock != 1)
			{
				sellUnitTrimmed += uniqueUnitCount.ToString();
				uniqueUnitCount++;
			}
			
			if (stockUnitTrimmed == buyUnitTrimmed && sellPerBuy != 1)
			{
				buyUnitTrimmed += uniqueUnitCount.ToString();
				uniqueUnitCount++;
			}
			
			// This check uses the row's sell-per-buy ratio, not the converted one.
			if (sellUnitTrimmed == buyUnitTrimmed && currentRow.SellPerBuy != 1)
			{
				buyUnitTrimmed += uniqueUnitCount.ToString();
			}

			if (stockUnitTrimmed == string.Empty || sellUnitTrimmed == string.Empty || buyUnitTrimmed == string.Empty)
			{
				// Only service activities have empty units replaced by the localized "each" unit;
				// other items keep the empty names.
				if (inventoryItem.Service == true && inventoryItem.ServActivity == true)
				{
					string eachString = SimplyLanguage.Instance.GetString("NET_ConvertQB", "UNIT_EACH");
					buyUnitTrimmed = eachString;
					sellUnitTrimmed = eachString;
					stockUnitTrimmed = eachString;
				}
			}

			// Write the units out
			inventoryItem.StockUnit = inventoryItem.StockUntF = stockUnitTrimmed;
			inventoryItem.BuyUnit = inventoryItem.BuyUnitF = buyUnitTrimmed;
			inventoryItem.SellUnit = inventoryItem.SellUnitF = sellUnitTrimmed;
			
			// Now, set the relationship flags
			if (inventoryItem.Service == false)
			{
				// A sell or buy unit counts as the stock unit only when both the name and a ratio
				// of 1 match; otherwise the ratio is stored.
				inventoryItem.SellAsStk = (stockUnitTrimmed == sellUnitTrimmed && sellPerStock == 1);
				inventoryItem.BuyAsStk = (stockUnitTrimmed == buyUnitTrimmed && sellPerBuy == 1);

				inventoryItem.SellRel = (inventoryItem.SellAsStk == true) ? 1 : sellPerStock;
				inventoryItem.BuyRel = (inventoryItem.BuyAsStk == true) ? 1 : sellPerBuy;
			}
			else
			{
				inventoryItem.SellAsStk = true;
				inventoryItem.BuyAsStk = true;
				inventoryItem.BuyRel = 1;
				inventoryItem.SellRel = 1;
			}

			inventoryItem.SellToStk = true;
			inventoryItem.BuyToStk = false;
			inventoryItem.RelSel = -1;

			// Set the failsafes
			inventoryItem.Status = -1;
			inventoryItem.InvType = -1;
			
			if (inventoryItem.Service == true && inventoryItem.ServActivity == true)
			{
				inventoryItem.Status = 0;
				inventoryItem.InvType = 1;
				inventoryItem.FlatFee = 1;
			}
			
			// Default inventory category
			inventoryItem.InvCatId = 0;

			// Save the new item
			m_qbItemKeyToSAInventoryHash.Add(currentRow.Key, inventoryItem);
		}
		
		/// <summary>
		/// Uses account group 1 with class flag 8 for the asset account, group 5 with flag 128 for
		/// cost of goods sold, and group 4 with flag 64 for income. Asset accounts are assigned
		/// only to non-service items, and a zero row key leaves the field unchanged.
		/// </summary>
		private void AssignLinkedAccount(Invent inventoryItem, InventoryItemDataSet.InventoryItemRow currentRow)
		{
			if (inventoryItem.Service == false && currentRow.AccountAsset > 0)
			{
				Account account = GetAccountForKey(currentRow.AccountAsset);
				inventoryItem.AcNAsset = GetValidAccountNum(1, 8, account, inventoryItem.Service);
			}
			
			if (currentRow.AccountCOGS > 0)
			{
				Account account = GetAccountForKey(currentRow.AccountCOGS);
				inventoryItem.AcNExp = GetValidAccountNum(5, 128, account, inventoryItem.Service);
			}
			
			if (currentRow.AccountIncome > 0)
			{
				Account account = GetAccountForKey(currentRow.AccountIncome);
				inventoryItem.AcNRev = GetValidAccountNum(4, 64, account, inventoryItem.Service);
			}
		}
		
		/// <summary>
		/// Returns the account's number when it passes validation, otherwise the number of an
		/// account found by group and class; 0 means no account, including a null input. Any
		/// account chosen is made active and saved.
		/// </summary>
		private int GetValidAccountNum(Int16 acctGroup, int acctClass, Account account, bool service)
		{
			int splitId = 0;
			if (account != null)
			{
				if (ValidateAccount(acctGroup, acctClass, account, service))
				{
					AcctNum acctNum = account.AcctNum;
					splitId = acctNum.AcctNumAsID;
					if (account.Inactive)
					{
						// gotta make the account active if its flagged inactive
						account.Inactive = false;
						account.Save();
					}
				}
				else
				{
					Account userDefinedAccout = null;

					// The fallback class depends on the requested class flag: 6 for asset, 0 for
					// income, 1 for expense.
					if (acctClass == 8) // Asset
					{
						userDefinedAccout = GetAccountByClass(acctGroup, 6);
					}
					else if (acctClass == 64) // Income
					{
						userDefinedAccout = GetAccountByClass(acctGroup, 0);
					}
					else if (acctClass == 128) // Expense
					{
						userDefinedAccout = GetAccountByClass(acctGroup, 1);
					}

					if (userDefinedAccout != null)
					{
						splitId = userDefinedAccout.AcctNum.AcctNumAsID;
						// gotta make the account active if its flagged inactive
						if (userDefinedAccout.Inactive)
						{
							userDefinedAccout.Inactive = false;
							userDefinedAccout.Save();
						}
					}
				}
			}

			return splitId;
		}
		
		/// <summary>
		/// Rejects accounts used for bank reconciliation or online banking, with currency ID other
		/// than 1, in another group, not postable or with another class flag. The class must then
		/// fit the group: 6 for assets, 0, 20 or 22 for income, and for cost of goods sold 1 for
		/// stock items but 0 for services.
		/// </summary>
		private bool ValidateAccount(Int16 acctGroup,int acctClass, Account account, bool service)
		{
			bool valid = true;
			if (account.DoBRec
				|| account.UseOnLineBanking
			    || account.Currency.ID != 1
			    || account.GetAccountGroup().AccountGroupNum() != acctGroup)
			{
				return false;
			}
			
			if (!account.AccountType.IsPostable()
			    || account.GetAccountGroup().GetAcctClassFlag() != acctClass)
			{
				return false;
			}
			
			if (acctGroup == 1 && account.AcctClass == 6)
			{
				valid = true;
			}
			else if (acctGroup == 4 && (account.AcctClass == 0
			                            || account.AcctClass == 20
			                            || account.AcctClass == 22))
			{
				valid = true;
			}
			else if (acctGroup == 5 && ((!service && account.AcctClass == 1)
			                            || (service && account.AcctClass == 0)))
			{
				valid = true;
			}
			else
			{
				valid = false;
			}
			
			return valid;
		}
		
		/// <summary>
		/// Adds one bill-of-materials line per component key that maps to a converted item,
		/// numbering lines from 1 in the order found. Components are made active, and an assembly
		/// with at least one line gets build quantity 1 and is saved again.
		/// </summary>
		private void SetInventoryBOMList(InvBOMList bomList, InventoryItemDataSet.InventoryItemRow currentRow)
		{
			Invent assemblyInventory = this.m_qbItemKeyToSAInventoryHash[currentRow.Key];
			if (assemblyInventory == null)
			{
				return;
			}
			short lineNum = 1;
			
			for (int i = 0; i < currentRow.GroupCount; i++)
			{
				int partKey;
				try
				{
					// An unreadable component key becomes 0, and a lookup that throws leaves the
					// component null so it is skipped.
					partKey = Convert.ToInt32(currentRow.ArrayPartItems[i]);
				}
				catch (Exception)
				{
					partKey = 0;
				}
				Invent partItem = null;
				try
				{
					partItem = this.m_qbItemKeyToSAInventoryHash[partKey];
				}
				catch (Exception) { }

				if (partItem != null)
				{
					InvBOM invBOMItem = new InvBOM();
					invBOMItem.InventId = assemblyInventory.ID;
					invBOMItem.LineNum = lineNum++;
					invBOMItem.BldInvId = partItem.ID;
					// An empty quantity text leaves the line's quantity at its default; unparsable
					// text gives 0.
					if (currentRow.ArrayPartQty[i] != string.Empty)
					{
						try
						{
							invBOMItem.Quantity = Sage.Simply.Common.MiscDll.DiscardDecs(Convert.ToDouble(currentRow.ArrayPartQty[i]), 4);
						}
						catch (Exception)
						{
							invBOMItem.Quantity = 0.0;
						}
					}
					bomList.Add(invBOMItem);

					// components of an assembly must be active
					if (partItem.Inactive)
					{
						partItem.Inactive = false;
						partItem.Save();
					}
				}
				
			}

			if (lineNum > 1)
			{
				assemblyInventory.BuildQty = 1;
				assemblyInventory.Save();
			}
		}
		
		/// <summary>
		/// Home price comes from UnitPrice and foreign price from ForeignPrice; values with a
		/// percent sign are ignored, and the foreign price is read only with at most two
		/// currencies. For each currency, lists 1 to 3 get the same price. Outside Pro, each
		/// price-level row adds a list numbered from 4, priced as price times one plus the level
		/// percentage; price 10 with "-10%" gives 9.
		/// </summary>
		private void SetInventoryPriceList(InventoryItemDataSet.InventoryItemRow inventoryRow, int inventId, DataTable priceLevel, InvPriceList pricelist)
		{
			double homePrice = 0.0;
			double foreignPrice = 0.0;

			if (inventoryRow.UnitPrice != string.Empty && inventoryRow.UnitPrice.Contains("%") == false)
			{
				try
				{
					homePrice = MiscDll.DiscardDecs(Convert.ToDouble(inventoryRow.UnitPrice), 4);
				}
				catch (Exception)
				{
					homePrice = 0.0;
				}
			}
			if (inventoryRow.ForeignPrice != string.Empty && inventoryRow.ForeignPrice.Contains("%") == false && Currencies.Instance.CurrencyInfoList.Count <= 2)
			{
				try
				{
					foreignPrice = MiscDll.DiscardDecs(Convert.ToDouble(inventoryRow.ForeignPrice), 4);
				}
				
				catch (Exception)
				{
					foreignPrice = 0.0;
				}
			}
			double price;
			foreach (CurrencyInfo current in Currencies.Instance.CurrencyInfoList)
			{
				price = ((current.IsHome == true) ? homePrice : foreignPrice);
				
				InvPrice invPrice = new InvPrice();
				invPrice.InventId = inventId;
				invPrice.CurrncyId = current.ID;
				invPrice.PrcListId = 1;
				invPrice.Specified = true;
				invPrice.Price = price;
				pricelist.Add(invPrice);

				InvPrice invPrice2 = new InvPrice();
				invPrice2.InventId = inventId;
				invPrice2.CurrncyId = current.ID;
				invPrice2.PrcListId = 2;
				invPrice2.Specified = true;
				invPrice2.Price = price;
				pricelist.Add(invPrice2);
				
				InvPrice invPrice3 = new InvPrice();
				invPrice3.InventId = inventId;
				invPrice3.CurrncyId = current.ID;
				invPrice3.PrcListId = 3;
				invPrice3.Specified = true;
				invPrice3.Price = price;
				pricelist.Add(invPrice3);
				
				if (QuickBooksConversionParameters.Instance().Edtion != QuickBooksConversionParameters.QuickBooksEdition.QB_Pro)
				{
					int priceListId = 4;
					foreach (PriceLevelDataSet.PriceLevelRow priceLevelRow in priceLevel.Rows)
					{
						InvPrice levelPrice = new InvPrice();
						levelPrice.InventId = inventId;
						levelPrice.CurrncyId = current.ID;
						levelPrice.PrcListId = priceListId++;
						levelPrice.Specified = true;
						levelPrice.Price = MiscDll.DiscardDecs(price * (1.0 + GetAdjustPercent(priceLevelRow.AdjustPercent)), 4);
						
						pricelist.Add(levelPrice);
					}
				}
			}
		}

		/// <summary>
		/// Removes every "%" and divides by 100, so "15%" gives 0.15; null, empty or unparsable
		/// text gives 0.
		/// </summary>
		private double GetAdjustPercent(string percentString)
		{
			double result;
			if (percentString != null && percentString != string.Empty)
			{
				percentString = System.Text.RegularExpressions.Regex.Replace(percentString, "%", string.Empty);
				try
				{
					result = Convert.ToDouble(percentString) / 100.0;
					return result;
				}
				catch (Exception)
				{
					result = 0.0;
					return result;
				}
			}
			return 0.0;
		}
	}
}
