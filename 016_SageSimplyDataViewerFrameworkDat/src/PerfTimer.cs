/*
 * Measures wall-clock seconds since the instance was created, using the local DateTime.Now clock.
 */
using System;

namespace Sage.Simply.DataViewerFramework.Data
{
	public class PerfTimer
	{
		private DateTime m_start = DateTime.Now;

		public double GetElapsedSeconds()
		{
			DateTime curr = DateTime.Now;
			TimeSpan elapsed = new TimeSpan(curr.Ticks - m_start.Ticks);
			return elapsed.TotalSeconds;
		}
	}
}
