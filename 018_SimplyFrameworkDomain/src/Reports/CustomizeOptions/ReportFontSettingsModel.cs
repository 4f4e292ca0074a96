using System;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Simply.Framework.Domain.Reports.CustomizeOptions
{
	/// <summary>
	/// Model for the report font settings.
	/// </summary>
	public class ReportFontSettingsModel : ValidatingComponentNonData
	{
		private ReportOptionsModel m_model;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportFontSettingsModel"/> class.
		/// </summary>
		/// <param name="model">A reference to the report options model.</param>
		public ReportFontSettingsModel(ReportOptionsModel model) : base()
		{
			m_model=model;
			
			// The model holds this handler, so this instance stays reachable for as long as the
			// model does.
			m_model.TemplateChanged+=new EventHandler(TemplateChanged_EventHandler);
		}
		
		#region Properties
		/// <summary>
		/// Gets or sets a value indicating whether to use global font settings.
		/// </summary>
		/// <value>
		/// <c>true</c> if use global font settings; otherwise, <c>false</c>.
		/// </value>
		public bool UseGlobalFontSettings
		{
			get
			{
				return this.DisplayOptions.UseCompFont;
			}
			set
			{
				// Only this property raises change notifications. The alignment, colour and format
				// setters below write straight through without them.
				if(this.UseGlobalFontSettings!=value)
				{
					PrePropertySet("UseGlobalFontSettings",this.UseGlobalFontSettings,value);
					
					this.DisplayOptions.UseCompFont=value;

					PostPropertySet("UseGlobalFontSettings",value);
				}
			}
		}
		/// <summary>
		/// Gets or sets the company name alignment.
		/// </summary>
		/// <value>The company name alignment.</value>
		public HAlign CompanyNameAlign
		{
			get
			{
				return DisplayOptions.CompanyNameAlign;
			}
			set
			{
				this.DisplayOptions.CompanyNameAlign=value;
			}
		}
		/// <summary>
		/// Gets or sets the report title align.
		/// </summary>
		/// <value>The report title align.</value>
		public HAlign ReportTitleAlign
		{
			get
			{
				return this.DisplayOptions.ReportTitleAlign;
			}
			set
			{
				this.DisplayOptions.ReportTitleAlign=value;
			}
		}
		/// <summary>
		/// Gets or sets the report footer align.
		/// </summary>
		/// <value>The report footer align.</value>
		public HAlign ReportFooterAlign
		{
			get
			{
				return this.DisplayOptions.ReportFooterAlign;
			}
			set
			{
				this.DisplayOptions.ReportFooterAlign=value;
			}
		}
		/// <summary>
		/// Gets or sets the color of the pos amt.
		/// </summary>
		/// <value>The color of the pos amt.</value>
		public int PosAmtColor
		{
			get
			{
				return this.DisplayOptions.PosColor;
			}
			set
			{
				this.DisplayOptions.PosColor=value;
			}
		}
		/// <summary>
		/// Gets or sets the color of the neg amt.
		/// </summary>
		/// <value>The color of the neg amt.</value>
		public int NegAmtColor
		{
			get
			{
				return this.DisplayOptions.NegColor;
			}
			set
			{
				this.DisplayOptions.NegColor=value;
			}
		}
		/// <summary>
		/// Gets or sets the neg format.
		/// </summary>
		/// <value>The neg format.</value>
		public NEG_FORMAT NegFormat
		{
			get
			{
				return this.DisplayOptions.NegFormat;
			}
			set
			{
				this.DisplayOptions.NegFormat=value;
			}
		}
		/// <summary>
		/// Gets a value indicating whether this is a dirty report or view.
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
		/// Gets the company options container.
		/// </summary>
		/// <value>The display options.</value>
		public ReportDisplayOptions DisplayOptions
		{
			get
			{
				return m_model.CustomizedDisplayOptions;
			}
		}
		/// <summary>
		/// Gets the report options container.
		/// </summary>
		/// <value>The report options.</value>
		public ReportOptionsData ReportOptions
		{
			get
			{
				return m_model.ReportOptions;
			}
		}
		#endregion
		#region public method
		/// <summary>
		/// Sets the text style.
		/// </summary>
		/// <param name="iTextStyle">A reference to the text style.</param>
		/// <param name="rowType">The row type.</param>
		public void SetTextStyle(ITextStyle iTextStyle, RowType rowType)
		{
			// Styles are stored per row type in the customized display options, not in this model.
			DisplayOptions[rowType]=iTextStyle;
		}
		/// <summary>
		/// Gets the text style.
		/// </summary>
		/// <param name="rowType">The row type.</param>
		/// <returns>A reference to the matching text style.</returns>
		public ITextStyle GetTextStyle(RowType rowType)
		{
			return this.DisplayOptions[rowType];
		}
		/// <summary>
		/// Resets the font settings to their original default values.
		/// </summary>
		public void ResetToDefaults()
		{
			// Defaults: 12 pt bold Arial for the company name and title, 8 pt Arial for period and
			// comment rows, and 8 pt bold for header, total and footer rows.
			ReportTextStyle title=new ReportTextStyle(0, "Arial", 12, true, false);
			ReportTextStyle small=new ReportTextStyle(0, "Arial",8 , false, false);
			ReportTextStyle small_bold=new ReportTextStyle(0, "Arial", 8, true, false);
	
			SetTextStyle(title,RowType.CompanyNameRow);
			CompanyNameAlign=HAlign.Left;
			
			SetTextStyle(title,RowType.TitleRow);
			ReportTitleAlign=HAlign.Left;

			SetTextStyle(small,RowType.LabelRow);
			
			SetTextStyle(small_bold,RowType.ColumnHeaderRow);
			SetTextStyle(small_bold,RowType.TotalRow);

			SetTextStyle(small,RowType.DetailRow);
			
			// 0 is the default for both amount colours.
			PosAmtColor=0;
			NegFormat=NEG_FORMAT.NEG_NORMAL;
			NegAmtColor=0;

			SetTextStyle(small_bold,RowType.FooterRow);
			ReportFooterAlign=HAlign.Left;

			// The settings above raise no notifications of their own, so the final PostPropertySet
			// with an empty name refreshes the whole view.
			this.UseGlobalFontSettings=false;

			PostPropertySet("",null);
		}
		/// <summary>
		/// Validates the font settings.
		/// </summary>
		/// <returns>whether is valid</returns>
		public bool ValidateFontSettings()
		{
			// Always succeeds; there is no font check.
			return true;
		}
		/// <summary>
		/// Gets the neg format collection as listitemcollection.
		/// </summary>
		/// <returns>The constructed list item collection.</returns>
		public static ListItemCollection GetNegFormatCollection()
		{
			ListItemCollection coll=new ListItemCollection();
		
			// Each entry pairs a sample display string with the NEG_FORMAT value stored for it.
			coll.AddOneDataLine("-1234.56",(int)NEG_FORMAT.NEG_NORMAL);
			coll.AddOneDataLine("1234.56-",(int)NEG_FORMAT.NEG_BEHIND);
			coll.AddOneDataLine("(1234.56)",(int)NEG_FORMAT.NEG_BRACKET);
			
			return coll;
		}
		#endregion
		#region private method
		/// <summary>
		/// Handles the TemplateChanged event of the m_model control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void TemplateChanged_EventHandler(object sender,EventArgs e)
		{
			// The template has changed, so we should update the UI
			// to reflect this change.
			PostPropertySet("",null);
		}
		#endregion
	}
} 
