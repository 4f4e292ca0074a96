using System;
using System.Diagnostics;
using System.Xml.Serialization;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;


namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// A DataHolderObject for the InvtForeignPrice table with a multipart key.
	/// The name/value pair form is used to do operations on the database rows
	/// which this DHO represents.
	/// </summary>
	[Serializable()]
	public class InvtForeignPriceDHO : SimplyDHO
	{
		#region Fields

		private int m_inventId;
		private int m_currncyId;
		private double m_lPurPrice;

		#endregion

		#region Constructors
		/// <summary>
		/// Constructs an InvtForeignPriceDHO that represents a new row
		/// with no key set and no name/value pairs.
		/// Please note that there may be column in the InvtForeignPrice
		/// table that do not support this configuration either because
		/// of constraints or other UI modules, so it is recommended
		/// that GetKey() is called to check if the key is properly set.
		/// </summary>
		public InvtForeignPriceDHO()
		{
		}


		/// <summary>
		/// Constructs an InvtForeignPriceDHO with the given primary key.
		/// </summary>
		/// <param name="inventId">The InventId for this InvtForeignPriceDHO.</param>
		/// <param name="currncyId">The CurrncyId for this InvtForeignPriceDHO.</param>
		public InvtForeignPriceDHO(int inventId, int currncyId)
		{
			// Only the key is set here; LastPurPrice starts at 0 until it is assigned or loaded.
			m_inventId = inventId;
			m_currncyId = currncyId;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Field accessor for the InventId database field.
		/// </summary>
		public int InventId
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return m_inventId;
			}
			[System.Diagnostics.DebuggerStepThrough()]
			set
			{
				m_inventId = value;
			}
		}

		/// <summary>
		/// Field accessor for the CurrncyId database field.
		/// </summary>
		public int CurrencyId
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return m_currncyId;
			}
			[System.Diagnostics.DebuggerStepThrough()]
			set
			{
				m_currncyId = value;
			}
		}

		/// <summary>
		/// Field accessor for the last purchase price database field.
		/// </summary>
		public double LastPurPrice
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return m_lPurPrice;
			}
			[System.Diagnostics.DebuggerStepThrough()]
			set
			{
				m_lPurPrice = value;
			}
		}

		/// <summary>
		/// Key property. Only uses the key's PrimaryKeyValue.
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{

				// A new key object is built on every read, made from the current InventId and
				// CurrencyId, so changing either one changes the key.
				return new KeyInfo<InvFPrcKey>(
					new InvFPrcKey(InventId, CurrencyId));
			}
		}
		#endregion

		#region Object overrides
		/// <summary>
		/// Overriden. Compares the field values to determine equality.
		/// </summary>
		/// <param name="o">Object with which to compare this InvtForeignPriceDHO object.</param>
		/// <returns>True if objects are same; False otherwise.</returns>
		public override bool Equals(Object o)
		{
			// The cast below relies on the base check to turn away objects that are not of this
			// type.
			if (!base.Equals(o))
				return false;

			InvtForeignPriceDHO test = (InvtForeignPriceDHO)o;

			// The price is compared as a boxed double, so two values count as equal only when they
			// match exactly.
			if (Object.Equals(m_inventId, test.m_inventId) == false ||       // InvtForeignPriceDHO.InventId
				Object.Equals(m_currncyId, test.m_currncyId) == false ||       // InvtForeignPriceDHO.CurrncyId
				Object.Equals(m_lPurPrice, test.m_lPurPrice) == false)
				// InvtForeignPriceDHO.LastPurPrice
				return false;

			return true;
		}


		/// <summary>
		/// Overriden
		/// </summary>
		/// <returns>Hash code for this InvtForeignPriceDHO.</returns>
		public override int GetHashCode()
		{
			// The hash comes only from the base, so these three fields have no effect on it even
			// though Equals compares them.
			return base.GetHashCode();
		}


		/// <summary>
		/// Overriden
		/// </summary>
		/// <returns>A new copy of the DHO.</returns>
		public override object Clone()
		{
			// The subclass adds nothing to the copy, so its fields come across only through the
			// base Clone.
			InvtForeignPriceDHO returnObj = (InvtForeignPriceDHO)base.Clone();
			return returnObj;
		}


		/// <summary>
		/// Overriden to return AuditStampRevision.
		/// </summary>
		/// <returns>AuditStampRevision object.</returns>
		public override Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}
		#endregion
	}
}
