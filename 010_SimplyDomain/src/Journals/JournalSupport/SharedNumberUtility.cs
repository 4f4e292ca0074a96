/*
 * Forms the base for journal number handling. Subclasses supply the settings flags, the stored
 * next number and a type label, and the base advances the stored number and shows a number-updated
 * alert. SharedNumVersionDiff holds the alert strings, a static form of the same wrap-around
 * increment and a plain alert post.
 */
using System.Windows.Forms;

using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Simply.Domain.Journals.JournalSupport;

using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities;
using Sage.Simply.InteropToLegacy;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Simply.Domain.Utility;

namespace Simply.Domain.Journals.JournalSupport
{
    public abstract class SharedNumberUtility
    {
        //---> Abstract properties:
        protected abstract bool UseNextNumber { get; }
        protected abstract bool VerifySequence { get; }
        protected abstract int NextAvailNumber { get; set; }

        protected abstract string NumberTypeString { get; }

        protected virtual void IncreaseNextAvailableNumber(int numUsing)
        {
            // Numbers wrap after 999999999: using 5 stores 6, and using 999999999 stores 1. The
            // value is written through the subclass's NextAvailNumber setter.
            NextAvailNumber = (numUsing < 999999999) ? 
                               (numUsing + 1) : 1;
        }

        protected void DisplayNumUpdateMsg(string type, string number)
        {
            if (!UserPreference2.Instance.bShowNextAvailNumMessage)
            {
                return;
            }

            string strMessage = SimplyLanguage.Instance.GetString("Alert", "ALRT_NUM_UPDATEDGENERIC");
            // The localized template takes the type label as {0} and the number as {1}.
            string message = string.Format(strMessage, type, number);

            // The result tells whether the user chose to stop showing this alert. Only then is the
            // preference switched off in a silent transaction and the user's preferences reloaded.
            bool alertStopped = SimplySystem.Instance.AlertInstance.StopAlertNotShow(new SimplyMessage(
                                        SimplyMessageId.NoMessage,
                                        message,
                                        SimplyTitleString.StandardInfo.GetString(),
                                        9066));

            if (alertStopped)
            {
                SimplySystem.Instance.DoTransactionWithAlertSilent(
                    UserPreference2.Instance.SetNotShowNextAvailNumMessage);

                SADataSync.ReloadSNUserPref(User.Instance.ID, false);
            }
        }
    }

    public class SharedNumVersionDiff
    {
        public virtual string UpdateNumString
        {
            get { return SimplyLanguage.Instance.GetString("Alert", "ALRT_NUM_UPDATED"); }
        }

        public virtual string UpdateCheNumString
        {
            get { return SimplyLanguage.Instance.GetString("Alert", "ALRTCHQNUMMISMATCH"); }
        }

        /// <summary>
        /// Uses the same wrap rule as IncreaseNextAvailableNumber, but returns the value instead of
        /// storing it.
        /// </summary>
        public static int NextAvailableNumber(int nubmer)
        {
            return (nubmer < 999999999) ? (nubmer + 1) : 1;
        }

        public virtual void PostUpdateNumberMessage(string message)
        {
            SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
                                                SimplyMessageId.NoMessage,
                                                message,
                                                SimplyTitleString.StandardInfo));
        }
    }
}
