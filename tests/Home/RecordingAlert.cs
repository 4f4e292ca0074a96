using System.Collections.Generic;
using Simply.Domain.Utility;

namespace Accounting.Tests.Home
{
    /// <summary>Records the message ids of stop alerts (and the texts of plain stop alerts); answers nothing else.</summary>
    internal sealed class RecordingAlert : AlertBase
    {
        public readonly List<SimplyMessageId> Stops = new List<SimplyMessageId>();
        public readonly List<string> Texts = new List<string>();
        public override void StopAlert(SimplyMessage message) { Stops.Add(message.MessageId); Texts.Add(message.Message); }
        public override void InfoAlert(SimplyMessage message) { }
        public override bool StopAlertNotShow(SimplyMessage message) { Stops.Add(message.MessageId); return false; }
        public override void AdviceAlert(SimplyMessage message) { }
        public override AlertResult WarnAlert(SimplyMessage message) { return AlertResult.OK; }
        public override AlertResult AskAlert(SimplyMessage message) { return AlertResult.NOTHING; }
        public override AlertResult AskAlertAdvice(SimplyMessage message) { return AlertResult.NOTHING; }
        public override AlertResult YNCAlert(SimplyMessage message) { return AlertResult.CANCEL; }
        public override AlertResult AskSaveAlert() { return AlertResult.CANCEL; }
        public override int CustomAlert(SimplyCustomMessage message) { return 0; }
        public override AlertResult YesAllNoAlert(SimplyMessage message) { return AlertResult.NOTHING; }
        public override AlertResult IgnoreRetryAlert(SimplyMessage message) { return AlertResult.IGNORE; }
        public override AlertResult RetryCancelAlert(SimplyMessage message) { return AlertResult.CANCEL; }
        public override AlertResult ContinueAlert(SimplyMessage message) { return AlertResult.CANCEL; }
        public override AlertResult BackupAlert(SimplyMessage message) { return AlertResult.CANCEL; }
        public override AlertResult SetReadyAlert(SimplyMessage message) { return AlertResult.CANCEL; }
        public override AlertResult TestPrintAlert(SimplyMessage message) { return AlertResult.CANCEL; }
        public override void StopAlertWithLink(SimplyMessage message, SimplyMessage hyperLink, bool isBusinessService) { Stops.Add(message.MessageId); }

        /// <summary>
        /// Puts back the alert a test found, none included, so no later test (an SDK open keeps the
        /// alert it finds) gets this one; the setter takes no null, so the field is put back.
        /// </summary>
        public static void PutBack(IAlert before)
        {
            typeof(SimplySystem).GetField("m_alertInstance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(SimplySystem.Instance, before);
        }
    }
}
