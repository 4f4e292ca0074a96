/*
 * A space token that stores only a count. It builds its text of that many spaces the first time
 * Actual is read while the text is still empty. Assigning to Actual has no effect.
 */
using System;
using System.Windows.Forms;


namespace Simply.Domain.Utility
{
	public class WordTokenSpace:WordToken
	{
        private int m_numspaces;
        public WordTokenSpace(int numspaces) : base(WORD_TYPE.WORD_SPACE)
        {
            m_numspaces = numspaces;
        }

		public override string Actual
		{
			set
			{
			}
            get
            {
                if (m_actual_s.CompareTo("") == 0)
                {
                    for (int pos = 0; pos < m_numspaces; pos++)
                        m_actual_s += " ";
                }
                return m_actual_s;
            }
		}
	}
}
