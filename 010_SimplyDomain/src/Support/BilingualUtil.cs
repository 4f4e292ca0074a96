using System;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Support
{
	
	/// <summary>
	/// Helpers for handling English and French names.
	/// </summary>
	public class BilingualUtil
	{
		/// <summary>
		/// Get the correcet logging text depended on teh language pack being used
		/// if English language pack is used return the English version of stirng
		/// if French language pack is used the French version is returned
		/// </summary>
		/// <param name="EnglishStr">English Name</param>
		/// <param name="FrenchStr">French Name</param>
		/// <returns>English Name if English Language Pack is Used
		///     French Name if French Language Pack is used</returns>
		static public string BilingualString(string EnglishStr, string FrenchStr)
		{
			if ( SimplyLanguage.Instance.UseEnglish() )
				return EnglishStr;
			else
				return FrenchStr;
		}
		
		/// <summary>
		/// Checks for the entered text to be correct in reference to the bilingual selection
		/// and database data if necessary changes the data between the names. If the bilingual
		/// data is empty and the state of bilingual selection was changed from the last save
		/// it asks the user to confirm change.
		/// </summary>
		/// <param name="BilingualField">Entity Object representing the bilingual data</param>
		/// <param name="text">Text entered in by the user for the edit box</param>
		/// <returns>
		/// 1) TRUE user wants to save data 
		/// 2) FALSE if user choose not to save settings </returns>
        static public bool ValidateBilingualString(IBilingualField BilingualField, string text)
		{
			string txt		=	text.Trim();
			string txtb		=	BilingualField.EnglishName.Trim();
			string txtf		=	BilingualField.FrenchName.Trim();

			if (	txt.Length > 0 )
			{
				// Identical names, compared after trimming, are treated as one shared name, so
				// both are set. Otherwise only the name for the active language changes.
				if ( txtb == txtf)
				{
					// The untrimmed text is stored, even though the comparisons above use trimmed
					// values.
					BilingualField.EnglishName = text;
					BilingualField.FrenchName = text;
				}
				else
				{
					if ( SimplyLanguage.Instance.UseEnglish())
						BilingualField.EnglishName = text;
					else
						BilingualField.FrenchName = text;
				}
			}
			else if ( CompOther.Instance.ShowBiBtn && txtb !=txtf)
			{
				// Clearing a field whose two names differ, while the bilingual button is shown,
				// discards the other language's name. The user must confirm, and any answer other
				// than Yes cancels the save.
				if ( SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.NONE,"Misc", "BILINGUAL_CLEARWARNING")) != AlertResult.Yes )
					return false;

				BilingualField.EnglishName = text;
				BilingualField.FrenchName = text;
			}
			else
			{
				BilingualField.EnglishName = text;
				BilingualField.FrenchName = text;
			}

			return true;
		}

		/// <summary>
		/// Checks for the entered text to be correct in reference to the bilingual selection.
		/// If only one of the names is empty it asks the user to confirm clearing both names.
		/// </summary>
		/// <param name="BilingualField">Entity Object representing the bilingual data</param>
		/// <param name="EnglishStr">English Name</param>
		/// <param name="FrenchStr">French Name</param>
		/// <returns>
		/// 1) TRUE user wants to save data 
		/// 2) FALSE if user choose not to save settings </returns>
        static public bool CheckBlankBilingualString(IBilingualField BilingualField, string EnglishStr, string FrenchStr)
		{
			string txte		=	EnglishStr.Trim();
			string txtf		=	FrenchStr.Trim();

			// Exactly one blank name clears both after confirmation. When both are blank or both
			// are filled, the trimmed values are stored as they are.
			if (  (txte == String.Empty && txtf != String.Empty)  ||
				(txte != String.Empty && txtf == String.Empty) )
			{
				if ( SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.NONE, "Misc", "BILINGUAL_CLEARENTRYWARNING")) != AlertResult.Yes )
					return false;

				BilingualField.EnglishName = String.Empty;
				BilingualField.FrenchName = String.Empty;
			}
			else
			{
				BilingualField.EnglishName = txte;
				BilingualField.FrenchName = txtf;
			}

			return true;
		}
	}

} // namespace Simply.Domain.Support
