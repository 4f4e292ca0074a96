/*
 * Holds the current SPSMode for a credit card dialog, and SetMode replaces it with a lookup,
 * reverse or post variant. Each variant is built on the one SPSCreditCardInfoModel and processing
 * dialog created in the constructor.
 */
namespace Simply.Domain.AllaZo
{
    public class SPSCreditCardCoordinator
    {
        private SPSCreditCardInfoModel m_creditCardInfoModel;
        private SPSMode m_spsMode;
        private ISPSProcessing m_processingDlg;

        public SPSCreditCardCoordinator(ISPSProcessing processingDlg)
        {
            m_processingDlg = processingDlg;
            m_creditCardInfoModel = new SPSCreditCardInfoModel();
            m_spsMode = new SPSMode(m_creditCardInfoModel,processingDlg);
        }

        public SPSMode SPSMode
        {
            get { return m_spsMode; }
        }

        public SPSCreditCardInfoModel SPSCreditCardInfoModel
        {
            get { return m_creditCardInfoModel; }
        }

        public void SetMode(SPSData data, bool isLookUpMode, bool isReverseMode)
        {
            // Lookup wins when both flags are set. An amount of exactly zero counts as
            // non-negative, so 0.00 gets the plain variant and -5.00 the NegAmt one.
            SPSMode newMode = null;
            if (isLookUpMode)
            {
                newMode = new SPSModeLookup(m_creditCardInfoModel, m_processingDlg);
            }
            else if (isReverseMode)
            {
                // The reverse modes take SPSPrimaryKey from the mode being replaced, so it must be
                // read before m_spsMode is overwritten.
                if (data.Amount.Amount >= 0)
                    newMode = new SPSModeReverse(m_creditCardInfoModel, m_processingDlg, m_spsMode.SPSPrimaryKey);
                else
                    newMode = new SPSModeReverseNegAmt(m_creditCardInfoModel, m_processingDlg,m_spsMode.SPSPrimaryKey);
            }
            else
            {
                if (data.Amount.Amount >= 0)
                    newMode = new SPSModePost(m_creditCardInfoModel, m_processingDlg);
                else
                    newMode = new SPSModePostNegAmt(m_creditCardInfoModel, m_processingDlg);
            }
            m_spsMode = newMode;
        }

     }
}
