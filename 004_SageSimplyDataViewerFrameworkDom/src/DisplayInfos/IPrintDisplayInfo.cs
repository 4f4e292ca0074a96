/*
 * Declares an internal contract for display infos that can print themselves.
 */
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
	internal interface IPrintDisplayInfo
	{
		void Print();
	}
}
