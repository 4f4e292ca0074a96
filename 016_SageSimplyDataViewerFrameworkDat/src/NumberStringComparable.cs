using System;

namespace Sage.Simply.DataViewerFramework.Data
{
	/// <summary>
	/// Sort key for a text column that mostly holds numbers (cheque numbers, sources): two values
	/// made only of digits compare by their number, so "9" comes before "10"; any other pair
	/// compares as text, ignoring case.
	/// </summary>
	public class NumberStringComparable : IComparable
	{
		private readonly string m_value;

		public NumberStringComparable(string value)
		{
			m_value = value ?? string.Empty;
		}

		public int CompareTo(object obj)
		{
			NumberStringComparable other = obj as NumberStringComparable;
			string otherValue = other != null ? other.m_value : (obj == null ? string.Empty : obj.ToString());
			string mine = m_value.Trim();
			string theirs = otherValue.Trim();
			if (IsDigits(mine) && IsDigits(theirs))
			{
				mine = mine.TrimStart('0');
				theirs = theirs.TrimStart('0');
				if (mine.Length != theirs.Length)
					return mine.Length < theirs.Length ? -1 : 1;
				return string.CompareOrdinal(mine, theirs);
			}
			return string.Compare(m_value, otherValue, StringComparison.OrdinalIgnoreCase);
		}

		public override string ToString()
		{
			return m_value;
		}

		private static bool IsDigits(string s)
		{
			if (s.Length == 0)
				return false;
			foreach (char c in s)
			{
				if (c < '0' || c > '9')
					return false;
			}
			return true;
		}
	}
}
