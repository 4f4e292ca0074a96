/*
 * Exposes one payroll employee record through SDK properties backed by an EmployeeLedgerModel,
 * whose Ledger is read as an Employee entity. Every setter follows one pattern: skip an unchanged
 * value, require the employee edit right and an unlocked ledger, validate where needed, then
 * write. Every exception is passed to SDKInstanceManager.HandleSDKException. TaxTable converts
 * between a province number kept on the model and province names from the language resources; it
 * accepts English or French names on input and shows the current language on output. PayPeriods
 * limits the count to a fixed set of values, and LoadByName loads a record by its position in the
 * employee list.
 */
using System;
using Simply.Domain.Ledgers.EmployeeLedger;
using Simply.Domain.Utility;

namespace SimplySDK.PayrollModule
{
    /// <summary>
    /// Derives directly from LedgerBase and uses its inherited IsLedgerMutexed, since only the
    /// model, observer and edit right are overridden here.
    /// </summary>
    public class EmployeeLedger : SimplySDK.Support.LedgerBase
    {
        internal EmployeeLedger()
        {
            m_employeeModel = new EmployeeLedgerModel();
        }

        /// <summary>
        /// Assigned in the constructor above its declaration; every property casts its Ledger to
        /// Employee except TaxTable, which uses ProvNum on the model itself.
        /// </summary>
        private EmployeeLedgerModel m_employeeModel;
        internal override Simply.Domain.Ledgers.LedgerModel Model 
        {
            get { return m_employeeModel; }
        }

        protected override Sage.Simply.Domain.Entities.LedgerObserver Observer 
        {
            get { return Sage.Simply.Domain.Entities.EmployeeLedgerObserver.Instance; }
        }

        protected override bool CanModifyLedger 
        {
            get { return Sage.Simply.Domain.Entities.User.Instance.CanEditEmployeeLedger(); }
        }

        #region Methods & Properties

