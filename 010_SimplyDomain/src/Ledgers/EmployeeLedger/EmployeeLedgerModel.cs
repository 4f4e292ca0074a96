/*
 * Manages the employee ledger: it loads, checks, inserts, updates and deletes an employee together
 * with that employee's payroll summary data. EmployeeLedgerModel supplies LedgerModel's override
 * hooks. These include the employee data service, list manager and observer, record factories,
 * validation before insert or update, checks before delete, and cascading removal and insertion of
 * related rows. The nested EmployeeLedRec bundles the Employee entity with its current and
 * last-year income and deduction summaries, payroll sums, payroll history and user-defined fields.
 * It deep-clones and compares all of them, so an original copy and a current copy stay
 * independent. The field m_LastAddQuebecEntered is shared state: ReadLedgerRec sets it,
 * InitializeMembersOfNewLedger resets it, and the ProvNum setter reads it back.
 */
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.Simply.Common.Interfaces;

namespace Simply.Domain.Ledgers.EmployeeLedger
{
    public class EmployeeLedgerModel : LedgerModel
    {
        #region Enumerations

        /// <summary>
        /// Tab indexes of the employee ledger window, numbered 0 through 9.
        /// </summary>
        public const int EL_PERSONAL_TAB = 0;
        public const int EL_TAXES_TAB = 1;
        public const int EL_INCOME_TAB = 2;
        public const int EL_DED_TAB = 3;
        public const int EL_WCB_TAB = 4;
        public const int EL_ENTITLE_TAB = 5;
        public const int EL_DD_TAB = 6;
        public const int EL_MEMO_TAB = 7;
        public const int EL_INFO_TAB = 8;
        public const int EL_T4_TAB = 9;

        #endregion
        // Members 
        double m_LastAddQuebecEntered = 0.0;


        /// <summary>
        //  You need to override this property and use the same localized string that was being used by
        //  for the window's title
        /// </summary>
        public override AdditionalInfoTitle UserDefinedFieldsTitle
        {
            // Looks up the employee field titles in the company-names table for the current
            // language.
            get { return CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).EmployeeTitles; }
        }


        /// <summary>
        ///  You need to override this propety and return the TabIndex that the focus
        ///  should be placed on when a new record is inserted.
        /// </summary>
        public override short CompanyNamesFocus
        {
            get { throw new Exception ( "Code not moved from Backup yet" ); }
        }


        /// <summary>
        ///  This should return a localized string based on the current
        ///  language that will be used in the window's title when the
        ///  ledger is being created.
        /// </summary>
        public override string LedgerWindowTitle
        {
            get { throw new Exception ( "The method or operation is not implemented." ); }
        }


        /// <summary>
        /// Builds a new EmployeeDataService on every access, whereas ListRecMgr and LedgerObserver
        /// below return shared singleton instances.
        /// </summary>
        protected override LedgerDataService LedgerDataService
        {
            get { return new EmployeeDataService (); }
        }

        protected override ListRecMgr ListRecMgr
        {
            get { return EmployeeListRecMgr.Instance; }
        }

        protected override LedgerObserver LedgerObserver
        {
            get { return EmployeeLedgerObserver.Instance; }
        }

        // Provs

        public short ProvNum
        {
            get { return CurrentEmployeeLedRec.ProvNum; }

            set
            {
                // Only a real change goes through PrePropertySet and PostPropertySet. Assigning
                // the province the record already has does nothing, so AdditionalQueTax is not
                // reset by a no-op assignment.
                if (CurrentEmployeeLedRec.ProvNum != value)
                {
                    PrePropertySet ( "ProvNum", ProvNum, value );
                    // PostPropertySet sits in finally, so every PrePropertySet call is paired with
                    // it even if one of the assignments below throws.
                    try
                    {
                        CurrentEmployeeLedRec.ProvNum = value;

                        // Quebec
                        if (value == 9)
                        {
                            // Province 9 turns QpipIns on and restores the amount held in
                            // m_LastAddQuebecEntered; any other province clears both. That amount
                            // is the one loaded by ReadLedgerRec, not the last one typed. For
                            // example, with 50.0 loaded, changing 9 to 4 and back to 9 gives 0 and
                            // then 50.0 again.
                            CurrentEmployeeLedRec.QpipIns = true;
                            CurrentEmployeeLedRec.AdditionalQueTax = m_LastAddQuebecEntered;
                        }
                        else
                        {
                            CurrentEmployeeLedRec.QpipIns = false;
                            CurrentEmployeeLedRec.AdditionalQueTax = 0;
                        }
                    }
                    finally
                    {
                        // ProvNum now reads the new value, so PostPropertySet receives the value
                        // just stored.
                        PostPropertySet ( "ProvNum", ProvNum );
                    }
                }
            }
        }

