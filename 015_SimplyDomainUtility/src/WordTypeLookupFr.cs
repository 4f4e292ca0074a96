/*
 * Sorts single French words into parts of speech, and rewrites articles and adjectives when the
 * gender or number they must agree with changes. The Is* predicates each check a word against a
 * static Hashtable word set, which is built on that predicate's first call and reused for the life
 * of the process. IsVerb combines the five verb sets, and IsAdjective adds an ending rule that
 * depends on the previous word. GetNewArticle and GetNewAdjective map listed forms between
 * WordToken.WORD_TENSE_GENDER values. ChangeUnknownAdjective handles unlisted adjectives by their
 * endings. All the rewriting methods rely on the private helpers WordEndsIn and ReplaceEnding.
 */
namespace Simply.Domain.Utility
{
	using System;
	using System.Collections;
	using Sage.Simply.Common;

	/// <summary>
	/// Static lookup and rewrite routines for French; no instance state is kept, and every member
	/// works on the static word sets or on its arguments.
	/// </summary>
	public class WordTypeLookupFr
	{
		/// <summary>
		/// Each word set is a Hashtable used as a set: the words are the keys, and the "y" value is
		/// never read. Each stays null until its Is* method first runs, which fills it once.
		/// </summary>
		private static Hashtable m_articles;
		/// <summary>
		/// Verb forms grouped by auxiliary or modal; IsVerb checks all five sets. Lookups in these
		/// sets do not lowercase the input, unlike the other sets.
		/// </summary>
		private static Hashtable m_etre_verbs, m_avoir_verbs, m_pouvoir_verbs, m_devoir_verbs, m_other_verbs;
		/// <summary>
		/// Nouns the sentence checks should always recognise, consulted by IsKnownNoun.
		/// </summary>
		private static Hashtable m_known_nouns;
		/// <summary>
		/// Adverbs, the negation particles and pronouns are kept in separate sets so callers can
		/// tell "ne"/"n'" apart from "pas" or "jamais".
		/// </summary>
		private static Hashtable m_adverbs, m_negadverbs, m_pronouns;
		/// <summary>
		/// Subordinating words that introduce a reason, checked by IsConjConclusion.
		/// </summary>
		private static Hashtable m_conjconclusion;
		/// <summary>
		/// Coordinating conjunctions and prepositions; both sets are matched after lowercasing the
		/// input.
		/// </summary>
		private static Hashtable m_conjunctions, m_prepositions;

		/* hacks for our sentences */
		private static Hashtable m_substrings;

		/// <summary>
		/// The private constructor stops instances from being created; callers use the static
		/// methods directly.
		/// </summary>
		private WordTypeLookupFr()
		{
		}

		/// <summary>
		/// Returns true when the lowercased word is one of a few fixed nouns, such as "courriel" or
		/// "paiements".
		/// </summary>
		public static bool IsKnownNoun(string Actual)
		{
			// Lazy initialisation: the first call builds the set and later calls reuse it.
			if (m_known_nouns == null)
			{
				m_known_nouns = new Hashtable();
				m_known_nouns.Add("courriel", "y");
				m_known_nouns.Add("commande", "y");
				m_known_nouns.Add("commandes", "y");
				m_known_nouns.Add("paiement", "y");
				m_known_nouns.Add("paiements", "y");
			}

			// The input is lowercased before the lookup, so "Commande" and "COMMANDES" both match.
			return m_known_nouns.Contains(Actual.ToLower());
		}
		/// <summary>
		/// French articles
		/// </summary>
		/// <param name="Actual"></param>
		/// <returns></returns>
		public static bool IsArticle(string Actual) {
			// The set covers definite, indefinite and partitive articles, possessive and
			// demonstrative determiners, and the forms of "quel". Multi-word keys such as "de la"
			// or "à l'" match only when the caller passes the whole phrase as a single token.
			if (m_articles == null)
			{
				m_articles = new Hashtable();
				m_articles.Add("quel", "y");
				m_articles.Add("quelle", "y");
				m_articles.Add("quels", "y");
				m_articles.Add("quelles", "y");
				m_articles.Add("mes", "y");
				m_articles.Add("ma", "y");
				m_articles.Add("mon", "y");
				m_articles.Add("tes", "y");
				m_articles.Add("ta", "y");
				m_articles.Add("ton", "y");
				m_articles.Add("ses", "y");
				m_articles.Add("sa", "y");
				m_articles.Add("son", "y");
				m_articles.Add("leur", "y");
				m_articles.Add("leurs", "y");
				m_articles.Add("notre", "y");
				m_articles.Add("nos", "y");
				m_articles.Add("votre", "y");
				m_articles.Add("vos", "y");
				m_articles.Add("ces", "y");
				m_articles.Add("des", "y");
				m_articles.Add("les", "y");
				m_articles.Add("le", "y");
				m_articles.Add("la", "y");
				m_articles.Add("l'", "y");
				m_articles.Add("un", "y");
				m_articles.Add("une", "y");
				m_articles.Add("du", "y");
				m_articles.Add("de l'", "y");
				m_articles.Add("de la", "y");
				m_articles.Add("à la", "y");
				m_articles.Add("à l'", "y");
				m_articles.Add("au", "y");
				m_articles.Add("aux", "y");
				m_articles.Add("ce", "y");
				m_articles.Add("cet", "y");
				m_articles.Add("cette", "y");
			}

			// Lowercasing lets a sentence-initial "Le" match the same entry as "le".
			return m_articles.Contains(Actual.ToLower());
		}

