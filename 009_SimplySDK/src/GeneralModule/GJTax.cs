/*
 * Exposes the sales-tax detail of a general journal entry as getters and setters for each tax
 * line, addressed by 1-based line numbers. The constructor takes the journal's sales tax model and
 * initializes it. DialogModel hands that same model to DialogMimic, so Save raises the model's OK
 * handler to commit the entries. Each per-line call first checks the line number against TaxLines;
 * when it is out of range, setters do nothing and getters return "" or 0. Tax authority and tax
 * code are stored on each line as list item IDs, which are translated to and from display text
 * through lists the model builds for that line.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.General;
using Simply.Domain.Journals;
using Simply.Domain.Journals.GeneralJournal;
using Simply.Domain.Utility;
using SimplySDK.Support;

namespace SimplySDK.GeneralModule
    {
    public class GJTax : DialogMimic
        {
        /// <summary>
        /// Set once from the journal model in the constructor and used by every method.
        /// </summary>
        private GJSalesTaxModel m_model;
        public GJTax(GeneralJournalModel gjModel)
            {
            m_model = gjModel.SalesTaxModel;
            // Prepares the model's data before any tax line is read or written through this
            // wrapper.
            m_model.InitializeData();
            }

        protected override Simply.Domain.General.GenericDialogModel DialogModel
            {
            get
                {
                return m_model;
                }
            }

        public void SetTaxType(bool sales)
            {
            m_model.IsSales = sales;
            }

        public bool GetTaxTypeIsSales()
            {
            return m_model.IsSales;
            }

        /// <summary>
        /// Matches auth against the display strings of the authority list built for this line and
        /// stores the matching item's ID; text that matches nothing stores 0, which GetTaxAuth
        /// reports back as "".
        /// </summary>
        public void SetTaxAuth(string auth, int lineNum)
            {
            if (LineNumIsNotInRange(lineNum))
                return;

            GJSalesTaxLine line = GetTaxLine(lineNum);
            // The list is rebuilt from the line on every call rather than cached.
            ListItemCollection availTaxAuthorities = BuildTaxAuthList(line);

            IListItem item = availTaxAuthorities.FindItemByDisplayString(auth);
            if (item != null)
                line.TaxAuthID = item.ID;
            else
                line.TaxAuthID = 0;
            }

        /// <summary>
        /// Reverse lookup: scans the line's authority list for the stored ID and returns its
        /// display text, or "" when the ID is 0 or is not in the list.
        /// </summary>
        public string GetTaxAuth(int lineNum)
            {
            if (LineNumIsNotInRange(lineNum))
                return "";

            GJSalesTaxLine line = GetTaxLine(lineNum);

            if (line.TaxAuthID == 0)
                return "";

            ListItemCollection availTaxAuthorities = BuildTaxAuthList(line);

            foreach (IListItem item in availTaxAuthorities.ListCollection)
                if (item.ID == line.TaxAuthID)
                    return item.DisplayString;

            return "";
            }

        public void SetTaxCode(string code, int lineNum)
            {
            if (LineNumIsNotInRange(lineNum))
                return;

            GJSalesTaxLine line = GetTaxLine(lineNum);
            ListItemCollection availTaxCodes = BuildTaxCodeList(line);

            // The " - " separator passed here is the same one GetTaxCode cuts the display text at;
            // when nothing matches, the line's code ID is set to 0.
            IListItem item = availTaxCodes.FindItemByDisplayString(code, " - ");
            if (item != null)
                line.TaxCodeID = item.ID;
            else
                line.TaxCodeID = 0;
            }

        /// <summary>
        /// Returns "" for a code ID of 0 or for an ID that is not in this line's code list.
        /// </summary>
        public string GetTaxCode(int lineNum)
            {
            if (LineNumIsNotInRange(lineNum))
                return "";

            GJSalesTaxLine line = GetTaxLine(lineNum);
            if (line.TaxCodeID == 0)
                return "";

            ListItemCollection availTaxCodes = BuildTaxCodeList(line);
            foreach (IListItem item in availTaxCodes.ListCollection)
                if (item.ID == line.TaxCodeID)
                    {
                    // the item display is like this
                    // OT - Out of State Sales (50)
                    // we only want to return the alpha numeric part
                    return item.DisplayString.Substring(0, item.DisplayString.IndexOf(" - "));
                    }
            return "";
            }

        /// <summary>
        /// The amount is wrapped in Money using the journal's CurrencyUsed; GetTaxableAmount
        /// returns only the Amount part.
        /// </summary>
        public void SetTaxableAmount(double amount, int lineNum)
            {
            if (LineNumIsNotInRange(lineNum))
                return;

            GJSalesTaxLine line = GetTaxLine(lineNum);
            line.TaxableAmt = new Money(amount, m_model.Journal.CurrencyUsed);
            }

        public double GetTaxableAmount(int lineNum)
            {
            if (LineNumIsNotInRange(lineNum))
                return 0;

            GJSalesTaxLine line = GetTaxLine(lineNum);
            return line.TaxableAmt.Amount;
            }

        /// <summary>
        /// Follows the same pattern as SetTaxableAmount, for the other-tax amount.
        /// </summary>
        public void SetOtherTaxAmount(double amount, int lineNum)
            {
            if (LineNumIsNotInRange(lineNum))
                return;

            GJSalesTaxLine line = GetTaxLine(lineNum);
            line.OtherTaxAmt = new Money(amount, m_model.Journal.CurrencyUsed);
            }

        public double GetOtherTaxAmount(int lineNum)
            {
            if (LineNumIsNotInRange(lineNum))
                return 0;

            GJSalesTaxLine line = GetTaxLine(lineNum);
            return line.OtherTaxAmt.Amount;
            }

        /// <summary>
        /// Feeds the line to the model's list-building handler through a GridEventArgs with a null
        /// sender, then reads the resulting list back from CurrentItem; the as cast yields null if
        /// CurrentItem holds anything else.
        /// </summary>
        private ListItemCollection BuildTaxAuthList(GJSalesTaxLine line)
            {
            GridEventArgs gea = new GridEventArgs(line);

            // check to see what the tax authority is set for the TaxCode and we need to limit the choice
            // of authorities to just the one that uses this tax code
            m_model.TaxName_BuildList(null, gea);
            return gea.CurrentItem as ListItemCollection;
            }

        private ListItemCollection BuildTaxCodeList(GJSalesTaxLine line)
            {
            GridEventArgs gea = new GridEventArgs(line);

            // just call the TaxCode_BuildList, because it will build the list of IListItems based
            // on the current item in the gea, which would be our tax line
            m_model.TaxCode_BuildList(null, gea);
            return gea.CurrentItem as ListItemCollection;
            }

        private GJSalesTaxLine GetTaxLine(int lineNum)
            {
            // all of the line numbers for all of the lines start at 1
            return (GJSalesTaxLine)m_model.TaxLines[lineNum - 1];
            }

        /// <summary>
        /// Delegates the bounds test to MiscStuff.LineNotInRange over the tax line list; true means
        /// the caller must stop.
        /// </summary>
        private bool LineNumIsNotInRange(int lineNum)
            {
            return MiscStuff.LineNotInRange(m_model.TaxLines, lineNum);
            }
        }
    } // of namespace
