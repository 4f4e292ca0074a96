using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// <see cref="JEntProjLineLYDHO"/> is a <see cref="DataObject"/> that represents a database row in tJEntLYP.
	/// </summary>
	[Serializable]
	public class JEntProjLineLYDHO : JEntProjLineDHO
	{
		/// <summary>
		/// Create a new <see cref="JEntProjLineLYDHO"/>.
		/// </summary>
		public JEntProjLineLYDHO()
		{
		}

		/// <summary>
		/// Create a new <see cref="JEntProjLineLYDHO"/> with the given identification.
		/// </summary>
		/// <param name="jEntId">The journal entry ID.</param>
		/// <param name="lineNumAc">The line number. See <see cref="LineNumAc"/> property for more information.</param>
		/// <param name="lineNumPj">The line number. See <see cref="LineNumPj"/> property for more information.</param>
		/// <param name="compId">The company ID.</param>
		public JEntProjLineLYDHO( int jEntId, short lineNumAc, short lineNumPj, int compId )
		{
		}

		/// <summary>
		/// The home amount the row is stored with: set when the row is read and when a save is
		/// accepted, so saving the line again adds only its change to the project balances.
		/// </summary>
		private double m_storedHomeAmount;

		public double StoredHomeAmount
		{
			get { return m_storedHomeAmount; }
			set { m_storedHomeAmount = value; }
		}

		/// <summary>
		/// Returns the primary key of a <see cref="JEntProjLineLYDHO"/> object.
		/// </summary>
		public override DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
		{
			// The key is rebuilt from the current property values on every call, so changing any
			// of the four parts changes the row's identity. The parts follow the order of
			// PrimaryKeyColumnNames in the DLO.
			get { return new KeyInfo<JEntLYPKey>( new JEntLYPKey( JEntId, LineNumAc, LineNumPj, CompId ) ); }
		}

		/// <summary>
		/// Make a clone of this DataObject.
		/// </summary>
		public override object Clone()
		{
			// Adds nothing to the base copy. The cast only gives the caller the concrete type.
			JEntProjLineLYDHO result = ( JEntProjLineLYDHO ) base.Clone();
			return result;
		}
	}
}
