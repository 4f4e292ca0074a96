using System;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Framework.Domain.Reports.CustomizeOptions
{
	/// <summary>
	/// Model for the report print settings.
	/// </summary>
	public class ReportPrintSettingsModel : ValidatingComponentNonData
	{
		/// <summary>
		/// Number of decimals for margins.
		/// </summary>
		public const short NUM_MARGIN_DECIMALS = 2;
	
		private ReportOptionsModel m_model;


		/// <summary>
		/// Margins are edited as doubles here and stored in the display options as integers scaled
		/// by NUM_MARGIN_DECIMALS. They are converted back in ValidatePrintSettings.
		/// </summary>
		private double m_top;
		private double m_left;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportPrintSettingsModel"/> class.
		/// </summary>
		/// <param name="model">A reference to the report options model.</param>
		public ReportPrintSettingsModel(ReportOptionsModel model) : base()
		{
			m_model=model;
			m_model.TemplateChanged+=new EventHandler(TemplateChanged_EventHandler);
			// Runs after subscribing, so the margin copies start out matching the display options.
			InitializeFromModel();
		}
		
		#region Properties
		/// <summary>
		/// Gets or sets a value indicating whether to use global orientation settings for the view.
		/// </summary>
		/// <value>
		/// <c>true</c> if use global settings; otherwise, <c>false</c>.
		/// </value>
		public bool UseGlobalOrientationSettings
		{
			get
			{
				return this.DisplayOptions.UsePrinterOrientation;
			}
			set
			{
				if(this.UseGlobalOrientationSettings!=value)
				{
					PrePropertySet("UseGlobalOrientationSettings",this.UseGlobalOrientationSettings,value);
					
					this.DisplayOptions.UsePrinterOrientation=value;

					PostPropertySet("UseGlobalOrientationSettings",value);
				}
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether the orientation is portrait.
		/// </summary>
		/// <value>
		/// <c>true</c> if custom orientation portrait; otherwise, <c>false</c> for landscape.
		/// </value>
		public bool CustomOrientationPortrait
		{
			get
			{
				// Any stored value other than landscape counts as portrait.
				return (DisplayOptions.PrintOrientation!=(short)PAGE_ORIENTATION.PNT_LANDSCAPE);
			}
			set
			{
				if(this.CustomOrientationPortrait!=value)
				{
					PrePropertySet("CustomOrientationPortrait",this.CustomOrientationPortrait,value);
											
					if(value)
					{
						this.DisplayOptions.PrintOrientation=(short)PAGE_ORIENTATION.PNT_PORTRAIT;
					}
					else
					{
						this.DisplayOptions.PrintOrientation=(short)PAGE_ORIENTATION.PNT_LANDSCAPE;
					}	
					
					PostPropertySet("CustomOrientationPortrait",value);
				}
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether to use global margin settings.
		/// </summary>
		/// <value>
		/// <c>true</c> if use global margin settings; otherwise, <c>false</c>.
		/// </value>
		public bool UseGlobalMarginSettings
		{
			get 
			{
				return this.DisplayOptions.UseCompMargin;
			}
			set 
			{
				// Unlike the other setters, this one raises notifications even when the value is
				// unchanged.
				PrePropertySet("UseGlobalMarginSettings",this.UseGlobalMarginSettings,value);
				this.DisplayOptions.UseCompMargin=value;
				PostPropertySet("UseGlobalMarginSettings",value);
			}
		}
		/// <summary>
		/// Gets or sets the top margin.
		/// </summary>
		/// <value>The top margin.</value>
		public double TopMargin
		{
			get
			{
				return m_top;
			}
			set
			{
				// Only the local copy changes; the display options receive the margin once
				// ValidatePrintSettings succeeds.
				if(this.m_top!=value)
				{
					PrePropertySet("TopMargin",this.TopMargin,value);

					m_top=value;
					
					PostPropertySet("TopMargin",value);
				}
			}
		}
		/// <summary>
		/// Gets or sets the left margin.
		/// </summary>
		/// <value>The left margin.</value>
		public double LeftMargin
		{
			get
			{
				return m_left;
			}
			set
			{
				if(this.m_left!=value)
				{
					PrePropertySet("LeftMargin",this.LeftMargin,value);

					m_left=value;

					PostPropertySet("LeftMargin",value);
				}
			}
		}
		/// <summary>
		/// Gets the name of the current orientation displayed.
		/// </summary>
		/// <value>The name of the orienation file.</value>
		public string OrienationFileName
		{
			get
			{
				if (this.CustomOrientationPortrait)
				{
					return "pnt_portrait.bmp";
				}
				return "pnt_landscape.bmp";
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
				return this.DisplayOptions.IsModified;
			}
		}
		/// <summary>
		/// Gets the report options.
		/// </summary>
		/// <value>The report options.</value>
		public ReportOptionsData ReportOptions
		{
			get 
			{
				return m_model.ReportOptions;
			}
		}

		/// <summary>
		/// Gets the report display options.
		/// </summary>
		/// <value>The display options.</value>
		protected ReportDisplayOptions DisplayOptions
		{
			get
			{
				return this.m_model.CustomizedDisplayOptions;
			}
		}
		#endregion
		#region public methods
		/// <summary>
		/// Validates the print settings.
		/// </summary>
		/// <returns>whether the settings are valid</returns>
		public bool ValidatePrintSettings()
		{
			// With global margins in use, the local margins are neither checked nor written back.
			if(!this.UseGlobalMarginSettings)
			{
				// Each margin must lie between -1 and 9.99 with at most 2 decimals. The first
				// failure returns false before anything is written.
				if(!SmpMisc.CheckFltBounds(this.LeftMargin,-1,9.99,NUM_MARGIN_DECIMALS,"POLEFTMARG","Printopt"))
				{
					return false;
				}
				if(!SmpMisc.CheckFltBounds(this.TopMargin,-1,9.99,NUM_MARGIN_DECIMALS,"POTOPMARG","Printopt"))
				{
					return false;
				}
				
				// Both margins are written only after both have passed the check.
				DisplayOptions.TopMargin=(int) MiscDll.ConvertDecimalToLong(m_top,NUM_MARGIN_DECIMALS);
				DisplayOptions.LeftMargin=(int) MiscDll.ConvertDecimalToLong(m_left,NUM_MARGIN_DECIMALS);	
			}
			return true;
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Handles the TemplateChanged event of the m_model control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void TemplateChanged_EventHandler(object sender,EventArgs e)
		{
			// Reloading from the model discards any margin edits not yet written by
			// ValidatePrintSettings.
			this.InitializeFromModel();
			PostPropertySet("",null);
		}
		private void InitializeFromModel()
		{
			m_top=MiscDll.ConvertLongToDouble(DisplayOptions.TopMargin,NUM_MARGIN_DECIMALS);
			m_left=MiscDll.ConvertLongToDouble(DisplayOptions.LeftMargin,NUM_MARGIN_DECIMALS);
		}
		#endregion
	}
}
