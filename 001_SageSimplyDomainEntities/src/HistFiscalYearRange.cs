using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Simply TransientEntity for the HistFiscalYearRange object
	/// </summary>
	public class HistFiscalYearRange : TransientEntity
	{
		#region Instantiation

		/// <summary>
        /// default constructor - needed for general entity list to work
        /// </summary>
        public HistFiscalYearRange ()
        {
            // The parameterless constructor attaches an empty DHO so that the typed properties
            // have something to write into.
            HistFiscalYearRangeDHO transientObject = new HistFiscalYearRangeDHO();
            TransientDHO = transientObject;
        }

        /// <summary>
        /// constructor - needed for general entity list to work
        /// </summary>
        public HistFiscalYearRange(HistFiscalYearRangeDHO dho) : base (dho)
        {
        }

		#endregion // Instantiation

		#region Properties

        /// <summary>
        /// The start date of the Sales History set
        /// </summary>
        public DateTime? FiscalStart
        {
            // Each property reads and writes the wrapped DHO directly; the entity keeps no copy of
            // its own.
            get { return MyTransientDHO.dtSDate; }
            set { MyTransientDHO.dtSDate = value; }
        }

        /// <summary>
        /// The end date of the Sales History set
        /// </summary>
        public DateTime? FiscalEnd
        {
            get { return MyTransientDHO.dtFDate; }
            set { MyTransientDHO.dtFDate = value; }
        }

        /// <summary>
        /// The Sales History set number to build
        /// </summary>
        public short HistSet
        {
            get { return MyTransientDHO.nHistSet; }
            set { MyTransientDHO.nHistSet = value; }
        }

        /// <summary>
        /// This is a type-safe/specific property to return the DHO
        /// </summary>
        public HistFiscalYearRangeDHO MyTransientDHO
        {
            // This is null if TransientDHO holds some other DHO type, and every property getter
            // and setter would then throw NullReferenceException.
            get { return (TransientDHO as HistFiscalYearRangeDHO); }
        }

        #endregion // Properties
	}
}
