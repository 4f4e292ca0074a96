/*
 * Stores a list of objects in one temporary file with BinaryFormatter and reads them back one at a
 * time by index. CacheList appends each object at the end of the file, records where its bytes
 * start under its list index, then closes the stream. UnCacheObject reopens the file read-only on
 * first use and seeks to the recorded offset. Dispose closes any open stream and deletes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Sage.Simply.DataViewerFramework.Data
{
	public class ObjectFileCache : IDisposable
	{
		#region Private Members
		private string m_cacheFile;
		private Stream m_fileStream;
		private BinaryFormatter m_formatter;

		private int m_cachedCount = 0;
		private Dictionary<int, long> m_rowCacheInfo;
		#endregion

		public ObjectFileCache()
		{
			// GetTempFileName creates an empty file. That file is deleted and a name with an added
			// extension is used instead, cleared too in case it exists.
			m_cacheFile = System.IO.Path.GetTempFileName();
			System.IO.File.Delete(m_cacheFile);
			m_cacheFile += ".SimplyReport";
			System.IO.File.Delete(m_cacheFile);
			m_rowCacheInfo = new Dictionary<int, long>();
			m_formatter = new BinaryFormatter();
		}

		public int CacheCount
		{
			get
			{
				return m_cachedCount;
			}
		}

		public void Dispose()
		{
			try
			{
				if (m_fileStream != null)
				{
					m_fileStream.Close();
					m_fileStream = null;
				}

				if (m_cacheFile != null && m_cacheFile.Length > 0)
				{
					System.IO.File.Delete(m_cacheFile);
					m_cacheFile = null;
				}
			}
			catch (Exception)
			{

			}
		}

		public void CacheList(List<object> actualData)
		{
			//open the file stream for append
			FileInfo fileInfo = new FileInfo(m_cacheFile);
			// Append mode creates the file when it is absent.
			m_fileStream = fileInfo.Open(FileMode.Append, FileAccess.Write);

			try
			{
				for (int i = 0; i < actualData.Count; i++)
				{
					CacheObject(actualData[i], i);
				}
				// The count is set only after every row is written, so a failed write leaves
				// CacheCount at zero.
				m_cachedCount = actualData.Count;
			}
			finally
			{
				//close it, we want to be able to exclusively access it to delete it
				m_fileStream.Close();
				m_fileStream = null;
			}
		}


		public object UnCacheObject(int objIdx)
		{
			// The read stream stays open between calls until Dispose closes it.
			if (m_fileStream == null)
			{
				FileInfo fileInfo = new FileInfo(m_cacheFile);
				m_fileStream = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			//better be in the dictionary due to are client code for performance issues
			m_fileStream.Seek(m_rowCacheInfo[objIdx], SeekOrigin.Begin);
			return m_formatter.Deserialize(m_fileStream);		
		}

		private void CacheObject(object obj, int objIdx)
		{
			m_fileStream.Seek(0, SeekOrigin.End);
			// The end position before serializing is where this object starts; Add throws if an
			// index is cached twice.
			m_rowCacheInfo.Add(objIdx, m_fileStream.Position);
			m_formatter.Serialize(m_fileStream, obj);
		}
	}

}
