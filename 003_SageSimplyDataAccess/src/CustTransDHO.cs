/*
 * Holds one customer transaction record on top of APARTransDHO, identified by a single integer ID
 * that Key wraps in a new KeyInfo<Int32> on each read; Clone only recasts the base copy.
 */
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System;

namespace Sage.Simply.DataAccess
{
    [Serializable]
    public class CustTransDHO : APARTransDHO
    {
        public CustTransDHO()
        {
        }

        /// <summary>
        /// The id argument is stored in ID.
        /// </summary>
        public CustTransDHO(int id)
        {
            this.ID = id;
        }

        public override KeyInfoBase Key
        {
            get { return new KeyInfo<Int32>(this.ID); }
        }

        public override object Clone()
        {
            CustTransDHO copy = (CustTransDHO)base.Clone();
            return copy;
        }
    }
}
