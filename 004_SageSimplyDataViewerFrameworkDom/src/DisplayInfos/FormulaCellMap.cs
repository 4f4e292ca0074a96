/*
 * Declares how subclasses translate column and row IDs into numbers.
 */
namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
	public abstract class FormulaCellMap
	{
		public abstract int GetColumnNumber(int columnId);
		public abstract int GetRowNumber(int rowId);
	}
}
