using System;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This entity object represents the FiscYearDatesRptData table
	/// </summary>
	public class FiscYearDatesRptData : TransientEntity
	{	
		/// <summary>
		/// Creates the class and sets the newly created DHO
		/// </summary>
		public FiscYearDatesRptData() : base()
		{
			// Every property reads and writes through MyTransientDHO, so a DHO must be in place
			// before any property is used.
			FiscYearDatesRptDataDHO MyNewDHO = new FiscYearDatesRptDataDHO();
			TransientDHO = MyNewDHO;
		}
    
		/// <summary>
		/// Basic constructor.
		/// </summary>
		/// <param name="dho">the dho to use </param>
		public FiscYearDatesRptData(FiscYearDatesRptDataDHO dho) : base(dho)
		{
		}
		#region Public properties
		/// <summary>
		/// Property for the SDate column
		/// </summary>
		public Nullable<DateTime> SDate
		{
			// The dates are nullable, so callers must handle a missing date instead of expecting
			// DateTime.MinValue.
			get { return MyTransientDHO.dtSDate; }
			set {  MyTransientDHO.dtSDate = value;  }
		}
    
		/// <summary>
		/// Property for the CDate column
		/// </summary>
		public Nullable<DateTime> CDate
		{
			get { return MyTransientDHO.dtCDate; }
			set {  MyTransientDHO.dtCDate = value;  }
		}
    
		/// <summary>
		/// Property for the FDate column
		/// </summary>
		public Nullable<DateTime> FDate
		{
			get { return MyTransientDHO.dtFDate; }
			set {  MyTransientDHO.dtFDate = value;  }
		}
    

        #endregion
        
		#region Helper classes/methods
		/// <summary>
		/// Returns the typed Dho
		/// </summary>
		public FiscYearDatesRptDataDHO MyTransientDHO
		{
			// The as cast gives null instead of throwing when the DHO is of a different type.
			get { return TransientDHO as FiscYearDatesRptDataDHO; }
		}
		#endregion
    }
}
