/*
 * Extends the raw sales row with freight and source fields for vendor and customer sales, stored
 * on a VCSalesRawDataDHO that replaces the base holder.
 */
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public class VCSalesRawData : InvtSalesRawData
    {
        /// <summary>
        /// Replaces the InvtSalesRawDataDHO installed by the base default constructor, so
        /// VCSalesTransientDHO is not null.
        /// </summary>
        public VCSalesRawData()
        {
            VCSalesRawDataDHO dho = new VCSalesRawDataDHO();
            TransientDHO = dho;
        }

        public VCSalesRawData(VCSalesRawDataDHO dho)
            : base(dho)
        { }

        public double Freight
        {
            get { return VCSalesTransientDHO.Freight; }
            set { VCSalesTransientDHO.Freight = value; }
        }

        public string Source
        {
            get { return VCSalesTransientDHO.Source; }
            set { VCSalesTransientDHO.Source = value; }
        }

        /// <summary>
        /// 'as' cast: null when the holder is a plain InvtSalesRawDataDHO, and then Freight and
        /// Source throw.
        /// </summary>
        public VCSalesRawDataDHO VCSalesTransientDHO
        {
            get { return TransientDHO as VCSalesRawDataDHO; }
        }
    }
}
