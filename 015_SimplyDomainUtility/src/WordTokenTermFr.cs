/*
 * A French term token that makes the words around a replaced term agree with it. The constructor
 * decides between singular and plural by comparing the term's key with the key it was found under.
 * Replace always adjusts a preceding de/d' and the article and adjectives in front of the term.
 * Only when the term's current gender differs from its default does it also change adjectives
 * after the term, after a following preposition and noun, or after a verb. FixupUnchangedString
 * redoes elision around the term to fit its current first letter. All edits work in place on the
 * token chain through Prev, Next, Actual and WordType, using the gender and number pairs from
 * GetTenseGender.
 */
using System;
using System.Windows.Forms;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;


namespace Simply.Domain.Utility
{
	public class WordTokenTermFr:WordTokenTerm
	{
		/// <summary>
		/// Singular or plural; set once in the constructor and passed to GetTenseGender and to the
		/// lookup for unknown adjectives.
		/// </summary>
		protected WORD_TENSE m_tense;
		
		/// <summary>
		/// A case-insensitive match between the term's own key and key means singular; anything
		/// else means plural. The constructor reads iterm.Key, so iterm must not be null here, even
		/// though later methods still check m_iterm.
		/// </summary>
		public WordTokenTermFr(ITerm iterm, string origString, string key) : base(iterm, origString, key)
		{
			if (iterm.Key.ToLower().CompareTo(key.ToLower()) == 0)
				m_tense = WORD_TENSE.WORD_TENSE_SINGULAR;
			else
				m_tense = WORD_TENSE.WORD_TENSE_PLURAL;
		}

		/// <summary>
		/// True only when there is a term whose current gender differs from its default. Replace
		/// uses this to decide whether the following adjectives change.
		/// </summary>
		public override bool GenderChanged
		{
			get
			{
                if ((m_iterm != null) && (m_iterm.CurrGender != m_iterm.DefaultGender))
				{
					return true;
				}
				return false;
			}
		}
		
		/// <summary>
		/// The two cases exclude each other. If the term does not start with a vowel and the token
		/// before it is an elided word of two or more characters ending in an apostrophe, that word
		/// is expanded. Otherwise, if a space comes before the term, the word before the space is
		/// contracted or changed back to fit the term's first letter.
		/// </summary>
		public override void FixupUnchangedString()
		{
			WordToken prev_word;
			string sval;
			WordToken word;
            string aux;
            bool remove_word;
			
			if (!MiscDll.IsFirstVowel(Actual) && Prev != null && Prev.Actual.Length > 1 && Prev.Actual[Prev.Actual.Length-1] == '\'') {
				prev_word = Prev;
				sval = prev_word.Actual.ToLower();
				// An elided article becomes "la " for feminine singular, "le " for masculine singular
				// and "les " for plural. "de l'" and "au l'" keep their preposition, giving "du " and
				// "au " for masculine singular. Any other word starting with "l" is kept as it is
				// unless feminine singular.
				if (sval.CompareTo("de l'") == 0 || sval.CompareTo("au l'") == 0) {
					// For example, "De l'" before a feminine singular term gives sval "de la ",
					// and the capital check then makes it "De la ".
					if (GetTenseGender(m_iterm.CurrGender) == WORD_TENSE_GENDER.FEM_SING) {
						sval = (sval[0] == 'd') ? "de la " : "à la ";
					} else if (GetTenseGender(m_iterm.CurrGender) == WORD_TENSE_GENDER.MASC_PLUR) {
						sval = (sval[0] == 'd') ? "des " : "aux ";
					} else {
						switch(sval) {
							case "de l'":
								sval = "du ";
								break;
								
							case "au l'":
								sval = "au ";
								break;
						}
					}
				} else if (sval[0] == 'l') {
					// For example, "L'" before a masculine singular term becomes "le ", and after
					// the capital check it is "Le ".
					if (GetTenseGender(m_iterm.CurrGender) == WORD_TENSE_GENDER.FEM_SING) {
						sval = "la ";
					} else if (sval.CompareTo("l'") == 0) {
						sval = (GetTenseGender(m_iterm.CurrGender) == WORD_TENSE_GENDER.MASC_PLUR) ? "les " : "le ";
					}
				} else if (sval[0] == 'd') {
					sval = "de ";
				}
				// A capital on the old first letter is put back on the new text through
				// MakeFirstUpper.
				if (Char.IsUpper(prev_word.Actual[0])) {
					sval = MiscDll.MakeFirstUpper(sval);
				}
				prev_word.Actual = sval;
			} else if (Prev != null && Prev.WordType == WORD_TYPE.WORD_SPACE) {
                // Needs a word token before the space. Word.Actual[0] also needs that
                // word to be non-empty.
                word = Prev.Prev;
				
				if (word != null) {
					aux = word.Actual.ToLower();
					// Before a vowel, de, le, la, du and au contract and lose their following
					// space, while ce and nouveau take their forms used before a vowel and keep
					// the space. For example, "Le", a space and a vowel-initial term give "L'"
					// linked straight to the term.
					if (MiscDll.IsFirstVowel(Actual)) {
                        remove_word = true;
                        if (aux.CompareTo("de") == 0) {
                            aux = "d'";
                        } else if (aux.CompareTo("le") == 0) {
                            aux = "l'";
                        } else if (aux.CompareTo("la") == 0) {
                            aux = "l'";
                        } else if (aux.CompareTo("du") == 0) {
                            aux = "de l'";
                        } else if (aux.CompareTo("au") == 0) {
                            aux = "à l'";
                        } else if (aux.CompareTo("ce") == 0) {
                            aux = "cet";
                            remove_word = false;
                        } else if (aux.CompareTo("nouveau") == 0) {
                            aux = "nouvel";
                            remove_word = false;
                        } else {
                            // Any other word keeps its spelling but is written back in lower case,
                            // with only its first capital restored.
                            remove_word = false;
                        }
                        
						if (Char.IsUpper(word.Actual[0])) {
							aux = MiscDll.MakeFirstUpper(aux);
						}
						word.Actual = aux;
						// Pointing the word's Next at this term takes the space token out of the
						// forward chain.
						if (remove_word) {
							word.Next = this;
						}
					} else {
						// Before a consonant, only cet and nouvel are changed back; elided forms
						// joined to the term are handled by the first branch.
						if (aux.CompareTo("cet") == 0) {
							aux = "ce ";
						} else if (aux.CompareTo("nouvel") == 0) {
							aux = "nouveau ";
						}
						if (Char.IsUpper(word.Actual[0])) {
							aux = MiscDll.MakeFirstUpper(aux);
						}
						word.Actual = aux;
					}
				}
			}
		}
		
		
		
