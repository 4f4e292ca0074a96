using System;

namespace Sage.Simply.DataViewerFramework.Data
{
	/// <summary>
	/// Shares another RawData's rows; sort, cache and disposal stay with the owner.
	/// </summary>
	public class ReferenceRawData : RawData
	{
		private RawData m_rawData;	
		public ReferenceRawData(RawData data)
		{
			m_rawData = data;
		}

		public override int Count()
		{
			return m_rawData.Count();
		}

		public override object GetData(int idx)
		{			
			return m_rawData.GetData(idx);
		}

		/// <summary>
		/// These do nothing here so that the owner's state is changed only by its own calls.
		/// </summary>
		public override void ApplySortFilter()
		{
			//the implementation is locked in the passed in raw data
		}

		public override void Cache()
		{
			//the implementation is locked in the passed in raw data
		}

		public override void StartCache()
		{
			//the implementation is locked in the passed in raw data
		}

		public override void Dispose()
		{
			//the implementation is locked in the passed in raw data
		}
	}
}
