using System;
namespace Sage.Simply.Common.DataAccess
{
	/// <summary>
	/// Summary description for KeyColumn.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class DBKeyColumn : System.Attribute
	{
		/// <summary>
		/// This is a marker attribute with no data, so only its presence on a property matters.
		/// </summary>
		public DBKeyColumn() 
		{
		}
	}
}
