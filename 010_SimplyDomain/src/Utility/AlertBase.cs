using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// Common base of the alert handlers: keeps the silent and cache settings, the cached
    /// messages and the not-show-again updates, and ties the cache to the transaction events.
    /// Each subclass decides how an alert is shown.
    /// </summary>
    public abstract class AlertBase : IAlert
    {
        private bool m_silent;
        private bool m_cacheMessage;
        private ArrayList m_messageCache = new ArrayList();
        private List<TransactionMethod> m_notShowCache = new List<TransactionMethod>();
        private AlertResult m_lastResult = AlertResult.NOTHING;

        protected AlertBase()
        {
        }

        public virtual bool Silent
        {
            get { return m_silent; }
            set { m_silent = value; }
        }

        public virtual bool CacheMessage
        {
            get { return m_cacheMessage; }
            set { m_cacheMessage = value; }
        }

        public virtual ArrayList MesssageCache
        {
            get { return m_messageCache; }
        }

        public virtual List<TransactionMethod> NotShowCache
        {
            get { return m_notShowCache; }
        }

        /// <summary>
        /// The button chosen on the last alert shown.
        /// </summary>
        public virtual AlertResult LastResult
        {
            get { return m_lastResult; }
            set { m_lastResult = value; }
        }

        public abstract void StopAlert(SimplyMessage message);
        public abstract void InfoAlert(SimplyMessage message);
        public abstract bool StopAlertNotShow(SimplyMessage message);
        public abstract void AdviceAlert(SimplyMessage message);
        public abstract AlertResult WarnAlert(SimplyMessage message);
        public abstract AlertResult AskAlert(SimplyMessage message);
        public abstract AlertResult AskAlertAdvice(SimplyMessage message);
        public abstract AlertResult YNCAlert(SimplyMessage message);
        public abstract AlertResult AskSaveAlert();
        public abstract int CustomAlert(SimplyCustomMessage message);
        public abstract AlertResult YesAllNoAlert(SimplyMessage message);
        public abstract AlertResult IgnoreRetryAlert(SimplyMessage message);
        public abstract AlertResult RetryCancelAlert(SimplyMessage message);
        public abstract AlertResult ContinueAlert(SimplyMessage message);
        public abstract AlertResult BackupAlert(SimplyMessage message);
        public abstract AlertResult SetReadyAlert(SimplyMessage message);
        public abstract AlertResult TestPrintAlert(SimplyMessage message);
        public abstract void StopAlertWithLink(SimplyMessage message, SimplyMessage hyperLink, bool isBusinessService);

        /// <summary>
        /// A transaction starts with empty caches.
        /// </summary>
        public virtual void TransactionStartedHandler()
        {
            m_messageCache.Clear();
        }

        /// <summary>
        /// Messages cached while the transaction ran are shown once it is committed.
        /// </summary>
        public virtual void TransactionCommittedHandler()
        {
            if (m_cacheMessage)
            {
                PlaybackMessages(true);
            }
        }

        /// <summary>
        /// Nothing the rolled-back transaction cached is shown or written.
        /// </summary>
        public virtual void TransactionRolledbackHandler()
        {
            m_messageCache.Clear();
            m_notShowCache.Clear();
        }

        /// <summary>
        /// Shows the cached messages as stop alerts, in the order they came, notifications only
        /// when playNotification is set, and empties the cache.
        /// </summary>
        public virtual void PlaybackMessages(bool playNotification)
        {
            ArrayList messages = new ArrayList(m_messageCache);
            m_messageCache.Clear();
            foreach (SimplyMessage message in messages)
            {
                if (message.IsNotification && !playNotification)
                {
                    continue;
                }
                StopAlert(message);
            }
        }
    }
}
