/*
 * Edits working copies of an IBilingualText's English and French strings, marks the model dirty on
 * any change so the inherited OK-button check enables, and writes both strings back to the
 * original only in OnOKClicked, so cancelling leaves it unchanged.
 */
using System.ComponentModel;
using Sage.Simply.DataTypes.Interfaces;
using Simply.Domain.General;

namespace Simply.Framework.Domain
{
	public class BilingualTextModel : GenericDialogModel
	{
		private IBilingualText m_textToSet;
		private string m_english;
		private string m_french;

		public BilingualTextModel( IBilingualText toSet )
		{
			m_textToSet = toSet;
			m_english = toSet.EnglishText;
			m_french = toSet.FrenchText;
		}

		public string EnglishText
		{
			get { return m_english;  }
			set
			{
				m_english = value;
				// Assigning an unchanged value still marks the model dirty.
				IsDirty = true;
			}
		}

		public string FrenchText
		{
			get { return m_french; }
			set
			{
				m_french = value;
				IsDirty = true;
			}
		}

		public bool BilingualTextEnabled
		{
			get { return m_textToSet.BilingualTextEnabled;  }
		}

		public override void OnOKClicked( object sender, CancelEventArgs e )
		{
			base.OnOKClicked( sender, e );
			m_textToSet.FrenchText = FrenchText;
			m_textToSet.EnglishText = EnglishText;
		}
	}
}
