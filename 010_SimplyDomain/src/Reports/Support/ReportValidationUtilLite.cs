/*
 * Runs the checks that must pass before financial statements can be displayed, with one class per
 * edition in a chain. The Lite check requires the accounts to be in correct order and raises a
 * stop alert naming the offending account when they are not. Basic, Pro and Premium inherit that
 * check unchanged, and Premium_Consd adds a check that every subsidiary account is mapped.
 */
using Simply.Domain.Utility;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.Support
{
    public class ReportValidationUtilLite : ReportValidationUtil
    {
        public override bool CanDisplayFinancialStatements()
        {
            // IsAccountsOrderCorrect fills this through ref, and the result is passed into the
            // alert message.
            string acctID = "";
            if (!SAReport.IsAccountsOrderCorrect(ref acctID))
            {                
                SimplyMessage msg = new SimplyMessage(SimplyMessageId.ALERT_REPORTS_ACCOUNTORDERINCORRECTFORFS, acctID);
                // Raises the stop alert before returning false, so callers only need to read the
                // bool.
                SimplySystem.Instance.AlertInstance.StopAlert(msg);
                return false;
            }
            return true;
        }

    }
    public class ReportValidationUtilBasic : ReportValidationUtilLite
    {
    }
    public class ReportValidationUtilPro : ReportValidationUtilBasic
    {
    }

    public class ReportValidationUtilPremium : ReportValidationUtilPro
    {
    }

    public class ReportValidationUtilPremium_Consd : ReportValidationUtilPremium
    {
        public override bool CanDisplayFinancialStatements()
        {
            // The account-order check runs first. If it fails, its own alert has already been
            // raised and the mapping check is skipped, so at most one alert appears per call.
            if (!base.CanDisplayFinancialStatements())
                return false;
            if (!SAReport.AreAllSubsidiaryAccountsMapped())
            {
                SimplyMessage msg = new SimplyMessage(SimplyMessageId.ALERT_WIZARDS_SubsidiaryAccountsNotMapped, "WizConsolidate", "WIZCONALRTSUBACCTSNOTMAP");
                SimplySystem.Instance.AlertInstance.StopAlert(msg);
                return false;
            }
            return true;
        }
    }
}
