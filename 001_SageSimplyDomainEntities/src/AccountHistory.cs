using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This entity object represents the AccountHistory table
	/// </summary>
	public class AccountHistory : TransientEntity
	{	
		/// <summary>
		/// Creates the class and sets the newly created DHO
		/// </summary>
		public AccountHistory() : base()
		{
			// Every property reads and writes through MyTransientDHO, so a DHO must be in place
			// before any property is used.
			AccountHistoryDHO MyNewDHO = new AccountHistoryDHO();
			TransientDHO = MyNewDHO;
		}
    
		/// <summary>
		/// Basic constructor.
		/// </summary>
		/// <param name="dho">the dho to use </param>
		public AccountHistory(AccountHistoryDHO dho) : base(dho)
		{
		}

        #region Public properties
		/// <summary>
		/// Property for the HistSet column
		/// </summary>
		public short HistSet
		{
			get { return MyTransientDHO.nHistSet; }
			set {  MyTransientDHO.nHistSet = value;  }
		}
    
		/// <summary>
		/// Property for the ActIntId column
		/// </summary>
		public int ActIntId
		{
			get { return MyTransientDHO.lActIntId; }
			set {  MyTransientDHO.lActIntId = value;  }
		}
        
		/// <summary>
		/// Property for the ActHDatID column
		/// </summary>
		public int ActHDatID
		{
			// ActHDatID is stored in the DHO's generic lId field, not in a field named after the
			// column.
			get { return MyTransientDHO.lId; }
			set {  MyTransientDHO.lId = value;  }
		}
    
		/// <summary>
		/// Property for the ActHIntId column
		/// </summary>
		public int ActHIntId
		{
			get { return MyTransientDHO.lActHIntId; }
			set {  MyTransientDHO.lActHIntId = value;  }
		}

        /// <summary>
		/// Property for the AcctNumHist column
		/// </summary>
		public AcctNum AcctNumHist
		{
			// Each get builds a new AcctNum from the stored number, and the setter keeps only
			// AcctNumAsID, so changes made to a returned AcctNum are not saved back.
			get { return new AcctNum(MyTransientDHO.lActNum); }
			set {  MyTransientDHO.lActNum = value.AcctNumAsID;  }
		}

        /// <summary>
		/// Property for the AcctNameHist column
		/// </summary>
		public string AcctNameHist
		{
			get { return MyTransientDHO.sActName; }
			set {  MyTransientDHO.sActName = value;  }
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
        /// Accesses the display string for this object
        /// </summary>
        public string DisplayString
        {
            // The display text is the account number, a single space, then the name; if
            // AcctNameHist is null the text simply ends after the space.
            get { return this.AcctNumHist.ToString() + " " + this.AcctNameHist; }
        }
        #endregion

        #region Helper classes/methods
		/// <summary>
		/// Returns the typed Dho
		/// </summary>
		public AccountHistoryDHO MyTransientDHO
		{
			// The as cast gives null instead of throwing when the DHO is of a different type.
			get { return TransientDHO as AccountHistoryDHO; }
		}
		#endregion
    }
}
