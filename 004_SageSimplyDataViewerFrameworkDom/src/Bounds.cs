/*
 * Mutable rectangle of int position and size, relative to a parent component because
 * DisplayComponent adds parent offsets to X and Y; layout code resizes these instances in place.
 */
using System.Diagnostics;

namespace Sage.Simply.DataViewerFramework.Domain
{
	[DebuggerDisplay("x:{m_X} y:{m_Y} w:{m_width} h:{m_height}")]
	public class Bounds
	{
		int m_X;
		int m_Y;
		int m_width;
		int m_height;

		public Bounds(int x, int y, int width, int height)
		{
			m_X = x;
			m_Y = y;
			m_width = width;
			m_height = height;
		}

		public int X
		{
			get { return m_X; }
			set { m_X = value; }
		}

		public int Y
		{
			get { return m_Y; }
			set { m_Y = value; }
		}

		public int Width
		{
			get { return m_width; }
			set { m_width = value; }
		}

		public int Height
		{
			get { return m_height; }
			set { m_height = value; }
		}
	}
}
