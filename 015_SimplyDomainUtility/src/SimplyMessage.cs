/*
 * Carries one user-facing message for an alert object to show: its id, text, optional caption,
 * help id, and notification and fatal flags. Constructors either take ready text or resolve it
 * through SimplyLanguage.Instance from a resource file and id, given directly or as an
 * ISimplyString. Those that chain to the parameterless constructor start from empty text and
 * caption, help id 0, both flags off and an Undefined id, then overwrite only what they receive.
 */
using System.Windows.Forms;
using System.Resources;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// Summary description for SimplyMessage.
    /// </summary>
    public class SimplyMessage
    {
        #region Private Members

        private SimplyMessageId m_messageId;
        private string m_message;
        /// <summary>
        /// This initialiser matters for the one constructor that does not chain to the
        /// parameterless one: it is why that constructor still leaves an empty caption rather than
        /// null.
        /// </summary>
        private string m_caption = "";
        private int m_helpID;
        private bool m_isNotification = false;
        private bool m_isFatalError = false;

        #endregion

        #region Public Properties

        /// <summary>
        /// A new SimplyString naming the resource is built on each read; the text itself is not
        /// resolved here.
        /// </summary>
        public static SimplyString InformationCaption
        {
             get{ return new SimplyString(@"WinTitle", @"TITLE_STDINFO"); }
        }

        public string Message
        {
            get { return this.m_message; }
            set { this.m_message = value; }
        }

        public string Caption
        {
            get { return this.m_caption; }
            set { this.m_caption = value; }
        }

        public int HelpId
        {
            get { return this.m_helpID; }
            set { this.m_helpID = value; }
        }

        public bool IsNotification
        {
            get { return this.m_isNotification; }
            set { this.m_isNotification = value; }
        }

        public bool IsFatalError
        {
            get { return this.m_isFatalError; }
            set { this.m_isFatalError = value; }
        }

        public SimplyMessageId MessageId
        {
            get { return m_messageId; }
            set { m_messageId = value; }
        }

        #endregion

        #region Constructors

        public SimplyMessage()
        {
            this.m_message = "";
            this.m_caption = "";
            this.m_helpID = 0;

            this.m_isNotification = false;
            this.m_isFatalError = false;
            this.m_messageId = SimplyMessageId.Undefined;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so the caption comes from its field
        /// initialiser and both flags keep their default of false.
        /// </summary>
        public SimplyMessage(SimplyMessageId messageId, string message, int helpID)
        {
            this.m_messageId = messageId;
            this.m_message = message;
            this.m_helpID = helpID;
        }

        /// <summary>
        /// The same, with the message id given as its number.
        /// </summary>
        public SimplyMessage(int messageId, string message)
            : this((SimplyMessageId)messageId, message)
        {
        }

        public SimplyMessage(SimplyMessageId messageId, string message)
            : this()
        {
            this.m_messageId = messageId;
            this.m_message = message;
        }

        /// <summary>
        /// The same, with the message id given as its number.
        /// </summary>
        public SimplyMessage(int messageId, string resourceFile, string resourceID)
            : this((SimplyMessageId)messageId, resourceFile, resourceID)
        {
        }

        /// <summary>
        /// The text is resolved once, at construction; a later language switch does not change this
        /// message.
        /// </summary>
        public SimplyMessage(SimplyMessageId messageId, string resourceFile, string resourceID)
            : this()
        {
            this.m_messageId = messageId;
            this.m_message = SimplyLanguage.Instance.GetString(resourceFile, resourceID);
        }

        /// <summary>
        /// Sets the caption through the Caption property, which stores the literal as given, unlike
        /// the ISimplyString overloads that resolve it from resources.
        /// </summary>
        public SimplyMessage(SimplyMessageId messageId, string message, string dialogCaption, int helpID)
            : this()
        {
            this.m_messageId = messageId;
            this.m_message = message;
            this.Caption = dialogCaption;
            this.m_helpID = helpID;
        }

        public SimplyMessage(SimplyMessageId messageId, ISimplyString message)
            : this()
        {
            this.m_messageId = messageId;
            this.m_message = SimplyLanguage.Instance.GetString(message.ResourceFile, message.ResourceID);
        }

        /// <summary>
        /// Chains to the (id, ISimplyString, helpID) constructor for the id, text and help id, then
        /// resolves the caption from its own resource.
        /// </summary>
        public SimplyMessage(SimplyMessageId messageId, ISimplyString message, ISimplyString caption, int helpID)
            :  this(messageId, message, helpID)
        {
            this.m_messageId = messageId;
            this.m_caption = SimplyLanguage.Instance.GetString(caption.ResourceFile, caption.ResourceID);
        }

        public SimplyMessage(SimplyMessageId messageId, ISimplyString message, int helpID)
            : this()
        {
            this.m_messageId = messageId;
            this.m_message = SimplyLanguage.Instance.GetString(message.ResourceFile, message.ResourceID);
            this.m_helpID = helpID;
        }

        public SimplyMessage(SimplyMessageId messageId, ISimplyString message, ISimplyString caption)
            :this()
        {
            this.m_messageId = messageId;
            this.m_message = SimplyLanguage.Instance.GetString(message.ResourceFile, message.ResourceID);
            this.m_caption = SimplyLanguage.Instance.GetString(caption.ResourceFile, caption.ResourceID);
        }

        /// <summary>
        /// Combines literal message text with a caption resolved from resources.
        /// </summary>
        public SimplyMessage(SimplyMessageId messageId, string message, ISimplyString caption)
            :this()
        {
            this.m_messageId = messageId;
            this.m_message = message;
            this.m_caption = SimplyLanguage.Instance.GetString(caption.ResourceFile, caption.ResourceID);
        }

        #endregion
    }
}
