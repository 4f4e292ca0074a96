using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// SOToTDHO.
    /// </summary>
    [Serializable]
    public class SOToTDHO : OrderQuoteTotalTaxDHO
    {
    #region Constructors

	    /// <summary>
	    /// Default constructor.
	    /// </summary>
	    public SOToTDHO()
	    {
	    }

	    /// <summary>
	    /// Initializing constructor for SOToT.
	    /// </summary>
	    /// <param name="recId">Record number</param>
	    /// <param name="taxAuth">Tax Authority</param>
	    public SOToTDHO(int recId, int taxAuth)
	    {
	    }
    #endregion

    #region Public Properties

        /// <summary> 
        /// Returns the key that can be used to uniquely identify this DHO.
        /// </summary>
        public override KeyInfoBase Key
        {
            // The key is rebuilt on each read from RecordId and TaxAuth, so it follows later
            // changes to those fields; one row per order and tax authority.
            get { return new KeyInfo<SOToTKey>(new SOToTKey(RecordId, TaxAuth)); }
        }
    #endregion

    #region Public methods

        /// <summary>
        /// Override the wrapper function.
        /// </summary>
        /// <returns>Cloned SOToTDHO.</returns>
        public override Object Clone()
    	{
    		// The base Clone does the copying; this override only returns it typed as SOToTDHO.
    		SOToTDHO dho = (SOToTDHO)base.Clone();
    		return dho;
    	}
    	#endregion
    }
}
