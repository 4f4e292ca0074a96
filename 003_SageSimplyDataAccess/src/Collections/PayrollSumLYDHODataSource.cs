/*
 * Data source for PayrollSumLYDHO items. Its two overrides tell the SimplyDHODataSource base which
 * item type to build and which EntityDLO singleton to use for data access.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;


namespace Sage.Simply.DataAccess.Collections
{

    public class PayrollSumLYDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// The parameterless form passes false, so it behaves like new
        /// PayrollSumLYDHODataSource(false).
        /// </summary>
        public PayrollSumLYDHODataSource() :
            this(false)
        {
        }

        public PayrollSumLYDHODataSource(bool async) :
            base(async)
        {
        }
        #region Protected Member Functions and Properties

        protected override Type ItemType
        {
            get
            {
                return typeof(PayrollSumLYDHO);
            }
        }

        protected override EntityDLO DLO
        {
            get
            {
                return PayrollSumLYDLO.Instance;
            }
        }
        #endregion

    }
}
