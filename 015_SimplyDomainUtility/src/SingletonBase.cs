/*
 * Gives each derived singleton a one-shot purge. The constructor subscribes to SimplySystem's
 * CompanyClosed event, and the handler unsubscribes itself before calling the abstract
 * PurgeSingletonOnCompanyClosed.
 */
using Sage.Simply.Common;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// Summary description for SingletonBase.
    /// </summary>
    public abstract class SingletonBase
    {
        protected abstract void PurgeSingletonOnCompanyClosed();

        protected SingletonBase()
        {
            SimplySystem.Instance.CompanyClosed += new SimplyEventHandler(OnCompanyClosed);
        }

        private void OnCompanyClosed()
        {
            SimplySystem.Instance.CompanyClosed -= new SimplyEventHandler(OnCompanyClosed);

            PurgeSingletonOnCompanyClosed();
        }
    }
}
