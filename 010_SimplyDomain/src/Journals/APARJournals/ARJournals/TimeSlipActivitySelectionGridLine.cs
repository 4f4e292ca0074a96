/*
 * Holds one time slip activity as a row in an invoice selection grid and keeps its quantity,
 * price, amount and billable time consistent as the user edits it. The constructor copies a
 * TimeSlipActivityData record, loads the linked Invent, and derives the starting quantity from
 * billable time through the item's RelSel and RelAmt conversion. SetupNewQuantity and
 * SetupNewAmount each recompute the dependent columns, mark the line Adjusted, and convert
 * quantity back into billable time. Edits to an already invoiced line set the static
 * TimeSlipActivitySelectionModel.ClearSJEntries flag, which every line in the grid shares.
 */
using System;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;

using Sage.Simply.Domain.Entities;

using Simply.Domain.Utility;
using Simply.Domain.Support;
using Simply.Domain.LedgersUtil;

namespace Simply.Domain.Journals.APARJournals.ARJournals
{
    /// <summary>
    /// This is the AR Time Slip selection grid line.
    /// this grid line should only be used on the specified AR Timeslip invoice selection part of the module only.
    /// </summary>
    public class TimeSlipActivitySelectionGridLine : DataGridLine
    {
        #region Private Fields

        /// <summary>
        /// RelSel selector values read from the loaded Invent; any other value takes the UNIT_HOUR
        /// path in the quantity conversions.
        /// </summary>
        private const short MINUTE_UNIT = 0;
        private const short HOUR_UNIT = 1;
        private const short UNIT_MINUTE = 2;
        private const short UNIT_HOUR = 3;
        /// <summary>
        /// Upper bound on the time computed from a requested quantity; QuantityAllowed rejects
        /// anything above it.
        /// </summary>
        private const int MAX_TIME = 359999;

        private int m_TSRecordId;
        private int m_TSLineId;
        private int m_ITRecordId;
        private int m_employeeId;
        private DateTime? m_date;
        private string m_item;
        private double m_quantity;
        private string m_unit;
        private string m_description;
        private double m_price;
        /// <summary>
        /// Price as loaded, kept even when m_price starts at zero because of the billing status.
        /// </summary>
        private double m_originalPrice;
        private Money m_amount;
        private bool m_selected;
        private int m_billingStatus;
        /// <summary>
        /// Status as loaded, kept so a later Status change can be compared with it; Selected
        /// overwrites it for invoiced lines.
        /// </summary>
        private int m_originalStatus;
        private string m_employeeName;
        private string m_TSNumber;
        private short m_inventType;
        private int m_inventId;
        private bool m_adjusted;
        private bool m_invoiced;
        private int m_billableTime;
        private int m_currencyId;
        private Invent m_invent;
        private short m_TSLineNumber;
        private bool m_distributed;
        private AuditStamp m_auditStamp;
        private bool m_canCharge;
        private double m_flatFeeQuantity;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public TimeSlipActivitySelectionGridLine(TimeSlipActivityData data, int language)
        {
            m_TSRecordId = data.TSRecId;
            m_TSLineId = data.TSLineId;
            m_ITRecordId = data.ITRecId;
            m_date = data.Date;
            m_item = data.PartCode;
            m_billingStatus = data.Status;
            m_originalStatus = m_billingStatus;
            m_inventType = data.InvType;
            m_inventId = data.InventId;
            // The Invent must be loaded before SetGridLineQuantity, which reads its RelSel and
            // RelAmt.
            m_invent = new Invent();
            m_invent.Load(m_inventId);
            SetGridLineQuantity(data);

            ToSellUnitHelper unitHelper =
                (ToSellUnitHelper) InventUnitsSupport.CreateToUnitHelper(m_invent, 3);
            m_unit = unitHelper.GetUnitNameByLanguage((SimplyLanguage.LANGUAGE) language);
            m_description = data.Desc;
            m_amount = new Money(data.Amount, data.CurrId);
            m_selected = false;
            m_originalPrice = data.Price;
            // Lines loaded with status 1 or 2 start with a zero working price, but the record's
            // price stays in m_originalPrice.
            m_price = (m_billingStatus == 1
                       || m_billingStatus == 2)
                          ?
                              0
                          :
                              m_originalPrice;
            m_employeeId = data.EmpId;
            m_employeeName =
                EmployeeListRecMgr.Instance.GetRecNamById(m_employeeId);
            m_TSNumber = data.Source;
            m_invoiced = data.OnInv;
            m_billableTime = data.BillTime;
            m_currencyId = data.CurrId;
            m_TSLineNumber = data.LineNum;
            m_distributed = data.Disted;
            m_auditStamp = data.AuditStamp;
            m_canCharge = data.CanCharge;
            m_flatFeeQuantity = data.FlatFee;
        }

