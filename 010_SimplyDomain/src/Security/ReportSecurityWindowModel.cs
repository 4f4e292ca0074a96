/*
 * Dialog model that holds the report-security panels and, when OK is pressed, saves each panel's
 * grid lines in list order.
 */
using Sage.Simply.Common;
using System.Collections.Generic;
using Simply.Domain.Utility;
using Simply.Domain.General;

namespace Simply.Domain.Security
{
    public class ReportSecurityWindowModel : GenericDialogModel
    {
        /// <summary>
        /// Callers fill this list through PanelModels, and only panels added here are saved by
        /// OnOkButtonClicked.
        /// </summary>
        List<ReportSecurityBasePanelModel> m_panelModels;
        
        public ReportSecurityWindowModel()
            : base()
        {   
            m_panelModels = new List<ReportSecurityBasePanelModel>() ;
        }

        public List<ReportSecurityBasePanelModel> PanelModels
        {
            get
            {
                return m_panelModels;
            }
        }

        /// <summary>
        /// Returns true unconditionally, so any check on IsDirty sees pending changes.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                return true;
            }
        }


        public virtual void OnOkButtonClicked()
        {
            foreach (ReportSecurityBasePanelModel model in this.PanelModels)
            {
                model.SaveGridLinesForModule();
            }
        }
    }
}
