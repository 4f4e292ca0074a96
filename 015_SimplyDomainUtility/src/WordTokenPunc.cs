/*
 * A punctuation token whose text is the single character it was given.
 */
using System.Windows.Forms;


namespace Simply.Domain.Utility
{
	public class WordTokenPunc:WordToken
	{
		public WordTokenPunc(char punc) : base(WORD_TYPE.WORD_PUNC)
		{
			m_actual_s = m_actual_s + punc;
		}
	}
}
