using System;
using System.Resources;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
	#region DHO
    /// <summary>
    /// This provides the <see cref="DataHolderObject"/> that is used by the <see cref="InvLocationDLO"/>.
    /// </summary>
	[Serializable]
    public class InvLocationDHO : SimplyDHO
    {
	#region Private Member Variables

		private bool m_active;
		private string m_grpCode = string.Empty;
		private string m_grpDesc = string.Empty;
		private string m_grpDescF = string.Empty;
		private int m_id;
		private short m_type;
		private bool m_used;

	#endregion

	#region Constructors

		/// <summary>
		/// Create an initialized instance of the <see cref="InvLocationDHO"/>.
		/// </summary>
		public InvLocationDHO()
		{}

		/// <summary>
		/// Create an initialized instance of the <see cref="InvLocationDHO"/> and call the base constructor.
		/// </summary>
		public InvLocationDHO(int id) 
		{}

	#endregion // Constructors


	#region Public Properties

			/// <summary>
			/// This provides accessor methods for the .NET framework.
			/// </summary>
		public bool Active
		{
			get{ return m_active; }
			set{ m_active = value; }
		}
		/// <summary>
		/// This provides accessor methods for the .NET framework.
		/// </summary>
		public string GrpCode
		{
			get{ return m_grpCode; }
			set{ m_grpCode = value; }
		}
		/// <summary>
		/// This provides accessor methods for the .NET framework.
		/// </summary>
		public string GrpDesc
		{
			get{ return m_grpDesc; }
			set{ m_grpDesc = value; }
		}
		/// <summary>
		/// This provides accessor methods for the .NET framework.
		/// </summary>
		public string GrpDescF
		{
			get{ return m_grpDescF; }
			set{ m_grpDescF = value; }
		}
		/// <summary>
		/// This provides accessor methods for the .NET framework.
		/// </summary>
		public int ID
		{
			get{ return m_id; }
			set{ m_id = value; }
		}
		/// <summary>
		/// This provides accessor methods for the .NET framework.
		/// </summary>
		public short Type
		{
			get{ return m_type; }
			set{ m_type = value; }
		}
		/// <summary>
		/// This provides accessor methods for the .NET framework.
		/// </summary>
		public bool Used
		{
			get{ return m_used; }
			set{ m_used = value; }
		}

	#endregion

		public override KeyInfoBase Key
		{
			get
			{
				// The key is built from ID alone; two groups with the same ID have the same key
				// even if their other fields differ.
				return new KeyInfo<int>(this.ID);
			}
		}
    #region DataAccessOverrides
        #region Equals
        /// <summary>
        /// This function overrides the equals operator.
        /// </summary>
        /// <param name="o">The item to compare to for equality.</param>
        /// <returns>True if the objects are equal, otherwise false.</returns>
        /// <exception cref="ArgumentException">This is thrown if the object is not null, but cannot be cast to this type of object.</exception>
        public override bool Equals(object o)
        {
            // The base comparison runs first; the cast below assumes it rejected objects of other
            // types.
            if(!base.Equals(o))
            {
                return false;
            }
			InvLocationDHO obj = (InvLocationDHO)o;
            // Every field, including the Used and Active flags, takes part, so two groups with the
            // same ID but different flags are unequal.
            if(!object.Equals(m_active,obj.m_active) ||
				 !object.Equals(m_grpCode,obj.m_grpCode) ||
				 !object.Equals(m_grpDesc,obj.m_grpDesc) ||
				 !object.Equals(m_grpDescF,obj.m_grpDescF) ||
				 !object.Equals(m_id,obj.m_id) ||
				 !object.Equals(m_type,obj.m_type) ||
				 !object.Equals(m_used,obj.m_used))
            {
                return false;
            }
            return true;
        } 
        #endregion


        #region GetHashCode
        /// <summary>
        /// This function returns the default hash code.
        /// </summary>
        /// <returns>The default hash code result.</returns>
        public override int GetHashCode()
        {
            // Uses the base hash code, which ignores the fields compared in Equals.
            return base.GetHashCode();
        } 
        #endregion

        #region Clone
        /// <summary>
        /// This method creates an clone of this instance.
        /// </summary>
        /// <returns>A clone of this object instance.</returns>
        public override Object Clone()
        {
			InvLocationDHO clone = (InvLocationDHO) base.Clone();
			return clone;
        }  
        #endregion
		#region CreateNewRevision
		/// <summary>
		/// Create a new <see cref="Sage.DALRONO.ACS.Framework.Common.Revision"/> of type <see cref="AuditStampRevision"/>.
		/// </summary>
		/// <returns>The new <see cref="Sage.DALRONO.ACS.Framework.Common.Revision"/> instance.</returns>
		public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision()
		{
			// Location groups use the same audit stamp revision as item details for detecting
			// conflicting edits.
			return new AuditStampRevision();
		}
		#endregion
    #endregion

	}

	#endregion
}
