/*
 * An English term token whose Replace adjusts the indefinite article in front of it. When the
 * token before the term is a space, the word before that space changes from "a" to "an" if the
 * term starts with a vowel. Otherwise "an" is cut back to its first letter, so "An" becomes "A".
 * Nothing changes when there is no term.
 */
using System;
using System.Windows.Forms;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;


namespace Simply.Domain.Utility
{
	public class WordTokenTermEn:WordTokenTerm
	{
		public WordTokenTermEn(ITerm iterm, string origString, string key) : base(iterm, origString, key)
		{
		}
		
		public override void Replace()
		{
			WordToken prev_word = Prev;
			
			if ((m_iterm != null) && (Prev != null) && Prev.WordType == WORD_TYPE.WORD_SPACE) {
				prev_word = Prev.Prev;
				if (prev_word != null) {
					if (prev_word.Actual.ToLower() == "a" && MiscDll.IsFirstVowel(Actual)) {
						prev_word.Actual = prev_word.Actual + "n";
					} else if (prev_word.Actual.ToLower() == "an" && !MiscDll.IsFirstVowel(Actual)) {
						prev_word.Actual = prev_word.Actual.Substring(0, 1);
					}
				}
			}
		}
	}
}
