using System;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.JournalSupport
{
	/// <summary>
	/// This string tells what kind of information is displayed with the additional info button
	/// at the bottom of the tansaction journal.  These are the basic defaults.  They can be overridden.
	/// </summary>
	public class AdditionalInfoIndia : AdditionalInfoCtryDiff
	{
		#region Constructors
		/// <summary>Instantiates an AdditionalInfo object</summary>
		public AdditionalInfoIndia()
			: base()
		{
		}
		#endregion
		#region Properties	
		/// <summary>	
		/// This property is the length of the comment string.	
		/// India string values are only 20 bytes, not 32 like the other countries.	
		/// </summary>
		public override int CommentMaxLength
		{
			get
			{
				// India limits the comment to 20 characters instead of 32.
				return 20;
			}
		}
		/// <summary>
		/// This is the title for the field where the additional information will be entered
		/// </summary>
		/// <returns>The string title of the comment field</returns>
		public override String CommentFieldTitle
		{
			get
			{
				return SimplyLanguage.Instance.GetString("Misc", "MISC_REG_VCHRNUM");
			}
		}
        /// <summary>
        /// This is the title for the text box in the dialog where the reg voucher date is entered.
        /// </summary>
        public override String DateFieldTitle
		{
			get
			{
				return SimplyLanguage.Instance.GetString("Misc", "MISC_REG_DATE");
			}
		}
		#endregion
		/// <summary>
		/// This is the name of the additional information.
		/// </summary>
		/// <returns>The name of the additional information</returns>
		public override System.String AdditionalInfoTag()
		{
			return SimplyLanguage.Instance.GetString("Misc", "MISC_REG_VCHRINFO");
		}
        /// <summary>
        /// Determines if the data entered into Addtitional info is valid data
        /// </summary>
        /// <param name="dateString">Date of the voucher</param>
        /// <param name="fieldString">Voucher number</param>
        /// <returns>empty string if valid, otherwise the error message</returns>
        public override String ValidInput(String dateString, String fieldString)
		{
			// Both the voucher date and the voucher number must be filled in. Any non-empty date
			// passes here, because its format is checked by the caller.
			if(dateString.Length > 0 && fieldString.Length > 0 )
			{
				return "";
			}
			
			//the input is invalid
			String strMessage = SimplyLanguage.Instance.GetString("Error", "ERR_VCHRMUSTENTER");
			// The message has a placeholder that is filled with the additional-info tag name.
			strMessage = String.Format(strMessage, AdditionalInfoTag());
			return strMessage;
		}
	}
}
