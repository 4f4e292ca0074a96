using System;
using System.Collections.Generic;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    /// <summary>
    /// Takes several Formulas and label and concatenates values of the formulas
    /// into text using format. For example, if the formulas were the total cost of
    /// three people and the label was 'Total for 3 People:' the format might be
    /// "Total for 3 People:  {0}   {1}   {2}"
    /// </summary>
    public class LabelFormula : CompositeFormula
    {
        #region Private Fields

        private string m_label = ""; 

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cellMap">Map used to determine spreadsheet column names based on column ids</param>
        /// <param name="label">text to be prepended onto the concatenated values, e.g. "Totals for 3 People:  "</param>
        /// <param name="formulaList">list of formula containing the data used to compute the
        /// total for the respective three data values</param>
        public LabelFormula(FormulaCellMap cellMap, string label, List<Formula> formulaList) : 
            base(cellMap)
        {
            // The label doubles as a String.Format pattern, so literal braces in it must be
            // escaped or formatting will fail.
            m_label = label;
            this.FormulaList = formulaList;
        } 
        #endregion

        #region Public Properties

        /// <summary>
        /// Just make sure that all the sub formulas are also valid
        /// </summary>
        public override bool IsFormulaValid
        {
            // Unlike the base class, an empty formula list counts as valid here, since the label
            // alone is still a formula.
            get
            {
                bool allValid = true;
                foreach (Formula f in FormulaList)
                {
                    allValid &= f.IsFormulaValid; 
                }
                return allValid; 
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the excel formulas by replacing the placeholders in the label
        /// </summary>
        /// <returns>the formula that the spreadsheet can understand</returns>
        public override string CreateFormula()
        {
            // start out with the label formula which is just the string itself
            string formula = "\"" + m_label + "\"";

            if (FormulaList != null && FormulaList.Count > 0)
            {
                // build a array of of the correct excel formulas to insert into the label formula
                List<object> formulaStrings = new List<object>(FormulaList.Count); 
                foreach (Formula f in FormulaList)
                {
                    // surrounds the excel formula by excel double quote delimiters,
                    // and excel concatenation standard
                    formulaStrings.Add("\"&" + f.CreateFormula() + "&\"");
                }
                // Each placeholder closes the quoted text, concatenates the formula and reopens
                // it: "Total: {0}" becomes "Total: "&SUM(A1:A3)&"".
                formula =  String.Format(formula, formulaStrings.ToArray());
            }

            return formula; 
        }
        #endregion
    }
}
