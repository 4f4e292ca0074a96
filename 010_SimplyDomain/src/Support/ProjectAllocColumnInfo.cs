/*
 * Describes a text grid column of the project allocation type, 30 wide and headed by a localized
 * string, that holds the ProjectAllocModel the column works with.
 */
using Simply.Domain.Utility;
using Simply.Domain.Journals.ProjectAlloc;

namespace Simply.Domain.Support
{
	/// <summary>
	/// Summary description for ProjectAllocColumnInfo.
	/// </summary>
	public class ProjectAllocColumnInfo : TextGridColumnInfo
	{
		private ProjectAllocModel m_allocModel;

		public ProjectAllocColumnInfo()
		{
			GridColumnType = ColumnType.ProjectAllocColumn;
			HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTDISTRIBUTE");
			Width = 30;
		}

		/// <summary>
		/// Gets/sets the ProjectAllocModel property
		/// </summary>
		public ProjectAllocModel AllocModel
		{
			get{return m_allocModel;}
			set{m_allocModel = value;}
		}
	}
}