		/// <summary>
		/// French substrings. These are words that will be ignored when considering whether a sentence is grammatically correct
		/// </summary>
		/// <param name="Actual"></param>
		/// <returns></returns>
		public static bool IsSubString(string Actual)
		{
			// Placeholder tokens are kept apart from real words so the grammar check can skip
			// them.
			if (m_substrings == null)
			{
				m_substrings = new Hashtable();
				m_substrings.Add("%s", "y");
				m_substrings.Add("%d", "y");
			}

			// Exact, case-sensitive match on the format placeholders "%s" and "%d".
			if (m_substrings.Contains(Actual))
			{
				return true;
			}
			else if (Actual.Length > 0)
			{
				if (Actual[0] == '^') // this can be an arbitrary reference to something (like the name field, which can change to more than one word)
				{
					return true;
				}
			}
				
			// Empty strings and all other words fall through to false.
			return false;
		}

		/// <summary>
		/// French adjectives. 
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static bool IsAdjective(string s, bool bPrevNoun, bool bPrevEtre)
		{
			// Listed forms are matched first; the ending rule below runs only when the list fails.
			bool result = false;
			string Actual = s.ToLower();

			// The fixed list holds every gender and number form of each adjective or determiner
			// that GetNewAdjective knows how to convert.
			result = (Actual.CompareTo("non") == 0) || 
				(Actual.CompareTo("nouveau") == 0) || 
				(Actual.CompareTo("nouvel") == 0) ||
				(Actual.CompareTo("nouvelle") == 0) || 
				(Actual.CompareTo("nouveaux") == 0) ||
				(Actual.CompareTo("nouvelles") == 0) || 
				(Actual.CompareTo("dues") == 0) || 
				(Actual.CompareTo("dûs") == 0) || 
				(Actual.CompareTo("due") == 0) ||
				(Actual.CompareTo("dû") == 0) || 
				(Actual.CompareTo("impayé") == 0) ||
				(Actual.CompareTo("impayée") == 0) ||
				(Actual.CompareTo("impayés") == 0) ||
				(Actual.CompareTo("impayées") == 0) ||
				(Actual.CompareTo("réglé") == 0) ||
				(Actual.CompareTo("réglée") == 0) ||
				(Actual.CompareTo("réglés") == 0) ||
				(Actual.CompareTo("réglées") == 0) ||
				(Actual.CompareTo("premier") == 0) ||
				(Actual.CompareTo("première") == 0) ||
				(Actual.CompareTo("tel") == 0) ||
				(Actual.CompareTo("telle") == 0) ||
				(Actual.CompareTo("tels") == 0) ||
				(Actual.CompareTo("telles") == 0) ||
				(Actual.CompareTo("tous") == 0) ||
				(Actual.CompareTo("tout") == 0) ||
				(Actual.CompareTo("toutes") == 0) ||
				(Actual.CompareTo("toute") == 0) ||
				(Actual.CompareTo("lequel") == 0) ||
				(Actual.CompareTo("laquelle") == 0) ||
				(Actual.CompareTo("lesquelles") == 0) ||
				(Actual.CompareTo("lesquels") == 0) ||
				(Actual.CompareTo("aucun") == 0) ||
				(Actual.CompareTo("aucune") == 0) ||
				(Actual.CompareTo("nul") == 0) ||
				(Actual.CompareTo("nulle") == 0) ||
				(Actual.CompareTo("autre") == 0) ||
				(Actual.CompareTo("autres") == 0) ||
				(Actual.CompareTo("chaque") == 0) ||
				(Actual.CompareTo("plusieurs") == 0) ||
				(Actual.CompareTo("quelque") == 0) ||
				(Actual.CompareTo("quelques") == 0) ||
				(Actual.CompareTo("certain") == 0) ||
				(Actual.CompareTo("certains") == 0) ||
				(Actual.CompareTo("certaine") == 0) ||
				(Actual.CompareTo("certaines") == 0);

			// Past-participle endings count as adjectives only in context. "annulée" returns true
			// after a noun or a form of être, but false when both flags are false.
			if (!result)
			{
				if (bPrevNoun || bPrevEtre)
				{
					// - just make these adjectives for now...
					if (WordEndsIn(Actual, "é")) result = true;
					else if (WordEndsIn(Actual, "ée")) result = true;
					else if (WordEndsIn(Actual, "és")) result = true;
					else if (WordEndsIn(Actual, "ées")) result = true;
				}
			}

			return result;

		}

		/// <summary>
		/// French conjunctions
		/// </summary>
		/// <param name="Actual"></param>
		/// <returns></returns>
		public static bool IsConjunction(string Actual) {
			// "/" counts as a conjunction, so a token like "et/ou" split around the slash reads as
			// two conjunctions joined by a third.
			if (m_conjunctions == null)
			{
				m_conjunctions = new Hashtable();
				m_conjunctions.Add("/", "y");
				m_conjunctions.Add("et", "y");
				m_conjunctions.Add("ou", "y");
				m_conjunctions.Add("ensuite", "y");
				m_conjunctions.Add("donc", "y");
				m_conjunctions.Add("puis", "y");
				m_conjunctions.Add("mais", "y");
			}

			return m_conjunctions.Contains(Actual.ToLower());
		}

		/// <summary>
		/// French sub conjunctions, or to translate them they are the conjunctive conclusions
		/// </summary>
		/// <param name="Actual"></param>
		/// <returns></returns>
		public static bool IsConjConclusion(string Actual) {
			// "parce que" is stored as one key and matches only if the caller keeps the two words
			// together.
			if (m_conjconclusion == null)
			{
				m_conjconclusion = new Hashtable();
				m_conjconclusion.Add("comme", "y");
				m_conjconclusion.Add("car", "y");
				m_conjconclusion.Add("parce que", "y");
				m_conjconclusion.Add("puisque", "y");
			}

			return m_conjconclusion.Contains(Actual.ToLower());
		}

