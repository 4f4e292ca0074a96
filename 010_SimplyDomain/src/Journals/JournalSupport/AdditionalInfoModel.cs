using System;
using Simply.Domain.Utility;
using Simply.Domain.General;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Journals.JournalSupport
{
	/// <summary>
	/// Dialog model for the second comment and its date on a journal entry. The values are copied
	/// in on construction and written back only when OK passes validation.
	/// </summary>
	public class AdditionalInfoModel : GenericDialogModel
	{
		#region Variables
		public const short FOCUS_DATE = 1;
		public const short FOCUS_FIELD = 2;
		private JournalModel m_journal;
		private String m_field;
		private SimplyDate m_date;
		#endregion

		#region Constructors
		public AdditionalInfoModel( JournalModel journal )
		{
			this.m_journal = journal;
			this.m_field = journal.JourEditRec.Comment2;
			// The date is wrapped in a new SimplyDate, so edits in the dialog do not touch the
			// journal's value before OK.
			this.m_date = new SimplyDate( journal.JourEditRec.DateComment2 );
		}
		#endregion

		#region Properties
		public override bool EnableOKButton
		{
			get
			{
				return true;
			}
		}

		public string FieldString
		{
			get
			{
				return this.m_field;
			}

			set
			{
				if( this.m_field != value )
				{
					this.PrePropertySet( "FieldString", FieldString, value );

						this.m_field = value;
					
					this.PostPropertySet( "FieldString", value );
				}
			}
		}

		public SimplyDate Date
		{
			get
			{
				return this.m_date;
			}

			set
			{
				this.PrePropertySet( "Date", Date, value );

					// A clone is stored, so later changes by the caller to the same SimplyDate do
					// not reach this model.
					this.m_date = value.Clone() as SimplyDate;
				
				this.PostPropertySet( "Date", value );
			}
		}

		public bool Enable
		{
			get
			{
				return this.m_journal.EnableAdditionalInfoEdit();
			}
		}
		#endregion

		/// <summary>This method sets the additional info on the pop up dialog box 
		/// </br> if user exits any key except escape</summary>
		public override void OnOKClicked( object sender, System.ComponentModel.CancelEventArgs e )
		{
			// Default code to set the dialog result -- do not remove;
			base.OnOKClicked( sender, e );

            // Validate if date entered is valid or not
            if( this.m_date.DateString.Length > 0 && !this.m_date.GetDate() )
            {
                e.Cancel = true;
                this.FocusID = FOCUS_DATE;
                return;
            }
        

			// Country rules are applied after the date parse: an India company takes the India
			// rules. A null message means valid, and so does the empty string the India rules give.
			AdditionalInfoCtryDiff addInfo = Sage.Simply.Domain.Entities.Company.Instance.IsIndia() ? new AdditionalInfoIndia() : new AdditionalInfoCtryDiff();
			String strErrMessage = addInfo.ValidInput( this.m_date.DateString, this.m_field );			
			if( !String.IsNullOrEmpty( strErrMessage ) )
			{
				// We had an error, so put the message one the screen.
				SimplySystem.Instance.AlertInstance.StopAlert( new SimplyMessage( SimplyMessageId.ALRT_ERR_GEN, strErrMessage ) );
				
				// Cancel this event and set focus to the proper control.
				e.Cancel = true;
				// Focus goes to the date when it is blank, otherwise to the comment field.
				this.FocusID = this.m_date.DateString.Length == 0 ? FOCUS_DATE : FOCUS_FIELD;
				return;
			}
			
			// Set the journal's fields
			this.m_journal.JourEditRec.Comment2 = this.m_field;
			this.m_journal.JourEditRec.DateComment2 = this.m_date.Date;
		}
	}
}
