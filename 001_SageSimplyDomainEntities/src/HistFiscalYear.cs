using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This entity object represents the HistFiscalYear table
	/// </summary>
	public class HistFiscalYear : TransientEntity
	{	
		/// <summary>
		/// Creates the class and sets the newly created DHO
		/// </summary>
		public HistFiscalYear() : base()
		{
			// Every property reads and writes through MyTransientDHO, so a DHO must be in place
			// before any property is used.
			HistFiscalYearDHO MyNewDHO = new HistFiscalYearDHO();
			TransientDHO = MyNewDHO;
		}
    
		/// <summary>
		/// Basic constructor.
		/// </summary>
		/// <param name="dho">the dho to use </param>
		public HistFiscalYear(HistFiscalYearDHO dho) : base(dho)
		{
		}

        #region Public properties
		/// <summary>
		/// Property for the ID column
		/// </summary>
		public int ID
		{
			get { return MyTransientDHO.lId; }
			set {  MyTransientDHO.lId = value;  }
		}
    
		/// <summary>
		/// Property for the YearDesc column
		/// </summary>
		public string YearDesc
		{
			get { return MyTransientDHO.sYearDesc; }
			set {  MyTransientDHO.sYearDesc = value;  }
		}
    
		/// <summary>
		/// Property for the HistSet column
		/// </summary>
		public short HistSet
		{
			// HistSet is a short here, while the list loaders in this namespace take the history
			// set as an int.
			get { return MyTransientDHO.nHistSet; }
			set {  MyTransientDHO.nHistSet = value;  }
		}

        #endregion

		#region Helper classes/methods
		/// <summary>
		/// Returns the typed Dho
		/// </summary>
		public HistFiscalYearDHO MyTransientDHO
		{
			// The as cast gives null instead of throwing when the DHO is of a different type.
			get { return TransientDHO as HistFiscalYearDHO; }
		}
		#endregion
    }
}
