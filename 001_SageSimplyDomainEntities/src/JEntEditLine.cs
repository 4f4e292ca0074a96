namespace Sage.Simply.Domain.Entities
{
	using System;

	using Sage.Simply.Common;

	public abstract class JEntEditLine
	{
		protected JEntEditLine( JourEdit edit )
		{
			m_jourEdit = edit;
		}

		public JourEdit JourEditRec
		{
			get
			{
				return m_jourEdit;
			}

			set
			{
				m_jourEdit = value;
			}
		}

		/// <summary>
		/// Each read returns a new Money; a write sets Changed only when the amount differs.
		/// </summary>
		public Money HomeAmount
		{
			get
			{
				return new Money( m_homeAmount );
			}

			set
			{
				if( m_homeAmount != value.Amount )
				{
					JourEditRec.Changed = true;
				}
				m_homeAmount = value.Amount;
			}
		}

		/// <summary>
		/// Reads carry the journal's currency; writes keep only the amount and ignore the value's
		/// currency.
		/// </summary>
		public Money ForeignAmount
		{
			get
			{
				return new Money( m_frgnAmount, m_jourEdit.Currency );
			}

			set
			{
				if( m_frgnAmount != value.Amount )
				{
					JourEditRec.Changed = true;
				}
				m_frgnAmount = value.Amount;
			}
		}

		/// <summary>
		///  In the foreign edit situation we assume the users has entered the foerign amount.
		/// This method performs the conversion to the home amount. The lines nead to be debits 
		/// because noone knowsif the record is in credit view even though the values have
		/// resolved view them.
		/// </summary>
		/// <param name="exchRate">The effective exchange rate for the transaction</param>
		/// <param name="decimals">The decimals of the foreign currency, or -1 when its decimals are off</param>
		public void ConvertForeignToHome( double exchRate, short decimals )
		{
			// The entered figure sits in HomeAmount; this moves it to ForeignAmount, then
			// HomeAmount becomes that figure times the rate, e.g. 100 at 1.25 gives 125.
			Money amt = this.ForeignAmount;
			// --- Set the transaction to entering the source amount in foreign currency.
			// --- Calculate the home amount for the transaction line.
			ForeignAmount = amt.SetAmount( HomeAmount.Amount );
			// Must run after the copy above, since it overwrites the entered figure.
			HomeAmount = new Money( HomeAmount.Amount * exchRate );
			// --- if decimals equal -1 then the foreign curency has decimals off and we skip this conversion.
			if( decimals != -1 )
			{
				// --- This is the temporary fix to preserve the forign amount that user typed.
				ForeignAmount = ForeignAmount.SetAmount( MiscDll.DiscardDecs( ForeignAmount.Amount, decimals ) );
			}
		}

		/// <summary>
		/// Copies only the two amounts; the journal reference is left as is on the copy.
		/// </summary>
		protected virtual void CopyTo( Object obj )
		{
			JEntEditLine copy = (JEntEditLine) obj;
			copy.m_homeAmount = m_homeAmount;
			copy.m_frgnAmount = m_frgnAmount;
		}

		private double m_homeAmount;
		private double m_frgnAmount;
		private JourEdit m_jourEdit;
	}
}