		/// <summary>
		/// ChangePrecedingPrep runs before the article scan, so that scan walks back over the chain
		/// as it has already been relinked. The last three passes run only when GenderChanged is
		/// true.
		/// </summary>
		public override void Replace()
		{
			ChangePrecedingPrep();
			ChangePrecedingAdjsArticles();
			if (GenderChanged) {
				ChangeSucceedingAdjs();
				ChangeTagPrepTagAdj();
                ChangeEtreVerbAdjs();
			}
		}

        /// <summary>
        /// Changes the adjective in the pattern term, preposition, noun, adjective. The walk back
        /// stops at the first space or at a preposition other than de. Meeting de, "de " or d'
        /// first means the term follows de, and the method then leaves everything unchanged.
        /// </summary>
        private void ChangeTagPrepTagAdj()
        {
            WordToken curr_word;

            for (curr_word = Prev; curr_word != null; curr_word = curr_word.Prev)
            {
                if (curr_word.WordType == WORD_TYPE.WORD_PREP)
                {
                    if (curr_word.Actual.CompareTo("de") != 0 && curr_word.Actual.CompareTo("de ") != 0 &&
                        curr_word.Actual.CompareTo("d'") != 0)
                    {
                        break;
                    }
                    return;
                }
                if (curr_word.WordType == WORD_TYPE.WORD_SPACE)
                {
                    break;
                }
            }
            curr_word = Next;
            if (curr_word == null)
            {
                return;
            }
            // At most one space token is skipped between steps; any other token in between ends
            // the search.
            if (curr_word.WordType == WORD_TYPE.WORD_SPACE) curr_word = curr_word.Next;
            if (curr_word == null)
            {
                return;
            }

            if (curr_word.WordType == WORD_TYPE.WORD_PREP)
            {
                curr_word = curr_word.Next;
                if (curr_word == null)
                {
                    return;
                }
                if (curr_word.WordType == WORD_TYPE.WORD_SPACE) curr_word = curr_word.Next;
                if (curr_word == null)
                {
                    return;
                }

                if (curr_word.WordType == WORD_TYPE.WORD_NOUN)
                {
                    curr_word = curr_word.Next;
                    if (curr_word == null)
                    {
                        return;
                    }
                    if (curr_word.WordType == WORD_TYPE.WORD_SPACE) curr_word = curr_word.Next;
                    if (curr_word == null)
                    {
                        return;
                    }

                    if (curr_word.WordType == WORD_TYPE.WORD_ADJECTIVE)
                    {
                        // GetNewAdjective converts the adjective from the default gender-number
                        // pair to the current one, and is told whether the next word starts with a
                        // vowel.
                        curr_word.Actual = WordTypeLookupFr.GetNewAdjective(curr_word.Actual, GetTenseGender(m_iterm.DefaultGender), GetTenseGender(m_iterm.CurrGender), curr_word.NextWordStartsWithVowel());
                    }
                    else if (curr_word.WordType == WordToken.WORD_TYPE.WORD_UNKNOWN)
                    {
                        // An unknown word becomes an adjective only when ChangeUnknownAdjective
                        // returns non-empty text; otherwise it stays as it was.
                        string retval = WordTypeLookupFr.ChangeUnknownAdjective(curr_word.Actual, (WordToken.WORD_GENDER)(m_iterm.CurrGender), m_tense, curr_word.NextWordStartsWithVowel());
                        if (retval.CompareTo("") != 0)
                        {
                            curr_word.WordType = WORD_TYPE.WORD_ADJECTIVE;
                            curr_word.Actual = retval;
                        }
                    }
                }
            }
        }

