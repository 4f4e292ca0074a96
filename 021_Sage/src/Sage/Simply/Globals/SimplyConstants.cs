/*
 * Works out the installed country and language, builds per-user and per-machine registry key paths
 * from them, and replaces placeholder tags such as #HKEYSIMPLYACCOUNTING# in text. GetCountryCode
 * feeds every path: it returns an SDK override when one is set, and otherwise reads a code from an
 * embedded resource. GetLanguage reads the language value under the per-user key, and SetCulture
 * turns that value into the thread's UI culture. ReplaceSimplyTags and its overloads rewrite a
 * tagged string, a form caption or a whole control tree.
 */
using System;
using System.Globalization;
using System.Threading;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Sage.Simply.Globals
{
    public class SimplyConstants
    {
        public const string INTERNAL_MAJOR_VERSION = "21";

        /// <summary>
        /// Format pattern where {0} is the year and {1} is the country code, filled in after the
        /// tag is replaced; for CANADA the last segment becomes 1.
        /// </summary>
        public const string REGISTRY_LANGUAGE_KEY = @"HKEY_CURRENT_USER\Software\Sage Software\#HKEYSIMPLYACCOUNTING#\{0}\{1}";
        public const string REGISTRY_LOCAL_MACHINE_KEY = @"HKEY_LOCAL_MACHINE\SOFTWARE\Sage Software\#HKEYSIMPLYACCOUNTING#\{0}\{1}";
        public const string REGISTRY_YEAR = "2014";
        public const string REGISTRY_LANGUAGE_VALUE = "Language";
        private const string CURRAPPDATAFOLDER = @"\#HKEYSIMPLYACCOUNTING#"; // Current application data folder
        /// <summary>
        /// Country override for SDK use; -1 means unset, so GetCountryCode falls back to the
        /// embedded resource.
        /// </summary>
        private static int m_SDK_country = -1;

        public static int GetCountryCode()
        {
            // Any value other than -1 is returned as is without opening the resource, even one
            // that matches no CountryCode constant.
            if (m_SDK_country != -1)  // reset to -1 in the SDK setup by calling SetCountryCodeForSDK(-1)
            {
                return m_SDK_country;
            }

            int countryCode = CountryCode.CANADA; // default country code if none found
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Stream stream = null;
            string[] resourceNames = myAssembly.GetManifestResourceNames();
            // Every resource name that contains the marker is opened and the last match wins; when
            // nothing matches, stream stays null and CANADA is returned.
            foreach (string resourceName in resourceNames)
            {
                if (resourceName.Contains("simply.cty"))
                {
                    stream = myAssembly.GetManifestResourceStream(resourceName);
                }
            }

            if (stream == null)
            {
                return countryCode;
            }

            // Disposing the reader also closes the resource stream; the code is read as a
            // little-endian 32-bit integer, and an empty stream keeps the CANADA default.
            using (BinaryReader br = new BinaryReader(stream))
            {
                if (br.PeekChar() != -1)
                {
                    countryCode = br.ReadInt32();
                }
            }
            return countryCode;			
		}

        public static void SetCountryCodeForSDK(int country)
        {
            m_SDK_country = country;			
        }

        /// <summary>
        /// Sets only the UI culture used for resource lookup, not CurrentCulture, so number and
        /// date formatting stay as they were; any language code outside the three known ones falls
        /// to English.
        /// </summary>
        public static void SetCulture()
        {
            int language = GetLanguage();
            switch (language)
            {
                case LanguageCode.English:
                default:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                    return;
                case LanguageCode.Spanish:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es");
                    return;
                case LanguageCode.French:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
                    return;
            }
        }

        public static int GetLanguage()
        {
            // Builds the same path as GetCurrentUserRegistryKey and calls GetCountryCode twice
            // along the way.
            string strKey = SimplyConstants.ReplaceHkey(REGISTRY_LANGUAGE_KEY, GetCountryCode());
            string strRegKey = string.Format(strKey, REGISTRY_YEAR, GetCountryCode().ToString());
            // Registry.GetValue returns the "0" default when the key exists but has no Language
            // value, and null when the key itself is missing, so both cases give English.
            object objLang = Registry.GetValue(strRegKey, REGISTRY_LANGUAGE_VALUE, "0");
			if (objLang == null)
			{
				// The key doesn't exist, so it's the default
				return 0;
			}
			// The value is cast to a string before parsing, so it has to be stored as decimal
			// text, such as "2" for French.
			return int.Parse((string)objLang);
        }

        public static string GetLocalMachineRegistryKey()
        {
            string strKey = SimplyConstants.ReplaceHkey(REGISTRY_LOCAL_MACHINE_KEY, GetCountryCode());
            string strRegKey = String.Format(strKey, REGISTRY_YEAR, GetCountryCode().ToString());
            return strRegKey;
        }

        /// <summary>
        /// Same path as the parameterless overload but with the year shifted: an offset of -1 gives
        /// the key one year before REGISTRY_YEAR, and null is returned only when that constant is
        /// not numeric.
        /// </summary>
        public static string GetLocalMachineRegistryKey(int yearOffset)
        {
            int year;
            if (!int.TryParse(REGISTRY_YEAR, out year))
            {
                return null;
            }
            year += yearOffset;
            string strKey = SimplyConstants.ReplaceHkey(REGISTRY_LOCAL_MACHINE_KEY, GetCountryCode());
            string strRegKey = String.Format(strKey, year, GetCountryCode().ToString());
            return strRegKey;
        }


        /// <summary>
        /// Per-user key path, the same one GetLanguage reads the Language value from.
        /// </summary>
        public static string GetCurrentUserRegistryKey()
        {
            string strKey = SimplyConstants.ReplaceHkey(REGISTRY_LANGUAGE_KEY, GetCountryCode());
            string strRegKey = String.Format(strKey, REGISTRY_YEAR, GetCountryCode().ToString());
            return strRegKey;
        }

        /// <summary>
        /// Replaces all tags as required for Simply Accounting with country specific information.
        /// This version does not take ini file info into account.
        /// </summary>
        /// <param name="strToFix">The string that needs to have tags replaced</param>
        /// <param name="country">The country code</param>
        /// <returns>A string with the tags replaced appropriately, as appropriate for the specified country</returns>
        private static string ReplaceSimplyTagsHelper(string strToFix, int country)
        {
            // strToFix must not be null; text with no '#' cannot hold a tag and is returned
            // unchanged.
            if (!strToFix.Contains("#"))
                return strToFix;

            strToFix = ReplaceHkey(strToFix, country);

            // Both product tags map to the same name, and the three Transaction Manager tags only
            // lose their '#' delimiters, so "#gestionnaire de transactions#" becomes "gestionnaire
            // de transactions".
            strToFix = strToFix.Replace("#Simply Accounting#", "Sage 50");
            strToFix = strToFix.Replace("#Simple Comptable#", "Sage 50");

            strToFix = strToFix.Replace("#Transaction Manager#", "Transaction Manager");
            strToFix = strToFix.Replace("#gestionnaire de transactions#", "gestionnaire de transactions");
            strToFix = strToFix.Replace("#Administrador de Transacción#", "Administrador de Transacción");


            return strToFix;
        }

        // Converts: Key: #HKEYSIMPLYACCOUNTING# to Simply Accounting
        private static string ReplaceHkey(string strToFix, int country)
        {
            // The country argument does not change the result, so every country gets the same key
            // segment.
            strToFix = strToFix.Replace("#HKEYSIMPLYACCOUNTING#", "Simply Accounting");
            // In the past, the French version had a different registry key. Now they are the same.
            return strToFix;
        }

        /// <summary>
        /// Replaces all tags as required for Simply Accounting with country specific information.
        /// Version that does not take Ini settings into account.
        /// </summary>
        /// <param name="strToFix">The string that needs to have tags replaced</param>
        /// <returns>A string with the tags replaced appropriately, as appropriate for the specified country</returns>
        public static string ReplaceSimplyTags(string strToFix)
        {
            // Looks up the country on every call, although the replacement result does not depend
            // on it.
            return ReplaceSimplyTagsHelper(strToFix, GetCountryCode());
        }

        /// <summary>
        /// Replaces all tags in the form and its controls, as required for Simply Accounting with country specific information.
        /// </summary>
        /// <param name="form">The form</param>
        public static void ReplaceAllSimplyTags(Form form)
        {
            // The caption is handled first and then the control tree, because form.Controls holds
            // only the form's direct children.
            form.Text = ReplaceSimplyTags(form.Text);
            ReplaceAllSimplyTags(form.Controls);
        }

        /// <summary>
        /// Replaces all tags for all controls, as required for Simply Accounting with country specific information.
        /// </summary>
        /// <param name="controls">The controls whose text needs to have tags replaced</param>
        public static void ReplaceAllSimplyTags(Control.ControlCollection controls)
        {
            // Depth-first: each control's text is rewritten before its own children are visited,
            // so controls nested at any depth are covered.
            foreach (Control myControl in controls)
            {
                myControl.Text = ReplaceSimplyTags(myControl.Text);
                ReplaceAllSimplyTags(myControl.Controls);
            }
        }

        /// <summary>
        /// Returns the current Simply application data folder
        /// </summary>
        /// <returns>
        /// Current Simply application data folder
        /// </returns>
        public static string GetCurrentAppFolder()
        {
            // The result keeps the leading backslash, so the tag becomes a folder name with a
            // backslash in front of it.
            string appFolder = CURRAPPDATAFOLDER;
            return ReplaceSimplyTags(appFolder);
        }


    }
}
