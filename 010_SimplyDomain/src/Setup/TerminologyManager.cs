/*
 * Builds, for every language whose MatchCountry is set, a table from term keys to term objects,
 * and installs it with SimplyLanguage.SetTerminologyLookup. The singleton builds the tables as
 * soon as it is created, and RegisterObservedEvents rebuilds them each time a company opens.
 * Rebuilding matters because terms read their stored ids only while a connection is open, and
 * otherwise fall back to id 0. The unit-test method repeats the build and installs the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Simply.Domain.Setup
{
    public class TerminologyManager
    {
        #region Initialization
        private static TerminologyManager m_TerminologyManager;

        public static TerminologyManager Instance
        {
            get
            {

                // Lazy creation on first access. Creating the instance immediately builds and
                // installs every language's terminology table.
                if (m_TerminologyManager == null)
                {
                    m_TerminologyManager = new TerminologyManager();
                }
                return m_TerminologyManager;
            }
        }

        private TerminologyManager()
        {
            SetLanguageTerminologies();
        }
        #endregion

        #region EventObservation

        public void RegisterObservedEvents()
        {
            // Each call adds another handler, so calling this twice rebuilds twice per company
            // open. Pair it with UnRegisterObservedEvents.
            SimplySystem.Instance.CompanyOpened += SetLanguageTerminologies;
        }

        public void UnRegisterObservedEvents()
        {
            SimplySystem.Instance.CompanyOpened -= SetLanguageTerminologies;
        }
        #endregion

        #region Create Language Hashes
        /// <summary>
        /// Adds a term to the hashtable by each of its keys.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="t"></param>
        private void Add(Hashtable table, Term t)
        {
            // Hashtable.Add throws on a duplicate key, so two terms producing the same hash key
            // make the whole build fail.
            table.Add(SimplyLanguage.CreateTermHashKey(t.Key), t);

            // The case-sensitive comparison skips the plural entry when it equals the singular.
            // WCBTerm, whose KeyPlur is built from CreateKey, is therefore registered once.
            if (t.Key.CompareTo(t.KeyPlur) != 0)
            {
                table.Add(SimplyLanguage.CreateTermHashKey(t.KeyPlur), t);
            }
        }

        /// <summary>
        /// Keys are the term for all declensions. Value is the term itself.
        /// </summary>
        /// <param name="language"></param>
        /// <returns></returns>
        private Hashtable CreateForLanguage(SimplyLanguage language)
        {
            // Every term is constructed here, so each one reads its stored id and resources for
            // this language at build time.
            Hashtable termsForThisLanguage = new Hashtable();

            Add(termsForThisLanguage, new APVendorTerm(language));
            Add(termsForThisLanguage, new APPurchaseTerm(language));
            Add(termsForThisLanguage, new APInvoiceTerm(language));
            Add(termsForThisLanguage, new APPaymentTerm(language));

            Add(termsForThisLanguage, new ARCustomerTerm(language));
            Add(termsForThisLanguage, new ARSalesTerm(language));
            Add(termsForThisLanguage, new ARInvoiceTerm(language));
            Add(termsForThisLanguage, new ARReceiptTerm(language));

            Add(termsForThisLanguage, new APOrderTerm(language));
            Add(termsForThisLanguage, new APQuoteTerm(language));
            Add(termsForThisLanguage, new AROrderTerm(language));
            Add(termsForThisLanguage, new ARQuoteTerm(language));

            //Not persisted terms
            Add(termsForThisLanguage, new PurchaseOrderTerm(language));
            // These derived terms construct further term objects whenever GetReplacement or
            // CurrGender is called, so the values they return are resolved at call time rather
            // than frozen in this table.
            Add(termsForThisLanguage, new PurchaseQuoteTerm(language));
            Add(termsForThisLanguage, new SalesOrderTerm(language));
            Add(termsForThisLanguage, new SalesQuoteTerm(language));
            Add(termsForThisLanguage, new PurchaseInvoiceTerm(language));
            Add(termsForThisLanguage, new SalesInvoiceTerm(language));

            //Others
            Add(termsForThisLanguage, new ProjectTerm(language));
            Add(termsForThisLanguage, new WCBTerm(language));

            return termsForThisLanguage;
        }

        public void SetLanguageTerminologies()
        {
            Dictionary<int, Hashtable> termHashes = CreateLanguageTerminologyHash();

            // The dictionary is complete before it is installed, so the lookup is replaced in one
            // call rather than language by language.
            SimplyLanguage.SetTerminologyLookup(termHashes);
        }

        

        /// <summary>
        /// Builds the terms for every language that matches the country.
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, Hashtable> CreateLanguageTerminologyHash()
        {
            Dictionary<int, Hashtable> hash = new Dictionary<int, Hashtable>();

            // Enum values are cast to int as dictionary keys. Languages whose MatchCountry is
            // false get no entry at all.
            foreach (int languageCode in Enum.GetValues(typeof(SimplyLanguage.LANGUAGE)))
            {
                if (SimplyLanguage.GetLanguage((SimplyLanguage.LANGUAGE)languageCode).MatchCountry)
                {
                    hash[languageCode] = CreateForLanguage(SimplyLanguage.GetLanguage((SimplyLanguage.LANGUAGE)languageCode));
                }
            }

            return hash;
        }

        public Dictionary<int, Hashtable> SetAndReturnLanguageTerminologiesForUnitTest()
        {
            Dictionary<int, Hashtable> hash = new Dictionary<int, Hashtable>();

            foreach (int languageCode in Enum.GetValues(typeof(SimplyLanguage.LANGUAGE)))
            {
                if (SimplyLanguage.GetLanguage((SimplyLanguage.LANGUAGE)languageCode).MatchCountry)
                {
                    hash[languageCode] = CreateForLanguage(SimplyLanguage.GetLanguage((SimplyLanguage.LANGUAGE)languageCode));
                }
            }

            // Same build as CreateLanguageTerminologyHash, but it also installs the result, which
            // mirrors SetLanguageTerminologies while returning the tables to the caller.
            SimplyLanguage.SetTerminologyLookup(hash);

            return hash;
        }
        #endregion
    }
}