		/// <summary>
		/// For singular, gender 0 maps to MASC_SING and any other value to FEM_SING. For plural,
		/// the result is MASC_PLUR for every gender value.
		/// </summary>
		private WORD_TENSE_GENDER GetTenseGender(int Gender)
		{
            if (m_tense == WordToken.WORD_TENSE.WORD_TENSE_SINGULAR)
            {
                if (Gender == 0)
                {
                    return WORD_TENSE_GENDER.MASC_SING;
                }
                return WORD_TENSE_GENDER.FEM_SING;
            }
            else
            {
                if (Gender == 0)
                {
                    return WORD_TENSE_GENDER.MASC_PLUR;
                }
                return WORD_TENSE_GENDER.MASC_PLUR;
            }
		}

		/// <summary>
		/// Uses the same backward check for de as ChangeTagPrepTagAdj. It then walks forward from
		/// the term, changing each adjective and trying each unknown word, passing over substrings,
		/// adverbs and spaces; any other token type ends the walk.
		/// </summary>
		private void ChangeSucceedingAdjs()
		{
			WordToken curr_word;
            string retval;
			
			for (curr_word = Prev; curr_word != null; curr_word = curr_word.Prev) {
				if (curr_word.WordType == WORD_TYPE.WORD_PREP) {
					if (curr_word.Actual.CompareTo("de") != 0 && curr_word.Actual.CompareTo("de ") != 0 && curr_word.Actual.CompareTo("d'") != 0) {
						break;
					} else {
						return;
					}
				} else if (curr_word.WordType == WORD_TYPE.WORD_SPACE) {
					break;
				}
			}
			
			for (curr_word = Next; curr_word != null; curr_word = curr_word.Next) {
				if (curr_word.WordType == WORD_TYPE.WORD_ADJECTIVE) {
					curr_word.Actual = WordTypeLookupFr.GetNewAdjective(curr_word.Actual, GetTenseGender(m_iterm.DefaultGender), GetTenseGender(m_iterm.CurrGender), curr_word.NextWordStartsWithVowel());
				} else if (curr_word.WordType == WordToken.WORD_TYPE.WORD_UNKNOWN) {
                    // Unknown words never end the walk, whether or not they turn out to be
                    // adjectives.
                    retval = WordTypeLookupFr.ChangeUnknownAdjective(curr_word.Actual, (WordToken.WORD_GENDER)(m_iterm.CurrGender), m_tense, curr_word.NextWordStartsWithVowel());
                    if (retval.CompareTo("") != 0)
                    {
                        curr_word.WordType = WORD_TYPE.WORD_ADJECTIVE;
                        curr_word.Actual = retval;
                    }
				}
				else if (curr_word.WordType != WordToken.WORD_TYPE.WORD_SUBSTRING && curr_word.WordType != WordToken.WORD_TYPE.WORD_ADVERB && curr_word.WordType != WordToken.WORD_TYPE.WORD_SPACE)
				{
					break;
				}
			}
		}

