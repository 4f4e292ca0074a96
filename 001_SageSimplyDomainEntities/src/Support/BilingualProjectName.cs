using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain.Entities.Support
{
	/// <summary>
	/// This support class manages the bilingual fields of a project object (name and NameF are the bilingual sets of fields)
	/// </summary>
	public class BilingualProjectName : IBilingualField
	{
		#region private variable	
		private Project m_project;
		#endregion

		#region contructor
		/// <summary>
		/// Reads and writes go straight to the wrapped project: Name holds English, NameF holds
		/// French.
		/// </summary>
		public BilingualProjectName(Project project)
		{
			m_project = project;
		}
		#endregion

		#region public properties
		public string EnglishName
		{
			get { return m_project.Name;}
			set { m_project.Name = value;}
		}

		public string FrenchName
		{
			get { return m_project.NameF;}
			set { m_project.NameF = value;}
		}
		#endregion
	}
}
