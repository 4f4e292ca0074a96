using System;

namespace Simply.Domain.Observers
{
    /// <summary>
    /// Shared journal notifier. Instance creates it on first use without locking, so first access
    /// should stay on one thread; the public constructor also allows separate instances that are
    /// not the shared one.
    /// </summary>
    public class PayrollJournalObserver : JournalObserver
    {
        // Create instance of the singleton class here
        static PayrollJournalObserver m_observer = null;
        public static PayrollJournalObserver Instance
        {
            get
            {
                if (m_observer == null)
                    m_observer = new PayrollJournalObserver();
                return m_observer;
            }
        }

        public PayrollJournalObserver() : base()
        { }
    }


    public class BOMJournalObserver : JournalObserver
    {
        // Create instance of the singleton class here
        static BOMJournalObserver m_observer = null;
        public static BOMJournalObserver Instance
        {
            get
            {
                if (m_observer == null)
                    m_observer = new BOMJournalObserver();
                return m_observer;
            }
        }

        public BOMJournalObserver() : base()
        { }
    }


    public class BankRecJournalObserver : JournalObserver
    {
        // Create instance of the singleton class here
        static BankRecJournalObserver m_observer = null;
        public static BankRecJournalObserver Instance
        {
            get
            {
                if (m_observer == null)
                    m_observer = new BankRecJournalObserver();
                return m_observer;
            }
        }

        public BankRecJournalObserver() : base()
        { }
    }


    public class AutoPayrollJournalObserver : JournalObserver
    {
        // Create instance of the singleton class here
        static AutoPayrollJournalObserver m_observer = null;
        public static AutoPayrollJournalObserver Instance
        {
            get
            {
                if (m_observer == null)
                    m_observer = new AutoPayrollJournalObserver();
                return m_observer;
            }
        }

        public AutoPayrollJournalObserver() : base()
        { }
    }


    public class DepositSlipJournalObserver : JournalObserver
    {
        // create singieton class instance
        static DepositSlipJournalObserver m_observer = null;
        public static DepositSlipJournalObserver Instance
        {
            get
            {
                if (m_observer == null)
                    m_observer = new DepositSlipJournalObserver();
                return m_observer;
            }
        }

        public DepositSlipJournalObserver() : base()
        { }
    }


    public class TimeSlipJournalObserver : JournalObserver
    {
        // Create instance of the singleton class here
        static TimeSlipJournalObserver m_observer = null;
        public static TimeSlipJournalObserver Instance
        {
            get
            {
                if (m_observer == null)
                    m_observer = new TimeSlipJournalObserver();
                return m_observer;
            }
        }

        public TimeSlipJournalObserver() : base()
        { }
    }

    public class AcctRecOutstandingTransObserver : JournalObserver
    {
        // Create instance of the singleton class here
        static AcctRecOutstandingTransObserver m_observer = null;
        public static AcctRecOutstandingTransObserver Instance
        {
            get
            {
                if (m_observer == null)
                    m_observer = new AcctRecOutstandingTransObserver();
                return m_observer;
            }
        }

        public AcctRecOutstandingTransObserver() : base()
        { }
    }
/// <summary>
    /// This will be handles for the Vendor Aged observer - event.
    /// </summary>
    public class VendorAgedObserver
    {
        /// <summary>
        ///  Create instance of the singleton class here.
        /// </summary> 
        private static VendorAgedObserver m_observer = null;

        public event System.EventHandler VendorAgedChanged;

        public VendorAgedObserver()
        { }

        /// <summary>
        /// Raises VendorAgedChanged to every subscriber; with none, nothing happens.
        /// </summary>
        public void OnVendorAgedChanged(EventArgs e)
        {
            if (VendorAgedChanged != null)
            {
                VendorAgedChanged(this, e);
            }
        }

        /// <summary>
        /// This will return the instance .
        /// </summary>
        public static VendorAgedObserver Instance
        {
            get
            {
                if (m_observer == null)
                {
                    m_observer = new VendorAgedObserver();
                }
                   
                return m_observer;
            }
        }
    }
    /// <summary>
    /// This will be handles for the Customer Aged observer - event.
    /// </summary>
    public class CustomerAgedObserver
    {
        /// <summary>
        ///  Create instance of the singleton class here.
        /// </summary> 
        private static CustomerAgedObserver m_observer = null;

        public event System.EventHandler CustomerAgedChanged;

        public CustomerAgedObserver()
        { }

        /// <summary>
        /// This represent the event observer.
        /// </summary>     
        public void OnCustomerAgedChanged(EventArgs e)
        {
            if (CustomerAgedChanged != null)
            {
                CustomerAgedChanged(this, e);
            }
        }

        /// <summary>
        /// This will return the instance .
        /// </summary>
        public static CustomerAgedObserver Instance
        {
            get
            {
                if (m_observer == null)
                {
                    m_observer = new CustomerAgedObserver();
                }

                return m_observer;
            }
        }
    }
}