        /// <summary>
        /// Handles adjectives after a verb, as in term, verb, adjective. The method does nothing
        /// when a preposition comes before the term with only spaces and articles between them.
        /// Going forward, it skips the term's own substrings, adjectives and spaces. It may then
        /// skip a group of prepositions, nouns, adjectives and spaces, and next it must meet a verb
        /// or negative adverb. Punctuation or the end of the chain stops it at either point.
        /// </summary>
        private void ChangeEtreVerbAdjs()
        {
            WordToken curr_word;

            for (curr_word = Prev; curr_word != null; curr_word = curr_word.Prev)
            {
                if (curr_word.WordType == WORD_TYPE.WORD_PREP)
                {
                    return;
                }
                if (curr_word.WordType != WordToken.WORD_TYPE.WORD_SPACE && curr_word.WordType != WordToken.WORD_TYPE.WORD_ARTICLE)
                {
                    // Any token other than a space or article ends the backward check without
                    // stopping the method.
                    break;
                }
            }

            for (curr_word = Next; curr_word != null; curr_word = curr_word.Next)
            {
                if (curr_word.WordType != WordToken.WORD_TYPE.WORD_SUBSTRING &&
                    curr_word.WordType != WordToken.WORD_TYPE.WORD_ADJECTIVE &&
                    curr_word.WordType != WordToken.WORD_TYPE.WORD_SPACE)
                {
                    break;
                }
            }

            if (curr_word == null)
                return;

            if (curr_word.WordType == WordToken.WORD_TYPE.WORD_PUNC)
                return;

            if (curr_word.WordType == WORD_TYPE.WORD_PREP)
            {
                for (curr_word = curr_word.Next; curr_word != null; curr_word = curr_word.Next)
                {
                    if (curr_word.WordType != WordToken.WORD_TYPE.WORD_PREP &&
                        curr_word.WordType != WordToken.WORD_TYPE.WORD_NOUN &&
                        curr_word.WordType != WordToken.WORD_TYPE.WORD_ADJECTIVE &&
                        curr_word.WordType != WordToken.WORD_TYPE.WORD_SPACE)
                    {
                        break;
                    }
                }
            }

            if (curr_word == null)
                return;

            if (curr_word.WordType == WordToken.WORD_TYPE.WORD_PUNC)
                return;

            if (curr_word.WordType == WORD_TYPE.WORD_NEG_ADV || curr_word.WordType == WORD_TYPE.WORD_VERB)
            {
                // After the verb or negative adverb, adjectives are changed and unknown words are
                // tried. The walk passes verbs, adverbs, spaces and conjunctions, so verb,
                // conjunction, adjective is also covered; any other type stops it.
                for (curr_word = curr_word.Next; curr_word != null; curr_word = curr_word.Next)
                {
                    if (curr_word.WordType == WordToken.WORD_TYPE.WORD_ADJECTIVE)
                    {
                        curr_word.Actual = WordTypeLookupFr.GetNewAdjective(curr_word.Actual, GetTenseGender(m_iterm.DefaultGender), GetTenseGender(m_iterm.CurrGender), curr_word.NextWordStartsWithVowel());
                    }
                    else if (curr_word.WordType == WordToken.WORD_TYPE.WORD_UNKNOWN)
                    {
                        string retval = WordTypeLookupFr.ChangeUnknownAdjective(curr_word.Actual, (WordToken.WORD_GENDER)(m_iterm.CurrGender), m_tense, curr_word.NextWordStartsWithVowel());
                        if (retval.CompareTo("") != 0)
                        {
                            curr_word.WordType = WORD_TYPE.WORD_ADJECTIVE;
                            curr_word.Actual = retval;
                        }
                    }
                    else if (curr_word.WordType != WordToken.WORD_TYPE.WORD_VERB &&
                             curr_word.WordType != WordToken.WORD_TYPE.WORD_ADVERB &&
                             curr_word.WordType != WordToken.WORD_TYPE.WORD_SPACE &&
                             curr_word.WordType != WordToken.WORD_TYPE.WORD_CONJ)
                    {
                        break;
                    }
                }
            }
        }
		
