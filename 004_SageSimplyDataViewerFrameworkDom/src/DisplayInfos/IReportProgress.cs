/*
 * Reports progress by index and exposes an abort flag and a result.
 */
namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
	public interface IReportProgress
	{
		void SetProgress(int index, int progress);

		bool IsAborted
		{
			get;
		}

		int Result
		{
			get;
		}

	}
}
