/*
 * Row object for the inventory transaction reports. It holds quantity in, out and on hand, amount
 * in and out, amount and balance, plus flags for service, variance and round-off lines. Derived
 * properties classify each row: journal type ITJEXVALUE marks a balance-forward line,
 * IsRoundOffLine a rounding line, and IsVariance a variance. These choose labels, sort keys and
 * whether a location shows. GetPropertyValue exposes all of this by string name, so column
 * definitions can bind to it. The as-at synopsis builder fills it through
 * ITRecUtil.ParseITLineInOutData and reads Amount and QuantityOnHand.
 */
using System;
using System.Text;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Domain.Utility;
using Simply.Domain.Support;
using Simply.Domain.Data;




namespace Simply.Domain.Reports.InventoryReports.Transactions
{
    /// <summary>
	/// Summary description for InvtTransReportData.
	/// </summary>
	public class InvtTransReportData : InvtSalesTransDataBase, IITLineInOutData
	{
        /// <summary>
        /// Round off type.
        /// </summary>
        public static readonly short RoundOffType = 100;

        /// <summary>
        /// Variance type.
        /// </summary>
        public static readonly short VarianceType = 101;

        /// <summary>
        /// Boolean service flag
        /// </summary>
        private bool m_service;

		private double m_quantityIn;
		private double m_quantityOut;
		private double m_quantityOnHand;
		private double m_amountIn;
		private double m_amountOut;
		private double m_amount;
        private double m_balance;
        private bool m_variance;

		public bool Service
		{
			get { return m_service; }
			set { m_service = value; }
		}
        
		public bool NotBalanceLine
		{
			// True for every non-ITJEXVALUE line, and also for a round-off line even when its
			// journal type is ITJEXVALUE.
			get { return JournalType != (short)IT_JOURTYPES.ITJEXVALUE || IsRoundOffLine; }
		}

		/// <summary>
		/// Gets the line type code: round off, balance forward (0) or detail (1).
		/// </summary>
		public short DetailLineType
		{
			get 
			{
				// Round-off is tested first, so a round-off row with journal type ITJEXVALUE
				// yields RoundOffType rather than 0.
				if (IsRoundOffLine)
				{
					return InvtTransReportData.RoundOffType;
				}
				else if (JournalType == (short)IT_JOURTYPES.ITJEXVALUE)
				{
					return 0;
				}
				else
				{
					return 1;
				}
			}
		}


		/// <summary>
		/// Gets or sets quantity in
		/// </summary>
		public double QuantityIn
		{
			get { return m_quantityIn; }
			set { m_quantityIn = value; }

		}

		/// <summary>
		/// Gets or sets quantity out
		/// </summary>
		public double QuantityOut
		{
			get { return m_quantityOut; }
			set { m_quantityOut = value; }
		}

		/// <summary>
		/// Gets or sets quantity on hand
		/// </summary>
		public double QuantityOnHand
		{
			get { return m_quantityOnHand; }
			set { m_quantityOnHand = value; }
		}

		/// <summary>
		/// Gets or sets amount IN
		/// </summary>
		public double AmountIn
		{
			get { return m_amountIn; }
			set { m_amountIn = value; }
		}

		/// <summary>
		/// Gets or sets amount OUT
		/// </summary>
		public double AmountOut
		{
			get { return m_amountOut; }
			set { m_amountOut = value; }
		}

		/// <summary>
		/// Gets or sets amount
		/// </summary>
		public double Amount
		{
			get { return m_amount; }
			set { m_amount = value; }
		}

        /// <summary>
        /// Gets or sets balance
        /// </summary>
        public double Balance
        {
            get { return m_balance; }
            set { m_balance = value; }
        }

        /// <summary>
        /// Boolean flag about being a variance record
        /// </summary>
        public bool IsVariance
        {
            get { return m_variance; }
            set { m_variance = value; }
        }

