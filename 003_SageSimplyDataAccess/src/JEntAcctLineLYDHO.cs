namespace Sage.Simply.DataAccess
{
	using System;

	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;

	/// <summary>
	/// Record Data Object (DHO) for JEntAcctLineLYs.
	/// </summary>
	[Serializable()]
	public class JEntAcctLineLYDHO : JEntAcctLineDHO
	{
		#region Private Members
		/// <summary>
		/// Stays null until ProjectLinesLY is first read; HasProjectLinesLYBeenLoaded relies on
		/// that.
		/// </summary>
		private EntityDHOList m_projectLinesLY;
		#endregion

		#region .ctors
		/// <summary>
		/// Public default constructor for U/I data-binding.
		/// </summary>
		public JEntAcctLineLYDHO()
		{
		}

		/// <summary>
		/// Create a new instance of the <see cref="JEntAcctLineLYDHO"/> class.
		/// </summary>
		/// <param name="jEntId">The journal entry id.</param>
		/// <param name="lineNum">The line number.</param>
		/// <param name="compId">The company id.</param>
		public JEntAcctLineLYDHO(int jEntId, short lineNum, int compId)
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets a value indicating whether the ProjectLinesLY have been loaded.
		/// </summary>
		/// <value>The value.</value>
		public bool HasProjectLinesLYBeenLoaded
		{
			get
			{
				return null != m_projectLinesLY;
			}
		}

		/// <summary>
		/// Gets the ProjectLinesLY.
		/// </summary>
		/// <value>The ProjectLinesLY.</value>
		public EntityDHOList ProjectLinesLY
		{
			get
			{
				if (m_projectLinesLY == null)
				{
					// Reading the property creates the list, so HasProjectLinesLYBeenLoaded
					// becomes true even if nothing is fetched.
					m_projectLinesLY = new EntityDHOList(new Sage.Simply.DataAccess.Collections.JEntProjLineLYDHODataSource(this));
				}
				return m_projectLinesLY;
			}
		}

		/// <summary>
		/// Gets the Key for this instance.
		/// </summary>
		/// <returns>The Key for this instance.</returns>
		public override KeyInfoBase Key
		{
			get
			{
				// A new key object is built from the current fields on every read, so it follows
				// later changes to JEntId, LineNum or CompId.
				return new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYAKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYAKey(this.JEntId, this.LineNum, this.CompId));
			}
		}
		#endregion Properties

		#region Methods
		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to this instance.
		/// </summary>
		/// <param name="o">The <see cref="T:System.Object"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="T:System.Object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object o)
		{
			if (!base.Equals(o))
			{
				return false;
			}
			// The cast is only reached after the base Equals returned true.
			JEntAcctLineLYDHO obj = (JEntAcctLineLYDHO)o;

			if (!Object.Equals(m_projectLinesLY, obj.m_projectLinesLY))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>The hash code for this instance.</returns>
		public override int GetHashCode()
		{
			// The project lines are not part of the hash, so objects that are equal still share a
			// hash code.
			return base.GetHashCode();
		}

		/// <summary>
		/// Returns a copy of the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>
		/// A copy of the current <see cref="T:System.Object"/>.
		/// </returns>
		public override object Clone()
		{
			JEntAcctLineLYDHO cloned = (JEntAcctLineLYDHO)base.Clone();
			if (null != m_projectLinesLY)
			{
				// The list is cloned only if it was loaded; otherwise the clone also loads its
				// list lazily on first use.
				cloned.m_projectLinesLY = (EntityDHOList)m_projectLinesLY.Clone();
			}

			return cloned;
		}
		#endregion Methods
	}
}
