using System.Collections;

namespace Sage.DALRONO.RALNONO.Framework.Common.Collections
{
	/// <summary>
	/// The general list of the domain and report code: a list that can copy, sort and extend itself.
	/// </summary>
	public interface IBasicList : IList
	{
		object Clone();
		void Sort(IComparer comparer);
		void AddRange(IEnumerable collection);
		void RemoveRange(int index, int count);
	}

	/// <summary>
	/// A list whose items are also reached by key.
	/// </summary>
	public interface IKeyedDataList
	{
		object ReadItem(object key);
		void SetItem(object key, object value);
		void RemoveByKey(object key);
		object this[object key] { get; set; }
		bool ContainsKey(object key);
		int IndexOfKey(object key);
	}
}
