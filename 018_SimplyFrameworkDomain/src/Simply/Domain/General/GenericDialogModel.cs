using System.ComponentModel;

namespace Simply.Domain.General
{
	public class GenericDialogModel : GenericModel
	{
		/// <summary>
		/// Enable the OK button when the model has been set as dirty.
		/// Child classes can override this to add in other things
		/// they need or maybe decide themselves if the model needs
		/// setting up.
		/// </summary>
		public virtual bool EnableOKButton
		{
			get
			{
				// By default OK is enabled only after some property has marked the model dirty.
				return IsDirty;
			}
		}

		/// <summary>
		/// Called when the OK button has been clicked. Usually from
		/// a KeyPress event.
		/// </summary>
		public virtual void OnOKClicked( object sender, CancelEventArgs e )
		{
		}

		/// <summary>
		/// Called when the Cancel has been clicked. Usually corresponds
		/// with Form.Close being called.
		/// </summary>
		public virtual void OnCancelClicked()
		{
		}
	}
}
