/*
 * Holds one price list record in memory: active and editable flags, two descriptions, an ID and a
 * modification version. Its key comes from the ID alone. Equals adds a field-by-field comparison
 * on top of the base comparison, and new revisions are audit stamps.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	[Serializable]
	public class PriceListDHO :	SimplyDHO
	{
		#region Fields

		#region Exposed
		/// <summary>
		/// Both descriptions start as empty strings, so an unset description reads as empty rather
		/// than null.
		/// </summary>
		private string m_desc = string.Empty;
		private string m_descF = string.Empty;
		private bool m_editable;
		private int m_id;
		private int m_modVer;
		private bool m_active;
		#endregion

		#endregion

		#region Public Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public PriceListDHO()
		{
		}
        /// <summary>
        /// Constructor
        /// </summary>
        public PriceListDHO(int id)
		{
		}
		#endregion

		#region Public Properties

		public bool Active
		{
			[DebuggerStepThrough]
			get { return m_active; }
			[DebuggerStepThrough]
			set { m_active = value; }
		}

		public string Desc
		{
			[DebuggerStepThrough]
			get { return m_desc; }
			[DebuggerStepThrough]
			set { m_desc = value; }
		}

		public string DescF
		{
			[DebuggerStepThrough]
			get { return m_descF; }
			[DebuggerStepThrough]
			set { m_descF = value; }
		}

		public bool Editable
		{
			[DebuggerStepThrough]
			get { return m_editable; }
			[DebuggerStepThrough]
			set { m_editable = value; }
		}

		///<summary>
		/// ID of this record
		///</summary>
		public int ID
		{
			[DebuggerStepThrough]
			get { return m_id; }
			[DebuggerStepThrough]
			set { m_id = value; }
		}

		///<summary>
		/// Modified Version of Price Code
		///</summary>
		public int ModVer
		{
			[DebuggerStepThrough]
			get { return m_modVer; }
			[DebuggerStepThrough]
			set { m_modVer = value; }
		}
/// <summary>
		/// Gets a value uniquely identifying this DHO instance.
		/// </summary>
		/// <value>The key.</value>
		/// <returns>A KeyInfoBase object that uniquely identifies this DHO instance.</returns>
		public override KeyInfoBase Key
		{
			get
			{
				// Only the ID forms the key, so two records with the same ID but different
				// descriptions share one key.
				return new KeyInfo<int>(ID);
			}
		}
		#endregion

		#region Overrides

		public override bool Equals(object o)
		{
			// The base comparison runs first, and the cast below assumes o is a PriceListDHO once
			// that comparison has passed.
			if(!base.Equals(o))
			{
				return false;
			}
			
			PriceListDHO other = (PriceListDHO) o;
			// object.Equals compares the boxed flags and numbers by value and the strings by
			// content, and it treats two nulls as equal.
			if (!object.Equals(m_active, other.m_active))
			{
				return false;
			}
			if (!object.Equals(m_desc, other.m_desc))
			{
				return false;
			}
			if (!object.Equals(m_descF, other.m_descF))
			{
				return false;
			}
			if (!object.Equals(m_editable, other.m_editable))
			{
				return false;
			}
			if (!object.Equals(m_id, other.m_id))
			{
				return false;
			}
			if (!object.Equals(m_modVer, other.m_modVer))
			{
				return false;
			}
            return true;
		}
		
		public override int GetHashCode()
		{
			// The hash comes from the base alone and ignores the fields compared in Equals.
			return base.GetHashCode();
		}

		public override object Clone()
		{
			PriceListDHO clone = (PriceListDHO) base.Clone();
			
			return clone;
		}

		public override Revision CreateNewRevision()
		{
			// Each call returns a fresh AuditStampRevision.
			return new AuditStampRevision();
		}
		#endregion
	}
}
