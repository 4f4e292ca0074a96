/*
 * Specialises LedgerRecallUtil for employees by supplying the employee list manager, a new
 * Employee record and the alert and message strings the base class shows. It also asks the user
 * whether to continue when a transaction refers to a terminated employee. Both
 * CheckTerminatedEmployee overloads produce the same yes or no answer, and the one that takes an
 * id loads the record first.
 */
using System.Text;

using Sage.Simply.Domain.Entities;

using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;

namespace Simply.Domain.Journals.JournalSupport
{
    public class EmployeeRecallUtil : LedgerRecallUtil
    {
        public EmployeeRecallUtil()
        {
        }

        public EmployeeRecallUtil(ListRecFilter filter) : base(filter)
        {
        }

        public EmployeeRecallUtil(ListRecFilter filter, bool checkInactive)
            : base(filter, checkInactive)
        {
        }

        #region Overrides of LedgerRecallUtil

        protected override ListRecMgr ListRecManager
        {
            get
            {
                return EmployeeListRecMgr.Instance;
            }
        }

        protected override SimplyString ActiveString
        {
            get
            {
                // The inactive alert depends on IsRecEntry, so record entry and other recall paths
                // show different messages.
                if (IsRecEntry)
                {
                    return new SimplyString("Alert", "ALRTRCEMPSETACTIVE");
                }
                else
                {
                    return new SimplyString("Alert", "ALRTNOLOADEMPINACT");
                }
            }
        }

        public bool CheckTerminatedEmployee(Employee employee, string messageID)
        {
            // Defaults to true, so an employee who is not terminated never triggers a prompt.
            bool proceedWithTransaction = true;

            if (employee.IsTerminated())
            {
                SimplyMessage message = new SimplyMessage(SimplyMessageId.CHECK_TERMINATED_EMPLOYEE, "Alert",
                                                          messageID);
                // Continuing requires an explicit ALERT_YES, and any other alert result stops the
                // transaction.
                proceedWithTransaction = SimplySystem.Instance.AlertInstance.AskAlert(message) ==
                                         AlertResult.ALERT_YES;
            }

            return proceedWithTransaction;
        }

        public bool CheckTerminatedEmployee(int empID, string messageID)
        {
            Employee employee = new Employee();
            // Loads a fresh Employee by id for each call, then defers to the overload that takes a
            // record.
            employee.Load(empID);
            return CheckTerminatedEmployee(employee, messageID);
        }

        protected override Ledger CreateLedgerRecord()
        {
            return new Employee();
        }

        /// <summary>
        /// Ignores the key and always returns the same employee-not-found message.
        /// </summary>
        protected override string GetDefalultLedgerNotAvailableMsg(object key)
        {
            return SimplyLanguage.Instance.GetString("Rcentry", "RCALRTNOEMP");
        }

        #endregion
    }
}
