using System;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This entity object represents the AcctDeptForReportHist table
	/// </summary>
	public class AcctDeptForReportHist : TransientEntity, IAcctDeptRel
	{	
		/// <summary>
		/// Creates the class and sets the newly created DHO
		/// </summary>
		public AcctDeptForReportHist() : base()
		{
			// Every property reads and writes through MyTransientDHO, so a DHO must be in place
			// before any property is used.
			AcctDeptForReportHistDHO MyNewDHO = new AcctDeptForReportHistDHO();
			TransientDHO = MyNewDHO;
		}
    
		/// <summary>
		/// Basic constructor.
		/// </summary>
		/// <param name="dho">the dho to use </param>
		public AcctDeptForReportHist(AcctDeptForReportHistDHO dho) : base(dho)
		{
		}

        #region Public properties
		/// <summary>
		/// Property for the AcctIntId column
		/// </summary>
		public int AcctIntId
		{
			// If TransientDHO is of another type, MyTransientDHO is null and every property access
			// throws NullReferenceException.
			get { return MyTransientDHO.lAcctIntId; }
			set {  MyTransientDHO.lAcctIntId = value;  }
		}
    
		/// <summary>
		/// Property for the DeptIntId column
		/// </summary>
		public int DeptIntId
		{
			get { return MyTransientDHO.lDeptIntId; }
			set {  MyTransientDHO.lDeptIntId = value;  }
		}
    
		/// <summary>
		/// Property for the ASDate column
		/// </summary>
		public Nullable<DateTime> ASDate
		{
			get { return MyTransientDHO.dtASDate; }
			set {  MyTransientDHO.dtASDate = value;  }
		}
    
		/// <summary>
		/// Property for the ASTime column
		/// </summary>
		public Nullable<DateTime> ASTime
		{
			get { return MyTransientDHO.tmASTime; }
			set {  MyTransientDHO.tmASTime = value;  }
		}
    
		/// <summary>
		/// Property for the ASUserId column
		/// </summary>
		public string ASUserId
		{
			get { return MyTransientDHO.sASUserId; }
			set {  MyTransientDHO.sASUserId = value;  }
		}
    
		/// <summary>
		/// Property for the ASOrgId column
		/// </summary>
		public string ASOrgId
		{
			get { return MyTransientDHO.sASOrgId; }
			set {  MyTransientDHO.sASOrgId = value;  }
		}
    
		/// <summary>
		/// Property for the Yts column
		/// </summary>
		public double Yts
		{
			// Yts and ForYts are kept here as raw doubles, not wrapped in the Money type used by
			// CompYtsDataRptData.
			get { return MyTransientDHO.dYts; }
			set {  MyTransientDHO.dYts = value;  }
		}
    
		/// <summary>
		/// Property for the ForYts column
		/// </summary>
		public double ForYts
		{
			get { return MyTransientDHO.dForYts; }
			set {  MyTransientDHO.dForYts = value;  }
		}
    
		/// <summary>
		/// Property for the Used column
		/// </summary>
		public bool Used
		{
			get { return MyTransientDHO.bUsed; }
			set {  MyTransientDHO.bUsed = value;  }
		}
    
        #endregion

		#region Helper classes/methods
		/// <summary>
		/// Returns the typed Dho
		/// </summary>
		public AcctDeptForReportHistDHO MyTransientDHO
		{
			// The as cast gives null instead of throwing when the DHO is of a different type.
			get { return TransientDHO as AcctDeptForReportHistDHO; }
		}
		#endregion
    }
}
