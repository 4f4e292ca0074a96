using System.Collections.Generic;


namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    /// <summary>
    /// Operator Formula perform simple mathematical operation on two or more formulas - addition, subtraction,multiplciation and
    /// division being the supported operators
    /// </summary>
    public class OperatorCompositeFormula : CompositeFormula
    {
        #region Enums

        /// <summary>
        /// Used to specify the different mathematics operators supported -just the standard four
        /// </summary>
        public enum OperatorType
        {
            Add,
            Substract,
            Multiple,
            Divide
        }
        #endregion

        #region Private Fields

        /// <summary>
        /// Supported mathematical operators
        /// </summary>
        private const string OPERATOR_ADD = "+";
        private const string OPERATOR_SUBSTRACT = "-";
        private const string OPERATOR_MULTIPLY = "*";
        private const string OPERATOR_DIVIDE = "/";
        /// <summary>
        /// An unmatched operator maps to an empty string, which would run the operands together.
        /// </summary>
        private OperatorType m_operatorType;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor - Initializes an operator formula based on the specified formulas and cell map
        /// </summary>
        /// <param name="cellMap">Map to find spreadsheet column name(e.g. A) based on column id</param>
        /// <param name="operatorType">specifies the arithmetic operation</param>
        /// <param name="rows">row indexes that are located on an column</param>
        /// <param name="col">the id of the column that will be operated on</param>
        public OperatorCompositeFormula(FormulaCellMap cellMap, OperatorType operatorType, List<int> rows, int col) : 
            base(cellMap)
        {
            m_operatorType = operatorType;
            // Gives one single-cell operand per row in one column, for example H2+H5+H8.
            foreach (int i in rows)
            {
                FormulaList.Add(new SingleCellFormula(cellMap, col, i)); 
            }
        }

        /// <summary>
        /// Constructor - Initializes an operator formula based on the specified formulas and cell map
        /// </summary>
        /// <param name="cellMap">Map to find spreadsheet column name(e.g. A) based on column id</param>
        /// <param name="operatorType">specifies the arithmetic operation</param>
        /// <param name="row">the index of the row where these formula are located</param>
        /// <param name="cols">a list of the ids of the columns that will be operated on</param>
        public OperatorCompositeFormula(FormulaCellMap cellMap, OperatorType operatorType, int row, List<int> cols) : 
            base(cellMap)
        {
            m_operatorType = operatorType;
            // Gives one operand per column in the same row.
            foreach (int i in cols)
            {
                FormulaList.Add(new SingleCellFormula(cellMap, i, row));
            }
        }

        /// <summary>
        /// Constructor - Initializes an operator formula based on the specified formulas and cell map
        /// </summary>
        /// <param name="cellMap">Map to find spreadsheet column name(e.g. A) based on column id</param>
        /// <param name="operatorType">specifies the arithmetic operation</param>
        /// <param name="formulas">a list of formulas to be operated on</param>
        public OperatorCompositeFormula(FormulaCellMap cellMap, OperatorType operatorType, List<Formula> formulas) :
            base(cellMap)
        {
            m_operatorType = operatorType; 
            // The formulas are added without copying, so they are shared with the caller.
            FormulaList.AddRange(formulas); 
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the current operator needed between formulas ( formula + formula, or formula - formula )
        /// </summary>
        public OperatorType Operator
        {
            get
            {
                return m_operatorType; 
            }
            set
            {
                m_operatorType = value; 
            }
        }

        /// <summary>
        /// returns the excel string of the specified operator
        /// </summary>
        protected string OperatorString
        {
            get
            {
                switch (Operator)
                {
                    case OperatorType.Add:
                        return OPERATOR_ADD;
                    case OperatorType.Substract:
                        return OPERATOR_SUBSTRACT;
                    case OperatorType.Multiple:
                        return OPERATOR_MULTIPLY;
                    case OperatorType.Divide:
                        return OPERATOR_DIVIDE;
                    default:
                        return "";
                        
                }
            }
        }


        #endregion

        #region Public Methods
        /// <summary>
        /// returns a excel formula or operation expressed by the specified instance variables,
        /// e.g. (H2+H5+H8)
        /// </summary>
        /// <returns>excel formula</returns>
        public override string CreateFormula()
        {
            // The whole expression is bracketed so it can be nested inside other formulas safely.
            string opForm = "(";
            for (int i = 0; i < FormulaList.Count; i++ )
            {
                Formula f = FormulaList[i];
                opForm += f.CreateFormula();
                if (i != FormulaList.Count - 1)
                {
                    opForm += OperatorString;
                }
            }
            opForm += ")";
            return opForm;
        }


        #endregion
    }
}
