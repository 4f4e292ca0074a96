/*
 * Consolidated trial balance options: foreign balances and history are never available, and
 * validation first requires every subsidiary account to be mapped.
 */
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class TrialBalanceReportOptionsModelConsd : TrialBalanceReportOptionsModel
    {
        public TrialBalanceReportOptionsModelConsd()
            : base()
        {
        }

        #region Report Customization

        public override bool CanShowForeign
        {
            get
            {
               return false;
            }
        }

        protected override bool HasHistory
        {
            get { return false; }
        }

        #endregion Report Customization

        public override bool ValidateOptions()
        {
            // When any subsidiary account is unmapped, a stop alert is shown and false is returned
            // without running the base validation.
            if (!Sage.Simply.InteropToLegacy.SAReport.AreAllSubsidiaryAccountsMapped())
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CONWIZNOSUBACCTMAP,
                    "WizConsolidate", "WIZCONALRTSUBACCTSNOTMAP"));
                return false;
            }

            return base.ValidateOptions();
        }
    }
}
