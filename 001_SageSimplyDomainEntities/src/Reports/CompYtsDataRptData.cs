using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;


namespace Sage.Simply.Domain.Entities.Reports
{
	/// <summary>
	/// This entity object represents the CompYtsDataRptData table
	/// </summary>
	public class CompYtsDataRptData : TransientEntity
	{	
		/// <summary>
		/// Creates the class and sets the newly created DHO
		/// </summary>
		public CompYtsDataRptData() : base()
		{
			// Every property reads and writes through MyTransientDHO, so a DHO must be in place
			// before any property is used.
			CompYtsDataRptDataDHO MyNewDHO = new CompYtsDataRptDataDHO();
			TransientDHO = MyNewDHO;
		}
    
		/// <summary>
		/// Basic constructor.
		/// </summary>
		/// <param name="dho">the dho to use </param>
		public CompYtsDataRptData(CompYtsDataRptDataDHO dho) : base(dho)
		{
		}
		#region Public properties
		/// <summary>
		/// Property for the CompId column
		/// </summary>
		public int CompId
		{
			get { return MyTransientDHO.lCompId; }
			set {  MyTransientDHO.lCompId = value;  }
		}
    
		/// <summary>
		/// Property for the Yts column
		/// </summary>
		public Money Yts
		{
			// Each get wraps the stored double in a new Money, and the setter keeps only Amount,
			// so changes made to a returned Money are not saved back.
			get { return new Money(MyTransientDHO.dYts); }
			set {  MyTransientDHO.dYts = value.Amount;  }
		}
    
		/// <summary>
		/// Property for the ForYts column
		/// </summary>
		public Money ForYts
		{
			get { return new Money(MyTransientDHO.dForYts); }
			set {  MyTransientDHO.dForYts = value.Amount;  }
		}
    
        #endregion

		#region Helper classes/methods
		/// <summary>
		/// Returns the typed Dho
		/// </summary>
		public CompYtsDataRptDataDHO MyTransientDHO
		{
			// The as cast gives null instead of throwing when the DHO is of a different type.
			get { return TransientDHO as CompYtsDataRptDataDHO; }
		}
		#endregion
    }
}