		/// <summary>
		/// Walks back over unknown words, adjectives and spaces looking for an article; any other
		/// token type stops the walk. From the article, or from the token that stopped the walk, it
		/// then walks forward to this term, changing adjectives and trying unknown words. If the
		/// walk reaches the start of the chain without an article, curr_word is null and nothing
		/// changes.
		/// </summary>
		private void ChangePrecedingAdjsArticles()
		{
			WordToken curr_word = this;
			bool foundArticle = false;
			
			while (curr_word != null) {
				curr_word = curr_word.Prev;
				if (curr_word != null) {
					if (curr_word.WordType == WORD_TYPE.WORD_ARTICLE) {
						foundArticle = true;
						break;
					} else if (curr_word.WordType != WordToken.WORD_TYPE.WORD_UNKNOWN && curr_word.WordType != WordToken.WORD_TYPE.WORD_ADJECTIVE && curr_word.WordType != WordToken.WORD_TYPE.WORD_SPACE) {
						break;
					}
				}
			}
			
			if (foundArticle) {
                bool deleteSpace = false;
				// The lookup sets deleteSpace when the new article is elided. The token after the
				// article, the space, is then unlinked.
				curr_word.Actual = WordTypeLookupFr.GetNewArticle(curr_word.Actual, GetTenseGender(m_iterm.DefaultGender), GetTenseGender(m_iterm.CurrGender), curr_word.NextWordStartsWithVowel(), ref deleteSpace);
				if (deleteSpace) {
					curr_word.Next = curr_word.Next.Next;
				}
			}
			
			// This walk ends when it reaches this term; the term's own text is not touched.
			while (curr_word != null && (curr_word != this)) {
				if (curr_word.WordType == WORD_TYPE.WORD_ADJECTIVE) {
					curr_word.Actual = WordTypeLookupFr.GetNewAdjective(curr_word.Actual, GetTenseGender(m_iterm.DefaultGender), GetTenseGender(m_iterm.CurrGender), curr_word.NextWordStartsWithVowel());
				} else if (curr_word.WordType == WordToken.WORD_TYPE.WORD_UNKNOWN) {
                    string retval = WordTypeLookupFr.ChangeUnknownAdjective(curr_word.Actual, (WordToken.WORD_GENDER)(m_iterm.CurrGender), m_tense, curr_word.NextWordStartsWithVowel());
                    if (retval.CompareTo("") != 0)
                    {
                        curr_word.WordType = WORD_TYPE.WORD_ADJECTIVE;
                        curr_word.Actual = retval;
                    }
				}
				curr_word = curr_word.Next;
			}
		}
		
		/// <summary>
		/// Looks at the token before the term, skipping one space. It acts only on prepositions
		/// whose first two letters are de or d' in any case. Before a vowel, "de" or "De" becomes
		/// "d'" or "D'" and is linked directly to the term in both directions, which drops the
		/// space. Before a consonant, "d'" or "D'" becomes "de " or "De ", with the space inside
		/// the text. For example, "de", a space and "adresse" become "d'adresse". Other case mixes,
		/// such as "DE", pass the check but match no branch.
		/// </summary>
		private void ChangePrecedingPrep()
		{
			WordToken prev_word = Prev;
			
			if ((m_iterm != null) && (Prev != null)) {
				if (Prev.WordType == WordToken.WORD_TYPE.WORD_SPACE) {
					prev_word = Prev.Prev;
				}
				if (prev_word != null) {
                    string prefix;
					// A one-letter word is compared on that letter alone, and Substring needs the
					// previous word to have at least one character.
					if (prev_word.Actual.Length > 1) {
						prefix = prev_word.Actual.Substring(0, 2);
					} else {
						prefix = prev_word.Actual.Substring(0, 1);
					}
					string substring = prefix.ToLower();
					if (prev_word.WordType == WordToken.WORD_TYPE.WORD_PREP) {
						if (substring.CompareTo("de") == 0 || substring.CompareTo("d'") == 0) {
                            bool startsWithVowel = MiscDll.IsFirstVowel(Actual);
							if (startsWithVowel && (prefix.CompareTo("de") == 0)) {
								prev_word.Actual = "d'";
								prev_word.Next = this;
								Prev = prev_word;
							} else if (startsWithVowel && (prefix.CompareTo("De") == 0)) {
								prev_word.Actual = "D'";
								prev_word.Next = this;
								Prev = prev_word;
							} else if (!startsWithVowel && (prefix.CompareTo("d'") == 0)) {
								prev_word.Actual = "de ";
							} else if (!startsWithVowel && (prefix.CompareTo("D'") == 0)) {
								prev_word.Actual = "De ";
							}
						}
					}
				}
			}
		}
	}
}
