/*
 * Abstract base for a formula built over a FormulaCellMap, which subclasses reach only through
 * CellMap. Subclasses produce the text, report validity and shift row references, and the prefix
 * defaults to "=".
 */
namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
	public abstract class Formula
	{

		#region Fields

		private FormulaCellMap m_cellMap;

		#endregion Fields

		#region Constructors

		public Formula(FormulaCellMap cellMap)
		{
			m_cellMap = cellMap;
		}

		#endregion Constructors

		#region Properties

		public virtual string FormulaPrefix
		{
			get
			{
				return "=";
			}

		}

		public abstract bool IsFormulaValid
		{
			get ;
		}

		protected FormulaCellMap CellMap
		{
			get
			{
				return m_cellMap;
			}
		}


		#endregion Properties

		#region Methods

		public abstract string CreateFormula();

		public abstract void UpdateFormulaRow(int startIndex, int rowDiff);

		#endregion Methods
	}
}
