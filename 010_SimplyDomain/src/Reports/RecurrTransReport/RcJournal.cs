/*
 * Defines the journal types listed in the recurring transactions report and decides which ones the
 * current user may see. RcJournal.Create maps a RcJournalType value to a journal object and
 * records the type's number in it. AddToListItemCollection then adds the object to a list only
 * when PermissionToUse passes, giving it the next list position as its ID and its Description as
 * display text. Subclasses supply book IDs, descriptions and permission rules. The rules shown
 * combine an edit right, a user preference hide flag, and either a report right or the to-do
 * preference, chosen by bForReport.
 */
using System;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.RecurrTransReport
{
    // PrintBreakdown for the Journals
    public abstract class RcJournal : ListItemBase, Sage.Simply.Common.IRcListItem
    {
        /// <summary>
        /// Holds the RcJournalType number set by Create; JournalType casts it back.
        /// </summary>
        protected int m_journalID;

        public Sage.Simply.Common.RcJournalType JournalType
        {
            get { return (RcJournalType)m_journalID; }
        }

        public abstract SIMPLY_BOOK_ID BookId { get; }

        protected abstract string Description { get; }
        public abstract bool PermissionToUse { get; }

        public static RcJournal Create(RcJournalType JourID)
        {
            // A type with no case leaves the result null, and the caller gets null with no journal
            // ID set.
            RcJournal returnObj = null;
            switch (JourID)
            {
                case RcJournalType.GENERAL: returnObj = new RcGeneral(); break;
                case RcJournalType.CASH_DISBURSEMENTS: returnObj = new RcPurchase(); break;
                case RcJournalType.CASH_RECEIPTS: returnObj = new RcSales(); break;
                case RcJournalType.TIMEBILLING: returnObj = new RcPayroll(); break;
                case RcJournalType.SALES: returnObj = new RcTransfer(); break;
                case RcJournalType.CSTMR_RECEIPTS: returnObj = new RcAdjustment(); break;
                case RcJournalType.EMPLOYEE_EXPENSE: returnObj = new RcPayment(); break;
                case RcJournalType.PURCHASES: 
                    // This case gets its object from VersionFactoryDomain instead of a
                    // constructor.
                    returnObj = VersionFactoryDomain.Instance.CreateRcBillOfMaterials();
                    break;
                case RcJournalType.BOM: returnObj = new RcTimeSlip(); break;
            }
            if (returnObj != null)
            {
                returnObj.m_journalID = (int)JourID;
            }
            return returnObj;
        }

        public virtual void AddToListItemCollection(IBasicList list)
        {
            // Journals the user may not use are left out and take no ID, so added items get
            // consecutive positions as IDs. For example, if the list is empty and the first
            // journal is refused, the next allowed one gets ID 0.
            if (PermissionToUse)
            {
                this.ID = list.Count;
                this.DisplayString = Description;
                list.Add(this);
            }
        }

        /// <summary>
        /// Chooses the last permission test: true, the starting value, checks the report right;
        /// false checks the to-do preference instead.
        /// </summary>
        protected bool bForReport = true;
    }

    /// <summary>
    /// General class.
    /// </summary>
    public class RcGeneral : RcJournal
    {
        public override SIMPLY_BOOK_ID BookId
        {
            get { return SIMPLY_BOOK_ID.GENERAL; }
        }

        public override bool PermissionToUse
        {
            get 
            {
                // The general journal needs the edit right and must not be hidden by HideGEN. For
                // reports, VersionFactoryDomainData decides whether recurring general entries can
                // be reported.
                if (!User.Instance.CanEditGeneralJournals())
                    return false;
                if (UserPreference.Instance.HideGEN)
                    return false;
                if (bForReport)
                {
                    return VersionFactoryDomainData.Instance.CanReportRTGeneral();
                }
                else
                {
                    return !UserPreference.Instance.TodoSJ;
                }
            }
        }
       
        protected override string Description
        {
            get
            {
                return TerminologyBridge.Create().GeneralLedgerNameShort;
            }
        }
    }

    /// <summary>
    /// Purchase class.
    /// </summary>
    public class RcPurchase : RcPurSalCommon, ICloneable
    {
        public override SIMPLY_BOOK_ID BookId
        {
            get { return SIMPLY_BOOK_ID.PURCHASE; }
        }

        public override bool PermissionToUse
        {
            get
            {
                // Same pattern for purchases: the purchase edit right, the HideVEN flag, then the
                // purchase report right or the to-do preference.
                if (!User.Instance.CanEditPurchaseJournal())
                    return false;
                if (UserPreference.Instance.HideVEN)
                    return false;
                if (bForReport)
                {
                    return User.Instance.CanReportPurchaseJournal();
                }
                else
                {
                    return !UserPreference.Instance.TodoSJ;
                }
            }
        }


        public override string InvoiceDescription
        {
            get { return SimplyLanguage.Instance.GetString("Todolist", "TODOPURINVOICE"); }
        }

        public override string OrderDescription
        {
            get { return SimplyLanguage.Instance.GetString("Todolist", "TODOPURORDER"); }
        }

        public override string QuoteDescription
        {
            get { return SimplyLanguage.Instance.GetString("Todolist", "TODOPURQUOTE"); }
        }

        public override object Clone()
        {
            // Clone creates a new RcPurchase and has CopyTo fill it from this one.
            RcPurchase toReturn = new RcPurchase();
            CopyTo(toReturn);
            return toReturn;
        }
    }

    /// <summary>
    /// Sales class.
    /// </summary>
    public class RcSales : RcPurSalCommon, ICloneable
    {
        public override SIMPLY_BOOK_ID BookId
        {
            get { return SIMPLY_BOOK_ID.SALES; }
        }

        public override bool PermissionToUse
        {
            get
            {
                if (!User.Instance.CanEditSalesJournal())
                    return false;
                if (UserPreference.Instance.HideCEN)
                    return false;
                if (bForReport)
                {
                    return User.Instance.CanReportSalesJournal();
                }
                else
                {
                    return !UserPreference.Instance.TodoSJ;
                }
            }
        }


        public override string InvoiceDescription
        {
            get { return SimplyLanguage.Instance.GetString("Todolist", "TODOSALINVOICE"); }
        }

        public override string OrderDescription
        {
            get { return SimplyLanguage.Instance.GetString("Todolist", "TODOSALORDER"); }
        }

        public override string QuoteDescription
        {
            get { return SimplyLanguage.Instance.GetString("Todolist", "TODOSALQUOTE"); }
        }

        public override object Clone()
        {
            RcSales toReturn = new RcSales();
            CopyTo(toReturn);
            return toReturn;
        }
    }

    /// <summary>
    /// Payroll class.
    /// </summary>
    public class RcPayroll : RcJournal
    {
        public override SIMPLY_BOOK_ID BookId
        {
            get { return SIMPLY_BOOK_ID.PAYROLL; }
        }

        public override bool PermissionToUse
        {
            get
            {
                if (!User.Instance.CanEditPayrollJournals())
                    return false;
                if (UserPreference.Instance.HideMEN)
                    return false;
                if (bForReport)
                {
                    return User.Instance.CanReportPayrollJournals();
                }
                else
                {
                    return !UserPreference.Instance.TodoSJ;
                }
            }
        }

        protected override string Description
        {
            get 
            {
                // The payroll description is a localized format string filled in with the cheque
                // text.
                string str = SimplyLanguage.Instance.GetString("Lingo", "TERM_N_PMJ");
                return string.Format(str, SimplyLanguage.Instance.GetString("Chqprnt", "CHQPRNTCDCHQ"));
            }
        }
    }

    /// <summary>
    /// Transfer class.
    /// </summary>
    public class RcTransfer : RcInventory
    {
        public override SIMPLY_BOOK_ID BookId
        {
            get { return SIMPLY_BOOK_ID.INVENTORY_TRANSFER; }
        }

        protected override string Description
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Compwind", "COMPTRAJ");
            }
        }
    }

    /// <summary>
    /// Adjustment class.
    /// </summary>
    public class RcAdjustment : RcInventory
    {
        public override SIMPLY_BOOK_ID BookId
        {
            get { return SIMPLY_BOOK_ID.INVENTORY_ADJUST; }
        }

        protected override string Description
        {
            get
            {
                // The adjustment description's text key depends on whether the company uses
                // inventory locations.
                string tID = CompOther.Instance.UseInvLocations ? "COMPADJJ_TRF" : "COMPADJJ";
                return SimplyLanguage.Instance.GetString("Compwind", tID);
            }
        }
    }

    /// <summary>
    /// Payment class.
    /// </summary>
    public class RcPayment : RcJournal
    {
        public override SIMPLY_BOOK_ID BookId
        {
            get { return SIMPLY_BOOK_ID.PAYMENT; }
        }

        public override bool PermissionToUse
        {
            get
            {
                if (!User.Instance.CanEditPaymentJournal())
                    return false;
                // Payments use the same HideVEN hide flag as purchases.
                if (UserPreference.Instance.HideVEN)
                    return false;
                if (bForReport)
                {
                    return User.Instance.CanReportPaymentJournal();
                }
                else
                {
                    return !UserPreference.Instance.TodoSJ;
                }
            }
        }

        protected override string Description
        {
            get { return SimplyLanguage.Instance.GetString("Todolist", "TODOMISCBILL"); }
        }
    }
}
