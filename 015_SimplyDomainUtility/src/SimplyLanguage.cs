using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

using Simply.ResourcePool;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// Corresponds to the Language registry set in SimplySystem. This Language class loads all images, cursors, and grammar category words, etc
    /// for the app to use.
    /// </summary>
    public abstract partial class SimplyLanguage : CountryFactoryBase
    {
        /// <summary>
        /// The numeric values are used as keys into the terminology lookup, so reordering the
        /// members changes which table each language reads.
        /// </summary>
        public enum LANGUAGE
        {
            ENGLISH = 0,
            SPANISH,
            FRENCH,
            // The names the report models use for the same languages.
            English = ENGLISH,
            _ENGLISH = ENGLISH,
            _FRENCH = FRENCH
        }

        /// <summary>
        /// The string resource files by name: each member's name is the file name GetString reads.
        /// </summary>
        public enum eLANGUAGETABLEID
        {
            Adjust,
            Alert,
            Bookrep,
            Cashflow,
            Chqlog,
            CompWind,
            Compwind,
            Curjent,
            Expfiles,
            Genledre,
            Invact,
            Invtrack,
            Journal,
            Lingo,
            Menu,
            Misc,
            NET_Adjust,
            NET_Homewindow,
            NET_Lingo,
            NET_SECURITY,
            NET_Shortcuts,
            Rcentry,
            RptCenter,
            Status,
            Toolbar,
            Vencenag,
            net_Homewindow,
            net_ReportType,
            net_Shortcuts,
            regl,
            rpt_options,
        }

        #region Member Fields

        static SimplyLanguage               m_instance;
        static Dictionary<int,Hashtable>    m_terminology_lookup;
        #endregion Member Fields

        // By implementing these methods in child classes, we can transparently
        // return the correct results for a given child class regardless of the
        // context in which the results are requested.
        #region Abstract Methods

        /// <summary>
        ///  returns culture information for this language.
        /// </summary>
        public abstract CultureInfo CultureInfo { get; }

        /// <summary>
        /// Some Record Names depend on both the record and field name.  This type of
        /// name is composed in this function.  The parent (record) field is used in
        /// the composition.  For example, "Company Name" for French is "Nom de Entreprise".
        /// Here 'Company' is the record(English) and 'Name' is the field.  Note that the French
        /// does not match the English because a separate word, 'de', was inserted, and
        /// and 'Entreprise' was reversed from 'Company'. 
        /// </summary>
        /// <param name="record">the record name</param>
        /// <param name="field">the field name</param>
        public abstract string ConstructRecordName(string record, string field);

        /// <summary>Returns current language code.</summary>
        public abstract LANGUAGE LanguageCode();

        /// <summary>Returns the action bar image.</summary>
        public abstract string GetHelpbarImageFileName(string fileName);

        /// <summary>This function may be overridden in subclasses to implement
        /// different allowances for upper case.</summary>
        protected abstract bool AllowUpperCaseOfTerms();

        /// <summary>Factory method to create terms for this language.</summary>
        protected abstract WordToken CreateTermToken(Sage.Simply.Common.Interfaces.ITerm iterm, string origString, string key);

        /// <summary>Factory method to create the grammar token list for this language.</summary>
        protected abstract GrammarTokenList CreateGrammarTokenList();

        #endregion Abstract Methods
        #region Protected Functions

        /// <summary>
        /// Pass back the one and only SimplyLanguage singleton. If null, create the SimplyLanguage
        /// first, and then pass the object back.
        /// </summary>
        public static SimplyLanguage Instance
        {
            get
            {
                // The language is chosen once from the Windows UI culture; later culture changes
                // have no effect until ClearSingleton or SwitchLanguage replaces the instance.
                if (null == m_instance)
                {
                    //create the Instance depending on the current ISO language of Windows
                    if ("fr" == CultureInfo.CurrentCulture.TwoLetterISOLanguageName)
                        m_instance = SimplyLanguageFrench.Instance;
                    else if ("es" == CultureInfo.CurrentCulture.TwoLetterISOLanguageName)
                        m_instance = SimplyLanguageSpanish.Instance;
                    else
                        m_instance = SimplyLanguageEnglish.Instance;
                }
                return m_instance;
            }
        }

        /// <summary>
        /// This function is an explicit call to clear the static singleton instnace.
        /// 
        /// NOTE: This function is different from the base class Instance() function
        /// Thus, this function is used in the base class for language switching.
        /// </summary>
        public static void ClearSingleton()
        {
            // Clearing the terminology too means HasTerminologyBeenSet turns false, and GetTerm
            // must not run until SetTerminologyLookup is called again.
            m_instance = null;
            m_terminology_lookup = null;
        }

        #endregion Static Functions

        #region Constructors

        protected SimplyLanguage()
        {
        }

        #endregion Constructors

        #region Misc Class Functions

        public virtual bool MatchCountry
        {
            get { return true; }
        }

        /// <summary>
        /// Static function which indicates if the terminology has been set; useful for various processes.
        /// </summary>
        public static bool HasTerminologyBeenSet
        {
            get { return (null != m_terminology_lookup); }
        }

        /// <summary>
        /// Allows someone to update the entire terminology look-up
        /// </summary>
        public static void SetTerminologyLookup(Dictionary<int,Hashtable> terminology_lookup)
        {
            m_terminology_lookup = terminology_lookup;
        }

        /// <summary>
        /// Creates lower case key for the terminology lookup table
        /// </summary>
        public static string CreateTermHashKey(string s)
        {
            // Both stored keys and lookups go through this, so terms match regardless of case; a
            // null argument throws.
            return s.ToLower();
        }

        #endregion Misc Class Functions
        #region Public Functions

        /// <summary>
        /// This function simply returns a SimplyLanguage implementation for the given language.
        /// </summary>
        public static SimplyLanguage GetLanguage(LANGUAGE language)
        {
            switch (language)
            {
                case LANGUAGE.ENGLISH:
                    return SimplyLanguageEnglish.Instance;

                case LANGUAGE.FRENCH:
                    return SimplyLanguageFrench.Instance;

                case LANGUAGE.SPANISH:
                    return SimplyLanguageSpanish.Instance;

                default:
                    break;
            }
            return SimplyLanguageEnglish.Instance;
            
        }

        /// <summary>Return list of data using fill information</summary>
        public static ListItemCollection GetDataListFromMappingInfo(StringIdToValueMap[] mapArray, string fileName)
        {
            ListItemCollection listDataObj = new ListItemCollection();
            for (int i = 0; i < mapArray.GetLength(0); i++)
            {
                // Only short or int values are accepted; anything else throws before the item is
                // added, leaving earlier items already in the list.
                if (!(mapArray[i].ValueMember is short) &&
                    !(mapArray[i].ValueMember is int))
                    throw new System.TypeLoadException();
                // Convert.ToInt16 throws OverflowException for an int outside the short range.
                listDataObj.AddOneDataLine(Instance.GetString(fileName, mapArray[i].StringID),
                                           Convert.ToInt16(mapArray[i].ValueMember));

            }
            return listDataObj;
        }

        /// <summary>
        /// Switch language for the installation; called when language changes.
        /// </summary>
        public static void SwitchLanguage(LANGUAGE language)
        {
            // Switching to the current language is a no-op, so no culture reset or changed event
            // is fired.
            if (language != Instance.LanguageCode())
            {
                m_instance = GetLanguage(language);
                // The culture is set before the event fires, so listeners that reload strings get
                // the new language.
                m_instance.SetCultureInfoOfResourceManager();
                SimplySystem.Instance.FireLanuageChangedEvent();
            }
        }

        /// <summary>
        /// Reads in a translation string from the resources. Strings are organized by subject
        /// matter, so to get a specific string use the file name and the key to the file.
        /// </summary>
        /// <param name="sFile">File name, i.e. the section header</param>
        /// <param name="sStringKey">The key associated with the VALUE to the KEY</param>
        public string GetString(string sFile, string sStringKey)
        {
        	string sRetString = ResourceUtil.GetString(sFile, sStringKey, CultureInfo);
        	return FixString(sRetString, sFile, sStringKey);
        }

        /// <summary>
        /// Reads in a translation string from the resource file the table id names.
        /// </summary>
        /// <param name="tableId">The resource file</param>
        /// <param name="sStringKey">The key associated with the VALUE to the KEY</param>
        public string GetString(eLANGUAGETABLEID tableId, string sStringKey)
        {
            return GetString(tableId.ToString(), sStringKey);
        }

        /// <summary>
        /// The texts that name entities (e.g. in merge errors), read from the resource file
        /// "EntityText" through GetString.
        /// </summary>
        public LanguageTable EntityText
        {
            get { return new LanguageTable(this, "EntityText"); }
        }

        /// <summary>
        /// One resource file of a language: GetString(key) reads the key from that file.
        /// </summary>
        public class LanguageTable
        {
            private readonly SimplyLanguage m_language;
            private readonly string m_file;

            public LanguageTable(SimplyLanguage language, string file)
            {
                m_language = language;
                m_file = file;
            }

            public string GetString(string sStringKey)
            {
                return m_language.GetString(m_file, sStringKey);
            }
        }

        /// <summary>
        /// Reads in a translation string from the resources of the given language. Strings are
        /// organized by subject matter, so to get a specific string use the file name and the key
        /// to the file.
        /// </summary>
        /// <param name="sFile">File name, i.e. the section header</param>
        /// <param name="sStringKey">The key associated with the VALUE to the KEY</param>
        /// <param name="language">The desired LANGUAGE object to query.</param>
        public string GetString(string sFile, string sStringKey, LANGUAGE language)
        {
            // Uses the other language's own singleton, so tokens are parsed with that language's
            // grammar rather than this one's.
            return SimplyLanguage.GetLanguage(language).GetString(sFile, sStringKey);
        }

        /// <summary>
        /// This function parses and translates all 'grammar' and 'category' tokens within
        /// any embedded strings. Functions outside of this class that depend on word definitions
        /// eventually call this function.
        /// 
        /// We pass designMode for performance, so we can quickly ignore doing anything in the
        /// designer.
        /// </summary>
        public string ParseString(string s, bool designMode)
        {
            // The designer check comes first so design-time code never touches resources or the
            // terminology table.
            if (designMode)
                return s;

            if (null == s)
                return s;

            if (DoesNotNeedFixing(s))
                return s;

            // Unlike GetString, this skips GetFixedString, so country-specific variants are never
            // applied here.
            GrammarTokenList grammarTokenList = Tokenize(s);

            return grammarTokenList.Output();
        }

        /// <summary>
        /// Function to be called when loading an image.
        /// 
        /// Simply return the embedded bitmap.
        /// </summary>
        public Bitmap GetBitmap(string fileName)
        {
            return ResourceUtil.GetBitmapByFileName(fileName + ".bmp");
        }

        /// <summary>
        /// Function to be called when loading an Icon image.
        /// 
        /// Simply return the embedded icon.
        /// </summary>
        public Icon GetIcon(string fileName)
        {
            return ResourceUtil.GetIconByFileName(fileName + ".ico");
        }

        /// <summary>
        /// Function to be called when loading a cursor image.
        /// 
        /// Simply return the embedded cursor.
        /// </summary>
        public Cursor GetCursor(string fileName)
        {
            return new Cursor(ResourceUtil.GetCursorStreamByFileName(fileName + ".cur"));
        }

        /// <summary>
        /// Return whether or not The current instance is an instance of the
        /// English version of the language.
        /// </summary>
        /// <returns></returns>
        public bool UseEnglish()
        {
            return (this is SimplyLanguageEnglish);
        }

        /// <summary>
        /// Return whether or not The current instance is an instance of the
        /// French version of the language.
        /// </summary>
        /// <returns></returns>
        public bool UseFrench()
        {
            return (this is SimplyLanguageFrench);
        }

        /// <summary>
        /// This function formats the 'orig' term in accordance with some rules and whatever
        /// subclasses wish to implement. We use the 'basis' string as the controller of the format.
        /// 
        /// We do this because while the language of each term may be different from any given language,
        /// we must maintain or impose a particular writing style, which depends on a fixed language. For
        /// example, we want the formating of the English native grammar version, 'Debits' to control how
        /// the French term '(credit of charges)' will be formated. Thus, we use 'basis' = 'Debits' to control
        /// this process for various language based functions.
        /// </summary>
        public string FormatTermString(string basis, string orig)
        {
            string sRetString = orig;

            // Throws when basis is empty; callers must pass at least one character.
            if (Char.IsUpper(basis[0]))
                sRetString = MiscDll.MakeFirstUpper(orig);

            return ToUpperCase(basis, sRetString);
        }

        /// <summary>
        /// This function simply indicates weather or not the string contains
        /// valid parseable tokens for the language.
        /// </summary>
        public bool ContainsTags(string stringToCheck)
        {
            return (!DoesNotNeedFixing(stringToCheck));
        }


        #endregion Public Functions

        #region Protected Methods

        /// <summary>
        /// Since using the ResourceManager seems to only set the culture of ResourceManager
        /// for each resource file, we have to set that culture by hand here.
        /// </summary>
        protected void SetCultureInfoOfResourceManager()
        {
            ResourceUtil.CultureInfo = this.CultureInfo;
            Thread.CurrentThread.CurrentUICulture = this.CultureInfo;
        }

        /// <summary>
        /// This function can be overrided but is not required to be.
        /// 
        /// This function focuses on upper casing terms based on some simple rules
        /// to apply generically to all terms.
        /// </summary>
        protected virtual string ToUpperCase(string basis, string orig)
        {
            // allCaps means every letter of basis is uppercase, so orig becomes all caps;
            // titleCase means every word of basis starts uppercase, so each word of orig is
            // capitalized. For "Debits", allCaps is false (the 'e') and titleCase stays true.
            bool allCaps = true;
            bool titleCase = true;
            string s = orig;
            if (!Char.IsUpper(basis[0]))
            {
                allCaps = false;
                titleCase = false;
            }

            if (titleCase)
            {
                for (int i = 0; i < basis.Length; i++)
                {
                    // After a space the loop checks only the next character, so a lowercase word
                    // start clears both flags, while uppercase lets the scan go on.
                    if (basis[i] == ' ')
                    {
                        i++;
                        if (i >= basis.Length || Char.IsUpper(basis[i]))
                            continue;

                        allCaps = false;
                        titleCase = false;
                        break;
                    }
                    // A lowercase letter inside a word only rules out all caps; title case can
                    // still apply.
                    if (!Char.IsUpper(basis[i]))
                    {
                        allCaps = false;
                        break;
                    }
                }
            }

            if (allCaps)
            {
                s = "";
                for (int i = 0; i < orig.Length; i++)
                {
                    s += Char.ToUpper(orig[i]);
                }
                return s;
            }

            // Title casing is also subject to the language's own rule; when neither applies, s
            // stays orig, possibly already first-letter capitalized by FormatTermString.
            if (titleCase && AllowUpperCaseOfTerms())
            {
                s = "";
                for (int i = 0; i < orig.Length; i++)
                {
                    if (orig[i] == ' ')
                    {
                        s += orig[i];
                        // Skips past the space and uppercases the next character; a trailing space
                        // just ends the loop.
                        i++;
                        if (i < orig.Length)
                            s += Char.ToUpper(orig[i]);
                    }
                    else
                        s += orig[i];
                }
            }

            return s;
        }

        /// <summary>
        /// Removed the '&' symbols in the string before hashing and looking up values.
        /// </summary>
        protected string RemoveAcceleratorSymbols(string s)
        {
            string retStr = "";
            char[] chs = s.ToCharArray();

            foreach (char c in chs)
            {
                if(c != '&')
                    retStr += c;
            }
            return retStr;
        }

        /// <summary>
        /// Wrapper functionfor looking up a term.
        /// </summary>
        protected virtual ITerm GetTerm(string sTerm)
        {
            string hashKey = CreateTermHashKey(sTerm);
            // Throws if the terminology lookup is unset or has no table for this language code; a
            // missing term returns null.
            ITerm term = (ITerm)m_terminology_lookup[(int)this.LanguageCode()][hashKey];
            return term;
        }

        /// <summary>
        /// This implementation of this class contains no "special" tokens.
        /// </summary>
        protected virtual bool IsSpecialWordToken(string s, ref int pos, GrammarTokenList gtl, string curr_word)
        {
            return false;
        }

        /// <summary>
        /// This is the main tokenizer function. Find the intended tokens in the string, and add
        /// them to the grammar token list.
        /// </summary>
        protected GrammarTokenList Tokenize(string s)
        {
            GrammarTokenList tokenList = CreateGrammarTokenList();

            int i = 0;
            string curr_word = "";

            // A special-token handler must advance pos itself, or this loop repeats at the same
            // position forever.
            while (i < s.Length)
            {
                if (IsSpecialWordToken(s, ref i, tokenList, curr_word))
                {
                    curr_word = "";
                    continue;
                }
                if (s[i] == '#')
                {
                    i++;
                    // "##" is an escaped literal '#', kept inside the current word.
                    if (i < s.Length && s[i] == '#')
                        curr_word += '#';
                    else
                    {
                        if (curr_word != "")
                            tokenList.InsertToken(new WordTokenSimple(curr_word));
                        curr_word = "";

                        string fullTermTag = "";
                        for (; i < s.Length && s[i] != '#'; i++)
                            fullTermTag += s[i];

                        // A tag with no closing '#' is dropped along with its text; a closed tag
                        // whose term is not found also emits nothing.
                        if (i < s.Length && s[i] == '#')
                        {
                            string term = RemoveAcceleratorSymbols(fullTermTag);
                            ITerm sTerm = GetTerm(term);
                            if (null != sTerm)
                                tokenList.InsertToken(CreateTermToken(sTerm, fullTermTag, term));
                        }
                    }
                }
                else if (s[i] == ' ')
                {
                    int numSpaces = 0;
                    for (; (i < s.Length && s[i] == ' '); i++)
                        numSpaces++;

                    if (curr_word != "")
                        tokenList.InsertToken(new WordTokenSimple(curr_word));
                    curr_word = "";

                    tokenList.InsertToken(new WordTokenSpace(numSpaces));
                    // Steps back so the i++ at the loop end lands on the first non-space
                    // character.
                    i--;
                }
                else if (Char.IsPunctuation(s[i]) || Char.IsControl(s[i]))
                {
                    if (curr_word != "")
                        tokenList.InsertToken(new WordTokenSimple(curr_word));
                    curr_word = "";
                    tokenList.InsertToken(new WordTokenPunc(s[i]));
                }
                else if (i == s.Length - 1)
                {
                    if (s[i] == ' ')
                        tokenList.InsertToken(new WordTokenSpace(1));
                    else if (Char.IsPunctuation(s[i]))
                        tokenList.InsertToken(new WordTokenPunc(s[i]));
                    else
                        tokenList.InsertToken(new WordTokenSimple(curr_word + s[i]));

                    curr_word = "";
                }
                else
                    curr_word += s[i];

                i++;
            }

            if (curr_word != "")
                tokenList.InsertToken(new WordTokenSimple(curr_word));

            return tokenList;
        }



        #endregion Protected Methods

        #region Virtual Methods

        /// <summary>
        /// This function allows basic string translations to be short circuited by subclasses.
        /// Override this function to provide more complex behavior to subclasses if needed.
        /// </summary>
        /// <returns>
        /// Return true if the string doesn't need fixing; return false otherwise
        /// </returns>
        protected virtual bool DoesNotNeedFixing(string s)
        {
        	// Strings without '#' contain no term tags and are returned without tokenizing.
        	return (-1 == s.IndexOf('#'));
        }

        /// <summary>
        /// This function allows country specific short circuts to be implemented for
        /// various words using language-based country-specific variants.
        /// </summary>
        protected virtual string GetFixedString(string sFile, string sStringKey, GrammarTokenList grammarTokenList)
        {
            return "";
        }

        /// <summary>
        /// Fix a string against the language.
        /// </summary>
        protected virtual string FixString(string to_fix, string sFile, string sStringKey)
        {
            if (null == to_fix)
                return to_fix;

                if (DoesNotNeedFixing(to_fix))
                    return to_fix;

             GrammarTokenList grammarTokenList = Tokenize(to_fix);

             // An empty result means no country variant, so the tokens from the resource string
             // are kept; otherwise the replacement string is tokenized instead.
             to_fix = GetFixedString(sFile, sStringKey, grammarTokenList);
             if ("" != to_fix)
                grammarTokenList = Tokenize(to_fix);

			return grammarTokenList.Output();
        }
        
        #endregion Virtual Methods
    }
}
