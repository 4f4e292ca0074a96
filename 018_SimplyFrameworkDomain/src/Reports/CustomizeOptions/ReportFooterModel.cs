using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;

namespace Simply.Framework.Domain.Reports.CustomizeOptions
{
	/// <summary>
	/// Handles the setting of the custom footer information in the
	/// customize report options, as well as the accountant edition text
	/// that can be shown at report bottom.
	/// </summary>
	public class ReportFooterModel : ValidatingComponentNonData
	{
		private ReportOptionsModel m_model;
			
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportFooterModel"/> class.
		/// </summary>
		/// <param name="options">The options.</param>
		public ReportFooterModel(ReportOptionsModel options) : base()
		{
			m_model=options;			
		}
		
		#region Properties

		/// <summary>
		///  Gets the report options model.
		/// </summary>
		public ReportOptionsModel OptionsModel
		{
			get 
			{ 
				return this.m_model; 
			}
		}
		/// <summary>
		/// Gets a value indicating whether to show accountant edition message.
		/// </summary>
		/// <value>
		/// <c>true</c> if show accountant edition message; otherwise, <c>false</c>.
		/// </value>
		public bool ShowAccountantEditionMessage
		{
			get
			{
				// The accountant edition text appears only when footer customization is available
				// and the accountant edition is active.
				return ( this.ShowCustomFooters && AccountantEdFactoryFramework.Instance.AccountantEdition );
			}
		}
		/// <summary>
		/// Gets a value indicating whether to show custom footers.
		/// </summary>
		/// <value><c>true</c> if show custom footers; otherwise, <c>false</c>.</value>
		public bool ShowCustomFooters
		{
			get
			{
				return this.m_model.HasFooterCustomization;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether to use custom page footer.
		/// </summary>
		/// <value>
		/// <c>true</c> if use custom page footer; otherwise, <c>false</c>.
		/// </value>
		public bool UseCustomPageFooter
		{
			get
			{
				// Stored as a check-box flag in the report options data, keyed by the CheckBox
				// enum value.
				return this.OptionsData.GetCheckBoxOption((int)Sage.Simply.Domain.Entities.CheckBox.CB_PAGE_FOOTER);
			}
			set
			{
				this.OptionsData.SetCheckBoxOption((int)Sage.Simply.Domain.Entities.CheckBox.CB_PAGE_FOOTER,value);
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether to use custom report footer.
		/// </summary>
		/// <value>
		/// <c>true</c> if use custom report footer; otherwise, <c>false</c>.
		/// </value>
		public bool UseCustomReportFooter
		{
			get
			{
				return this.OptionsData.GetCheckBoxOption((int)Sage.Simply.Domain.Entities.CheckBox.CB_REPORT_FOOTER);
			}
			set
			{
				this.OptionsData.SetCheckBoxOption((int)Sage.Simply.Domain.Entities.CheckBox.CB_REPORT_FOOTER,value);
			}
		}
		/// <summary>
		/// Gets or sets the page footer.
		/// </summary>
		/// <value>The page footer.</value>
		public string PageFooter
		{
			get
			{
				return this.OptionsData.PageFooter;
			}
			// Footer setters write straight to the options data and raise no
			// PrePropertySet/PostPropertySet notifications.
			set
			{
				this.OptionsData.PageFooter=value;
			}
		}
		/// <summary>
		/// Gets or sets the report footer.
		/// </summary>
		/// <value>The report footer.</value>
		public string ReportFooter
		{
			get
			{
				return this.OptionsData.ReportFooter;
			}
			set
			{
				this.OptionsData.ReportFooter=value;
			}
		}
		/// <summary>
		/// Gets a value indicating whether this is a dirty report/view.
		/// </summary>
		/// <value><c>true</c> if dirty; otherwise, <c>false</c>.</value>
		public bool IsDirty
		{
			get
			{
				return this.OptionsData.IsModified;
			}
		}
		#endregion
		#region Protected Properties
		/// <summary>
		/// Gets the report options data.
		/// </summary>
		/// <value>The options data.</value>
		protected ReportOptionsData OptionsData
		{
			get
			{
				return this.m_model.ReportOptions;
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Validates the settings.
		/// </summary>
		/// <returns></returns>
		public bool ValidateSettings()
		{
			// Always succeeds; footer text is not checked here.
			return true;
		}
		#endregion
	}
}
