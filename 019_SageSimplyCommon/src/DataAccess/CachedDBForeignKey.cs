/*
 * Extends the DBForeignKey attribute with the name of the property the key maps to; PropertyName
 * stays null until set.
 */
namespace Sage.Simply.Common.DataAccess
{
	/// <summary>
	/// Summary description for CachedDBForeignKey.
	/// </summary>
	public class CachedDBForeignKey : DBForeignKey
	{
		private string m_propertyName;

		public CachedDBForeignKey(string parentTableName, string parentKeyName, string childKeyName) 
			: base (parentTableName, parentKeyName, childKeyName)
		{
		}

		public string PropertyName
		{
			set
			{
				m_propertyName = value;
			}
			get
			{
				return m_propertyName;
			}
		}
	}
}
