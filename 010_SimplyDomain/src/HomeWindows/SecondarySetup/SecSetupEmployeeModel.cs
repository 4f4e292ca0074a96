/*
 * Supplies the employee-specific parts of a secondary setup grid model: module and book
 * identifiers, localized ledger names, observers, date ranges and the drop-down lists for pay
 * periods and tax tables. CreateGridLines builds the grid by walking the employee list records and
 * looking each one up in a fully loaded EmployeeList. Each employee is wrapped in the nested
 * EmpSecSetupGridLine, which exposes Employee fields as bindable properties. That grid line also
 * translates stored pay period counts to drop-down indexes and back. It reads and writes either
 * the raw ledger or a ledger model, depending on UseLedgerModel, and CopyLedgerToLedgerModel
 * carries the employee fields across when the model is used.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Ledgers;
using Simply.Domain.Ledgers.EmployeeLedger;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataTypes;

using Simply.Domain.Utility;

#endregion Using Directives

namespace Simply.Domain.HomeWindows.SecondarySetup
{
    /// <summary>
    /// Makes a new Generic Ledger used in the Employee SecSetup
    /// </summary>
    public class SecSetupEmployeeModel : SecSetupLedgerModel
    {
        #region Constants
        public const int TAXTABLE_ID = 2;
        public const int PAYPERIODS_ID = 3;
        #endregion Constants

        #region Properties

        #region Overrides

        public override int ContainerId
        {
            get { return 6003; }
        }

        public override bool ModuleCompleteVisible
        {
            // The two module flags are complementary. While ReadyMEN is false, the complete option
            // is shown and history is not reported complete; once it is true, the reverse holds.
            get { return !Company.Instance.ReadyMEN; }
        }

        public override bool ModuleHistoryComplete
        {
            get { return Company.Instance.ReadyMEN; }
        }

        public override MODULES Module
        {
            get { return MODULES.MEN; }
        }

        public override SIMPLY_BOOK_ID BookId
        {
            get { return SIMPLY_BOOK_ID.SBI_MEN; }
        }

        /// <summary>
        /// The names come from the language tables by section and key pairs. The singular and
        /// plural forms each have a plain version and a Var version.
        /// </summary>
        public override string LedgerName
        {
            get { return SimplyLanguage.Instance.GetString("journal", "JOURMENUMEN"); }
        }

        public override string LedgerNameVar
        {
            get { return SimplyLanguage.Instance.GetString("Menu", "MENU_EMPLOYEE"); }
        }

        public override string LedgerNamePlural
        {
            get { return SimplyLanguage.Instance.GetString("compwind", "COMPEMPL"); }
        }

        public override string LedgerNamePluralVar
        {
            get { return SimplyLanguage.Instance.GetString("NET_secsetup", "EMP_PLURAL"); }
        }

        public override string SecSetupTutorial
        {
            get { return "employee.exe"; }
        }

        public override ListRecMgr ListRecManager
        {
            // CreateGridLines reads ListCollection from this singleton, so both the set of rows
            // and their order come from here.
            get { return EmployeeListRecMgr.Instance; }
        }

        public SimplyDate BirthDateSelection
        {
            // A new range is built on every read. It sets only an end date, at the current session
            // date, and leaves the start unset.
            get
            {
                return new SimplyDate
                       {
                           EndDate = CompShared.Instance.SessionDate
                       };
            }
        }

        public SimplyDate HireDateSelection
        {
            get
            {
                // Hire dates are bounded by the program's base start and end dates rather than by
                // the session date.
                return new SimplyDate
                       {
                           StartDate = SimplyBaseDate.BDATE,
                           EndDate = SimplyBaseDate.EDATE
                       };
            }
        }

        #endregion Overrides

        /// <summary>
        /// Singleton LedgerObserver access
        /// </summary>
        protected override LedgerObserver LedgerObserver
        {
            get { return EmployeeLedgerObserver.Instance; }
        }

        protected override LedgerObserver GridLedgerObserver
        {
            // Changes reported through this grid observer also lead to CreateGridLines, as the
            // reload summary below describes.
            get { return EmployeeListGridViewObserver.Instance; }
        }

        #endregion Properties

        #region Overrides

        public override DataGridLine CreateNewLineForInsert(int row)
        {
            // New rows start with PayPeriod and ProvNum at -1, so the grid line's PayPeriod and
            // TaxTable read -1. That selects the blank first entry of each drop-down and lets
            // IsEmpty treat an untouched row as empty.
            SecSetupGridLine sgLine = new EmpSecSetupGridLine(
                    new Employee
                    {
                        PayPeriod = -1,
                        ProvNum = -1
                    },
                    GridLines, this);

            return sgLine;
        }

        /// <summary>
        /// Builds the DateFormat string used to create a 
        /// date format specific exception msg.
        /// </summary>
        public string DateFormatString()
        {
            // The user's language preference picks the branch, and only the values 0 and 2 produce
            // a format string.
            int myLang = UserPreference.Instance.XLLang;

            switch (myLang)
            {
                case 0:
                case 2:
                    // The long date, short date and separator option collections are fetched from
                    // the language tables. They are combined with the company's choice of long or
                    // short dates on screen.
                    ListItemCollection longiln = CompOther.GetLongDateCollection(
                        SimplyLanguage.Instance);
                    ListItemCollection shortn = CompOther.GetShortDateCollection(
                        SimplyLanguage.Instance);
                    ListItemCollection sepn = CompOther.GetShortDateSepCollection(
                        SimplyLanguage.Instance);
                    return CompOther.CreateDateFormatString(myLang,
                        longiln, shortn, sepn,
                        CompOther.Instance.UseLongDateOnScreen);
            }
            // Any other language value returns an empty string, so callers get no format text to
            // show.
            return "";
        }

        /// <summary>
        /// TypeDownCombobox ListItems
        /// </summary>
        public List<ListItemBase> GetPayPeriodList()
        {
            // Position i in this list is the value that PayPeriod get returns and PayPeriod set
            // accepts. Each item's text is the count stored in Employee.PayPeriod, so picking "26"
            // passes 7 to the setter, which stores 26.
            return new List<ListItemBase>
			{
				new ListItemBase("", -1),
				new ListItemBase("1", 0),
				new ListItemBase("2", 1),
                new ListItemBase("10", 2),
                new ListItemBase("12", 3),
                new ListItemBase("13", 4),
                new ListItemBase("22", 5),
                new ListItemBase("24", 6),
                new ListItemBase("26", 7),
                new ListItemBase("52", 8),
            };
        }

        /// <summary>
        /// TypeDownCombobox ListItems
        /// </summary>
        public List<ListItemBase> GetTaxTableList()
        {
            // The values are the ProvNum codes stored through TaxTable, and they are not in
            // ascending order: 5 follows 2, and 12 sits between 6 and 7. A code must therefore
            // never be used as a list position. The leading -1 item matches the ProvNum of a newly
            // inserted row.
            return new List<ListItemBase>
            {
                new ListItemBase("", -1),
                new ListItemBase(SimplyLanguage.Instance.GetString("Prov", "ALBERTASTR"), 0),
                new ListItemBase(SimplyLanguage.Instance.GetString("Prov", "BRITCOLSTR"), 1),
                new ListItemBase(SimplyLanguage.Instance.GetString("Prov", "MANITOBASTR"), 2),
                new ListItemBase(SimplyLanguage.Instance.GetString("Prov", "NORTHWTSTR"), 5),
                new ListItemBase(SimplyLanguage.Instance.GetString("Prov", "NEWBRUNSSTR"), 3),
                new ListItemBase(SimplyLanguage.Instance.GetString("Prov", "NEWFOUNDSTR"), 4),
                new ListItemBase(SimplyLanguage.Instance.GetString("Prov", "NOVASCSTR"), 6),
                new ListItemBase(SimplyLanguage.Instance.GetString("Prov", "NUNAVUTSTR"), 12),
                new ListItemBase(SimplyLanguage.Instance.GetString("Prov", "ONTARIOSTR"), 7),
                new ListItemBase(SimplyLanguage.Instance.GetString("Prov", "PEISLESTR"), 8),
                new ListItemBase(SimplyLanguage.Instance.GetString("Prov", "QUEBECSTR"), 9),
                new ListItemBase(SimplyLanguage.Instance.GetString("Prov", "SASKATSTR"), 10),
                new ListItemBase(SimplyLanguage.Instance.GetString("Prov", "YUKONSTR"), 11)
            };
        }
        #endregion Overrides

        #region Reload

        /// <summary>
        /// Called after the Ledger Model calls LedgerChanged() in 
        /// the LedgerObserver.cs. Therefore, in the case of this 
        /// secondary setup model the window will be reloaded if its 
        /// Ledger, EmployeeList, is updated or from the grid EmployeeListGridViewObserver
        /// </summary>
        protected override SortableGridRecordBindingList CreateGridLines()
        {
            // The list is rebuilt from scratch on each reload rather than updated in place.
            SortableGridRecordBindingList gridLines =
                new SortableGridRecordBindingList();
            IList listRecList = EmployeeListRecMgr.Instance.ListCollection;
            // All employees are loaded once and then looked up by each record's ID, instead of
            // loading per row. The rows follow the order of ListCollection.
            EmployeeList eList = new EmployeeList();
            eList.LoadAll();

            for (int x = 0; x < listRecList.Count; x++)
            {
                // Each line gets the new list as its parent list and this model as its parent
                // model.
                SecSetupGridLine sgLine =
                    new EmpSecSetupGridLine(
                    eList.GetByKey(
                    ((EmployeeListRec)listRecList[x]).ID),
                    gridLines, this);
                gridLines.Add(sgLine);
            }
            return gridLines;
        }
        #endregion Reload

        #region SecSetupGridLine

        /// <summary>
        /// A grid row wrapping one Employee. Every column property below reads and writes through
        /// the private Employee accessor.
        /// </summary>
        protected class EmpSecSetupGridLine : SecSetupGridLine
        {
            public EmpSecSetupGridLine(Employee ledger, IList parentList,
                SecSetupLedgerModel parentModel)
                : base(ledger, parentList, parentModel)
            {
            }

            #region Properties

            private Employee Employee
            {
                get
                {
                    // UseLedgerModel selects the target: the Ledger passed to the constructor, or
                    // the Ledger of the model made by CreateLedgerModel. CopyLedgerToLedgerModel
                    // makes the model hold the same employee values when the switch happens.
                    if (!UseLedgerModel)
                        return Ledger as Employee;
                    else
                       return LedgerModel.Ledger as Employee;
                }
            }

            public override string Name
            {
                get
                {
                    return Employee.Name;
                }
                set
                {
                    // Trailing blanks are removed before storing, so "Smith  " is kept as "Smith".
                    Employee.Name = MiscDll.StripTrailingBlanks(value);
                }
            }

            public DateTime? Birth
            {
                get { return Employee.Birth; }
                set
                {
                    Employee.Birth = value;
                }
            }

            public DateTime? Hire
            {
                get { return Employee.Hire; }
                set { Employee.Hire = value; }
            }

            public string SIN
            {
                get { return Employee.SIN; }
                set { Employee.SIN = value; }
            }

            public int TaxTable
            {
                get
                {
                    return Employee.ProvNum;
                }
                set
                {
                    // The value is narrowed to short for ProvNum. The codes offered by
                    // GetTaxTableList run from -1 to 12.
                    Employee.ProvNum = (short)value;
                }
            }

            public int PayPeriod
            {
                get
                {
                    // Maps the stored count to its index in GetPayPeriodList, for example 13 gives
                    // 4 and 52 gives 8. Any count not in the list, including -1, gives -1, the
                    // blank entry.
                    switch (Employee.PayPeriod)
                    {
                        case 1:
                            {
                                return 0;
                            }
                        case 2:
                            {
                                return 1;
                            }
                        case 10:
                            {
                                return 2;
                            }
                        case 12:
                            {
                                return 3;
                            }
                        case 13:
                            {
                                return 4;
                            }
                        case 22:
                            {
                                return 5;
                            }
                        case 24:
                            {
                                return 6;
                            }
                        case 26:
                            {
                                return 7;
                            }
                        case 52:
                            {
                                return 8;
                            }
                        default:
                            {
                                return -1;
                            }
                    }
                }
                set
                {
                    // This is the inverse mapping, for example index 5 stores 22. Any index
                    // outside 0 to 8, including -1, stores -1.
                    switch (value)
                    {
                        case 0:
                            {
                                Employee.PayPeriod = 1;
                                break;
                            }
                        case 1:
                            {
                                Employee.PayPeriod = 2;
                                break;
                            }
                        case 2:
                            {
                                Employee.PayPeriod = 10;
                                break;
                            }
                        case 3:
                            {
                                Employee.PayPeriod = 12;
                                break;
                            }
                        case 4:
                            {
                                Employee.PayPeriod = 13;
                                break;
                            }
                        case 5:
                            {
                                Employee.PayPeriod = 22;
                                break;
                            }
                        case 6:
                            {
                                Employee.PayPeriod = 24;
                                break;
                            }
                        case 7:
                            {
                                Employee.PayPeriod = 26;
                                break;
                            }
                        case 8:
                            {
                                Employee.PayPeriod = 52;
                                break;
                            }
                        default:
                            {
                                Employee.PayPeriod = -1;
                                break;
                            }
                    }  
                }
            }

            public string Street1
            {
                get { return Employee.Street1; }
                set { Employee.Street1 = value; }
            }

            public string Street2
            {
                get { return Employee.Street2; }
                set { Employee.Street2 = value; }
            }

            public string City
            {
                get { return Employee.City; }
                set { Employee.City = value; }
            }

            public string ProvState
            {
                get { return Employee.ProvState; }
                set { Employee.ProvState = value; }
            }

            public string PostalZip
            {
                get
                {
                    // The stored value has no separators. It is passed through
                    // SimplyFormat.FormatPost for display.
                    return SimplyFormat.FormatPost(Employee.PostalZip);
                }
                set
                {
                    // Hyphens and spaces are removed before storing, so "A1A-1A1" and "A1A 1A1"
                    // are both kept as "A1A1A1".
                    string s = value;
                    s = s.Replace("-", "");
                    s = s.Replace(" ", "");
                    Employee.PostalZip = s;
                }
            }
            #endregion Properties

            #region Overrides

            public override bool IsEmpty()
            {
                // A row counts as empty only when the base check passes and every employee field
                // is at its cleared value: null dates, empty strings, and -1 for both pay period
                // and tax table. These are exactly the values FillOrClearRowDefaults(false) sets.
                if (base.IsEmpty())
                {
                    if (Birth == null)
                        if (Hire == null)
                            if (SIN == "")
                                if (Street1 == "")
                                    if (Street2 == "")
                                        if (City == "")
                                            if (PostalZip == "")
                                                if (PayPeriod == -1)
                                                    if (TaxTable == -1)
                                                        return true;
                }
                return false;
            }

            /// <summary>
            /// Calls the base class to handle Name, Total, SSAL and Memo
            /// First sets the default ProvState
            /// </summary>
            public override void FillOrClearRowDefaults(bool fill)
            {
                // The base runs first for the shared columns. Filling then only sets ProvState
                // from the company and leaves the other employee fields untouched.
                base.FillOrClearRowDefaults(fill);

                if (fill)
                    ProvState = Company.Instance.ProvState;
                else
                {
                    // Clearing resets each employee field to the value IsEmpty checks. A cleared
                    // row therefore reports empty when the base columns are cleared too.
                    ProvState = "";
                    SIN = "";
                    Street1 = "";
                    Street2 = "";
                    City = "";
                    PostalZip = "";
                    Birth = null;
                    Hire = null;
                    PayPeriod = -1;
                    TaxTable = -1;
                }
            }
            #endregion Overrides

            #region Protected Methods

            /// <summary>
            /// Create a new Employee empty Ledger
            /// </summary>
            protected override LedgerModel CreateLedgerModel()
            {
                // Returns an EmployeeLedgerModel so that LedgerModel.Ledger can be cast to
                // Employee by the accessor and the copy below.
                return new EmployeeLedgerModel();
            }

            protected override void CopyLedgerToLedgerModel()
            {
                // The base copies the shared fields first, then the employee-specific fields are
                // copied one by one. Any new Employee field must be added to this list, or its
                // value will not carry over when the grid line switches to the ledger model.
                base.CopyLedgerToLedgerModel();
                // Cast pointers
                Employee employee = Ledger as Employee;
                Employee LM = LedgerModel.Ledger as Employee;
                // Set the Employee's fields to the LedgerModel 
                LM.Birth = employee.Birth;
                LM.ProvNum = employee.ProvNum;
                LM.PayPeriod = employee.PayPeriod;
                LM.Hire = employee.Hire;
                LM.SIN = employee.SIN;
                LM.Street1 = employee.Street1;
                LM.Street2 = employee.Street2;
                LM.City = employee.City;
                LM.PostalZip = employee.PostalZip;
                LM.ProvState = employee.ProvState;
            }
            #endregion Protected Methods
        }
        #endregion EmpSecSetupGridLine
    }
}