        /// <summary>
        /// Property for JournalTypeString
        /// </summary>
        public string JournalTypeString
        {
            get { return m_jourTypeString; }
            set { m_jourTypeString = value; }
        }


        private string m_jourTypeString;

		public string SumJournalType
		{
			get { return GetStringForForwardColumn(JournalTypeString); }
		}

		public string LocationToShow
		{
			get
			{
				// Balance-forward rows show an empty location.
				if (JournalType != (short)IT_JOURTYPES.ITJEXVALUE)
				{
					return Location;
				}
				else
				{
					//balance forward line.
					return "";
				}
			}
		}

		public string DetailSource
		{
			// The getter may swap Source for a special-line label, while the setter writes Source
			// directly, so a value written can read back differently.
			get { return GetStringForForwardColumn(Source); }
			set { Source = value; }
		}

		public short SumSortOrder
		{
			get
			{
				// Round-off wins over variance: a row with both flags sorts as RoundOffType (100);
				// a variance row gets 101, and any other row its journal type.
				if (IsRoundOffLine)
				{
					return InvtTransReportData.RoundOffType;
				}
				else if (IsVariance)
				{
					return InvtTransReportData.VarianceType;
				}
				else
				{
					return JournalType;
				}
			}
		}

		public override object GetPropertyValue(string property)
		{
			// The case strings must match the property names in column definitions, such as
			// "SumJournalType" in the summary columns; any other name falls through to the base
			// class.
			switch (property)
			{
				case "SumJournalType":
					return SumJournalType;
				case "LocationToShow":
					return LocationToShow;
				case "QuantityIn":
					return QuantityIn;
				case "QuantityOut":
					return QuantityOut;
				case "QuantityOnHand":
					return QuantityOnHand;
				case "AmountIn":
					return AmountIn;
				case "AmountOut":
					return AmountOut;
				case "Balance":
					return Balance;
                case "JournalTypeString":
                    return JournalTypeString;
				case "DetailSource":
					return DetailSource;
				case "Amount":
					return Amount;
				case "NotBalanceLine":
					return NotBalanceLine;
				case "SumSortOrder":
					return SumSortOrder;
				case "DetailLineType":
					return DetailLineType;
				default:
                    {
                        return base.GetPropertyValue(property); 
                    }
			}
		}

		/// <summary>
		/// createRoundOffData
		/// </summary>
		public InvtTransReportData CreateRoundOffData()
		{
			// The new row copies the identity, location, service flag and both quantities; amounts
			// keep their defaults.
			InvtTransReportData newData = new InvtTransReportData();
			newData.InventID = InventID;
			newData.ItemNo = ItemNo;
			newData.ItemDescription = ItemDescription;
			newData.Location = Location;
			newData.Service = Service;
			newData.LocationID = LocationID;
			newData.QuantityIn = QuantityIn;
			newData.QuantityOut = QuantityOut;
			// On hand holds QuantityIn and Balance holds QuantityOut, each passed through
			// DiscardDecs with 4.
			newData.QuantityOnHand = MiscDll.DiscardDecs(QuantityIn, 4);
			newData.Balance = MiscDll.DiscardDecs(QuantityOut, 4);
			newData.IsRoundOffLine = true;

			return newData;
		}

		/// <summary>
		/// The order of checks is round-off, then balance forward, then variance; only a row with
		/// none of these returns the given string.
		/// </summary>
		public string GetStringForForwardColumn(string basic)
		{
			if (IsRoundOffLine)
			{
				return SimplyLanguage.Instance.GetString("Invact", "INVACTROUNDING");
			}
			else if (JournalType == (short)IT_JOURTYPES.ITJEXVALUE)
			{
				return SimplyLanguage.Instance.GetString("Projrep", "PRJRBALFORWARD");
			}
			else if (IsVariance)
			{
				return SimplyLanguage.Instance.GetString("Misc", "MISCCVAR");
			}
			else
				return basic;
		}
    }

}
