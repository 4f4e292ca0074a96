/*
 * Numbering rules for form numbers whose next value lives in company-wide shared data; subclasses
 * supply the counter, settings and label. IsToUpdateNextNum runs before saving. It reloads
 * CompShared and decides, possibly after asking the user, whether the counter should advance and
 * which number the form should use. UpdateNextSharedNum advances the counter and reports the
 * number actually used.
 */
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.JournalSupport
{
    public abstract class SharedFormNumUtility : SharedNumberUtility
    {
        public bool IsToUpdateNextNum(int numUsing, int oldNum, ref int newNum)
        {
            bool updateNext = false;
            newNum = numUsing;
            // Reloads so that NextAvailNumber reflects changes saved since the data was loaded.
            CompShared.Instance.Reload();

            // An entry above the counter advances it only if sequence checking is on and the user
            // agrees; with checking off this returns false.
            if (numUsing > 0 && numUsing > NextAvailNumber && NextAvailNumber != 0)
            {
                if (VerifySequence)
                {
                    string message = SimplyLanguage.Instance.GetString("Alert", "ALRTNEXTNUM");
                    message = string.Format(message, NumberTypeString, NumberTypeString, NumberTypeString);
                    updateNext = SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.None, message)) == AlertResult.Yes;
                }
                return updateNext;
            }

            if (NextAvailNumber == 0)
            {
                return false;
            }

            updateNext = numUsing == NextAvailNumber;
            // In shared mode, another user may have moved the counter away from oldNum while the
            // entry is now below it. The user is then asked if next-number use is off; otherwise
            // the form switches with a notice. Example: old 50, counter 52, entry 50, next-number
            // use on: newNum becomes 52.
            if (SimplySystem.Instance.SharedMode && NextAvailNumber != oldNum && VerifySequence && NextAvailNumber > 0 && numUsing < NextAvailNumber)
            {
                string nextNumText = NextAvailNumber.ToString();
                if (!UseNextNumber)
                {
                    string message = SimplyLanguage.Instance.GetString("Alert", "ALRT_NUM_SMALLER");
                    message = string.Format(message, NumberTypeString, nextNumText);
                    updateNext = SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.None, message)) == AlertResult.Yes;
                }
                else
                {
                    DisplayNumUpdateMsg(NumberTypeString, nextNumText);
                    updateNext = true;
                }

                if (updateNext)
                {
                    newNum = NextAvailNumber;
                }
            }
            return updateNext;
        }

        public int UpdateNextSharedNum(int origNextNum, int currNextNum, int numUsing)
        {
            int numUsed;
            // If the counter moved past origNextNum and numUsing differs from its new value, the
            // new value is used and advanced, and the user may be told. Otherwise the counter
            // advances from numUsing.
            if (currNextNum > origNextNum && numUsing != currNextNum)
            {
                numUsed = NextAvailNumber;
                IncreaseNextAvailableNumber(numUsed);
                if (UserPreference2.Instance.bShowNextAvailNumMessage)
                {
                    SharedNumVersionDiff versionDiff = VersionFactoryDomain.Instance.CreateSharedNumVersionDiff();
                    string message = string.Format(versionDiff.UpdateNumString, NumberTypeString, numUsed.ToString());
                    versionDiff.PostUpdateNumberMessage(message);
                }
            }
            else
            {
                numUsed = numUsing;
                IncreaseNextAvailableNumber(numUsing);
            }
            return numUsed;
        }

        protected SharedFormNumUtility()
        {
        }
    }
}