        #endregion

        #region properties

        public int TSRecordId
        {
            get { return m_TSRecordId; }
        }

        public int TSLineId
        {
            get { return m_TSLineId; }
        }

        public int ITRecordId
        {
            get { return m_ITRecordId; }
        }

        public int EmployeeId
        {
            get { return m_employeeId; }
        }

        public DateTime? Date
        {
            get { return m_date; }
        }

        public string Item
        {
            get { return m_item; }
        }

        public double Quantity
        {
            get { return m_quantity; }
            // The setter passes the value through DiscardDecs with a precision of 4, while
            // SetupNewQuantity assigns its value directly.
            set { m_quantity = MiscDll.DiscardDecs(value, 4); }
        }

        public string Unit
        {
            get { return m_unit; }
        }

        public int InventoryId
        {
            get { return m_inventId; }
        }

        public Invent Inventory
        {
            get { return m_invent;}
        }

        public string Description
        {
            get { return m_description; }
        }

        public double Price
        {
            get { return m_price; }
            set { m_price = value; }
        }

        public double OriginalPrice
        {
            get { return m_originalPrice; }
            set { m_originalPrice = value; }
        }

        public Money Amount
        {
            get { return m_amount; }
            set { m_amount = value; }
        }

        public bool Selected
        {
            get { return m_selected; }
            set
            {
                // Only an actual change is processed, so setting the current value leaves
                // OriginalStatus and the shared flag alone.
                if (m_selected != value)
                {
                    // A line with status 1 can never be selected; any assignment leaves it
                    // unselected.
                    if (Status == 1)
                    {
                        m_selected = false;
                    }
                    else
                    {

                        m_selected = value;
                        if (Invoiced)
                        {
                            // Selecting or clearing an invoiced line records its current status as
                            // the original and tells the model to clear its sales journal entries.
                            OriginalStatus = Status;
                            TimeSlipActivitySelectionModel.ClearSJEntries = true;
                        }
                    }
                }
            }
        }

        public int Status
        {
            get { return m_billingStatus; }
            set
            {
                if (m_billingStatus != value)
                {
                    m_billingStatus = value;
                }
            }
        }

        public int OriginalStatus
        {
            get { return m_originalStatus; }
            set { m_originalStatus = value; }
        }

        public string EmployeeName
        {
            get { return m_employeeName; }
        }

        public string TSNumber
        {
            get { return m_TSNumber; }
        }

        public short InventoryType
        {
            get { return m_inventType; }
        }

        public int BillableTime
        {
            get { return m_billableTime; }
            set { m_billableTime = value; }
        }

        public bool Adjusted
        {
            get { return m_adjusted; }
            set { m_adjusted = value; }
        }

        public bool Invoiced
        {
            get { return m_invoiced; }
            set { m_invoiced = value; }
        }

        public int CurrencyId
        {
            get { return m_currencyId; }
        }

        public short TSLineNumber
        {
            get { return m_TSLineNumber;}
        }
        public bool Distributed
        {
            get { return m_distributed; }
        }

