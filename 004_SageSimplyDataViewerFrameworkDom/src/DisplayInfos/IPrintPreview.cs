/*
 * Describes a print preview holding a PrintDocument and page count that can print.
 */
using System.Drawing.Printing;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
	public interface IPrintPreview
	{
		PrintDocument Document
		{
			get;
			set;
		}

		int NumOfPages
		{
			get;
			set;
		}

		void Print();
	}
}
