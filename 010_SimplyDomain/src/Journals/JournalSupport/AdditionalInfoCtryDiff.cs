using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.JournalSupport
{
    /// <summary>
    /// Overridable class for Country Differentiation to support the differences among different country packs.
    /// </summary>
    public class AdditionalInfoCtryDiff
    {
        #region Public Methods and Properties
        /// <summary>
        /// Maximum Length for Additional Info<br/>
        /// </summary>
        public virtual int CommentMaxLength
        {
            get { return 75; }
        }

        /// <summary>
        /// Title of comment field.<br/>
        /// </summary>
        public virtual string CommentFieldTitle
        {
            get
            {
                // A non-empty regional title from the company names for the current language
                // replaces the default caption; an empty one falls back to the language string.
                if (CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).Regional6.Length > 0)
                {
                    return CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).Regional6;
                }
                else
                {
                    return SimplyLanguage.Instance.GetString("Misc", "MISC_ADDITIONAL_INFO");
                }
            }
        }

        /// <summary>
        /// Title of date field.<br/>
        /// </summary>
        public virtual string DateFieldTitle
        {
            get
            {
                // Same rule as the comment title: a non-empty regional title wins, otherwise the
                // default date caption is used.
                if (CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).Regional7.Length > 0)
                {
                    return CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).Regional7;
                }
                else
                {
                    return SimplyLanguage.Instance.GetString("Misc", "MISC_ADDITIONAL_INFO_DATE");
                }
            }
        }

        /// <summary>
        /// Get additional info tool bar button tip string.<br/>
        /// </summary>
        public string ToolbarButtonTip()
        {
            string format = SimplyLanguage.Instance.GetString("Toolbar", "TB_TIP_VCHR");
            // The tip format is expected to hold one placeholder, which receives the tag text.
            return String.Format(format, AdditionalInfoTag());
        }

        /// <summary>
        /// Get additional info tag string.<br/>
        /// </summary>
        public virtual string AdditionalInfoTag()
        {
            return SimplyLanguage.Instance.GetString("Misc", "TRANS_DTL_TITLE");
        }

        /// <summary>
        /// This method is used to create the AdditionalInformationDialog title text with the ampersand removed.<br/>
        /// </summary>
        /// <returns>Caption string.<br/></returns>
        public string AdditionalInfoDialogTitle()
        {
            // The tag may carry a mnemonic ampersand for menus and buttons; a dialog caption
            // should show it without the marker.
            string title = AdditionalInfoTag();
            int ampersand = title.IndexOf("&");
            if (ampersand < 0)
                return title;
            // Only the first ampersand is removed, so "&Info" becomes "Info"; any later ampersand
            // stays.
            return title.Remove(ampersand, 1);
        }

        /// <summary>
        /// The validation on input of date and comment.<br/>
        /// </summary>
        /// <param name="dateString">The date to validate</param>
        /// <param name="fieldString">The comment to validate</param>
        /// <returns>Error message, or null when the input is valid.<br/></returns>
        public virtual string ValidInput(string dateString, string fieldString)
        {
            // The base rule accepts every input; derived country classes override this to return
            // an error message.
            return null;
        }
        #endregion
    }

}
