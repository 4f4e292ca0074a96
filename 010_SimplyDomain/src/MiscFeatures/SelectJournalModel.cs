// Framework namespaces
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

// Simply namespaces
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;

using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.General;

namespace Simply.Domain.MiscFeatures
{
    /// <summary>
    /// Dialog model wrapped around a JournalLookupOption, which supplies the dialog title and the
    /// lookup lines and saves the options.
    /// </summary>
    public class SelectJournalModel : GenericDialogModel
    {
        JournalLookupOption m_option;

        public SelectJournalModel(JournalLookupOption option) : base()
        {
            m_option = option;
        }

        public override bool IsDirty
        {
            get
            {
                // The dialog counts as dirty whenever the option has any lookup lines. The setter
                // only updates the base flag, which this getter never reads.
                return (m_option.LookupLines.Count > 0);
            }
            set
            {
                base.IsDirty = value;
            }
        }

        public bool ResetWindowTitle
        {
            get
            {
                // The window title is reset only when the lookup is not finding an entry to
                // adjust.
                return !m_option.FindEntryToAdjust;
            }
        }

        public string LookupDialogTitle
        {
            get 
            {
                return m_option.LookupDialogTitle;
            }
        }

        public JournalLookupOption LookupOption
        {
            get
            {
                return m_option;
            }
        }


        // Description:
        // Save the option back
        public override void FormClosed()
        {
            // Closing the form hands the saving of the lookup options to SaveOptionsIfChanged on
            // the option.
            m_option.SaveOptionsIfChanged();
        }
    }
}