		/// <summary>
		/// French pronouns if they are separated from the verb. 
		/// </summary>
		/// <param name="Actual"></param>
		/// <returns></returns>
		public static bool IsPronoun(string Actual) {
			// Includes the adverbial pronoun "y" and the elided "j'", so elided tokens must keep
			// their apostrophe to match.
			if (m_pronouns == null)
			{
				m_pronouns = new Hashtable();
				m_pronouns.Add("y", "y");
				m_pronouns.Add("moi", "y");
				m_pronouns.Add("toi", "y");
				m_pronouns.Add("soi", "y");
				m_pronouns.Add("lui", "y");
				m_pronouns.Add("eux", "y");
				m_pronouns.Add("je", "y");
				m_pronouns.Add("j'", "y");
				m_pronouns.Add("tu", "y");
				m_pronouns.Add("il", "y");
				m_pronouns.Add("elle", "y");
				m_pronouns.Add("on", "y");
				m_pronouns.Add("nous", "y");
				m_pronouns.Add("vous", "y");
				m_pronouns.Add("ils", "y");
				m_pronouns.Add("elles", "y");
			}

			return m_pronouns.Contains(Actual.ToLower());
		}

		/// <summary>
		/// French prepositions
		/// </summary>
		/// <param name="Actual"></param>
		/// <returns></returns>
		public static bool IsPreposition(string Actual) {
			// "d'" is listed alongside "de" so elided prepositions split from the next word are
			// still recognised.
			if (m_prepositions == null)
			{
				m_prepositions = new Hashtable();
				m_prepositions.Add("à", "y");
				m_prepositions.Add("après", "y"); 
				m_prepositions.Add("auprès", "y");
				m_prepositions.Add("avant", "y"); 
				m_prepositions.Add("avec", "y"); 
				m_prepositions.Add("chez", "y"); 
				m_prepositions.Add("dans", "y"); 
				m_prepositions.Add("de", "y");
				m_prepositions.Add("d'", "y");
				m_prepositions.Add("depuis", "y"); 
				m_prepositions.Add("en", "y"); 
				m_prepositions.Add("pendant", "y"); 
				m_prepositions.Add("pour", "y"); 
				m_prepositions.Add("sans", "y");
				m_prepositions.Add("sur", "y");
				m_prepositions.Add("vers", "y");
				m_prepositions.Add("vs", "y");
				m_prepositions.Add("contre", "y");
				m_prepositions.Add("entre", "y");
				m_prepositions.Add("envers", "y");
				m_prepositions.Add("environ", "y");
				m_prepositions.Add("jusque", "y");
				m_prepositions.Add("par", "y");
				m_prepositions.Add("suivant", "y");
				m_prepositions.Add("sous", "y");
				m_prepositions.Add("selon", "y");
			}

			return m_prepositions.Contains(Actual.ToLower());
		}

		/// <summary>
		/// French negative adverbs
		/// </summary>
		/// <param name="Actual"></param>
		/// <returns></returns>
		public static bool IsNegAdverb(string Actual) { 
			// Only the first half of a negation is held here; "pas", "plus" and "jamais" are in
			// the adverb set.
			if (m_negadverbs == null)
			{
				m_negadverbs = new Hashtable();
				m_negadverbs.Add("ne", "y");
				m_negadverbs.Add("n'", "y");
			}

			return m_negadverbs.Contains(Actual.ToLower());
		}

		/// <summary>
		/// French adverbs
		/// </summary>
		/// <param name="Actual"></param>
		/// <returns></returns>
		public static bool IsAdverb(string Actual) {
			// Question words such as "pourquoi", "comment" and "où" are treated as adverbs.
			if (m_adverbs == null)
			{
				m_adverbs = new Hashtable();
				m_adverbs.Add("toujours", "y");
				m_adverbs.Add("jamais", "y");
				m_adverbs.Add("parfois", "y");
				m_adverbs.Add("souvent", "y");
				m_adverbs.Add("plus", "y");
				m_adverbs.Add("pas", "y");
				m_adverbs.Add("moins", "y");
				m_adverbs.Add("aussi", "y");
				m_adverbs.Add("autant", "y");
				m_adverbs.Add("tant", "y");
				m_adverbs.Add("quand", "y");
				m_adverbs.Add("assez", "y");
				m_adverbs.Add("beaucoup", "y");
				m_adverbs.Add("très", "y");
				m_adverbs.Add("dehors", "y");
				m_adverbs.Add("ici", "y");
				m_adverbs.Add("loin", "y");
				m_adverbs.Add("pourquoi", "y");
				m_adverbs.Add("comment", "y");
				m_adverbs.Add("où", "y");
				m_adverbs.Add("encore", "y");
			}

			return m_adverbs.Contains(Actual.ToLower());
		}

		/// <summary>
		/// French to be
		/// </summary>
		/// <param name="Actual"></param>
		/// <returns></returns>
		public static bool IsEtreVerb(string Actual) {
			// The forms of être listed here are also what callers can use to decide the bPrevEtre
			// flag passed to IsAdjective.
			if (m_etre_verbs == null)
			{
				m_etre_verbs = new Hashtable();
				m_etre_verbs.Add("sius", "y");
				m_etre_verbs.Add("es", "y");
				m_etre_verbs.Add("est", "y");
				m_etre_verbs.Add("sommes", "y");
				m_etre_verbs.Add("êtez", "y");
				m_etre_verbs.Add("sont", "y");
				m_etre_verbs.Add("été", "y");
				m_etre_verbs.Add("étais", "y");
				m_etre_verbs.Add("était", "y");
				m_etre_verbs.Add("soyons", "y");
				m_etre_verbs.Add("soyez", "y");
				m_etre_verbs.Add("étaient", "y");
				m_etre_verbs.Add("sera", "y");
				m_etre_verbs.Add("seras", "y");
				m_etre_verbs.Add("serons", "y");
				m_etre_verbs.Add("serez", "y");
				m_etre_verbs.Add("seront", "y");
				m_etre_verbs.Add("être", "y");
			}

			// No lowercasing here, so "Est" at the start of a sentence does not match "est".
			return m_etre_verbs.Contains(Actual);
		}

