using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	#region APARChequeHeaderDHO
	
	/// <summary>
	/// This definition defines properties and methods for APARChequeHeaderDHO
	/// of the ACS database in the ACS Domain.
	/// </summary>
	[Serializable]
	public abstract class APARChequeHeaderDHO : ChequeHeaderDHO
	{
	    #region Fields
	    
	    /// <summary>
	    /// The only field this type adds. Everything else lives in ChequeHeaderDHO.
	    /// </summary>
	    private bool m_invAdjusted;
	    
	    #endregion
	    
	    #region Constructor
	    /// <summary>
	    /// Standard simple class constructor
	    /// </summary>
	    public APARChequeHeaderDHO()
	    {
	    }
	    
        #endregion

	    #region Properties
	    
	    /// <summary>
	    /// Gets or sets the IsInvAdjusted property
	    /// </summary>
        public bool IsInvAdjusted
		{
			// The debugger skips stepping into these accessors.
			[DebuggerStepThrough()]
			get { return this.m_invAdjusted; }
			[DebuggerStepThrough()]
			set { this.m_invAdjusted = value; }
		}
		
		#endregion
		
		#region Methods
		/// <summary>
		/// Returns the key as a KeyInfoBase representing the value of the DBObject
		/// </summary>
		public override KeyInfoBase Key
		{
		    // Every instance returns a new key built from 0, which replaces the inherited key with
		    // the same constant.
		    get { return new KeyInfo<uint>(0); }
		}
		/// <summary>
		/// Tests whether DBObject is equal to the given object
		/// </summary>
        /// <param name="o">The object to compare with</param>
        /// <returns>True if equal</returns>
		public override bool Equals(object o)
		{
			// The ChequeHeaderDHO comparison, including all inherited fields, must pass before the
			// added flag is checked.
			if (!base.Equals(o)) { return false; }
		
		    // This cast relies on the base chain having rejected objects of other types. Otherwise
		    // it throws InvalidCastException.
		    APARChequeHeaderDHO oAPARChequeHeaderDHO = (APARChequeHeaderDHO)o;

			if (!object.Equals(m_invAdjusted, oAPARChequeHeaderDHO.m_invAdjusted)) {return false;}
			
			// Reached only when the inherited fields and IsInvAdjusted both match.
			return true;
		}
		/// <summary>
		/// Evaluates a hash-code for the current instance
		/// </summary>
        /// <returns>Integer hash-code for the object</returns>
		public override int GetHashCode()
		{
			// The hash comes from the base types only, so IsInvAdjusted has no effect on it.
			return base.GetHashCode();
		}
		/// <summary>
		/// Returns a clone of the existing item without a shared reference
		/// </summary>
        /// <returns>Clone of item</returns>
		public override object Clone()
		{
		    // The base clone copies the added boolean along with everything else. No extra copying
		    // is needed while the type holds only value fields.
		    APARChequeHeaderDHO oClonedAPARChequeHeaderDHO = (APARChequeHeaderDHO)base.Clone();
			return oClonedAPARChequeHeaderDHO;
		}
		#endregion
	}
	#endregion
}
