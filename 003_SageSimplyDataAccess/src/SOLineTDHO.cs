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
    /// SOLineTDHO.
    /// </summary>
    [Serializable]
    public class SOLineTDHO : OrderQuoteLineDetailDHO
    {
    #region Constructors

	    /// <summary>
	    /// Default constructor.
	    /// </summary>
	    public SOLineTDHO()
	    {
	    }

	    /// <summary>
	    /// Initializing constructor for SOLine.
	    /// </summary>
	    /// <param name="recId">Record number</param>
	    /// <param name="lineNum">Line number</param>
	    /// <param name="taxAuth">taxAuth</param>
	    public SOLineTDHO(int recId, short lineNum, int taxAuth)
	    {
	    }
    #endregion

    #region Public Properties

        /// <summary> 
        /// Returns the key that can be used to uniquely identify this DHO.
        /// </summary>
        public override KeyInfoBase Key
        {
            // The key is built fresh on each read from RecordId, LineNum and taxAuth, so it
            // follows any later change to those fields; two rows with the same three values map to
            // the same key.
            get { return new KeyInfo<SOLineTKey>(new SOLineTKey(RecordId, LineNum, taxAuth)); }
        }
    #endregion

    #region Public methods

        /// <summary>
        /// Override the wrapper function.
        /// </summary>
        /// <returns>Cloned SOLineTDHO.</returns>
        public override Object Clone()
    	{
    		// The base Clone does the copying; this override only returns it typed as SOLineTDHO.
    		SOLineTDHO dho = (SOLineTDHO)base.Clone();
    		return dho;
    	}
    	#endregion
    }
}