		/// <summary>
		/// French to have
		/// </summary>
		/// <param name="Actual"></param>
		/// <returns></returns>
		public static bool IsAvoirVerb(string Actual) {
			if (m_avoir_verbs == null)
			{
				m_avoir_verbs = new Hashtable();
				m_avoir_verbs.Add("ai", "y");
				m_avoir_verbs.Add("as", "y");
				m_avoir_verbs.Add("a", "y");
				m_avoir_verbs.Add("avons", "y");
				m_avoir_verbs.Add("avez", "y");
				m_avoir_verbs.Add("ont", "y");
				m_avoir_verbs.Add("eu", "y");
				m_avoir_verbs.Add("avais", "y");
				m_avoir_verbs.Add("avait", "y");
				m_avoir_verbs.Add("avions", "y");
				m_avoir_verbs.Add("aviez", "y");
				m_avoir_verbs.Add("avaien", "y");
			}

			// Case-sensitive lookup, as with the other verb sets.
			return m_avoir_verbs.Contains(Actual);
		}

		/// <summary>
		/// French pouvoir
		/// </summary>
		/// <param name="Actual"></param>
		/// <returns></returns>
		public static bool IsPouvoirVerb(string Actual) {
			if (m_pouvoir_verbs == null)
			{
				m_pouvoir_verbs = new Hashtable();
				m_pouvoir_verbs.Add("peux", "y");
				m_pouvoir_verbs.Add("peut", "y");
				m_pouvoir_verbs.Add("pourons", "y");
				m_pouvoir_verbs.Add("pourez", "y");
				m_pouvoir_verbs.Add("peuvent", "y");
				m_pouvoir_verbs.Add("puisse", "y");
				m_pouvoir_verbs.Add("puissent", "y");
				m_pouvoir_verbs.Add("pouvoir", "y");
			}

			// Case-sensitive lookup on the listed pouvoir forms.
			return m_pouvoir_verbs.Contains(Actual);
		}

		/// <summary>
		/// French devoir
		/// </summary>
		/// <param name="Actual"></param>
		/// <returns></returns>
		public static bool IsDevoirVerb(string Actual) {
			if (m_devoir_verbs == null)
			{
				m_devoir_verbs = new Hashtable();
				m_devoir_verbs.Add("doit", "y");
				m_devoir_verbs.Add("devrait", "y");
				m_devoir_verbs.Add("devrons", "y");
				m_devoir_verbs.Add("devrez", "y");
				m_devoir_verbs.Add("devraien", "y");
				m_devoir_verbs.Add("doivent", "y");
				m_devoir_verbs.Add("devoir", "y");
			}

			// Case-sensitive lookup on the listed devoir forms.
			return m_devoir_verbs.Contains(Actual);
		}

		/// <summary>
		/// other French Verbs
		/// </summary>
		/// <param name="Actual"></param>
		/// <returns></returns>
		public static bool IsOtherVerb(string Actual) {
			if (m_other_verbs == null)
			{
				m_other_verbs = new Hashtable();
				m_other_verbs.Add("doit", "y");
				m_other_verbs.Add("devrait", "y");
			}

			// Case-sensitive lookup; the result feeds into IsVerb like the other four sets.
			return m_other_verbs.Contains(Actual);
		}

		/// <summary>
		/// All French Verbs
		/// </summary>
		/// <param name="Actual"></param>
		/// <returns></returns>
		public static bool IsVerb(string Actual){
			bool ret = false;

			// The checks short-circuit, so the sets are built lazily in this order as calls reach
			// them. The result is true if any set holds the exact word.
			ret = IsEtreVerb(Actual) || 
				IsAvoirVerb(Actual) || 
				IsPouvoirVerb(Actual) || 
				IsDevoirVerb(Actual) ||
				IsOtherVerb(Actual);

			return ret;
		}

