namespace Sage.Simply.Domain.Entities.Support
{
	/// <summary>
	/// This support class manages the bilingual fields of an inventory object
	/// </summary>
	public abstract class BilingualInventoryField : IBilingualField
	{
		#region private variables
		private Invent m_invent;
		#endregion

		#region constructor
		/// <summary>
		/// Subclasses choose which pair of inventory fields acts as English and French through the
		/// Invent property.
		/// </summary>
		public BilingualInventoryField(Invent invent)
		{
			m_invent = invent;
		}
		#endregion
        
		#region public abstract variables
		public abstract string EnglishName
		{
			get;
			set;
		}

		public abstract string FrenchName
		{
			get;
			set;
		}
		#endregion

		#region protected properties
		protected Invent Invent
		{
			get { return m_invent; }
		}
		#endregion
	}
}