        public AuditStamp AuditStamp
        {
            get { return m_auditStamp; }
            set { m_auditStamp = value; }
        }

        /// <summary>
        /// If a time slip activity belonged to a filtered job, only time based activities and flat fee non-matter related
        /// expense activites that are not already billed and flate fee non-matter related item can be charged. Both unbillable and 
        /// credited activities should not be charged.
        /// </summary>
        public bool CanCharge
        {
            get { return m_canCharge; }
        }

        public double FlatFeeQuantity
        {
            get { return m_flatFeeQuantity; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Always reports true, regardless of the line's contents.
        /// </summary>
        public override bool IsEmpty()
        {
            return true;
        }

        /// <summary>
        /// Setup the quantity to be the new value in this grid line and any dependent columns
        /// </summary>
        /// <param name="newQty">the new quantity</param>
        public void SetupNewQuantity(double newQty)
        {
            // An unchanged quantity returns early, so the line is not marked Adjusted and the
            // shared flag is not raised.
            if (newQty == m_quantity)
            {
                return;
            }

            // For items other than type 1, a quantity whose converted time exceeds MAX_TIME is
            // replaced by 0 rather than rejected.
            if (m_inventType != 1 && !QuantityAllowed(newQty))
            {
                newQty = 0;
            }

            m_quantity = newQty;

            m_adjusted = true;

            // May zero both quantity and amount again if the quantity converts to zero billable
            // time, so the amount is recomputed from m_quantity afterwards.
            UpdateQuantityTime();

            if (m_invoiced)
            {
                TimeSlipActivitySelectionModel.ClearSJEntries = true;
            }

            if (m_inventType != 1)
            {
                // Amount follows quantity at the current price, for example price 25 and quantity
                // 4 give 100; the new Money is built without the line's currency id.
                m_amount = new Money(m_price*m_quantity);
            }
            else
            {
                if (m_quantity != 0)
                {
                    // For type 1 items the amount is kept and the price is derived instead: amount
                    // 100 and quantity 4 give a price of 25.
                    m_price = MiscDll.DiscardDecs(m_amount.Amount/m_quantity, 4);
                }
                else
                {
                    m_amount = new Money(0);
                }
            }
        }

        /// <summary>
        /// Setup the amount to be the new value in this grid line and any dependent columns
        /// </summary>
        /// <param name="newAmt">the new amount</param>
        public void SetupNewAmount(double newAmt)
        {
            // An unchanged amount returns early, leaving the Adjusted mark and the shared flag
            // untouched.
            if (newAmt == m_amount.Amount)
            {
                return;
            }

            m_adjusted = true;

            m_amount = new Money(newAmt, m_currencyId);

            if (m_invoiced)
            {
                TimeSlipActivitySelectionModel.ClearSJEntries = true;
            }

            // For items other than type 1, quantity follows amount at the current price, and
            // billable time follows quantity.
            if (m_inventType != 1)
            {
                // With a zero price the quantity cannot be derived, so it keeps its old value.
                if (m_price != 0)
                {
                    m_quantity = MiscDll.DiscardDecs(newAmt/m_price, 4);
                }

                UpdateQuantityTime();
            }
            else
            {
                // For type 1 items the price is derived from the amount, for example amount 90 and
                // quantity 3 give 30.
                if (m_quantity != 0)
                {
                    m_price = MiscDll.DiscardDecs(m_amount.Amount / m_quantity, 4);
                }
                else if(m_amount.Amount == 0)
                {
                    m_price = 0;
                }
                else
                {
                    // With no quantity and a nonzero amount, the line becomes one unit at the
                    // whole amount, for example amount 50 gives quantity 1 and price 50.
                    m_quantity = 1;
                    m_price = MiscDll.DiscardDecs(m_amount.Amount, 4);
                }

                // If the derived price comes out as zero while an amount remains, the amount is
                // cleared so the columns cannot disagree.
                if (m_price == 0 && m_amount.Amount != 0)
                {
                    m_amount = new Money(0, m_currencyId);
                }
            }
        }

        #endregion

        #region utility methods

        /// <summary>
        /// Sets the starting quantity from the record: the flat fee for type 1 items with status 0,
        /// otherwise billable time converted with the item's RelAmt.
        /// </summary>
        private void SetGridLineQuantity(TimeSlipActivityData data)
        {
            // flat fee expenses
            if (m_billingStatus == 0 && m_inventType == 1)
            {
                m_quantity = MiscDll.DiscardDecs(data.FlatFee, 4);
            }
            else
            {
                switch (m_invent.RelSel)
                {
                    case MINUTE_UNIT:
                        // Divides by RelAmt, for example BillTime 5400 and RelAmt 1 under
                        // HOUR_UNIT give 5400 / 1 / 3600 = 1.5.
                        m_quantity =
                            MiscDll.DiscardDecs(((double) data.BillTime)/m_invent.RelAmt/60,
                                                4);
                        break;
                    case HOUR_UNIT:
                        m_quantity =
                            MiscDll.DiscardDecs(((double) data.BillTime)/m_invent.RelAmt/3600,
                                                4);
                        break;
                    case UNIT_MINUTE:
                        // Multiplies by RelAmt, for example BillTime 120 and RelAmt 2 under
                        // UNIT_MINUTE give 120 * 2 / 60 = 4.
                        m_quantity =
                            MiscDll.DiscardDecs((((double) data.BillTime)*m_invent.RelAmt)/60, 4);
                        break;
                    case UNIT_HOUR:
                    default:
                        m_quantity =
                            MiscDll.DiscardDecs((((double) data.BillTime)*m_invent.RelAmt)/3600, 4);
                        break;
                }
            }
        }

        /// <summary>
        /// Reverses the SetGridLineQuantity conversion to turn a candidate quantity back into time
        /// and checks it against MAX_TIME, for example quantity 2 and RelAmt 1 under HOUR_UNIT give
        /// 7200.
        /// </summary>
        private bool QuantityAllowed(double qty)
        {
            int intTime;

            switch (m_invent.RelSel)
            {
                case MINUTE_UNIT:
                    intTime = Convert.ToInt32((qty*m_invent.RelAmt)*60);
                    break;
                case HOUR_UNIT:
                    intTime = Convert.ToInt32((qty*m_invent.RelAmt)*3600);
                    break;
                case UNIT_MINUTE:
                    intTime = Convert.ToInt32((qty/m_invent.RelAmt)*60);
                    break;
                case UNIT_HOUR:
                default:
                    intTime = Convert.ToInt32((qty/m_invent.RelAmt)*3600);
                    break;
            }
            return intTime <= MAX_TIME;
        }

        /// <summary>
        /// Recomputes billable time from the current quantity, but only when the item's RelTime is
        /// set.
        /// </summary>
        private void UpdateQuantityTime()
        {
            if (m_invent.RelTime)
            {
                // There is no default case here, so a RelSel outside the four constants leaves
                // billable time unchanged.
                switch (m_invent.RelSel)
                {
                    case MINUTE_UNIT:
                        m_billableTime = Convert.ToInt32((m_quantity*m_invent.RelAmt)*60);
                        break;
                    case HOUR_UNIT:
                        m_billableTime = Convert.ToInt32((m_quantity*m_invent.RelAmt)*3600);
                        break;
                    case UNIT_MINUTE:
                        m_billableTime = Convert.ToInt32((m_quantity/m_invent.RelAmt)*60);
                        break;
                    case UNIT_HOUR:
                        m_billableTime = Convert.ToInt32((m_quantity/m_invent.RelAmt)*3600);
                        break;
                }
                // A nonzero quantity that converts to zero time is treated as no time at all, so
                // quantity and amount are both cleared.
                if (m_billableTime == 0 && m_quantity != 0)
                {
                    m_quantity = 0;
                    m_amount = new Money(0);
                }
            }
        }
        #endregion

    }
}
