using System;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Simply.ResourcePool;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// READ ME: This file implements a basic 'grammar engine'. This could be extended to
    /// do more complex grammar, but for now we only want very simple and very professional parsing.
    /// 
    /// This grammar parser basically tokenizes a string, given tokens of many categories and types.
    /// Then, it imposes a basic heuristic for which will permit us to parse a limited number of
    /// grammatical situations.
    /// </summary>

    /// <summary>
    /// Defines a token using rules that filter differently depending on language.
    /// This allows a basic grammar engine to be implemented.
    /// </summary>
	public abstract class WordToken
	{
        /// <summary>
        /// Neighbouring tokens in the token list.
        /// </summary>
		private WordToken m_prev;
		private WordToken m_next;

        /// <summary>
        /// This enum types some of a token's grammar
        /// </summary>
        public enum WORD_TENSE
        {
            WORD_TENSE_SINGULAR = 0,
            WORD_TENSE_PLURAL
        }

        /// <summary>
        /// This enum types some of a token's grammar
        /// </summary>
        public enum WORD_GENDER
        {
            WORD_GENDER_MASC = 0,
            WORD_GENDER_FEM,
            MASCULINE = WORD_GENDER_MASC,
            FEMININE = WORD_GENDER_FEM
        }

        public enum WORD_TENSE_GENDER
        { 
            MASC_SING = 0,
            FEM_SING,
            MASC_PLUR,
            FEM_PLUR
        }

        /// <summary>
        /// This enum types the tokens and performs some grammar analysis.
        /// 
        /// I am not sure if we need to include all these different types, but at least its
        /// here if we need it.
        /// </summary>
        public enum WORD_TYPE
        {
            WORD_UNKNOWN = 0,
            WORD_ARTICLE,
            WORD_ADJECTIVE,
            WORD_ADVERB,
            WORD_VERB,
            WORD_NOUN,
            WORD_PUNC,
            WORD_SPACE,
            WORD_PRONOUN,
            WORD_CONJ,
            WORD_PREP,
            WORD_ADV_PRO,
            WORD_NEG_ADV,
            WORD_CONJ_CONC,
            WORD_SUBSTRING
        }

        /// <summary>
        /// The string that was used to construct this token.
        /// </summary>
		protected string m_actual_s;

        /// <summary>
        /// Our token type
        /// </summary>
		protected WORD_TYPE m_word_type;

        /// <summary>
        /// Pass in what this token is
        /// </summary>
        public WordToken(WORD_TYPE type)
        {
            m_next = m_prev = null;
            m_actual_s = "";
            m_word_type = type;
        }

        /// <summary>
        /// Replace a noun token with the correct string. This function is sometimes run
        /// in parallel during both the word type (adjectives, etc) pass and the reordering/replacement
        /// (nouns) pass.
        /// </summary>
        public virtual void Replace()
        {
        }

        public virtual void FixupUnchangedString()
        {
        }

        /// <summary>
        /// Special output function. Normally tokens output themselves by simply
        /// returning the 'Actual' value (the string that instantiated this token).
        /// This function provides a hook to return something other than 'Actual' if needed.
        /// </summary>
		public virtual string Output() 
		{
			return this.Actual;
		}

        /// <summary>
        /// This function is extremely important. Because the WordTokens, particularly
        /// those of type WordTokenSimple and WordTokenPunc are essentially dumb constructs,
        /// very little can be done with regards to language-based grammar until the terms
        /// are categorized.
        /// 
        /// This function basically examines the surrounding context of the given string, and
        /// categorized in a fairly simple way. The language specific tokenizers, ex. GrammarTokenEn
        /// and GrammarTokenFR, can further analyze and re-create these wordtypes based on
        /// much more specific criteria.
        /// </summary>
        public virtual void SetInitialWordType()
		{
            WordToken.WORD_TYPE curr_context;
            // Walks back over adjectives and conjunctions looking for an être verb, so an
            // adjective after "est grand et" still sees the verb.
            WordToken inner_scope = this.Prev;
            bool hasEtreVerb = false;

            if (null != this.Prev)
            {
                curr_context = this.Prev.WordType;
                while (null != inner_scope)
                {
                    if (WordTypeLookupFr.IsEtreVerb(inner_scope.Actual))
                    {
                        hasEtreVerb = true;
                        break;
                    }
                    if (   inner_scope.WordType != WordToken.WORD_TYPE.WORD_ADJECTIVE
                        && inner_scope.WordType != WordToken.WORD_TYPE.WORD_CONJ)
                        break;

                    inner_scope = inner_scope.Prev;
                }
            }
            else
                curr_context = WORD_TYPE.WORD_UNKNOWN;

            // The context is computed before this check but only used when the type is still
            // unknown or a space; an already typed token is left alone.
            if (WORD_TYPE.WORD_UNKNOWN != WordType && WORD_TYPE.WORD_SPACE != WordType)
                return;

            // The order of checks decides the type for words that match several lists; the first
            // match wins.
            if (WordTypeLookupFr.IsKnownNoun(this.Actual))
            {
                this.WordType = WORD_TYPE.WORD_NOUN;
                return;
            }

            if (WordTypeLookupFr.IsArticle(this.Actual))
            {
                // An article after a pronoun or a negative adverb is treated as an adverbial
                // pronoun rather than an article.
                if (WORD_TYPE.WORD_PRONOUN == curr_context    ||
                    WORD_TYPE.WORD_NEG_ADV == curr_context)
                {
                    this.WordType = WORD_TYPE.WORD_ADV_PRO;
                    return;
                }
                this.WordType = WORD_TYPE.WORD_ARTICLE;
                return;
            }

            if (WordTypeLookupFr.IsSubString(this.Actual))
            {
                this.WordType = WORD_TYPE.WORD_SUBSTRING;
                return;
            }

            if (WordTypeLookupFr.IsAdjective(this.Actual, WORD_TYPE.WORD_NOUN == curr_context, hasEtreVerb))
            {
                this.WordType = WORD_TYPE.WORD_ADJECTIVE;
                return;
            }

            if (WordTypeLookupFr.IsConjunction(this.Actual))
            {
                this.WordType = WORD_TYPE.WORD_CONJ;
                return;
            }

            if (WordTypeLookupFr.IsConjConclusion(this.Actual))
            {
                this.WordType = WORD_TYPE.WORD_CONJ_CONC;
                return;
            }

            if (WordTypeLookupFr.IsPronoun(this.Actual))
            {
                this.WordType = WORD_TYPE.WORD_PRONOUN;
                return;
            }

            if (WordTypeLookupFr.IsPreposition(this.Actual))
            {
                this.WordType = WORD_TYPE.WORD_PREP;
                return;
            }

            if (WordTypeLookupFr.IsNegAdverb(this.Actual))
            {
                this.WordType = WORD_TYPE.WORD_NEG_ADV;
                return;
            }

            if (WordTypeLookupFr.IsAdverb(this.Actual))
            {
                this.WordType = WORD_TYPE.WORD_ADVERB;
                return;
            }

            if (WordTypeLookupFr.IsVerb(this.Actual))
            {
                this.WordType = WORD_TYPE.WORD_VERB;
                return;
            }
		}

        /// <summary>
        /// This function is used extensively for trying to find out how a word should be translated.
        /// </summary>
        public bool NextWordStartsWithVowel()
        {
            // Skips spaces to the next real token; returns false when only spaces follow.
            WordToken nxt = this.Next;
            while (null != nxt)
            {
                if (WORD_TYPE.WORD_SPACE != nxt.WordType)
                    break;

                nxt = nxt.Next;
            }

            if (null == nxt)
                return false;

            return MiscDll.IsFirstVowel(nxt.Actual);
        }

        public WordToken Next
        {
            get
            {
                return m_next;
            }
            set
            {
                m_next = value;
            }
        }

        public WordToken Prev
        {
            get
            {
                return m_prev;
            }
            set
            {
                m_prev = value;
            }
        }

        public virtual string Actual
        {
            get
            {
                return m_actual_s;
            }
            set
            {
                m_actual_s = value;
            }
        }

        public virtual bool GenderChanged
        {
            get
            {
                return false;
            }
        }

        public WORD_TYPE WordType
        {
            get
            {
                return m_word_type;
            }
            set
            {
                m_word_type = value;
            }
        }
	}

    /// <summary>
    /// Base container class for keeping track of tokens. The tokens are kept as a
    /// doubly linked list, from m_start to m_last.
    /// </summary>
    public abstract class GrammarTokenList
    {
        protected WordToken m_start;
        protected WordToken m_last;

        public GrammarTokenList()
        {
            m_start = null;
            m_last = null;
        }

        /// <summary>
        /// Append a token to the end of the list.
        /// </summary>
        public void InsertToken(WordToken wordToken)
        {
            // The first token becomes both head and tail; later ones are linked after the tail,
            // and the list is never shrunk.
            if (null == m_start)
            {
                m_start = m_last = wordToken;
                return;
            }

            WordToken prevLast = m_last;
            m_last = wordToken;
            m_last.Prev = prevLast;
            prevLast.Next = wordToken;
        }

        /// <summary>
        /// Replace all tokens and return the combined string.
        /// </summary>
        public virtual string Output()
        {
            // Replacement must finish on every token before combining, since replacing one token
            // can depend on its neighbours.
            Replace();
            return Combine();
        }

        /// <summary>
        /// Indicates if any of the tokens changed gender.
        /// </summary>
        public bool ChangedGender()
        {
            for (WordToken tw = m_start; null != tw; tw = tw.Next)
            {
                if (tw.GenderChanged)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Concatenate the output of all tokens.
        /// </summary>
        protected string Combine()
        {
            string combined = "";
            for (WordToken tw = m_start; null != tw; tw = tw.Next)
            {
                combined += tw.Output();
            }

            return combined;
        }

        /// <summary>
        /// Run the replacement on all tokens.
        /// </summary>
        protected void Replace()
        {
            for (WordToken tw = m_start; null != tw; tw = tw.Next)
            {
                tw.Replace();
            }
        }
    }

    /// <summary>
    /// Main English container class for keeping track of tokens. This class basically
    /// defines an interface which the FR and subsequent language specific classes may
    /// continue to extend.
    /// </summary>
    public class GrammarTokenListEn : GrammarTokenList
    {
        public GrammarTokenListEn()
        {
        }
    }

    /// <summary>
    /// Main French container class for keeping track of tokens. This class defines an interface
    /// which the FR and subsequent language specific classes may continue to extend.
    /// </summary>
    public class GrammarTokenListFr : GrammarTokenList
    {
        /// <summary>
        /// Perform a parallel analysis. This is probably not the fastest way to do this,
        /// but it works for now. We basically check for two things; 1) Is there genders
        /// that have changed? if not, dont bother doing all the categorizations. 2) If
        /// there is a change in gender, we can safely proceed to analyze and position all
        /// the words correctly.
        /// </summary>
        public override string Output()
        {
            // With no gender changes, word typing and reordering are skipped and only apostrophe
            // fixups run.
            if (NoChangesRequired())
            {
                FixApostrophiesUnChangedString();
                return Combine();
            }


            // All word types are set before any Replace, because typing looks at the types of
            // earlier tokens.
            SetWordTypes();
            for (WordToken tw = m_start; null != tw; tw = tw.Next)
            {
                tw.Replace();
            }
            return Combine();
        }

        /// <summary>
        /// This function implements an optimization to avoid potentially performance-hitting
        /// recreations of strings by just indicating if any of the tokens indicate a change
        /// has been made (explicitly).
        ///
        /// </summary>
        private bool NoChangesRequired()
        {
            for (WordToken tw = m_start; null != tw; tw = tw.Next)
            {
                if (tw.GenderChanged)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// This function sets the correct WordTypes
        /// </summary>
        private void SetWordTypes()
        {
            for (WordToken tw = m_start; null != tw; tw = tw.Next)
            {
                tw.SetInitialWordType();
            }
        }

        private void FixApostrophiesUnChangedString()
        {
            for (WordToken tw = m_start; null != tw; tw = tw.Next)
            {
                tw.FixupUnchangedString();
            }
        }
    }

    /// <summary>
    /// Class for AccessThroughDependency that is added on the DAL classes
    /// This class wraps the event arguments supplied externally
    /// </summary>
    public class GridEventArgs
    {
        private object m_currentLine;
        private object m_currentValue;

        public GridEventArgs()
        { }
        public GridEventArgs(object currentLine)
        {
            m_currentLine = currentLine;
        }
        public GridEventArgs(object currentLine, object currentVal)
        {
            m_currentLine = currentLine;
            m_currentValue = currentVal;
        }

        public object SelectedLine
        {
            get
            {
                return m_currentLine;
            }
            set
            {
                m_currentLine = value;
            }
        }
        public object CurrentItem
        {
            get
            {
                return m_currentValue;
            }
            set
            {
                m_currentValue = value;
            }
        }
    }
}