        /// <summary>
        /// Typed view of the base class's current record. The cast throws InvalidCastException
        /// unless the record came from CreateLedgerRec below.
        /// </summary>
        protected EmployeeLedRec CurrentEmployeeLedRec
        {
            get { return (EmployeeLedRec) CurrentLedgerRec; }
        }

        /// <summary>
        /// Typed view of the original record. InitializeMembersOfNewLedger writes its defaults
        /// here, not on the current record.
        /// </summary>
        protected EmployeeLedRec OriginalEmployeeLedRec
        {
            get { return (EmployeeLedRec) OriginalLedgerRec; }
        }


        protected override int GetModule
        {
            get { return 3; }
        }

        /// <summary>
        /// Returns true only when the name has at least one non-blank character, a birth date
        /// exists, and province and pay period are no longer negative. A new ledger starts them at
        /// -1. The exact allowed values are checked later in ValidEmployee.
        /// </summary>
        public override bool LedgerHasRequiredInfo()
        {
            // Name, Province, BirthDate and Pay periods are REQ.
            // The first name check in case they just want to delete
            // the blank account, if it is also blank.

            if (Ledger.Name.Length > 0 &&
                !MiscDll.IsStringAllBlanks ( Ledger.Name ) &&
                CurrentEmployeeLedRec.ProvNum >= 0 &&
                CurrentEmployeeLedRec.Birth != null &&
                CurrentEmployeeLedRec.PayPeriod >= 0)
                return true;

            return false;
        }

        /// <summary>
        /// Returns false at once when the ID is not in the employee list manager's index, leaving
        /// the record unloaded. Otherwise it loads the employee row, then every summary collection
        /// for this one employee, then the user-defined fields. The result of loading the
        /// user-defined fields becomes the return value.
        /// </summary>
        protected override bool ReadLedgerRec(ILedgerRec ledRec)
        {
            EmployeeLedRec empLed = (EmployeeLedRec) ledRec;
            int valNdx = 0;

            if (!EmployeeListRecMgr.Instance.FindNdxById ( ledRec.ID, ref valNdx ))
                return false;

            empLed.Load();

            // Namely the summaries and YTD
            EntityFilter empFilter = new EmployeeDataByEmpListFilter(new List<int> { empLed.ID });
            // A single filter holding just this employee's ID serves all four income and deduction
            // summary loads. The payroll sums and history load by ID directly.
            empLed.Incomes.Load(empFilter);
            empLed.Deductions.Load(empFilter);
            empLed.IncomesLY.Load(empFilter);
            empLed.DeductionsLY.Load(empFilter);
            empLed.PayrollSum.Load(empLed.ID);
            empLed.PayrollSumLY.Load(empLed.ID);
            empLed.PayrollSumHistory.Load(empLed.ID);

            bool retVal = LoadUserDefinedFlds(ledRec);

            // Captured even when LoadUserDefinedFlds returned false, so the ProvNum setter can
            // restore this amount after a province change.
            m_LastAddQuebecEntered = empLed.AdditionalQueTax;

            return retVal;
        }

        /// <summary>
        /// Runs blocking checks in order and stops at the first one hit, showing a stop alert and
        /// returning false. The checks are: journal entries since the start of the calendar year,
        /// outstanding vacation pay, outstanding advances, and time-slip lines. If none block, the
        /// user must confirm, and answering No also returns false.
        /// </summary>
        protected override bool CanRemoveCurrentLed(Ledger delLed)
        {
            DateTime calStrtDate;
            int empLastJNum = 0;

            Employee empToDel = (Employee) delLed;

            // determine start of year

            if (CompOther.Instance.HaveLYCalendar)
            {
                // The search starts on January 1 of LastCalendarYear when a last-year calendar
                // exists, and otherwise on January 1 of CurrCalYear.
                calStrtDate = new System.DateTime(CompOther.Instance.LastCalendarYear, 1, 1);
            }
            else
            {
                calStrtDate = new System.DateTime(CompOther.Instance.CurrCalYear, 1, 1);
            }
            
            // Don't display an ancient date
            if (calStrtDate.Year == 0 || calStrtDate == SimplyBaseDate.BDATE)
            {
                // A start equal to the base date BDATE is replaced by NEWBDATE before the query.
                calStrtDate = SimplyBaseDate.NEWBDATE;
            }

            // Any journal number above 0 between the start date and EDATE means the employee has
            // transactions in that range, and deletion is refused.
            empLastJNum = EmployeeDataService.GetEmpLastJNum(empToDel.ID, calStrtDate, SimplyBaseDate.EDATE);

            if (empLastJNum > 0)
            {
                string alertText = SimplyLanguage.Instance.GetString("Alert", "ALRT_EMPHASTRAN");
                // The alert template receives the employee name as argument 0.
                alertText = string.Format(alertText, empToDel.Name);
                
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.Failed, alertText));
                
