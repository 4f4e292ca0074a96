/*
 * Supplies a warning-style dialog with its intro, header, two option texts and help text, all
 * looked up from language resources, and records in Result whether OK or Cancel closed it.
 */
using System.ComponentModel;
using System.Text;
using Simply.Domain.General;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.HomeWindows
{
    public class SelectDRCRBalanceModel : GenericDialogModel
    {
        public SelectDRCRBalanceModel()
        {
        }

        
    #region GenericDialogModel overrides and reqs

    /// <summary>
    /// OK is never disabled.
    /// </summary>
    public override bool EnableOKButton
        {
            get { return true; }
        }


    /// <summary>
    /// Starts as Cancel, so a dialog closed without either handler running reports Cancel.
    /// </summary>
    private AlertResult m_alertResult = AlertResult.Cancel;
    public AlertResult Result
    {
        get
        {
            return m_alertResult;
        }
        set
        {
            m_alertResult = value;
        }
    }
    public string CreateIntroMessage()
    {
        return SimplyLanguage.Instance.GetString("NET_SecSetup", "SSDRCRBALANCETITLE");
    }

    public void CreateOptionStrings(out string header, out string opt1, out string opt2, out string help)
    {
        header = SimplyLanguage.Instance.GetString("wintitle", "TITLE_STDWARNING");
        opt1 = SimplyLanguage.Instance.GetString("NET_SecSetup", "SSDRCRBALANCEOPT1");
        opt2 = SimplyLanguage.Instance.GetString("NET_SecSetup", "SSDRCRBALANCEOPT2");
        help = SimplyLanguage.Instance.GetString("NET_SecSetup", "SSDRCRBALANCEHELP");
    }

    /// <summary>
    /// OK only records the result; the event is never cancelled here.
    /// </summary>
    public override void OnOKClicked(object sender, CancelEventArgs e)
    {
        m_alertResult = AlertResult.OK;
    }

    public override void OnCancelClicked()
    {
        // The base handler runs before the result is set to Cancel.
        base.OnCancelClicked();
        m_alertResult = AlertResult.Cancel;
    }


    #endregion GenericDialogModel overrides and reqs
    }
}
