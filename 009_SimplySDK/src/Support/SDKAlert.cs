/*
 * A UI-less alert handler in which every alert method throws instead of showing anything. Alerts
 * that only report (stop, info, advice and their variants) raise SimplyErrorMessageException with
 * the message text, the alert name and the message ID, so the calling operation fails with that
 * detail. Alerts that would need an answer raise AlertNotImplementedException with the text and
 * the alert name, so none of them ever returns a result. The state properties are sealed
 * pass-throughs to AlertBase.
 */
namespace SimplySDK.Support
{
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Simply.Domain.Utility;
    using System.Collections;
    using System.Collections.Generic;

    public class SDKAlert : AlertBase
    {
        public SDKAlert()
            : base()
        { }

        /// <summary>
        /// Sealed so that subclasses cannot change how Silent is stored; the value is held in the
        /// base.
        /// </summary>
        public sealed override bool Silent
        {
            get 
            { 
                return base.Silent; 
            }
            set 
            { 
                base.Silent = value; 
            }
        }

        public sealed override bool CacheMessage
        {
            get 
            { 
                return base.CacheMessage; 
            }
            set
            {
                base.CacheMessage = value;
            }
        }

        /// <summary>
        /// A read-only pass-through to the base message cache.
        /// </summary>
        public sealed override ArrayList MesssageCache
        {
            get 
            { 
                return base.MesssageCache; 
            }
        }

        public sealed override List<TransactionMethod> NotShowCache
        {
            get 
            { 
                return base.NotShowCache; 
            }
        }

        public sealed override AlertResult LastResult
        {
            get 
            { 
                return base.LastResult; 
            }
            set 
            { 
                base.LastResult = value; 
            }
        }

        public override void StopAlert(SimplyMessage message)
        {
            // Since there is no UI we have to throw an exception on behalf of the dll being called and cause the operation to fail.
            throw new SimplyErrorMessageException(message.Message, "StopAlert", message.MessageId);
        }

        public override void InfoAlert(SimplyMessage message)
        {
            //Since there is no UI we have to throw an exception instead of displaying an alert
            throw new SimplyErrorMessageException(message.Message, "InfoAlert", message.MessageId);
        }

        /// <summary>
        /// The hyperlink and the business-service flag are ignored; only the main message is
        /// carried in the exception.
        /// </summary>
        public override void StopAlertWithLink(SimplyMessage message, SimplyMessage hyperLink, bool isBusinessService)
        {
            throw new SimplyErrorMessageException(message.Message, "StopAlertWithLink", message.MessageId);
        }

        /// <summary>
        /// Declared to return a bool but it throws, so callers never receive a value.
        /// </summary>
        public override bool StopAlertNotShow(SimplyMessage message)
        {
            throw new SimplyErrorMessageException(message.Message, "StopAlertNotShow", message.MessageId);
        }

        public override void AdviceAlert(SimplyMessage message)
        {
            //Since there is no UI we have to throw an exception instead of displaying an alert
            throw new SimplyErrorMessageException(message.Message, "AdviceAlert", message.MessageId);
        }

        /// <summary>
        /// Question alerts like this one have no default answer here, and the exception carries
        /// only the text and the alert name, not the message ID.
        /// </summary>
        public override AlertResult WarnAlert(SimplyMessage message)
        {
            throw new AlertNotImplementedException(message.Message, "WarnAlert");
        }

        public override AlertResult AskAlert(SimplyMessage message)
        {
            throw new AlertNotImplementedException(message.Message, "AskAlert");
        }

        public override AlertResult AskAlertAdvice(SimplyMessage message)
        {
            throw new AlertNotImplementedException(message.Message, "AskAlertAdvice");
        }

        public override AlertResult YNCAlert(SimplyMessage message)
        {
            throw new AlertNotImplementedException(message.Message, "YNCAlert");
        }

        public override AlertResult AskSaveAlert()
        {
            // There is no message to pass, so the exception text is empty.
            throw new AlertNotImplementedException("", "AskSaveAlert");
        }

        public override int CustomAlert(SimplyCustomMessage message)
        {
            // The int choice is never produced, because the exception is thrown before any choice
            // is made.
            throw new AlertNotImplementedException(message.Message, "CustomAlert");
        }

        public override AlertResult YesAllNoAlert(SimplyMessage message)
        {
            throw new AlertNotImplementedException(message.Message, "YesAllNoAlert");
        }

        public override AlertResult IgnoreRetryAlert(SimplyMessage message)
        {
            throw new AlertNotImplementedException(message.Message, "IgnoreRetryAlert");
        }

        public override AlertResult RetryCancelAlert(SimplyMessage message)
        {
            throw new AlertNotImplementedException(message.Message, "RetryCancelAlert");
        }

        public override AlertResult ContinueAlert(SimplyMessage message)
        {
            throw new AlertNotImplementedException(message.Message, "ContinueAlert");
        }

        public override AlertResult BackupAlert(SimplyMessage message)
        {
            throw new AlertNotImplementedException(message.Message, "BackupAlert");
        }

        // Since we don't have a UI, we can't show a printReadyForm
        public override AlertResult SetReadyAlert(SimplyMessage message)
        {
            // Print-ready prompts need a form, so the call fails with
            // AlertNotImplementedException.
            throw new AlertNotImplementedException(message.Message, "SetReadyAlert");
        }

        // Since we don't have a UI, we can't show a printReadyForm
        public override AlertResult TestPrintAlert(SimplyMessage message)
        {
            // Test-print prompts fail the same way as SetReadyAlert.
            throw new AlertNotImplementedException(message.Message, "TestPrintAlert");
        }                
    }
}
