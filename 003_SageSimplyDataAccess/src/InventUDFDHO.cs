using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Represents a single row of data in tInvUDF (UDFs for Inventory).
    /// </summary>
	[Serializable]
    public class InventUDFDHO : NonAcctUDFDHO
    {
        //
        // Constructors
        //

        /// <summary>
        /// Initializes a new instance of the InventUDFDHO class.
        /// </summary>
        public InventUDFDHO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the InventUDFDHO class.
        /// </summary>
        /// <param name="id">id of the record (lInventId).</param>
        public InventUDFDHO( int id )
        {
        }
        
        //
        // Public operations
        //

        /// <summary>
        /// Represents a key that can be used to look up a unique instance of this DHO.
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                // The key is just the record ID (lInventId), which matches the DLO's primary key
                // and LookupKeyColumnNames. Two objects with the same ID count as the same row.
                return new KeyInfo< int > ( ID );
            }
        }
        
        /// <summary>
        /// Creates a clone of the object, ensuring that operations performed
        /// on this clone will not affect the source object (and vice-versa).
        /// </summary>
        /// <returns>The cloned object.</returns>
        public override object Clone()
        {
            // No fields are added here, so the base clone covers every value. Any reference-type
            // field added later must be copied here.
            InventUDFDHO clone = (InventUDFDHO) base.Clone();
            return clone;
        }
        
        /// <summary>
        /// Creates a new revision object that is appropriate for new instances of this type.
        /// </summary>
        /// <returns>A revision object instance.</returns>
        public override Revision CreateNewRevision()
        {
            // The audit-stamp revision supplies the four values in RevisionColumnNames, and
            // updates are locked against them.
            return new AuditStampRevision();
        }
    }
}