        public String Name
        {
            get { return (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).Name; }
            set 
            {
                // Equal values short-circuit, so reassigning the current name never reaches the
                // permission check or the exception path.
                if (this.Name != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).Name = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//Name

        public String Street1
        {
            get { return (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).Street1; }
            set 
            {
                if (this.Street1 != value)
                {
                    try
                    {
                        // No trimming or length check happens here; the address line reaches the
                        // entity exactly as given.
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).Street1 = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//Street1

        public String Street2
        {
            get { return (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).Street2; }
            set 
            {
                if (this.Street2 != value)
                {
                    try
                    {
                        // Same guard as Street1: the second address line is written as given once
                        // the edit right and mutex checks pass.
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).Street2 = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//Street2

        public String City
        {
            get { return (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).City; }
            set
            {
                if (this.City != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).City = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//City

        public String Province
        {
            // This is the address field ProvState, which is separate from TaxTable; TaxTable
            // tracks the tax province number on the model.
            get { return (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).ProvState; }
            set 
            {
                if (this.Province != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).ProvState = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//ProvState

        public String PostalCode
        {
            // Backed by the entity's PostalZip field.
            get { return (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).PostalZip; }
            set
            {
                if (this.PostalCode != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).PostalZip = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//PostalCode

        public String Phone1
        {
            get { return (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).Phone1; }
            set
            {
                if (this.Phone1 != value)
                {
                    try
                    {
                        // Phone numbers are stored as plain strings with no format check in this
                        // class.
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).Phone1 = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//Phone1

        public String Phone2
        {
            get { return (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).Phone2; }
            set
            {
                if (this.Phone2 != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).Phone2 = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//Phone2

        public String SIN
        {
            // SIN is passed to the entity as a plain string; no format or digit check happens
            // here.
            get { return (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).SIN; }
            set
            {
                if (this.SIN != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).SIN = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//SIN

        public DateTime? BirthDate
        {
            get { return (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).Birth; }
            set
            {
                // The comparison is lifted over DateTime?, so changing between null and a date
                // counts as a change, while two nulls do not, making it a no-op to clear an
                // already empty date.
                if (this.BirthDate != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).Birth = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//Birth

        public DateTime? HireDate
        {
            // As with BirthDate, null is accepted and is passed straight to the entity's Hire
            // field.
            get { return (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).Hire; }
            set
            {
                if (this.HireDate != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).Hire = value;
                    }
                    catch (Exception ex) 
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//Hire

        public String TaxTable
        {
            // Shown in the current language; a ProvNum outside 0..12 reads as an empty string
            // because GetProvByNum has no key for it.
            get { return GetProvByNum(m_employeeModel.ProvNum, SimplyLanguage.Instance.LanguageCode()); }
            set
            {
                if (this.TaxTable != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        // Trimming and lower-casing make the match ignore case and surrounding
                        // spaces; a null value throws here and goes to the catch block.
                        String strTax = value.Trim().ToLower();
                        // The upper bound 12 is the last number GetProvByNum maps, so every known
                        // province is tried in order.
                        for (Int16 i = 0; i <= 12; i++)
                        {
                            // Either the English or the French name selects the province, whatever
                            // language is current; the first index that matches is stored.
                            if (strTax.Equals(GetProvByNum(i, SimplyLanguage.LANGUAGE.ENGLISH).ToLower()) || strTax.Equals(GetProvByNum(i, SimplyLanguage.LANGUAGE.FRENCH).ToLower()))
                            {
                                m_employeeModel.ProvNum = i;
                                return;
                            }
                        }
                        // Reached when the text names no province in either language.
                        throw new InvalidEntryException();
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//Tax

        public Int16 PayPeriods
        {
            // Read directly from the Employee entity's PayPeriod field.
            get { return (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).PayPeriod; }
            set
            {
                if (this.PayPeriods != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        // Only these nine counts are accepted; for example, 26 is stored, while 25
                        // raises InvalidEntryException and leaves the old value.
                        if (value == 1 || value == 2 || value == 10 || value == 12 || value == 13 ||
                            value == 22 || value == 24 || value == 26 || value == 52)
                        {
                            (m_employeeModel.Ledger as Sage.Simply.Domain.Entities.Employee).PayPeriod = value;
                        }
                        else
                            throw new InvalidEntryException();
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//PayPeriods

        /// <summary>
        /// Maps a province number to a key in the Prov resource section and fetches that string in
        /// the requested language; any number outside 0..12 returns an empty string without a
        /// resource lookup.
        /// </summary>
        private String GetProvByNum(Int16 provNum, SimplyLanguage.LANGUAGE lang)
        {
            String key;
            switch (provNum)
            {
                case 0: key = "ALBERTASTR"; break;
                case 1: key = "BRITCOLSTR"; break;
                case 2: key = "MANITOBASTR"; break;
                case 3: key = "NEWBRUNSSTR"; break;
                case 4: key = "NEWFOUNDSTR"; break;
                case 5: key = "NORTHWTSTR"; break;
                case 6: key = "NOVASCSTR"; break;
                case 7: key = "ONTARIOSTR"; break;
                case 8: key = "PEISLESTR"; break;
                case 9: key = "QUEBECSTR"; break;
                case 10: key = "SASKATSTR"; break;
                case 11: key = "YUKONSTR"; break;
                case 12: key = "NUNAVUTSTR"; break;
                default:
                    return String.Empty;
            }

            return SimplyLanguage.Instance.GetString("Prov", key, lang);
        }//GetProvByNum

        /// <summary>
        /// Load record by name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool LoadByName(String name)
        {
            try
            {
                Int32 ndx = -1;
                // FindNdxByName sets ndx to the slot the name would take and returns true only when it matches.
                if (Sage.Simply.Domain.Entities.EmployeeListRecMgr.Instance.FindNdxByName(name, out ndx))
                {
                    // Loads by the list position found for the name, and returns the model's own
                    // success flag.
                    return (m_employeeModel.LoadLedgerRecByListRecNdx(ndx));
                }
                return false;
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return false;
            }
        }//LoadByName

        #endregion
    }
}
