/*
 * Extends the shared sales row with the customer or vendor, currency, service flag and the
 * quantity, revenue, cost and profit amounts, and derives the values the sales reports show from
 * them. The category, item-number, unit-cost and purchase-cost properties choose their result from
 * InventID, so they see the normalized ID of the base class. GetPropertyValue handles these names
 * and passes others to the base lookup. CreateRoundOffData makes an extra row flagged as a
 * round-off line.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities;


namespace Simply.Domain.Reports.InventoryReports.Sales
{
    public class InvtSalesReportData : InvtSalesTransDataBase
    {
        private int m_customerID;
        private string m_customer;
        private double m_quantity;
        private double m_revenue;
        private double m_cogs;
        private double m_profit;
        private int m_currencyID;
        private bool m_service;
        
        public double Quantity
        {
            get
            {
                return m_quantity;
            }
            
            set
            {
                m_quantity = value;
            }
        }

        public double RoundQuantity
        {
            get
            {
                // Applies DiscardDecs with 4 decimals on each read; the stored Quantity is not
                // changed.
                return MiscDll.DiscardDecs( Quantity, 4 );
            }
        }

        public double Revenue
        {
            get
            {
                return m_revenue;
            }
            
            set
            {
                m_revenue = value;
            }
        }
        
        public double COGS
        {
            get
            {
                return m_cogs;
            }
            
            set
            {
                m_cogs = value;
            }
        }

        public double Profit
        {
            get
            {
                return m_profit;
            }
            
            set
            {
                m_profit = value;
            }
        }

        public string VCName
        {
            get
            {
                return m_customer;
            }

            set
            {
                m_customer = value;
            }
        }

        public int VendCustID
        {
     		get
			{
                return m_customerID;
			}

			set		
			{
                m_customerID = value;
			}
        }


        public string ItemNoVCRpt
        {
            get
            {
                // Any row with an item number shows it. Otherwise an ID of -1 shows the freight
                // text and every other ID shows the non-inventory text. Since ItemNo defaults to
                // "", a row never given one falls through to the ID tests.
                if (InventID > 0 || ItemNo != "")
                    return ItemNo;
                else if (InventID == -1)
                    return SimplyLanguage.Instance.GetString("Custsale", "CSFREIGHT");
                else
                    return SimplyLanguage.Instance.GetString("Custsale", "CSNONINV");  
            }
        }

        public bool IsService
		{
            get
            {
                return m_service;
            }

            set
            {
                m_service = value;
            }
		}
      
        public int DetSalesCategory
        {
            get
            {
                // Only MiscSales rows count as miscellaneous here; all other rows, including
                // freight and non-inventory ones, fall in the inventory category.
                if (InventID == (int)InvtSalesSpecialIDs.MiscSales)
                    return (int)InvtSalesDetailCategory.Misc;
                else
                    return (int)InvtSalesDetailCategory.Inventory;
            }
        }

        public int SumSalesCategory
        {
            get
            {
                // Positive IDs split into service and inventory by IsService, and MiscSales is
                // miscellaneous. Every other ID, as normalized by InventID, counts as freight.
                if (InventID > 0)
                {
                    if( IsService )
                        return (int)InvtSalesSummaryCategory.Service;

                    return (int)InvtSalesSummaryCategory.Inventory;
                }
                else if (InventID == (int)InvtSalesSpecialIDs.MiscSales)
                    return (int)InvtSalesSummaryCategory.Misc;
                else
                    return (int)InvtSalesSummaryCategory.Freight;
            }
        }

        public double CostPerUnit
        {
            get
            {
                double unitCost;

                // Example: COGS 10 and quantity 4 give 2.5. With quantity 0, a row with a positive
                // ID reports its whole COGS as the unit cost, while a row without one reports 0.
                if (InventID <= 0 && Quantity == 0)
                    unitCost = 0;  
                else if (Quantity == 0)
                    unitCost = COGS;
                else
                    unitCost = MiscDll.DiscardDecs(COGS / Quantity,
                                                    4);

                return unitCost;
            }
        }

        public Money PurchaseCost
        {
            get
            {
                double dCost;

                // For InventID -1 the revenue amount is used as the cost; every other row uses
                // COGS. The result carries the row's currency ID.
                if (InventID == -1)
                    dCost = m_revenue;
                else
                    dCost = m_cogs;

				return new Money(dCost, CurrencyID);
            }
        }

        public int CurrencyID
        {
            get
            {
                return m_currencyID;
            }
            set
            {
                m_currencyID = value;
            }
        }

        public string CurrCode
        {
            get
            {
                // Home-currency rows show no code; other rows look up the currency's code by ID.
                if (m_currencyID == CompOther.Instance.HomeCurrencyID)
                    return "";
                else
                    return Currencies.Instance.GetCurrency(m_currencyID).CurrCode;
            }
        }
        /// <summary>
        /// VCName and this property write the same field. The getter adds the currency description
        /// only for non-home currencies.
        /// </summary>
        public string VCNameWithCurrency
        {
            get
            {
                if (CurrencyID == CompOther.Instance.HomeCurrencyID)
                    return m_customer;
                else
                    return ReportMiscUtil.ConcatNameWithCurrencyDesc(m_customer, CurrencyID);
            }
            set
            {
                m_customer = value;
            }
        }

        /// <summary>
        /// Used by the summary report's description column, so round-off rows show the rounding
        /// text instead of the item description.
        /// </summary>
        public string ItemDescriptionWithRoundOff
        {
            get
            {
                if( IsRoundOffLine )
                    return SimplyLanguage.Instance.GetString( "Invact", "INVACTROUNDING" );
                else
                    return ItemDescription;
            }
        }

        /// <summary>
        /// Names handled here are checked first; all others, including CurrencyID, go to the base
        /// class lookup.
        /// </summary>
        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "Quantity":
                    return Quantity;
                case "RoundQuantity":
                    return RoundQuantity;
                case "Revenue":
                    return Revenue;
                case "COGS":
                    return COGS;
                case "Profit":
                    return Profit;
                case "SumSalesCategory":
                    return SumSalesCategory;
                case "IsService":
                    return IsService;
                case "PurchaseCost":
                    return PurchaseCost;
                case "CostPerUnit":
                    return CostPerUnit;
                case "DetSalesCategory":
                    return DetSalesCategory;
	            case "VCNameWithCurrency":
		            return VCNameWithCurrency;
                case "ItemNoVCRpt":
                    return ItemNoVCRpt;
                case "VendCustID":
			        return VendCustID;
		        case "VCName":
			        return VCName;
                case "CurrCode":
                    return CurrCode;
                case "ItemDescriptionWithRoundOff":
                    return ItemDescriptionWithRoundOff;
                default:
                    return base.GetPropertyValue(property);
            }
        }

		/// <summary>
		/// Creates a round-off row for the same item and location, with the given quantity and
		/// IsRoundOffLine set. Revenue takes this row's RoundQuantity. NumTrans, COGS, Profit, the
		/// date and the journal fields stay at their defaults, so a merged round-off row adds
		/// nothing to the transaction count.
		/// </summary>
		public InvtSalesReportData CreateRoundOffData( double quantity ) 
		{
			return new InvtSalesReportData() 
			{ 
				InventID = InventID, 
				ItemNo = ItemNo,
                ItemDescription = ItemDescription,
				Location = Location,
				IsService = IsService,
				LocationID = LocationID,
				Quantity = quantity,
				Revenue = RoundQuantity, 
				IsRoundOffLine = true 
			};
		}
	}
}
