/*
 * Attribute that ties a property to a parent table by holding the parent table name, the parent
 * key name and the child key name, each taken from the constructor and settable later.
 */
using System;
namespace Sage.Simply.Common.DataAccess
{
	/// <summary>
	/// AllowMultiple lets one property carry several foreign-key attributes, each with its own
	/// three names.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]	
	public class DBForeignKey : System.Attribute
	{
		//The name of the parent table
		private string m_parentTableName;

		private string m_parentKeyName;

		//this is the table that contains the Foreign key
		private string m_childKeyName;

		public DBForeignKey(string parentTableName, string parentKeyName, string childKeyName)
		{
			m_parentTableName = parentTableName;
			m_parentKeyName = parentKeyName;
			m_childKeyName = childKeyName;
		}

		public string ParentTableName
		{
			set 
			{
				m_parentTableName = value;
			}
			get
			{
				return m_parentTableName;				
			}
		}

		public string ParentKeyName
		{
			set
			{
				m_parentKeyName = value;
			}
			get 
			{
				return m_parentKeyName;
			}
		}

		public string ChildKeyName
		{
			set
			{
				m_childKeyName = value;
			}
			get 
			{
				return m_childKeyName;
			}
		}
	}
}
