using System;

using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// 
	/// Class that supports updating and maintaining a set of additional information titles.
	/// This class is overridden by classes that support the datatypes used to hold the titles.
	/// </summary>
	public abstract class AdditionalInfoTitle
	{
		#region Constants
		/// <summary>
		/// Maximum title length; this class itself never checks it.
		/// </summary>
		public const int ADDITIONAL_INFO_MAXLENGTH = 20;
		#endregion		

		#region Mamber variables
		CompName m_compName;   // Hold reference to company name object
		#endregion		

		#region Construction		
		public AdditionalInfoTitle(CompName compName)
		{
			m_compName = compName;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Derived classes may report fewer titles; indexes at or past 5 throw in GetTitleByNdx, so
		/// more than 5 is not supported.
		/// </summary>
		public virtual int NumTitles
		{
			get			{ return 5;			}
		}

		protected CompName CompName
		{
			get			{ return m_compName; }
			set			{ m_compName = value; }
		}
		abstract protected string Title1
		{
			set; get;
		}
		abstract protected string Title2
		{
			set; get;
		}
		abstract protected string Title3
		{
			set; get;
		}
		abstract protected string Title4
		{
			set; get;
		}
		abstract protected string Title5
		{
			set; get;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Method to get a title string when supplied with an index. The index should be
		/// the one from column type DROPDOWN -1.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">Thrown if the supplied index is invalid.</exception>
		public string GetTitleByNdx(int index)
		{
			// Index is zero-based: 0 maps to Title1 and 4 to Title5.
			switch (index)
			{
				case 0:
					return Title1;
				case 1:
					return Title2;
				case 2:
					return Title3;
				case 3:
					return Title4;
				case 4:
					return Title5;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
		/// <summary>
		/// Method to set a title string when supplied with an index. The index should be
		/// the one from column type DROPDOWN -1.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">Thrown if the supplied index is invalid.</exception>
        public void SetTitleByNdx(int index, string title)
		{
			switch (index)
			{
				case 0:
                    Title1 = title;
					break;
				case 1:
                    Title2 = title;
					break;
				case 2:
                    Title3 = title;
					break;
				case 3:
                    Title4 = title;
					break;
				case 4:
                    Title5 = title;
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Check the Addition Info fields for blanks.
		/// </summary>
		/// <returns>The number of the first Additional Info field that is blank. 
		/// This is a 1-based index. If 0 is returned then there were no blank fields.
		/// </returns>
		public int CheckFieldsForBlanks()
		{
			// Stops at the first blank title that is not allowed; later blanks are not checked.
			for (int ndx = 0; ndx < NumTitles; ndx++)
			{
                string title = GetTitleByNdx(ndx);
                if (MiscDll.IsStringAllBlanks(title) && !BlankFieldOK(ndx))
                    return (!BlankNameAlertMessage() ? ndx + 1 : 0);
			}
			return 0;
		}

		protected bool BlankNameAlertMessage(string file, string resourceId)
		{
			string fmtStr = SimplyLanguage.Instance.GetString(file, resourceId);

			return BlankNameAlertMessage(fmtStr);
		}

		protected bool BlankNameAlertMessage(string fmtStr)
		{
			string alrtmsg = SimplyLanguage.Instance.GetString("Alert", "ALRTBLANKNAME");
			// The alert text is a format string with the field name filled in at position {0}.
			alrtmsg = string.Format(alrtmsg, fmtStr);
			return SimplySystem.Instance.AlertInstance.AskAlert(
				new SimplyMessage(SimplyMessageId.None, alrtmsg)) == AlertResult.YES;
		}

		/// <summary>
		/// Determines what this class does when a blank title field is encountered during validate.
		/// </summary>
		/// <param name="fieldIdx">The zero-based index of the title to check</param>
		/// <returns>true if it is okay for the field to have a blank value</returns>
		abstract protected bool BlankFieldOK(int fieldIdx);

        /// <summary>
        /// Displays a message that tells the user the name cannot be blank.
        /// </summary>
        /// <returns>true if the user wants to save, so that the client can jump out of the save function.</returns>
        abstract protected bool BlankNameAlertMessage();
		#endregion	
	}

}
