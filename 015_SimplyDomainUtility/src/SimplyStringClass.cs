/*
 * Provides small value types that remember where a string lives, as a resource file plus resource
 * id, and fetch the text only when GetString is called. SimplyString and SimplyTitleString look
 * the text up through SimplyLanguage.Instance, with the title type always using the "wintitle"
 * file. SimplySQLString reads its text through DALResourceManager.GetSQLString.
 * SimplyMessageNotShow is a SimplyMessage that also carries the transaction method handed to it.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Utility
{
    ///<summary>An object of this class encapsulate the resourceFile and resourceID of a string, 
    ///and can return the actual string by called the method GetString() at the proper time</summary>
    public struct SimplyString : ISimplyString
    {
        /// <summary>
        /// A default-constructed SimplyString leaves both fields null, and GetString passes them on
        /// unchanged.
        /// </summary>
        private string m_resourceFile;
        private string m_resourceID;

        public SimplyString(string resourceFile, string resourceID)
        {
            m_resourceFile = resourceFile;
            m_resourceID = resourceID;
        }

        public string ResourceFile
        {
            get
            {
                return m_resourceFile;
            }
        }

        /// <summary>
        /// Settable while ResourceFile is not. Because this is a struct, setting it on a copy, such
        /// as one read from another property, changes only that copy.
        /// </summary>
        public string ResourceID
        {
            get
            {
                return m_resourceID;
            }
            set
            {
                m_resourceID = value;
            }
        }

        /// <summary>
        /// Nothing is stored in the struct, so each call performs a new lookup and reflects the
        /// language current at that moment.
        /// </summary>
        public string GetString()
        {
            return SimplyLanguage.Instance.GetString(m_resourceFile, m_resourceID);
        }
    };

    /// <summary>
    /// Adds one TransactionMethod to an ordinary message; the four other constructor arguments go
    /// straight to SimplyMessage.
    /// </summary>
    public class SimplyMessageNotShow : SimplyMessage
    {
        Sage.DALRONO.RALNONO.Framework.BusinessLogic.TransactionMethod m_method;

        public SimplyMessageNotShow(SimplyMessageId messageId, string message,
            string dialogCaption, int helpID, Sage.DALRONO.RALNONO.Framework.BusinessLogic.TransactionMethod method)
            : base(messageId, message, dialogCaption, helpID)
        {
            m_method = method;
        }

        /// <summary>
        /// Read-only: returns exactly the method passed to the constructor.
        /// </summary>
        public Sage.DALRONO.RALNONO.Framework.BusinessLogic.TransactionMethod UpdateNotShow
        {
            get
            {
                return m_method;
            }
        }

    }

    ///<summary>An object of this class encapsulate the resourceFile and resourceID of a title string, 
    ///and can return the actual string by called the method GetString() at the proper time</summary>
    public struct SimplyTitleString : ISimplyString
    {
        private string m_resourceID;

        public SimplyTitleString(string resourceID)
        {
            m_resourceID = resourceID;
        }

        /// <summary>
        /// Each read builds a new value with a fixed resource id, so changing ResourceID on the
        /// returned copy does not affect later reads.
        /// </summary>
        public static SimplyTitleString StandardInfo
        {
            get { return new SimplyTitleString("TITLE_STDINFO"); }
        }

        public static SimplyTitleString StandardWarning
        {
            get { return new SimplyTitleString("TITLE_STDWARNING"); }
        }

        /// <summary>
        /// Fixed, so a title string differs from another only by ResourceID.
        /// </summary>
        public string ResourceFile
        {
            get
            {
                return "wintitle";
            }
        }

        public string ResourceID
        {
            get
            {
                return m_resourceID;
            }
            set
            {
                m_resourceID = value;
            }
        }

        public string GetString()
        {
            return SimplyLanguage.Instance.GetString(ResourceFile, ResourceID);
        }
    }

    public struct SimplySQLString : ISimplyString
    {
        private string m_resourceFile;
        private string m_resourceID;

        public SimplySQLString(string resourceFile, string resourceID)
        {
            m_resourceID = resourceID;
            m_resourceFile = resourceFile;
        }

        public string ResourceFile
        {
            get
            {
                return m_resourceFile;
            }
        }

        public string ResourceID
        {
            get
            {
                return m_resourceID;
            }
            set
            {
                m_resourceID = value;
            }
        }

        /// <summary>
        /// Same deferred pattern as SimplyString, but the text comes from the data-access resource
        /// manager instead of the language service.
        /// </summary>
        public string GetString()
        {
            return
                DALResourceManager.GetSQLString(m_resourceFile, m_resourceID);
        }
    }
}
