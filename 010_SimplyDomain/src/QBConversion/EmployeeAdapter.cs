/*
 * Converts QuickBooks employee rows into Simply employee records along with each employee's
 * payroll setup. ImportRecords first gives every row a name that is unique regardless of case and
 * picks up to five custom fields to carry over. It then fills fresh entity objects for each row,
 * seeds current- and last-year income and deduction entries, applies the employee's mapped pay
 * items, and saves. Once all rows are done, per-name save results go to the conversion log, and
 * the map from QuickBooks key to new ID is published in the shared adapter mappings.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;
using System.Data;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Simply.Domain.Utility;

namespace Simply.Domain.QBConversion
{
    /// <summary>
    /// Holds the entity objects for one employee at a time. ImportRecords swaps in new instances
    /// for each row and the helper methods fill them. SaveNewRecords writes whatever the fields
    /// reference when it runs, so a helper's data belongs to a row only if it runs after that row's
    /// swap and before Save.
    /// </summary>
    public class EmployeeAdapter : SimplyEntityAdapter
    {
        private const short SIN_LENGTH = 9;
        /// <summary>
        /// The employee for the current row. Its ID is also used as the employee id on every
        /// related record below.
        /// </summary>
        private Employee            m_employee;
        private EmployeeUDF         m_empUdf;
        private EmpMemo             m_empMemo;
        /// <summary>
        /// Current-year income entries for item numbers 1 to 28. InitEmployeeIncDed creates them
        /// and AssignEmployeeIncDed finds them by key.
        /// </summary>
        private EmpIncomeSumList    m_empIncomes;
        /// <summary>
        /// Current-year deduction entries for item numbers 1 to 29, created and looked up the same
        /// way as the income entries.
        /// </summary>
        private EmpDeductSumList    m_empDeducts;
        private PayrollSum          m_empYtd;
        private PayrollSumLY        m_empSumLY;
        private PyYTDH              m_empHistYtd;
        /// <summary>
        /// Last-year lists. InitEmployeeIncDedSumLY fills them with default entries only, and pay
        /// items are never applied to them.
        /// </summary>
        private   EmpIncomeSumLYList   m_empIncomesLY;
        private   EmpDeductSumLYList   m_empDeductsLY;
        /// <summary>
        /// Static, so all adapter instances share one list, but each constructor replaces it with a
        /// new empty one. OrdinalIgnoreCase makes names that differ only in case collide as keys.
        /// </summary>
        private   static   SortedList m_employeeSortedList;
        /// <summary>
        /// Maps each unique employee name to the value Save returned for it; handed to the
        /// conversion log after the loop.
        /// </summary>
        private   Dictionary<string, bool>   m_employeeObjectHash;
        /// <summary>
        /// Maps the QuickBooks employee key to the new Simply ID. Dictionary.Add throws
        /// ArgumentException if two rows carry the same key.
        /// </summary>
        private   Dictionary<int, int>       m_employeeKeyHash;

        System.DateTime NewBirthDate = new DateTime(1980,1,1);

        /// <summary>
        /// Gives every field an empty object so the adapter is usable right after construction,
        /// although ImportRecords creates fresh ones per row anyway.
        /// </summary>
        public EmployeeAdapter()
        {
            m_employee      = new Employee();
            m_empUdf        = new EmployeeUDF();
            m_empMemo       = new EmpMemo();
            m_empIncomes    = new EmpIncomeSumList();
            m_empDeducts    = new EmpDeductSumList();
            m_empIncomesLY  = new EmpIncomeSumLYList();
            m_empDeductsLY  = new EmpDeductSumLYList();
            m_empYtd        = new PayrollSum();
            m_empSumLY      = new PayrollSumLY(); 
            m_empHistYtd    = new PyYTDH();
            m_employeeObjectHash = new Dictionary<string, bool>();
            m_employeeKeyHash    = new Dictionary<int, int>();

            // Because the list is replaced here, a new adapter always builds its own unique names
            // instead of reusing the previous instance's list.
            m_employeeSortedList  = new SortedList( StringComparer.OrdinalIgnoreCase );
        }

        /// <summary>
        /// The same localized label is also the key under which ImportRecords publishes the
        /// employee key map.
        /// </summary>
        public  override string ProgressName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Employee");
            }
        }

        /// <summary>
        /// Built on first access and cached in the inherited m_dependencies field, so later reads
        /// return the same list instance.
        /// </summary>
        public   override   List<QuickBooksEntities> Dependencies
        {
            get
            {
                if( m_dependencies == null )
                {
                    m_dependencies = new List<QuickBooksEntities>();
                    m_dependencies.Add( QuickBooksEntities.Employee );
                    m_dependencies.Add( QuickBooksEntities.PayrollItem );
                }
                return m_dependencies;
            }
        }

        public   override   void   ImportRecords( DataSet employeeDataSet, params  DataTable[] associatedData )
        {
            // The cast throws InvalidCastException if the DataSet passed in is not an
            // EmployeeDataSet.
            EmployeeDataSet      qbEmployeeSet = (EmployeeDataSet)employeeDataSet;
            EmployeeDataSet.EmployeeDataTable    qbEmployees   = qbEmployeeSet.Employee;
            SortedList               selectedCustomFields = new SortedList();
            int                      numCreated    = 0;
            // The progress total is the raw row count. On a fresh adapter the unique-name list
            // holds exactly one entry per row, so InProgress is called that many times.
            int                      numToCreate   = qbEmployees.Rows.Count;
            bool                     quebecEmployee = false;

            StartProgress( numToCreate );

            // The list is sorted by unique name, so the loops below visit employees in that
            // case-insensitive ordinal name order, not row order. IDs are therefore assigned in
            // name order.
            SortedList uniqueNameList = GenerateUniqueNames( qbEmployees );
            // Writing the unique name back into each row means every later read of
            // qbEmployee.Name, including the pay-item lookup, sees the suffixed form.
            foreach( string simplyEmployeeName in uniqueNameList.Keys )
            {
                ((EmployeeDataSet.EmployeeRow)uniqueNameList[simplyEmployeeName]).Name = simplyEmployeeName;    // should reset the employee names to the unique name  ref : Bug # 4466
            }

            // Scans rows in name order and records, by number, each custom field that is non-blank
            // after trimming in any row. Keys and values are both the field number, and the
            // SortedList keeps them in ascending order.
            foreach( EmployeeDataSet.EmployeeRow qbEmployee in uniqueNameList.Values )
            {
                if( qbEmployee.CustomField1.Trim().Length > 0 )
                    if( !selectedCustomFields.ContainsKey(1) )
                        selectedCustomFields.Add( 1, 1 );

                if( qbEmployee.CustomField2.Trim().Length > 0 )
                    if( !selectedCustomFields.ContainsKey(2) )
                        selectedCustomFields.Add( 2, 2 );

                if( qbEmployee.CustomField3.Trim().Length > 0 )
                    if( !selectedCustomFields.ContainsKey(3) )
                        selectedCustomFields.Add( 3, 3 );

                if( qbEmployee.CustomField4.Trim().Length > 0 )
                    if( !selectedCustomFields.ContainsKey(4) )
                        selectedCustomFields.Add( 4, 4 );

                if( qbEmployee.CustomField5.Trim().Length > 0 )
                    if( !selectedCustomFields.ContainsKey(5) )
                        selectedCustomFields.Add( 5, 5 );

                if( qbEmployee.CustomField6.Trim().Length > 0 )
                    if( !selectedCustomFields.ContainsKey(6) )
                        selectedCustomFields.Add( 6, 6 );

                if( qbEmployee.CustomField7.Trim().Length > 0 )
                    if( !selectedCustomFields.ContainsKey(7) )
                        selectedCustomFields.Add( 7, 7 );

                if( qbEmployee.CustomField8.Trim().Length > 0 )
                    if( !selectedCustomFields.ContainsKey(8) )
                        selectedCustomFields.Add( 8, 8 );

                if( qbEmployee.CustomField9.Trim().Length > 0 )
                    if( !selectedCustomFields.ContainsKey(9) )
                        selectedCustomFields.Add( 9, 9 );

                if( qbEmployee.CustomField10.Trim().Length > 0 )
                    if( !selectedCustomFields.ContainsKey(10) )
                        selectedCustomFields.Add( 10, 10 );

                if( qbEmployee.CustomField11.Trim().Length > 0 )
                    if( !selectedCustomFields.ContainsKey(11) )
                        selectedCustomFields.Add( 11, 11 );

                if( qbEmployee.CustomField12.Trim().Length > 0 )
                    if( !selectedCustomFields.ContainsKey(12) )
                        selectedCustomFields.Add(12, 12 );

                if( qbEmployee.CustomField13.Trim().Length > 0 )
                    if( !selectedCustomFields.ContainsKey(13) )
                        selectedCustomFields.Add(13, 13 );

                if( qbEmployee.CustomField14.Trim().Length > 0 )
                    if( !selectedCustomFields.ContainsKey(14) )
                        selectedCustomFields.Add(14, 14 );

                if( qbEmployee.CustomField15.Trim().Length > 0 )
                    if( !selectedCustomFields.ContainsKey(15) )
                        selectedCustomFields.Add(15, 15 );

                // The check runs only after a whole row, so the count can pass five. For example,
                // fields 2, 7 and 9 from one row plus 1, 3 and 12 from the next give
                // {1,2,3,7,9,12}. Only positions 0 to 4 are read later, so fields 1, 2, 3, 7 and 9
                // are kept and 12 is dropped.
                if( selectedCustomFields.Count >= 5 )   // We'll do 5
                    break;
            }

            // New entity objects are created for each row so that Save writes only this employee's
            // records. The last-year income and deduction lists are recreated here too.
            foreach( EmployeeDataSet.EmployeeRow qbEmployee in uniqueNameList.Values )
            {
                this.m_employee         = new Employee();
                this.m_empMemo          = new EmpMemo();
                this.m_empUdf           = new EmployeeUDF();
                this.m_empIncomes       = new EmpIncomeSumList();
                this.m_empDeducts       = new EmpDeductSumList();
                this.m_empIncomesLY     = new EmpIncomeSumLYList();
                this.m_empDeductsLY     = new EmpDeductSumLYList();
                this.m_empYtd           = new PayrollSum();
                this.m_empSumLY         = new PayrollSumLY();
                this.m_empHistYtd       = new PyYTDH();

                // numCreated starts at 0 and is incremented before use, so IDs run 1 to N. The
                // same value becomes the employee id of the memo, UDF, sums and history records.
                numCreated ++;

                m_employee.ID   = numCreated;
                // qbEmployee.Name already holds the unique name assigned before this loop.
                m_employee.Name = StringUtilities.Head(qbEmployee.Name.Trim(), 52);
                // set the addresses
                m_employee.Street1          = StringUtilities.Head(qbEmployee.Address2.Trim(),50);  
                m_employee.Street2          = StringUtilities.Head(qbEmployee.Address3.Trim(),50 ); 
                m_employee.City             = StringUtilities.Head(qbEmployee.City.Trim(),35 ); 
                m_employee.ProvState        = StringUtilities.Head(qbEmployee.State.Trim(), 20);    // Bug # 7834
                // AdrProvCD comes from the mailing State, while ProvNum below comes from TaxProv,
                // so the two codes can differ for one employee.
                m_employee.AdrProvCD        = MapQBAssignProvNum( qbEmployee.State.Trim() );
                m_employee.PostalZip        = StringUtilities.Head( FormatPostCode(qbEmployee.PostalCode),9 );
                m_employee.Phone1           = StringUtilities.Head( FormatPhoneNumber(qbEmployee.Phone),25 );
                m_employee.Phone2           = StringUtilities.Head( FormatPhoneNumber(qbEmployee.Phone2),25 );
                m_employee.LangPref         = 1; 
                // RemoveNonNumeric is applied before StringUtilities.Head with 9, so whatever it
                // strips no longer counts against the nine-character limit.
                m_employee.SIN              = StringUtilities.Head(RemoveNonNumeric(qbEmployee.SocialSecurityNumber.Trim()), 9);

                m_employee.Birth    = qbEmployee.Birth;
                // DateTime(1,1,1) equals DateTime.MinValue and is treated as no date. Hire and
                // Term then keep what the new Employee already holds, whereas Birth is copied even
                // when it has that value.
                if (qbEmployee.Hired != new DateTime(1, 1, 1))
                {
                    m_employee.Hire = qbEmployee.Hired;
                }
                if (qbEmployee.Released != new DateTime(1, 1, 1))
                {
                    m_employee.Term     = qbEmployee.Released;    // Bug # 9164
                }
                // Only the exact string T marks an employee inactive; any other value, such as
                // lower-case t, leaves the employee active.
                m_employee.Inactive = (qbEmployee.InActive == "T");
                m_employee.JobCatId = 1;    

                // quebecEmployee depends only on TaxProv mapping to 9, which means QC in any case.
                // It switches the provincial claim, the CPP or QPP flag, QPIP, and several slip
                // flags set in InitEmployeeIncDed.
                m_employee.ProvNum          = MapQBAssignProvNum( qbEmployee.TaxProv );
                quebecEmployee              = (m_employee.ProvNum == 9 );

                ///////////Set the tax information///////////////////
                m_employee.FedIndex = qbEmployee.TD1Claim;
                // FedIndex always receives the TD1 claim. TD1Amt receives it only when federal tax
                // is deducted; otherwise the fixed value 999999999.9 is stored.
                if (qbEmployee.DeductFedTax == true)
                {
                    m_employee.TD1Amt   = qbEmployee.TD1Claim;
                }
                else
                {
                    m_employee.TD1Amt = 999999999.9;
                }
                m_employee.ProvIndex = qbEmployee.ProvTD1Claim;
                // Only a Quebec employee without Quebec tax deducted gets the fixed value.
                // Non-Quebec employees keep ProvTD1Claim whatever DeductQueTax holds.
                if (quebecEmployee && (!qbEmployee.DeductQueTax))
                {
                    m_employee.ProvClaim = 999999999.9;
                }
                else
                {
                    m_employee.ProvClaim = qbEmployee.ProvTD1Claim;
                }

                m_employee.ExtraTax = qbEmployee.FederalExtraWithHolding;
               
                m_employee.Insure   = qbEmployee.DeductEI;
                m_employee.EIRate   = qbEmployee.EIFactor;
                // The exemption is the inverse of the deduct flag, using QPP for Quebec and CPP
                // elsewhere; DeductCPP true gives CPPExempt false. QPIP insurance is always off
                // outside Quebec.
                m_employee.CPPExempt= (quebecEmployee) ? (!qbEmployee.DeductQPP) : (!qbEmployee.DeductCPP);
                m_employee.QpipIns  = (quebecEmployee) ? qbEmployee.DeductQPIP: false;
                m_employee.PayPeriod        = qbEmployee.PayPeriodCount;
                m_employee.VacOnVac         = false;
                m_employee.Retain           = qbEmployee.RetainVac;
                // Copied from the shared CompT4Prl instance, so every converted employee gets the
                // same value.
                m_employee.EmpEtHrs         = Sage.Simply.Domain.Entities.CompT4Prl.Instance.HoursWorked;
                               
                m_empMemo.EmpId     = numCreated;
                // Trimmed again after StringUtilities.Head so no trailing spaces are left from the
                // limited text.
                m_empMemo.Memo      = StringUtilities.Head(qbEmployee.Notes.Trim(), 255).Trim();

                // Must run before AssignEmployeeIncDed. That method finds entries with GetByKey
                // and can only change the income items 1 to 28 and deduction items 1 to 29 created
                // here.
                InitEmployeeIncDed( numCreated, quebecEmployee, qbEmployee.Key, qbEmployee.VacationRate );

                // The lookup key is the upper-cased unique name, so a row renamed with a suffix is
                // looked up under its suffixed name.
                if( SimplyEntityAdapter.EmpPayItemMappings.ContainsKey( qbEmployee.Name.Trim().ToUpper() ) == true )
                {
                    AssignEmployeeIncDed(
                        m_employee,
                        m_employee.PayPeriod,
                        SimplyEntityAdapter.EmpPayItemMappings[ qbEmployee.Name.Trim().ToUpper() ] );
                }

                m_empSumLY.EmpId = numCreated;

                // Runs after the current-year pay items are applied but is independent of them;
                // the last-year entries stay at their defaults.
                InitEmployeeIncDedSumLY( numCreated, qbEmployee.Key, qbEmployee.VacationRate );

                m_empUdf.ID         = numCreated;
                // Positions 0 to 4 pick the selected field numbers in ascending order. Positions
                // with no selected field yield an empty string, and the result is limited with
                // StringUtilities.Head to 50.
                m_empUdf.UsrDfnd1   = StringUtilities.Head(GetCustomFieldValue( qbEmployee, selectedCustomFields, 0 ), 50).Trim();   // Bug # 9285
                m_empUdf.UsrDfnd2   = StringUtilities.Head(GetCustomFieldValue( qbEmployee, selectedCustomFields, 1 ), 50).Trim();
                m_empUdf.UsrDfnd3   = StringUtilities.Head(GetCustomFieldValue( qbEmployee, selectedCustomFields, 2 ), 50).Trim();
                m_empUdf.UsrDfnd4   = StringUtilities.Head(GetCustomFieldValue( qbEmployee, selectedCustomFields, 3 ), 50).Trim();
                m_empUdf.UsrDfnd5   = StringUtilities.Head(GetCustomFieldValue( qbEmployee, selectedCustomFields, 4 ), 50).Trim();

                // The year-to-date summary and history records receive only the employee id; no
                // amounts are set on them.
                m_empYtd.EmpId = numCreated;
                m_empHistYtd.EmpId = numCreated;

                // Save runs once per employee, after every object for this row is filled. Its
                // result is recorded under the employee name for the conversion log.
                m_employeeObjectHash.Add( m_employee.Name, Save() );
                m_employeeKeyHash.Add( qbEmployee.Key, numCreated );

                InProgress();
            }

            // The log receives all employees in one call after the loop, not one record per save.
            ConversionLog.Instance().WriteModuleRecords( m_employeeObjectHash, ConversionDateType.Employees );

            CompleteProgress();

            // Published after the loop so the map is complete. The key is the same localized
            // employee label used by ProgressName.
            SimplyEntityAdapter.EntityKeyMappings.Add( SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Employee"), m_employeeKeyHash );

        }

        /// <summary>
        /// Writes all ten objects for the current row, starting with the employee. The method
        /// returns true whatever the individual Save calls do, since none of their results is
        /// examined.
        /// </summary>
        protected   override   bool  SaveNewRecords()
        {
            this.m_employee.Save();
            this.m_empUdf.Save();
            this.m_empMemo.Save();
            this.m_empIncomes.Save();
            this.m_empDeducts.Save();
            this.m_empIncomesLY.Save();
            this.m_empDeductsLY.Save();
            this.m_empYtd.Save();
            this.m_empSumLY.Save();
            this.m_empHistYtd.Save();

            return true;
        }
        protected   override   void  LoadDefault()
        {
        }

        /// <summary>
        /// Returns a case-insensitively sorted list mapping each unique name to its row. When a
        /// name is already taken, a numbered suffix from AddSuffix replaces it until the candidate
        /// is free.
        /// </summary>
        private   SortedList   GenerateUniqueNames( DataTable employeeData )
        {
            StringBuilder   newName;
            // Shared across all names, not reset for each base name. If the first duplicate seen
            // is one Smith it gets number 1, and a later duplicate Jones gets 2.
            int             numDupes  = 1;  // indexer gets incremented before it is used. So start at 1.

            // Names are built only when the list is empty. A second call on the same adapter
            // returns the earlier list and ignores employeeData.
            if( m_employeeSortedList.Keys.Count <= 0 ) // no data generated yet;
            {
                foreach( EmployeeDataSet.EmployeeRow employee in employeeData.Rows )
                {
                    // The duplicate check compares the trimmed result of StringUtilities.Head with
                    // 52, not the raw row name.
                    string baseName = StringUtilities.Head(employee.Name.Trim(), 52).Trim();

                    newName = new StringBuilder( baseName );

                    // ContainsKey uses the list's OrdinalIgnoreCase comparer, so a candidate
                    // differing only in case from an existing key still counts as taken.
                    while( m_employeeSortedList.ContainsKey( newName.ToString() ) ) // duplicate key
                    {
                        newName = new StringBuilder( StringUtilities.AddSuffix( baseName, "-", numDupes++, 
                            52 ) );
                    }
                    // Keys are the unique names and values are the original rows; ImportRecords
                    // later copies each key back into its row.
                    m_employeeSortedList.Add ( newName.ToString(), employee );
                }
            }

            return m_employeeSortedList;
        }

        /// <summary>
        /// Codes are compared case-insensitively. Any unmatched code, including an empty one, falls
        /// back to 0, the same as AB. NU returns 12 although it is tested between NS and ON.
        /// </summary>
        private short   MapQBAssignProvNum( string province ) 
        {
            if( String.Compare(province, "AB", true) == 0 ) return 0;
            else if( String.Compare(province, "BC", true) == 0 ) return 1;
            else if( String.Compare(province, "MB", true) == 0 ) return 2;
            else if( String.Compare(province, "NB", true) == 0 ) return 3;
            else if( String.Compare(province, "NL", true) == 0 ) return 4;
            else if( String.Compare(province, "NT", true) == 0 ) return 5;
            else if( String.Compare(province, "NS", true) == 0 ) return 6;
            else if( String.Compare(province, "NU", true) == 0 ) return 12;
            else if( String.Compare(province, "ON", true) == 0 ) return 7;
            else if( String.Compare(province, "PE", true) == 0 ) return 8;
            else if( String.Compare(province, "QC", true) == 0 ) return 9;
            else if( String.Compare(province, "SK", true) == 0 ) return 10;
            else if( String.Compare(province, "YT", true) == 0 ) return 11;
            else
                return 0;   //Alberta default
        }

        /// <summary>
        /// Set up EmpIncomeSums and EmpDeductSums for the employee we are working with
        /// </summary>
        /// <param name="id"></param>
        private   void   InitEmployeeIncDed( int  id, bool  quebecEmployee, int  key, double vacRate )
        {
            // Every employee gets the same 28 income and 29 deduction entries, each keyed by 1,
            // the employee id and the item number. Only income items 1 to 8 and deduction items 1
            // to 9 and 29 receive non-default settings here.
            EmpIncomeSum    empInc;
            EmpDeductSum    empDed;

            // Items 1 to 3 are Type -1 with one unit per period. Item 3 is shown on slips only for
            // Quebec employees.
            empInc = new EmpIncomeSum( 1, id, 1 );  // payBasis0 = Salary QB Key[??]
            empInc.Type         = -1;
            empInc.UseInSlip    = true;
            empInc.UnitsPrPd    = 1;
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 2 );  // payBasis1 = Hourly QB Key[??]
            empInc.Type         = -1;
            empInc.UseInSlip    = true;
            empInc.UnitsPrPd    = 1;
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 3 );  // payBasis2 = Other QB Key[??]
            empInc.Type         = -1;
            empInc.UseInSlip    = quebecEmployee;
            empInc.UnitsPrPd    = 1;
            this.m_empIncomes.Add ( empInc );

            // Item 4 stores the row's VacationRate as its amount per unit; items 4 to 8 are all
            // Type 3.
            empInc = new EmpIncomeSum( 1, id, 4 );  // Vacation QB Key[??]
            empInc.Type         = 3;
            empInc.UseInSlip    = true;
            empInc.AmtPrUnit    = vacRate;
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 5 );  // PayCash QB Key[PaywithHrs]
            empInc.Type         = 3;
            empInc.UseInSlip    = true;
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 6 );  // PayBank QB Key[PaywithHrs]
            empInc.Type         = 3;
            empInc.UseInSlip    = true;
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 7 );  // PayPensPl  QB Key[PaywithHrs]
            empInc.Type         = 3;
            empInc.UseInSlip    = true;
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 8 );  // PayBonus QB Key[PaywithHrs]
            empInc.Type         = 3;
            empInc.UseInSlip    = true;
            this.m_empIncomes.Add ( empInc );

            // Items 9 to 28 keep constructor defaults and change only if a mapped pay item targets
            // their number.
            empInc = new EmpIncomeSum( 1, id, 9 );  // bank1Index  QB Key[PaywithHrs]
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 10 );  // bank2Index  QB Key[PaywithHrs]
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 11 );  // bank3Index  QB Key[PaywithHrs]
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 12 );  // bank4Index  QB Key[PaywithHrs]
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 13 );  // bank5Index  QB Key[PaywithHrs]
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 14 );  // bank6Index  QB Key[PaywithHrs]
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 15 );  // bank7Index  QB Key[PaywithHrs]
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 16 );  // bank8Index  QB Key[PaywithHrs]
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 17 );  // bank9Index  QB Key[PaywithHrs]
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 18 );  // bank10Index  QB Key[PaywithHrs]
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 19 );  // hourlyInc1 thru 9 QB Key[PaywithHrs]
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 20 ); 
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 21 ); 
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 22 ); 
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 23 ); 
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 24 ); 
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 25 ); 
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 26 );  
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 27 );  
            this.m_empIncomes.Add ( empInc );

            empInc = new EmpIncomeSum( 1, id, 28 ); 
            this.m_empIncomes.Add ( empInc );

            // Deduction items 1 to 5, 8 and 9 are always shown on slips.
            empDed = new EmpDeductSum( 1, id, 1 );   // employeePay QB Key[??]
            empDed.UseInSlip    = true;
            this.m_empDeducts.Add ( empDed );
  
            empDed = new EmpDeductSum( 1, id, 2 );   //EmployerPay QB Key[??]
            empDed.UseInSlip    = true;
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 3 );   // IncomeTaxDedIndx QB Key[??]
            empDed.UseInSlip    = true;
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 4 );   // cppPensionIndx QB Key[??]  Stat holidays
            empDed.UseInSlip    = true;
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 5 );   // pennsionIndx QB Key[??]  vacPayBab
            empDed.UseInSlip    = true;
            this.m_empDeducts.Add ( empDed );

            // Items 6 and 7, like item 29 below, are shown on slips only for Quebec employees.
            empDed = new EmpDeductSum( 1, id, 6 );   // quebecPensionIndx QB Key[??]  stat hol pay
            empDed.UseInSlip    = quebecEmployee;
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 7 );   // EIPayIndx QB Key[??]  stat hol pay EI
            empDed.UseInSlip    = quebecEmployee;
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 8 );   // QuebecPIPPayIndx QB Key[??]  vac pay EI  
            empDed.UseInSlip    = true;
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 9 );   // QueHealthPayIndx QB Key[??]  eStatHol
            empDed.UseInSlip    = true;
            this.m_empDeducts.Add ( empDed );

            // Items 10 to 28 keep constructor defaults until AssignEmployeeIncDed sets them from a
            // mapped pay item.
            empDed = new EmpDeductSum( 1, id, 10 );   // UD Index 1 QB Key[??]  
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 11 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 12 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 13 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 14 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 15 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 16 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 17 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 18 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 19 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 20 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 21 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 22 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 23 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 24 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 25 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 26 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 27 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 28 );   // ""     QB Key[??] 
            this.m_empDeducts.Add ( empDed );

            empDed = new EmpDeductSum( 1, id, 29 );   // GroupDed1Indx ""     QB Key[??] 
            empDed.UseInSlip    = quebecEmployee;   // hard coded headers for QC
            this.m_empDeducts.Add ( empDed );
        }

        /// <summary>
        /// Overlays the employee's QuickBooks pay items onto the entries already created by
        /// InitEmployeeIncDed. Each item name is translated to a Simply item number, and that
        /// entry's amount and slip flag are updated.
        /// </summary>
        private   void  AssignEmployeeIncDed( Employee  employee, short payPeriod, List<QBEmployeePayItem>  payrollItemList )
        {
            // Returns without changes when the list is empty or when no payroll-item name map has
            // been registered.
            if( payrollItemList.Count <= 0 )
                return;

            if( SimplyEntityAdapter.EntityNameMappings.ContainsKey( SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_PayrollItemName") ) == false )
                return;

            // Maps upper-cased payroll item names to Simply item numbers. A number must match one
            // created by InitEmployeeIncDed for GetByKey to find the entry.
            Dictionary<string, int>   empPayMappings = (Dictionary<string, int>)SimplyEntityAdapter.EntityNameMappings[ SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_PayrollItemName") ];

            int   simplyEmployeeKey   = employee.ID;

            foreach( QBEmployeePayItem     tempItem  in payrollItemList )
            {
                int   tempPayItemKey;

                try
                {
                    // The name is upper-cased before the lookup; a name missing from the map
                    // throws KeyNotFoundException, caught just below.
                    tempPayItemKey   = empPayMappings[ tempItem.Name.ToUpper() ];
                }
                catch( KeyNotFoundException )
                {
                    // An unmapped item is skipped, and the items after it are still applied.
                    continue;
                }

                // Type strings are compared exactly and case-sensitively; any value other than
                // DEDUCT goes to the income branch.
                if( tempItem.Type == "DEDUCT" )
                {
                    EmpDeductSum   empDed   = this.m_empDeducts.GetByKey( new EmpPy2Key(1, simplyEmployeeKey, tempPayItemKey) );
                    empDed.UseInSlip    = true;
                    // The sign is dropped, so -25.50 and 25.50 both store 25.50. UseInSlip is
                    // turned on for every mapped deduction.
                    empDed.DedPerPd     = Math.Abs( tempItem.Amount );
                }
                else
                {
                    EmpIncomeSum   empIncm   = this.m_empIncomes.GetByKey( new EmpPy1Key(1, simplyEmployeeKey, tempPayItemKey) );
                    empIncm.UseInSlip           = true;
                    // Every income item first gets its amount through DiscardDecs with 2, and the
                    // type branches then adjust it. Types other than SALARY, HOURLY and COMPANY
                    // keep the Type set by InitEmployeeIncDed.
                    empIncm.AmtPrUnit           = Sage.Simply.Common.MiscDll.DiscardDecs(tempItem.Amount, 2);    // Bug # 8228
                    if( tempItem.Type == "SALARY" )
                    {
                        // A salary is spread over the pay periods: 52000 with 26 periods gives
                        // 2000 per period before DiscardDecs is applied again.
                        empIncm.AmtPrUnit           = Sage.Simply.Common.MiscDll.DiscardDecs(empIncm.AmtPrUnit / payPeriod, 2);  // Bug # 8384
                    }
                    else
                         if( tempItem.Type == "HOURLY" )
                    {
                        // Hourly items switch the entry to Type 3, while the amount per unit stays
                        // as set above.
                        empIncm.Type                = 3;     //EmpPayType.ByHour;
                    }
                    else
                         if( tempItem.Type == "COMPANY" )
                    {
                        // Company items become Type 1. When the UDE map lists the name, the amount
                        // is also copied into one of the employee's five defaults.
                        empIncm.Type                = 1;    // payBy at.Amt

//                      if UDE A - E then put this value in employee
                        if( SimplyEntityAdapter.EntityNameMappings.ContainsKey( SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_UDE") ) == true )
                        {
                            Dictionary<string, int>   UDEMappings = (Dictionary<string, int>)SimplyEntityAdapter.EntityNameMappings[ SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_UDE")];

                            try
                            {
                                // Index 0 fills DefUDExpA through index 4 for DefUDExpE, and other
                                // indexes are ignored. A missing name throws KeyNotFoundException,
                                // which is caught, leaving the defaults unchanged and the income
                                // entry as updated above.
                                int   payItemIndex = UDEMappings[ tempItem.Name.ToUpper() ];

                                if( payItemIndex == 0 )
                                {    
                                    employee.DefUDExpA  = MiscDll.DiscardDecs(tempItem.Amount, 2);// Bug # 8384/ 12542
                                }
                                else  if( payItemIndex == 1 )
                                {
                                    employee.DefUDExpB  = MiscDll.DiscardDecs(tempItem.Amount, 2);// Bug # 8384/ 12542
                                }
                                else  if( payItemIndex == 2 )
                                {
                                    employee.DefUDExpC  = MiscDll.DiscardDecs(tempItem.Amount, 2);// Bug # 8384/ 12542
                                }
                                else  if( payItemIndex == 3 )
                                {
                                    employee.DefUDExpD  = MiscDll.DiscardDecs(tempItem.Amount, 2);// Bug # 8384/ 12542
                                }
                                else  if( payItemIndex == 4 )
                                {
                                    employee.DefUDExpE  = MiscDll.DiscardDecs(tempItem.Amount, 2);// Bug # 8384/ 12542
                                }
                            }
                            catch( KeyNotFoundException )
                            {
                            }
                        }
                    }
                }
            }
        }

  
        /// <summary>
        /// Creates the same item numbers as InitEmployeeIncDed, 28 income and 29 deduction entries,
        /// but leaves every property at its constructor default. Nothing else in this class changes
        /// them before SaveNewRecords writes them.
        /// </summary>
        private   void   InitEmployeeIncDedSumLY( int  id, int key, double vacRate )
        {
            EmpIncomeSumLY    empInc;
            EmpDeductSumLY    empDed;

            empInc = new EmpIncomeSumLY( 1, id, 1 );  // payBasis0
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 2 );  // payBasis0
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 3 );  // payBasis1
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 4 );  // payBasis2
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 5 );  // Vacation
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 6 );  // PayCash
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 7 );  // PayBank
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 8 );  // PayPensPl 
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 9 );  // PayBonus
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 10 );  
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 11 );  
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 12 );  
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 13 );  
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 14 );  
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 15 );  
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 16 );  
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 17 );  
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 18 );  
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 19 ); 
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 20 ); 
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 21 ); 
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 22 ); 
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 23 ); 
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 24 ); 
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 25 ); 
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 26 );  
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 27 );  
            this.m_empIncomesLY.Add ( empInc );

            empInc = new EmpIncomeSumLY( 1, id, 28 ); 
            this.m_empIncomesLY.Add ( empInc );

            empDed = new EmpDeductSumLY( 1, id, 1 );     // employeePay
            this.m_empDeductsLY.Add ( empDed );
  
            empDed = new EmpDeductSumLY( 1, id, 2 );     //EmployerPay
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 3 );   // IncomeTaxDedIndx
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 4 );   // cppPensionIndx
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 5 );   // pennsionIndx
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 6 );   // quebecPensionIndx
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 7 );   // EIPayIndx
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 8 );   // QuebecPIPPayIndx
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 9 );   // QueHealthPayIndx
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 10 );   // UD Index 1
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 11 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 12 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 13 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 14 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 15 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 16 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 17 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 18 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 19 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 20 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 21 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 22 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 23 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 24 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 25 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 26 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 27 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 28 );   // ""     
            this.m_empDeductsLY.Add ( empDed );

            empDed = new EmpDeductSumLY( 1, id, 29 );   // GroupDed1Indx ""     
            this.m_empDeductsLY.Add ( empDed );
        }

        /// <summary>
        /// idx is a position in the sorted selection, not a field number: idx 2 with selection
        /// {1,4,9} returns CustomField9. A position past the end gives an empty string.
        /// </summary>
        private string GetCustomFieldValue( EmployeeDataSet.EmployeeRow  currentRow, SortedList   selectedCustFields, int idx)
        {
            int col;

            if( selectedCustFields.Count < ( idx +1 ) )
                return string.Empty;

            // Values were stored equal to their keys, so GetByIndex yields the field number
            // itself.
            col = (int) selectedCustFields.GetByIndex( idx );

            switch( col )
            {
                case 2:
                    return currentRow.CustomField2.Trim( );

                case 3:
                    return currentRow.CustomField3.Trim( );

                case 4:
                    return currentRow.CustomField4.Trim( );

                case 5:
                    return currentRow.CustomField5.Trim();

                case 6:
                    return currentRow.CustomField6.Trim( );

                case 7:
                    return currentRow.CustomField7.Trim();

                case 8:
                    return currentRow.CustomField8.Trim( );

                case 9:
                    return currentRow.CustomField9.Trim( );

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

                // Field 1 and any number outside 2 to 15 both read CustomField1.
                case 1:
                default:
                    return currentRow.CustomField1.Trim();    
            }
        }
    }
}
