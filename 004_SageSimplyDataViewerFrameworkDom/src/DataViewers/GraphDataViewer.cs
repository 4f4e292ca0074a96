/*
 * Abstract DataViewer base for graph viewers that adds no members of its own and hands the raw
 * data and descriptor straight to DataViewer.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
	public abstract class GraphDataViewer : DataViewer
	{
		public GraphDataViewer( RawData rawData, DataViewerDescriptor descriptor) : base( rawData, descriptor ) { }
	}
}
