/*
 * Horizontal alignment for cells; ExcelOld writes Left, Center and Right as 1, 2 and 3.
 */
namespace Sage.Simply.DataViewerFramework.Domain
{
	public enum HAlign
	{
		Left,
		Center,
		Right
	}
}
