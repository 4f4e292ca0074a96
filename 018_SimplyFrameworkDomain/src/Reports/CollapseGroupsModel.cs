using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;

namespace Simply.Framework.Domain.Reports
{
	/// <summary>
	///		Model class for the CollapseGroupsComponent for the ReportOptionsPage.
	/// </summary>
	public class CollapseGroupsModel : ValidatingComponentNonData
	{
		private ReportOptionsModel m_model;
		private ListItemCollection m_allGroupings;

		/// <summary>
		///		Constructor.
		/// </summary>
		/// <param name="options">
		///		The ReportOptionsModel that contains this model.
		///	</param>
		public CollapseGroupsModel(ReportOptionsModel options)
		{
			this.m_model = options;
            // The model subscribes to the template event for its whole lifetime and never
            // unsubscribes, so the options model keeps this instance alive.
            this.m_model.TemplateChanged += new EventHandler(TemplateChanged_EventHandler);
		}

		/// <summary>
		///		Name of the string representing a grouping with no child nodes.
		/// </summary>
		public static string EmptyNodeString
		{
            get {
                return "--";
            }
		}

		/// <summary>
		///		Selected Groupings
		/// </summary>
		public IBasicList SelectedGroupsToCollapse
		{
            get
            {
                // Without the customization, a new empty list is returned on each call, so changes
                // made to that list are lost.
                if (this.OptionsModel.HasCollapseGroupsCustomization)
                {
                    // The list is read from the options model's IDLists, indexed by the
                    // CollapseGroups slot.
                    return (IBasicList)this.OptionsModel.IDLists[(short)Sage.Simply.DataTypes.ReportOptionsIDType.RPTOPTTYPE_COLLAPSE];
                }
                else
                {
                    IBasicList selection = new BasicList<IBasicList>();
                    return selection;
                }
            }
		}

		public ListItemCollection AllGroupings
		{
            get
            {
                return this.m_allGroupings;
            }
            set
            {
                this.m_allGroupings = value;
            }
		}

		/// <summary>
		///		The ReportOptionsModel that contains this model.
		/// </summary>
		public ReportOptionsModel OptionsModel
		{
			get
			{
				return this.m_model;
			}
		}

		/// <summary>
		///		Initializes the default data for the component.
		/// </summary>
		public virtual void Initialize()
		{
			
		}

        private void TemplateChanged_EventHandler(object sender, EventArgs e)
        {
            // Changing the template raises a property change with an empty name, which signals
            // that all bound values should be refreshed.
            PostPropertySet("", null);
        }
	}
}
