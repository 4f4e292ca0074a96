/*
 * A token of unknown word type that holds the given text as it is.
 */
using System.Windows.Forms;


namespace Simply.Domain.Utility
{
	public class WordTokenSimple:WordToken
	{
		public WordTokenSimple(string word) : base(WORD_TYPE.WORD_UNKNOWN)
		{
			m_actual_s = word;
		}
	}
}