                return false;
            }

            // Any nonzero total, positive or negative, blocks deletion. The same ALRTEMPOWESCAN
            // template is reused with the vacation label here and with the advance label in the
            // next check.
            if (EmployeeDataService.GetTotalHolPayCumByEmp(empToDel.ID) != 0)
            {
                string msg = SimplyLanguage.Instance.GetString("Alert", "ALRTEMPOWESCAN");
                msg = string.Format(msg, empToDel.Name, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMVAC"));
                
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.Failed, msg));
                return false;
            }

            if (EmployeeDataService.GetTotalAdvanceByEmp(empToDel.ID) != 0)
            {
                string msg = SimplyLanguage.Instance.GetString("Alert", "ALRTEMPOWESCAN");
                msg = string.Format(msg, empToDel.Name, SimplyLanguage.Instance.GetString("Misc", "MISCADVANCE"));

                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.Failed, msg));
                
                return false;
            }

            if (EmployeeDataService.EmployeeHasTSRecLines(empToDel.ID))
            {
                // This alert is built from a string table section and key rather than preformatted
                // text, because no name is inserted.
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.Failed, "Alert", "ALRT_NODELEMP_TSACTS"));
                
                return false;
            }

            // before we delete we need to check if there are sale stuff that can be removed.
            if (EmployeeDataService.EmployeeHasSaleActivities(empToDel.ID))
            {
                // With sale activities the user is asked, through ALRTREMOVINGSP, whether to go
                // on. The gross year-to-date check in the else branch is then skipped entirely.
                SimplyMessage message = new SimplyMessage(SimplyMessageId.NoError, "Alert", "ALRTREMOVINGSP");
                if (SimplySystem.Instance.AlertInstance.AskAlert(message) == AlertResult.No)
                {
                    return false;
                }
            }
            else
            {
                // check for any activity for Payroll calculations
                int prevYear = 0;

                // Without sale activities, payroll data is loaded fresh from the database for this
                // employee instead of being taken from the ledger record, and then used to compute
                // gross year-to-date.
                PayrollSumList emppsList = new PayrollSumList();
                EmpIncomeSumList emppnList = new EmpIncomeSumList();
                PayrollSumBase emppsRec;

                EmployeeDataByEmpListFilter prlFilter = new EmployeeDataByEmpListFilter(new List<int> { empToDel.ID });
                emppnList.Load(prlFilter);
                emppsList.Load(prlFilter);
                // Uses the first payroll summary row of the filtered list.
                emppsRec = emppsList[0];

                // look at grossYTD 
                double empGrossYTD = empToDel.CalcGrossYtd(emppnList, emppsRec, prevYear);

                // The delete prompt names the ledger type and the employee. When gross
                // year-to-date is nonzero, the ALRTEMPYTD text is appended to the same prompt.
                string strMsg = SimplyLanguage.Instance.GetString("Ledger", "DELPAGE");
                strMsg = string.Format( strMsg, SimplyLanguage.Instance.GetString("Misc", "MISCEMP"), empToDel.Name );

                if (empGrossYTD != 0)
                {
                    string strMsg2 = SimplyLanguage.Instance.GetString("Alert", "ALRTEMPYTD");
                    strMsg += strMsg2;
                }

                SimplyMessage message = new SimplyMessage(SimplyMessageId.NoError, strMsg);

                if (SimplySystem.Instance.AlertInstance.AskAlert(message) == AlertResult.No)
                {
                    return false;
                }
            }

            // Reached only when no blocking condition was found and the user did not answer No.
            return true;
        }

        protected override bool ConfirmDeleteOK()
        {
            // Employees don't reside in Sync list
            return true;
        }

        /// <summary>
        /// Insert and update share ValidEmployee, so any change to it affects both paths.
        /// </summary>
        protected override bool CanUpdateCurrentLed()
        {
            return ValidEmployee();
        }

        protected override bool CanInsertCurrentLed()
        {
            return ValidEmployee();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: SIN, dates, province range 0 to 12,
        /// then pay period. A date failure sets InvalidField to the index CheckDates returns, a
        /// province failure to 2 and a pay-period failure to 3. A bad SIN leaves InvalidField
        /// unchanged.
        /// </summary>
        protected bool ValidEmployee()
        {
            int fldIdx = 0;
            string message;
            string title;

            // 1st Check valid SIN
            if (!MiscDll.ValidSIN(CurrentEmployeeLedRec.SIN))
            {
                // Invalid SIN
                message = SimplyLanguage.Instance.GetString("Alert", "ALRTBADSIN");
                title = SimplyLanguage.Instance.GetString("WinTitle", "TITLE_INVALIDENTRY");
                // Shown as a NoBuzzer message with only an OK button.
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.NoBuzzer, message, title, MsgBoxButtons.OK));
                return false;
            }

            // Check dates
            if (!CurrentEmployeeLedRec.CheckDates(out fldIdx))
            {
                // CheckDates reports 1 for any birth-date problem.
                InvalidField = fldIdx;
                return false;
            }

            // Valid Province Entered
            if (CurrentEmployeeLedRec.ProvNum < 0 || CurrentEmployeeLedRec.ProvNum > 12)
            {
                // The -1 that a new ledger starts with fails here, as does any value above 12.
                LedgerErrorMessage(SimplyMessageId.BadEntryField,
                                   SimplyLanguage.Instance.GetString("Alert", "ALRTINCREC"),
                                   SimplyLanguage.Instance.GetString("Alert", "ALRTEMPTAX"),
                                   null,
                                   "TITLE_REQENTRY");
                InvalidField = 2;
                return false;
            }

            // Check pay periods
            switch (CurrentEmployeeLedRec.PayPeriod)
            {
                // Only these nine values are accepted. The new-ledger placeholder -1, or any other
                // value such as 4, falls through to default.
                case 1:
                case 2:
                case 10:
                case 12:
                case 13:
                case 22:
                case 24:
                case 26:
                case 52: break;
                default:
                    LedgerErrorMessage(SimplyMessageId.BadEntryField,
                                       SimplyLanguage.Instance.GetString("Alert", "ALRTINCREC"),
                                       SimplyLanguage.Instance.GetString("Alert", "ALRTEMPPAY"),
                                       null,
                                       "TITLE_REQENTRY");
                    InvalidField = 3;
                    return false;
            }

            return true;
        }

        #region Database Access Routines

        /// <summary>
        /// Deletes the employee's dependent data. That is the four summary collections row by row
        /// by company, employee and income or deduction key, then the three payroll sums and the
        /// memo, then other links. Four service calls are checked, and the first one returning
        /// false stops the remaining steps and makes the method return false.
        /// </summary>
        protected override bool DoOtherRecordRelatedRemove()
        {
            // Income, Deductions and summary record need to be deleted too
            foreach (EmpIncomeSum inpSummary in CurrentEmployeeLedRec.Incomes)
            {
                // Rows are deleted through the static Delete by key, using the Incomes list that
                // ReadLedgerRec loaded for this record.
                EmpIncomeSum.Delete(inpSummary.CompId, inpSummary.EmpId, inpSummary.IncomeID);
            }

            foreach (EmpDeductSum ddpSummary in CurrentEmployeeLedRec.Deductions)
            {
                EmpDeductSum.Delete(ddpSummary.CompId, ddpSummary.EmpId, ddpSummary.DeductID);
            }

            foreach (EmpIncomeSumLY inpSummaryLY in CurrentEmployeeLedRec.IncomesLY)
            {
                EmpIncomeSumLY.Delete(inpSummaryLY.CompId, inpSummaryLY.EmpId, inpSummaryLY.IncomeID);
            }

            foreach (EmpDeductSumLY ddpSummaryLY in CurrentEmployeeLedRec.DeductionsLY)
            {
                EmpDeductSumLY.Delete(ddpSummaryLY.CompId, ddpSummaryLY.EmpId, ddpSummaryLY.DeductID);
            }

            CurrentEmployeeLedRec.PayrollSum.Delete();
            CurrentEmployeeLedRec.PayrollSumLY.Delete();
            CurrentEmployeeLedRec.PayrollSumHistory.Delete();

            // Employee memo - Not NULL
            EmpMemo memo = new EmpMemo();
            // The memo is deleted only if Load finds one for this ID. An employee without a memo
            // does not make removal fail.
            if (memo.Load(CurrentEmployeeLedRec.ID))
            {
                memo.Delete();
            }

            if (!EmployeeDataService.RemoveR1EFileEntries(CurrentEmployeeLedRec.ID))
            {
                return false;
            }

            // The employee's wage expense account is passed to UpdateWageExpAccount together with
            // an account built from 0 as the second argument.
            AcctNum wageExpAcct = new AcctNum(CurrentEmployeeLedRec.AcWageExp);
            AcctNum acNull = new AcctNum(0);

            if (!AccountLedgerModel.UpdateWageExpAccount(wageExpAcct, acNull))
            {
                return false;
            }

            if (!EmployeeDataService.DeleteAllDirectDepositByEmpID(CurrentEmployeeLedRec.ID))
            {
                return false;
            }

            if (!EmployeeDataService.UnAssignEmplFromAllTSUser_FromDB(CurrentEmployeeLedRec.ID))
            {
                return false;
            }

            // The result is not checked, so this step cannot make the removal return false.
            EmployeeDataService.UnlinkFromCustomer(CurrentEmployeeLedRec.ID);

            return true;
        }

        protected override bool DoOtherRecordRelatedUpdate()
        {
            // All other required fields are saved by standard db update code
            return true;
        }

        /// <summary>
        /// The summary rows were built in InitIncomesAndDeductions with whatever ID the record held
        /// then. Each row's EmpId is overwritten with the current ID before its collection is
        /// saved, so within each block the IDs must be set before Save. The method returns true
        /// whatever Save does.
        /// </summary>
        protected override bool DoOtherRecordRelatedInsert()
        {
            // Income, Deductions and Summary records need to be inserted too
            foreach (EmpIncomeSum inpSummary in CurrentEmployeeLedRec.Incomes)
            {
                inpSummary.EmpId = CurrentEmployeeLedRec.ID;
            }

            CurrentEmployeeLedRec.Incomes.Save();

            foreach (EmpDeductSum ddpSummary in CurrentEmployeeLedRec.Deductions)
            {
                ddpSummary.EmpId = CurrentEmployeeLedRec.ID;
            }

            CurrentEmployeeLedRec.Deductions.Save();

            foreach (EmpIncomeSumLY inpSummaryLY in CurrentEmployeeLedRec.IncomesLY)
            {
                inpSummaryLY.EmpId = CurrentEmployeeLedRec.ID;
            }

            CurrentEmployeeLedRec.IncomesLY.Save();

            foreach (EmpDeductSumLY ddpSummaryLY in CurrentEmployeeLedRec.DeductionsLY)
            {
                ddpSummaryLY.EmpId = CurrentEmployeeLedRec.ID;
            }

            CurrentEmployeeLedRec.DeductionsLY.Save();

            // Each of the three payroll sums gets the same EmpId stamp before it is saved.
            CurrentEmployeeLedRec.PayrollSum.EmpId = CurrentEmployeeLedRec.ID;
            CurrentEmployeeLedRec.PayrollSum.Save();

            CurrentEmployeeLedRec.PayrollSumLY.EmpId = CurrentEmployeeLedRec.ID;
            CurrentEmployeeLedRec.PayrollSumLY.Save();

            CurrentEmployeeLedRec.PayrollSumHistory.EmpId = CurrentEmployeeLedRec.ID;
            CurrentEmployeeLedRec.PayrollSumHistory.Save();
            return true;
        }
        #endregion

        /// <summary>
        /// Must return EmployeeLedRec, because CurrentEmployeeLedRec and OriginalEmployeeLedRec
        /// cast directly to it.
        /// </summary>
        protected override ILedgerRec CreateLedgerRec()
        {
            return new EmployeeLedRec();
        }

        protected override Ledger CreateLedger()
        {
            return new Employee();
        }

        protected override LedgersUtil.LedgerListModel CreateLedgerListModel()
        {
            return new LedgersUtil.EmployeeListModel ( true );
        }

        protected override bool ValidRecordToSave()
        {
            return true;
        }

        /// <summary>
        /// Fills defaults on the original record. Company 1; city and province from the company;
        /// language from the current UI language; insurance, EI rate and WCB rate from the payroll
        /// defaults; entitlement settings from the T4 payroll options; and one income and one
        /// deduction row per payroll setting.
        /// </summary>
        protected override void InitializeMembersOfNewLedger()
        {
            EmployeeLedRec currLed = OriginalEmployeeLedRec;

            currLed.CompId = 1;
            currLed.City = Company.Instance.City;
            currLed.ProvState = Company.Instance.ProvState;
            currLed.AdrProvCD = Company.Instance.ProvNum;
            currLed.JobCatId = 1;
            currLed.ExpGrpId = 0;
            // LanguageCode() is cast to int and then to short to fit the field.
            currLed.LangPref =
                (short) (int) SimplyLanguage.Instance.LanguageCode();
            currLed.PayPeriod = -1; // Force required field entry
            currLed.ProvNum = -1; // force required field entry
            currLed.Insure = true;
            currLed.EIRate = CompPayroll.Instance.UICDef;
            currLed.Retain = true;
            // ProvNum is -1 at this point, so QpipIns starts false. Only the ProvNum setter
            // choosing 9 turns it on.
            currLed.QpipIns = (currLed.ProvNum == 9) ? true : false;
            currLed.Retain = true;

            // Runs after ProvNum is set to -1, so the WCB and pay-slip defaults inside are looked
            // up for province -1. The default WCB rate is applied only to qualifying incomes.
            currLed.InitIncomesAndDeductions(CompPayroll.Instance.WcbDef);

            // Entitlement settings from T4 options.
            currLed.EmpEtHrs = CompT4Prl.Instance.HoursWorked;
            currLed.EmpEtAClr = CompT4Prl.Instance.EntitlementAClear;
            currLed.EmpEtAMax = CompT4Prl.Instance.EntitlementAMaxDays;
            currLed.EmpEtATrk = CompT4Prl.Instance.EntitlementATrack;
            currLed.EmpEtBClr = CompT4Prl.Instance.EntitlementBClear;
            currLed.EmpEtBMax = CompT4Prl.Instance.EntitlementBMaxDays;
            currLed.EmpEtBTrk = CompT4Prl.Instance.EntitlementBTrack;
            currLed.EmpEtCClr = CompT4Prl.Instance.EntitlementCClear;
            currLed.EmpEtCMax = CompT4Prl.Instance.EntitlementCMaxDays;
            currLed.EmpEtCTrk = CompT4Prl.Instance.EntitlementCTrack;
            currLed.EmpEtDClr = CompT4Prl.Instance.EntitlementDClear;
            currLed.EmpEtDMax = CompT4Prl.Instance.EntitlementDMaxDays;
            currLed.EmpEtDTrk = CompT4Prl.Instance.EntitlementDTrack;
            currLed.EmpEtEClr = CompT4Prl.Instance.EntitlementEClear;
            currLed.EmpEtEMax = CompT4Prl.Instance.EntitlementEMaxDays;
            currLed.EmpEtETrk = CompT4Prl.Instance.EntitlementETrack;

            // Last Quebec additional Tax entered
            m_LastAddQuebecEntered = 0.0;
        }

        protected override string GetLedgerNameString()
        {
            // Localized noun for an employee, taken from the Alert string section.
            return SimplyLanguage.Instance.GetString("Alert", "ALRTEMP");
        }

        protected override string GetLedgerListReportName()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Employee entity extended with everything the ledger edits together: current and
        /// last-year income and deduction summaries, current and last-year payroll sums, payroll
        /// history and user-defined fields. Each field starts as a new empty object, so a fresh
        /// record can be used before anything is loaded.
        /// </summary>
        protected class EmployeeLedRec : Employee, ILedgerRec, ILedgerSync
        {
            private EmployeeUDF m_userDefinedFlds = new EmployeeUDF();
            private EmpIncomeSumList m_incomeSummary = new EmpIncomeSumList ();
            private EmpDeductSumList m_deductSummary = new EmpDeductSumList ();

            private EmpIncomeSumLYList m_incomeLYSummary = new EmpIncomeSumLYList ();
            private EmpDeductSumLYList m_deductLYSummary = new EmpDeductSumLYList ();

            private PayrollSum m_payrollSum = new PayrollSum ();
            private PayrollSumLY m_payrollSumLY = new PayrollSumLY ();
            private PyYTDH m_payrollSumHistory = new PyYTDH ();

            #region Constructors

            public EmployeeLedRec ()
            {
            }

            public EmployeeLedRec(int id)
                : base ( id )
            {
            }

            #endregion

            #region Properties

            /// <summary>
            /// The setters swap whole collections, and Clone and Equals then use whatever instance
            /// is assigned.
            /// </summary>
            public EmpIncomeSumList Incomes
            {
                get { return m_incomeSummary; }
                set { m_incomeSummary = value; }
            }

            public EmpDeductSumList Deductions
            {
                get { return m_deductSummary; }
                set { m_deductSummary = value; }
            }

            public EmpIncomeSumLYList IncomesLY
            {
                get { return m_incomeLYSummary; }
                set { m_incomeLYSummary = value; }
            }

            public EmpDeductSumLYList DeductionsLY
            {
                get { return m_deductLYSummary; }
                set { m_deductLYSummary = value; }
            }

            public PayrollSum PayrollSum
            {
                get { return m_payrollSum; }
                set { m_payrollSum = value; }
            }

            public PayrollSumLY PayrollSumLY
            {
                get { return m_payrollSumLY; }
                set { m_payrollSumLY = value; }
            }

            public PyYTDH PayrollSumHistory
            {
                get { return m_payrollSumHistory; }
                set { m_payrollSumHistory = value; }
            }

            /// <summary>
            /// Exposes the employee user-defined fields as LedgerUDF. There is no setter, so only
            /// Clone replaces this object.
            /// </summary>
            public LedgerUDF UserDefinedFlds
            {
                get { return m_userDefinedFlds; }
            }

            #endregion

            /// <summary>
            /// Returns an empty EmployeeLedRec rather than a plain Employee, so instances created
            /// through the entity base keep the ledger-record type.
            /// </summary>
            public override SimplyEntity CreateInstance ()
            {
                return new EmployeeLedRec();
            }

            /// <summary>
            /// Deep copy. After base.Clone copies the employee fields, each of the eight owned
            /// objects is cloned too, so the copy and the source share no lists. Without this,
            /// editing the current record would also change the original, and Equals would find no
            /// difference.
            /// </summary>
            public override object Clone ()
            {
                EmployeeLedRec newObj = base.Clone () as EmployeeLedRec;

                newObj.m_incomeSummary = (EmpIncomeSumList) m_incomeSummary.Clone ();
                newObj.m_deductSummary = (EmpDeductSumList) m_deductSummary.Clone ();
                newObj.m_incomeLYSummary = (EmpIncomeSumLYList) m_incomeLYSummary.Clone ();
                newObj.m_deductLYSummary = (EmpDeductSumLYList) m_deductLYSummary.Clone ();
                newObj.m_payrollSum = (PayrollSum) m_payrollSum.Clone ();
                newObj.m_payrollSumLY = (PayrollSumLY) m_payrollSumLY.Clone ();
                newObj.m_payrollSumHistory = (PyYTDH) m_payrollSumHistory.Clone ();
                newObj.m_userDefinedFlds = (EmployeeUDF) m_userDefinedFlds.Clone ();

                return newObj;
            }

            /// <summary>
            /// Value comparison that requires the exact same runtime type and equal base Employee
            /// fields, then compares each of the eight owned objects. The first difference returns
            /// false.
            /// </summary>
            public override bool Equals(object o)
            {
                if (o == null)
                    return false;

                if (GetType () != o.GetType ())
                    return false;

                if (!base.Equals ( o ))
                    return false;

                EmployeeLedRec otherObj = (EmployeeLedRec) o;

                if (!m_incomeSummary.Equals ( otherObj.m_incomeSummary ))
                    return false;

                if (!m_deductSummary.Equals ( otherObj.m_deductSummary ))
                    return false;

                if (!m_incomeLYSummary.Equals ( otherObj.m_incomeLYSummary ))
                    return false;

                if (!m_deductLYSummary.Equals ( otherObj.m_deductLYSummary ))
                    return false;

                if (!m_payrollSum.Equals ( otherObj.m_payrollSum ))
                    return false;

                if (!m_payrollSumLY.Equals ( otherObj.m_payrollSumLY ))
                    return false;

                if (!m_payrollSumHistory.Equals ( otherObj.m_payrollSumHistory ))
                    return false;

                if (!m_userDefinedFlds.Equals ( otherObj.m_userDefinedFlds ))
                    return false;

                return true;
            }

            public override int GetHashCode()
            {
                // Hashes only base fields. Records that Equals calls equal have equal base fields,
                // so they still hash alike.
                return base.GetHashCode ();
            }

            /// <summary>
            /// The birth date must be present, not after the session date and not after the hire
            /// date. Any failure shows an alert and sets InvalidField to 1; success sets it to -1.
            /// </summary>
            public bool CheckDates(out int InvalidField)
            {
                string rangeLimit;
                string msg, title;
                string msg2;
                DateFormatScreen dateFmt = new DateFormatScreen ();

                if (Birth == null)
                {
                    LedgerErrorMessage(SimplyMessageId.InvalidDate,
                                       SimplyLanguage.Instance.GetString("Alert", "ALRTBADDATE"),
                                       SimplyLanguage.Instance.GetString("Alert", "ALRTEMPBDAT"),
                                       null,
                                       "TITLE_INVALIDDATE");
                    InvalidField = 1;
                    return false;
                }

                // When the birth date is after the session date, that date is quoted as the upper
                // limit even if the birth date is also after the hire date. Otherwise the hire
                // date is quoted.
                if (Birth > CompShared.Instance.SessionDate || Birth > Hire)
                {
                    rangeLimit = string.Empty;

                    msg = SimplyLanguage.Instance.GetString("Alert", "ALRTWRDATE");
                    title = SimplyLanguage.Instance.GetString("Alert", "ALRTEMPBDAT");

                    // The lower limit quoted in the message is the formatted base date BDATE.
                    msg2 = dateFmt.FormatDate(SimplyBaseDate.BDATE);

                    if (Birth > CompShared.Instance.SessionDate)
                    {
                        rangeLimit = dateFmt.FormatDate(CompShared.Instance.SessionDate);
                    }
                    else
                    {
                        rangeLimit = dateFmt.FormatDate(Hire);
                    }

                    // The template receives the field title, the lower limit and the upper limit
                    // as arguments 0, 1 and 2.
                    msg = string.Format( msg, title, msg2, rangeLimit );

                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage ( SimplyMessageId.InvalidDate, msg, new SimplyTitleString ( "TITLE_INVALIDDATE" ) ));
                    InvalidField = 1;
                    return false;
                }

                InvalidField = -1;
                return true;
            }

            /// <summary>
            /// Appends rows to the existing lists and clears nothing first. Each income setting
            /// adds one current and one last-year income row, and each deduction setting adds one
            /// current and one last-year deduction row, all keyed by company 1, this record's ID
            /// and the setting's ID.
            /// </summary>
            public void InitIncomesAndDeductions(double wcbrate)
            {
                EmpIncomeSum tmpInc;
                string incomeName;

                foreach (IncomePrlSetting ipsRec in IncomePrlSettings.Instance.Settings)
                {
                    tmpInc = new EmpIncomeSum(1, ID, ipsRec.ID);
                    incomeName = ipsRec.Name;
                    if (SimplyLanguage.Instance.UseFrench())
                    {
                        incomeName = ipsRec.NameF;
                    }
                    // The WCB rate is set only for incomes whose name in the current language is
                    // non-empty and that are WCB-assessable for this province. Other incomes keep
                    // the EmpIncomeSum default rate.
                    if (incomeName != "" && ipsRec.IsWCBAssessible(this.ProvNum))   // not deleted
                    {
                        tmpInc.WcbRate = wcbrate;
                    }
                    tmpInc.UseInSlip = ipsRec.GetUseInPaySlipDefault(this.ProvNum);
                    tmpInc.Type = ipsRec.IncomeTypeDisplayable;
                    // Unit-type incomes default to 1.0 units per period; every other type defaults
                    // to 0.
                    if (tmpInc.Type == PayrollType.Unit)
                    {
                        tmpInc.UnitsPrPd = 1.0;
                    }
                    else
                    {
                        tmpInc.UnitsPrPd = 0;
                    }
                    tmpInc.CompId = 1;
                    tmpInc.IncomeID = ipsRec.ID;
                    m_incomeSummary.Add(tmpInc);
                    // Now add the LY income record
                    m_incomeLYSummary.Add(new EmpIncomeSumLY(1, ID, ipsRec.ID));
                }

                EmpDeductSum tmpDed;

                foreach (DeductPrlSetting dpsRec in DeductPrlSettings.Instance.Settings)
                {
                    tmpDed = new EmpDeductSum(1, ID, dpsRec.ID);
                    // The pay-slip default depends on this.ProvNum, which is -1 when this is
                    // called from InitializeMembersOfNewLedger.
                    tmpDed.UseInSlip = dpsRec.GetUseInPaySlipDefault(this.ProvNum);
                    tmpDed.CompId = 1;
                    tmpDed.DeductID = dpsRec.ID;
                    m_deductSummary.Add(tmpDed);
                    // Now we need to add the ly summary of deductions
                    m_deductLYSummary.Add(new EmpDeductSumLY(1, ID, dpsRec.ID));
                }
            }

            //
            // Bump the record version if the name or inactive state changed
            //
            public void UpdateLedgerSync(ILedgerRec OrigLedgerRec)
            {
                EmployeeLedRec ledrec = OrigLedgerRec as EmployeeLedRec;
                // string.Equals is ordinal and case-sensitive, so a change only in letter case
                // also bumps ModVer. Changes to other fields leave it alone.
                if (!ledrec.Name.Equals(Name) ||
                    ledrec.Inactive != Inactive)
                {
                    ModVer++;
                }
            }
        }
    }
}