		/// <summary>
		/// Converts French articles from one tense to another tense.
		/// </summary>
		/// <param name="s"></param>
		/// <param name="oldGen"></param>
		/// <param name="newGen"></param>
		/// <param name="bNextWordVowel"></param>
		/// <param name="del_space"></param>
		/// <returns></returns>
		public static string GetNewArticle(string s, WordToken.WORD_TENSE_GENDER oldGen, WordToken.WORD_TENSE_GENDER newGen, bool bNextWordVowel, ref bool del_space)
		{
			// The result starts as the input, so any article or gender pair with no matching
			// branch is returned unchanged.
			string result = s;

			// The branch is chosen by the article's current gender and number. Within it, newGen
			// picks the target form and bNextWordVowel picks between elided and full forms.
			WordToken.WORD_TENSE_GENDER gender = oldGen;
			switch (gender)
			{
				case WordToken.WORD_TENSE_GENDER.MASC_SING:
					if (result.CompareTo("quel") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "quelle";
					}
					else if (result.CompareTo("mon") == 0)
					{
						// Before a vowel the possessive keeps its masculine form even for a
						// feminine noun ("mon amie"), so the vowel test is checked before newGen.
						if (bNextWordVowel) result = "mon";
						else if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "ma";
					}
					else if (result.CompareTo("ton") == 0)
					{
						if (bNextWordVowel) result = "ton";
						else if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "ta";
					}
					else if (result.CompareTo("son") == 0)
					{
						if (bNextWordVowel) result = "son";
						else if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "sa";
					}
					else if (result.CompareTo("le") == 0)
					{
						// Elision takes priority over gender. "le" before a vowel becomes "l'" for
						// either gender, and del_space is set so the caller can join "l'" to the
						// next word. The flag is only ever set to true here, never cleared, so the
						// caller must initialise it.
						if (bNextWordVowel) 
						{
							result = "l'";
							del_space = true;
						}
						else if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "la";
					}
					else if (result.CompareTo("un") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "une";
					}
					else if (result.CompareTo("du") == 0)
					{
						// Same pattern for the partitive: "du" before a vowel becomes "de l'", and
						// otherwise "de la" for a feminine target.
						if (bNextWordVowel) 
						{
							result = "de l'";
							del_space = true;
						}
						else if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "de la";
					}
					else if (result.CompareTo("au") == 0)
					{
						if (bNextWordVowel) 
						{
							result = "à l'";
							del_space = true;
						}
						else if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "à la";
					}
					else if (result.CompareTo("ce") == 0)
					{
						// For the demonstrative, gender is checked first: a feminine target always
						// gives "cette", even before a vowel. A masculine one before a vowel gives
						// "cet".
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "cette";
						else if (bNextWordVowel) result = "cet";
					}
					else if (result.CompareTo("cet") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "cette";
						else if (!bNextWordVowel) result = "ce";
					}

					// we need to add a special case to handle "l'" because this one can go either way in french. 

					else if (result.CompareTo("l'") == 0)
					{
						// An elided form stays elided before a vowel and does not set del_space,
						// because it already has no space. Before a consonant it expands to the
						// full article for newGen, and the returned string carries a trailing
						// space.
						if (bNextWordVowel)
						{
							result = "l'";
						}
						else if (newGen == WordToken.WORD_TENSE_GENDER.MASC_SING) result = "le ";
						else if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "la ";
					}

					else if (result.CompareTo("de l'") == 0)
					{
						if (bNextWordVowel) 
						{
							result = "de l'";
						}
						else if (newGen == WordToken.WORD_TENSE_GENDER.MASC_SING) result = "du ";
						else if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "de la ";
					}

					else if (result.CompareTo("à l'") == 0)
					{
						if (bNextWordVowel)
						{
							result = "à l'";
						}
						else if (newGen == WordToken.WORD_TENSE_GENDER.MASC_SING) result = "au ";
						else if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "à la ";
					}
			
					break;

				// Feminine singular input may still hold a masculine possessive (used before
				// vowels), so the masculine forms are handled in this case too.
				case WordToken.WORD_TENSE_GENDER.FEM_SING:

					if (result.CompareTo("quelle") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.MASC_SING) result = "quel";
					}
					else if (result.CompareTo("ma") == 0)
					{
						// "ma" becomes "mon" either for a masculine target or before a vowel; for
						// example, "ma" with a vowel-initial next word gives "mon" even when
						// newGen stays FEM_SING.
						if (bNextWordVowel || newGen == WordToken.WORD_TENSE_GENDER.MASC_SING) result = "mon";
					}
					else if (result.CompareTo("ta") == 0)
					{
						if (bNextWordVowel || newGen == WordToken.WORD_TENSE_GENDER.MASC_SING) result = "ton";
					}
					else if (result.CompareTo("sa") == 0)
					{
						if (bNextWordVowel || newGen == WordToken.WORD_TENSE_GENDER.MASC_SING) result = "son";
					}

						// now the masculine words.
					else if (result.CompareTo("mon") == 0)
					{
						if (bNextWordVowel) result = "mon";
						else if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "ma";
					}
					else if (result.CompareTo("ton") == 0)
					{
						if (bNextWordVowel) result = "ton";
						else if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "ta";
					}
					else if (result.CompareTo("son") == 0)
					{
						if (bNextWordVowel) result = "son";
						else if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "sa";
					}
					else if (result.CompareTo("la") == 0)
					{
						// "la" before a vowel elides to "l'" and sets del_space; otherwise a
						// masculine target gives "le".
						if (bNextWordVowel) 
						{
							result = "l'";
							del_space = true;
						}
						else if (newGen == WordToken.WORD_TENSE_GENDER.MASC_SING) result = "le";
					}
					else if (result.CompareTo("une") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.MASC_SING) result = "un";
					}
					else if (result.CompareTo("de la") == 0)
					{
						if (bNextWordVowel)
						{
							result = "de l'";
							del_space = true;
						}
						else if (newGen == WordToken.WORD_TENSE_GENDER.MASC_SING) result = "du";
					}
					else if (result.CompareTo("à la") == 0)
					{
						if (bNextWordVowel)
						{
							result = "à l'";
							del_space = true;
						}
						else if (newGen == WordToken.WORD_TENSE_GENDER.MASC_SING) result = "au";
					}
					else if (result.CompareTo("cette") == 0)
					{
						// "cette" changes only for a masculine target, becoming "cet" before a
						// vowel and "ce" otherwise; a feminine target leaves it as is.
						if (newGen == WordToken.WORD_TENSE_GENDER.MASC_SING) 
						{
							if (bNextWordVowel) result = "cet";
							else result = "ce";
						}
					}
					else if (result.CompareTo("l'") == 0)
					{
						if (bNextWordVowel)
						{
							result = "l'";
						}
						else if (newGen == WordToken.WORD_TENSE_GENDER.MASC_SING) result = "le ";
						else if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "la ";
					}
					else if (result.CompareTo("de l'") == 0)
					{
						if (bNextWordVowel) 
						{
							result = "de l'";
						}
						else if (newGen == WordToken.WORD_TENSE_GENDER.MASC_SING) result = "du ";
						else if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "de la ";
					}
					else if (result.CompareTo("à l'") == 0)
					{
						if (bNextWordVowel)
						{
							result = "à l'";
						}
						else if (newGen == WordToken.WORD_TENSE_GENDER.MASC_SING) result = "au ";
						else if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "à la ";
					}

					break;

				// In the plural only the forms of "quel" carry gender. Every other plural article,
				// such as "les" or "des", falls through unchanged, as does any other oldGen value.
				case WordToken.WORD_TENSE_GENDER.MASC_PLUR:
					if (result.CompareTo("quels") == 0)
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_PLUR) result = "quelles";
					break;

