using System;

namespace Sage.DALRONO.RALNONO.Framework.DataAccess
{
	/// <summary>
	/// Marks a data layer class: whether it may be extended and the path of its generated part.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class DataAccessClassAttribute : Attribute
	{
		private bool m_extendable;
		private string m_pcgPath;

		public bool Extendable
		{
			get { return m_extendable; }
			set { m_extendable = value; }
		}

		public string PcgPath
		{
			get { return m_pcgPath; }
			set { m_pcgPath = value; }
		}
	}

	/// <summary>
	/// Marks a data layer class generated for the named business object.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class DataAccessLayerClassAttribute : Attribute
	{
		private readonly string m_businessObjectName;

		public DataAccessLayerClassAttribute(string businessObjectName)
		{
			m_businessObjectName = businessObjectName;
		}

		public string BusinessObjectName
		{
			get { return m_businessObjectName; }
		}
	}

	/// <summary>
	/// Marks a data layer class whose table is kept per company (in each company's database).
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class PerCompanyDataAttribute : Attribute
	{
	}
}
