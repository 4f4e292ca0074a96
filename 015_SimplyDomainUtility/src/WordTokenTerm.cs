/*
 * Abstract word token whose Actual text is resolved on first read through ITerm.GetReplacement for
 * its key. When the replacement just echoes the key back, the original string is kept instead.
 * Until then the token carries the WORD_UNKNOWN type it was given in the constructor.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Utility
{
    public abstract class WordTokenTerm : WordToken
    {
        protected string m_key;
        protected ITerm m_iterm;
        protected string m_origString;
        public WordTokenTerm(ITerm iterm, string origString, string key)
            : base 
            (
            WORD_TYPE.WORD_UNKNOWN
            )
        {
            m_iterm = iterm;
            m_origString = origString;
            m_key = key;
        }

        public override string Actual
        {
            get
            {
                // The lookup runs only while the cached text is still empty, so a value set
                // earlier is returned as is. Example: key "K", original "k"; if
                // GetReplacement("K") returns "K", Actual becomes "k".
                if (m_actual_s == "")
                {
                    m_actual_s = m_iterm.GetReplacement(m_key);
                    if (m_actual_s == m_key)
                    {
                        m_actual_s = m_origString;
                    }
                }
                return m_actual_s;
            }
            set
            {
                m_actual_s = value;
            }
        }

        /// <summary>
        /// Overridden to do nothing.
        /// </summary>
        public override void SetInitialWordType()
        {
        }
    }
}