				case WordToken.WORD_TENSE_GENDER.FEM_PLUR:
					if (result.CompareTo("quelles") == 0)
						if (newGen == WordToken.WORD_TENSE_GENDER.MASC_PLUR) result = "quels";
					break;
			}

			/* handle case */
			if (char.IsUpper(s[0]))
			{
				// If the original word began with a capital, the first letter of the new article
				// is made upper case as well. s[0] is read on the way in, so an empty s throws
				// here.
				result = MiscDll.MakeFirstUpper(result);
			}

			return result;

		}

		/// <summary>
		/// Converts French adjectives from one tense to another tense.
		/// </summary>
		/// <param name="s"></param>
		/// <param name="oldGen"></param>
		/// <param name="newGen"></param>
		/// <param name="isNextWordVowel"></param>
		/// <returns></returns>
		public static string GetNewAdjective(string s, WordToken.WORD_TENSE_GENDER oldGen, WordToken.WORD_TENSE_GENDER newGen, 
											bool isNextWordVowel)
		{
			// Matching uses the lowercased word, so the output is lowercase apart from the capital
			// restored at the end.
			string result = s.ToLower();

			WordToken.WORD_TENSE_GENDER gender = oldGen;
			switch(gender)
			{
				// Each branch changes the form only when newGen differs in gender; number is never
				// changed here. There is no FEM_SING case, so a feminine singular adjective comes
				// back only lowercased and recapitalised.
				case WordToken.WORD_TENSE_GENDER.MASC_SING:
					if (result.CompareTo("premier") == 0) 
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "première";
					}
					else if (result.CompareTo("nouveau") == 0)
					{
						// "nouveau" becomes "nouvelle" for a feminine target, or "nouvel" when it
						// stays masculine before a vowel ("nouvel achat").
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "nouvelle";
						else if (isNextWordVowel) result = "nouvel";
					}
					else if (result.CompareTo("nouvel") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "nouvelle";
						else if (!isNextWordVowel) result = "nouveau";
					}
					else if (result.CompareTo("dû") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "due";
					}
					else if (result.CompareTo("impayé") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "impayée";
					}
					else if (result.CompareTo("réglé") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "réglée";
					}
					else if (result.CompareTo("tel") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "telle";
					}
					else if (result.CompareTo("tout") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "toute";
					}
					else if (result.CompareTo("certain") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "certaine";
					}
					else if (result.CompareTo("lequel") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "laquelle";
					}
					else if (result.CompareTo("aucun") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "aucune";
					}
					else if (result.CompareTo("nul") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING) result = "nulle";
					}
					else
					{
						// An unlisted masculine singular ending in "é" is treated as a past
						// participle. For a feminine target, "é" is replaced by "ée", so "annulé"
						// gives "annulée".
						if (WordEndsIn(s, "é"))
						{
							if (newGen == WordToken.WORD_TENSE_GENDER.FEM_SING)
							{
								result = ReplaceEnding(result, "é", "ée");
							}
						}
					}

					break;

				// The masculine plural branches mirror the singular ones and change only when
				// newGen is FEM_PLUR.
				case WordToken.WORD_TENSE_GENDER.MASC_PLUR:
					if (result.CompareTo("nouveaux") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_PLUR) result = "nouvelles";
					}
					else if (result.CompareTo("dûs") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_PLUR) result = "dues";
					}
					else if (result.CompareTo("impayés") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_PLUR) result = "impayées";
					}
					else if (result.CompareTo("réglés") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_PLUR) result = "réglées";
					}
					else if (result.CompareTo("tels") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_PLUR) result = "telles";
					}
					else if (result.CompareTo("tous") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_PLUR) result = "toutes";
					}
					else if (result.CompareTo("certains") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_PLUR) result = "certaines";
					}
					else if (result.CompareTo("lesquels") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.FEM_PLUR) result = "lesquelles";
					}
					else
					{
						// Unlisted plural past participles follow the same rule: "annulés" becomes
						// "annulées" for FEM_PLUR.
						if (WordEndsIn(result, "és")) 
						{
							if (newGen == WordToken.WORD_TENSE_GENDER.FEM_PLUR)
							{
								result = ReplaceEnding(result, "és", "ées");
							}
						}
					}
					break;

				// The reverse mapping back to masculine plural applies only when newGen is
				// MASC_PLUR.
				case WordToken.WORD_TENSE_GENDER.FEM_PLUR:
					if (result.CompareTo("nouvelles") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.MASC_PLUR) result = "nouveaux";
					}
					else if (result.CompareTo("dues") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.MASC_PLUR) result = "dûs";
					}
					else if (result.CompareTo("impayées") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.MASC_PLUR) result = "impayés";
					}
					else if (result.CompareTo("réglées") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.MASC_PLUR) result = "réglés";
					}
					else if (result.CompareTo("telles") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.MASC_PLUR) result = "tels";
					}
					else if (result.CompareTo("toutes") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.MASC_PLUR) result = "tous";
					}
					else if (result.CompareTo("certaines") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.MASC_PLUR) result = "certains";
					}
					else if (result.CompareTo("lesquelles") == 0)
					{
						if (newGen == WordToken.WORD_TENSE_GENDER.MASC_PLUR) result = "lesquels";
					}
					else
					{
						// "annulées" becomes "annulés" by swapping the three-letter ending.
						if (WordEndsIn(result, "ées")) 
						{
							if (newGen == WordToken.WORD_TENSE_GENDER.MASC_PLUR)
							{
								result = ReplaceEnding(result, "ées", "és");
							}
						}
					}
					break;
			}

			/* handle case */
			if (char.IsUpper(s[0]))
			{
				// The first letter is uppercased again when the caller's word was capitalised; for
				// example, "Nouveau" with a FEM_SING target gives "nouvelle" and then "Nouvelle".
				result = MiscDll.MakeFirstUpper(result);
			}

			return result;

		}

		/// <summary>
		/// Couldn't find this word, so try to change it to the new gender FR
		/// </summary>
		/// <param name="s"></param>
		/// <param name="old_gender"></param>
		/// <param name="tense"></param>
		/// <returns></returns>
		public static string ChangeUnknownAdjective(string s, WordToken.WORD_GENDER old_gender, WordToken.WORD_TENSE tense, bool isNextWordVowel)
		{
			// Flips the gender of an adjective that is not in the lists, keeping its number, by
			// testing its endings in order. The first matching ending wins, so longer endings that
			// contain shorter ones must come first. Returns "" when no ending matches. Returns s
			// unchanged when old_gender or tense is neither of the handled values.
			if (old_gender == WordToken.WORD_GENDER.WORD_GENDER_MASC)
			{
				if (tense == WordToken.WORD_TENSE.WORD_TENSE_SINGULAR)
				{
					// An adjective already ending in "e" usually has the same form in both
					// genders, so it is returned as is.
					if (WordEndsIn(s, "e")) return s;
					else if (WordEndsIn(s, "rt") || WordEndsIn(s, "and") || WordEndsIn(s, "ant") || WordEndsIn(s, "ent") ||
						WordEndsIn(s, "ard") || WordEndsIn(s, "it") || WordEndsIn(s, "s") || WordEndsIn(s, "é"))
					{
						// Regular endings just gain an "e": "grand" gives "grande", "gris" gives
						// "grise", "réglé" gives "réglée".
						s = s + "e";
					}
					else if (WordEndsIn(s, "el") || WordEndsIn(s, "ol") || WordEndsIn(s, "il") || WordEndsIn(s, "ul") || WordEndsIn(s, "ieil"))
					{
						// the only tricky adjectives in the masculine are ol, el, il, ul, and ieil. these retain their form if 
						// the next word is not a vowel, and otherwise need to become ieilles.

						if (!isNextWordVowel) s = s + "le";
					}
					else if (WordEndsIn(s, "eau"))
					{
						// "beau" becomes "bel" before a vowel and "belle" otherwise.
						if (isNextWordVowel) s = ReplaceEnding(s, "eau", "el");
						else s = ReplaceEnding(s, "eau", "elle");
					}
					else if (WordEndsIn(s, "ou"))
					{
						if (isNextWordVowel) s = ReplaceEnding(s, "ou", "ol");
						else s = ReplaceEnding(s, "ou", "olle");
					}
					else if (WordEndsIn(s, "ieux"))
					{
						// "ieux" has to be tested before "eux": otherwise "vieux" would reach the
						// next branch and become "vieuse" instead of "vieille" or "vieil".
						if (isNextWordVowel) s = ReplaceEnding(s, "ieux", "ieil");
						else s = ReplaceEnding(s, "ieux", "ieille");
					}
					else if (WordEndsIn(s, "eux"))
					{
						// "heureux" gives "heureuse".
						s = ReplaceEnding(s, "eux", "euse");
					}
					else if (WordEndsIn(s, "eur"))
					{
						s = ReplaceEnding(s, "eur", "eure");
					}
					else if (WordEndsIn(s, "ier"))
					{
						// "premier" gives "première".
						s = ReplaceEnding(s, "ier", "ière");
					}
					else if (WordEndsIn(s, "on") || WordEndsIn(s, "ien"))
					{
						// Doubling the final "n": "ancien" gives "ancienne".
						s = s + "ne";
					}
					else return "";
				}
				else if (tense == WordToken.WORD_TENSE.WORD_TENSE_PLURAL)
				{
					// A plural already ending in "es" is returned unchanged, as in the singular
					// "e" case.
					if (WordEndsIn(s, "es")) return s;
					else if (WordEndsIn(s, "rts") || WordEndsIn(s, "ands") || WordEndsIn(s, "ants") || WordEndsIn(s, "ents") ||
						WordEndsIn(s, "ards") || WordEndsIn(s, "its") || WordEndsIn(s, "és")) 
					{
						// Replacing the final "s" with "es" inserts the feminine "e": "grands"
						// gives "grandes".
						s = ReplaceEnding(s, "s", "es");
					}
					else if (WordEndsIn(s, "ils") || WordEndsIn(s, "uls") || WordEndsIn(s, "els") || WordEndsIn(s, "uels"))
					{
						// "gentils" gives "gentilles" and "cruels" gives "cruelles".
						s = ReplaceEnding(s, "s", "les");
					}
					else if (WordEndsIn(s, "eaux"))
					{
						// "eaux" is tested before the general "aux" rule at the end, so "beaux"
						// gives "belles" rather than "beales".
						s = ReplaceEnding(s, "eaux", "elles");
					}
					else if (WordEndsIn(s, "oux"))
					{
						s = ReplaceEnding(s, "oux", "olles");
					}
					else if (WordEndsIn(s, "ieux"))
					{
						// As in the singular, "ieux" precedes "eux": "vieux" gives "vieilles".
						s = ReplaceEnding(s, "ieux", "ieilles");
					}
					else if (WordEndsIn(s, "eux"))
					{
						s = ReplaceEnding(s, "eux", "euses");
					}
					else if (WordEndsIn(s, "eurs"))
					{
						s = ReplaceEnding(s, "eurs", "eures");
					}
					else if (WordEndsIn(s, "iers"))
					{
						s = ReplaceEnding(s, "iers", "ières");
					}
					else if (WordEndsIn(s, "ons") || WordEndsIn(s, "iens"))
					{
						// For example, "bons" becomes "bonnes".
						s = ReplaceEnding(s, "s", "nes");
					}
					else if (WordEndsIn(s, "aux"))
					{
						// Last plural rule: "loyaux" gives "loyales".
						s = ReplaceEnding(s, "aux", "ales");
					}
					else return "";
				}
			}
			else if (old_gender == WordToken.WORD_GENDER.WORD_GENDER_FEM)
			{
				// Feminine to masculine, testing endings in an order where the more specific ones
				// come first.
				if (tense == WordToken.WORD_TENSE.WORD_TENSE_SINGULAR)
				{
					if ( WordEndsIn(s, "rte") || WordEndsIn(s, "ande") || WordEndsIn(s, "ante") || 
								WordEndsIn(s, "ente") || WordEndsIn(s, "arde") || WordEndsIn(s, "ale") || 
								WordEndsIn(s, "ite") || WordEndsIn(s, "ise") || WordEndsIn(s, "ée"))
					{
						// Dropping the final "e": "grande" gives "grand", "normale" gives
						// "normal", "réglée" gives "réglé".
						return RemoveLastLetter(s);
					}
					else if ((WordEndsIn(s, "ille") && !WordEndsIn(s, "ieille")) || WordEndsIn(s, "ulle") || 
						WordEndsIn(s, "uelle") || WordEndsIn(s, "éelle"))
					{
						// Two letters are removed to undo a doubled consonant: "gentille" gives
						// "gentil" and "cruelle" gives "cruel". This branch runs before the
						// general "elle" rule, which would otherwise turn "cruelle" into "crueau".
						// "ieille" is excluded so "vieille" reaches its own branch below.
						s = RemoveLastLetter(s); 
						return RemoveLastLetter(s);
					}
					else if (WordEndsIn(s, "elle"))
					{
						// "belle" becomes "bel" before a vowel and "beau" otherwise.
						if (isNextWordVowel) s = ReplaceEnding(s, "elle", "el");
						else s = ReplaceEnding(s, "elle", "eau");
					}
					else if (WordEndsIn(s, "olle"))
					{
						if (isNextWordVowel) s = ReplaceEnding(s, "olle", "ol");
						else s = ReplaceEnding(s, "olle", "ou");
					}
					else if (WordEndsIn(s, "ieille"))
					{
						// "vieille" becomes "vieil" before a vowel and "vieux" otherwise.
						if (isNextWordVowel) s = ReplaceEnding(s, "ieille", "ieil");
						else s = ReplaceEnding(s, "ieille", "ieux");
					}
					else if (WordEndsIn(s, "euse"))
					{
						s = ReplaceEnding(s, "euse", "eux");
					}
					else if (WordEndsIn(s, "eure"))
					{
						s = ReplaceEnding(s, "eure", "eur");
					}
					else if (WordEndsIn(s, "ière"))
					{
						s = ReplaceEnding(s, "ière", "ier");
					}
					else if (WordEndsIn(s, "onne") || WordEndsIn(s, "ienne"))
					{
						// "bonne" gives "bon" and "ancienne" gives "ancien".
						s = ReplaceEnding(s, "nne", "n");
					}
					else return "";
				}
				else if (tense == WordToken.WORD_TENSE.WORD_TENSE_PLURAL)
				{
					// "euses" is excluded from the "ses" test so that "heureuses" reaches the
					// "euses" branch and becomes "heureux".
					if ( (WordEndsIn(s, "rtes") || WordEndsIn(s, "andes") || WordEndsIn(s, "antes") || 
								WordEndsIn(s, "entes") || WordEndsIn(s, "ardes") || WordEndsIn(s, "ites") || 
								((WordEndsIn(s, "ses") && !WordEndsIn(s, "euses")) || WordEndsIn(s, "ées")) ))
					{
						// "grandes" gives "grands" and "réglées" gives "réglés".
						s = ReplaceEnding(s, "es", "s");
					}
					else if ((WordEndsIn(s, "illes") && !WordEndsIn(s, "ieilles")) || WordEndsIn(s, "éelles") || WordEndsIn(s, "ulles") || WordEndsIn(s, "uelles"))
					{
						// "gentilles" gives "gentils"; "vieilles" is excluded here and handled by
						// the "ieilles" branch.
						s = ReplaceEnding(s, "les", "s");
					}
					else if (WordEndsIn(s, "elles"))
					{
						// Reached only after the "uelles" and "éelles" cases, so "belles" gives
						// "beaux" while "cruelles" has already become "cruels".
						s = ReplaceEnding(s, "elles", "eaux");
					}
					else if (WordEndsIn(s, "olles"))
					{
						s = ReplaceEnding(s, "olles", "oux");
					}
					else if (WordEndsIn(s, "ieilles"))
					{
						s = ReplaceEnding(s, "ieilles", "ieux");
					}
					else if (WordEndsIn(s, "euses"))
					{
						s = ReplaceEnding(s, "euses", "eux");
					}
					else if (WordEndsIn(s, "eures"))
					{
						s = ReplaceEnding(s, "eures", "eurs");
					}
					else if (WordEndsIn(s, "ières"))
					{
						s = ReplaceEnding(s, "ières", "iers");
					}
					else if (WordEndsIn(s, "onnes") || WordEndsIn(s, "iennes"))
					{
						// "bonnes" gives "bons".
						s = ReplaceEnding(s, "nnes", "ns");
					}
					else if (WordEndsIn(s, "ales"))
					{
						// "normales" gives "normaux"; this comes last so the more specific endings
						// above are tried first.
						s = ReplaceEnding(s, "ales", "aux");
					}
					else return "";
				}
			}

			// The converted word, or s unchanged when old_gender or tense matched no handled
			// value.
			return s;
		}

		/* private helpers */
		private static bool WordEndsIn(string s, string end)
		{
			// Compares the last end.Length characters of s with end. For example, "grande" ends in
			// "nde" but not in "nd".
			int l_s = s.Length, l_end = end.Length;

			// An ending longer than the word can never match, and checking this first keeps
			// Substring from getting a negative start index.
			if (l_end > l_s) return false;

			string last;

			last = s.Substring(s.Length - l_end);

			return last.CompareTo(end) == 0;
		}

		/// <summary>
		/// Cuts old_end.Length characters off the end and appends new_end without checking that
		/// those characters equal old_end. Every caller tests the ending with WordEndsIn first.
		/// Example: "bonnes" with "nnes" to "ns" keeps "bo" and gives "bons".
		/// </summary>
		private static string ReplaceEnding(string s, string old_end, string new_end)
		{
			int l_s = s.Length, l_end = old_end.Length;

			// A word shorter than the ending is returned untouched.
			if (l_end > l_s) return s;

			string last = s.Substring(0, s.Length - l_end);

			last = last + new_end;

			return last;
		}

		/// <summary>
		/// Drops the final character. An empty string would throw, but callers only pass words that
		/// already matched a multi-letter ending.
		/// </summary>
		private static string RemoveLastLetter(string s)
		{
			return s.Substring(0, s.Length - 1);
		}

	}
}
