using System;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This entity object represents the AcctListRecHistory table
	/// </summary>
	public partial class AcctListRecHistory : TransientEntity
	{	
		/// <summary>
		/// Creates the class and sets the newly created DHO
		/// </summary>
		public AcctListRecHistory() : base()
		{
			// Every property reads and writes through MyTransientDHO, so a DHO must be in place
			// before any property is used.
			AcctListRecHistoryDHO MyNewDHO = new AcctListRecHistoryDHO();
			TransientDHO = MyNewDHO;
		}
    
		/// <summary>
		/// Basic constructor.
		/// </summary>
		/// <param name="dho">the dho to use </param>
		public AcctListRecHistory(AcctListRecHistoryDHO dho) : base(dho)
		{
		}

        #region Public properties
		/// <summary>
		/// Property for the ActNum column
		/// </summary>
		public AcctNum AcctNum
		{
			// Each get builds a new AcctNum from the stored number, so changes made to a returned
			// AcctNum are not saved back.
			get { return new AcctNum(MyTransientDHO.lActNum); }
			set {  MyTransientDHO.lActNum = value.AcctNumAsID;  }
		}
    
		/// <summary>
		/// Property for the ActName column
		/// </summary>
		public string ActName
		{
			get { return MyTransientDHO.sActName; }
			set {  MyTransientDHO.sActName = value;  }
		}
    
		/// <summary>
		/// Property for the Func column
		/// </summary>
		public Sage.Simply.Domain.DataTypes.AccountType AccountType
		{
            // The account type is rebuilt from the stored cFunc text on every get, and the setter
            // writes back only that text.
            get { return Sage.Simply.Domain.DataTypes.AccountType.CreateAccounType( MyTransientDHO.cFunc ); }
            set {  MyTransientDHO.cFunc = value.CovertBackToString();  }
		}
    
		/// <summary>
		/// Property for the AcctClass column
		/// </summary>
		public short AcctClass
		{
			get { return MyTransientDHO.nAcctClass; }
			set {  MyTransientDHO.nAcctClass = value;  }
		}
    
		/// <summary>
		/// Property for the CurrncyId column
		/// </summary>
		public int CurrncyId
		{
			get { return MyTransientDHO.lCurrncyId; }
			set {  MyTransientDHO.lCurrncyId = value;  }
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
		/// Property for the ActHDatId column
		/// </summary>
		public int ActHDatId
		{
			get { return MyTransientDHO.lActHDatId; }
			set {  MyTransientDHO.lActHDatId = value;  }
		}
    
        /// <summary>
        /// Used lives on the entity, not in the DHO, so it is not filled by Load; Equals and Clone
        /// carry it by hand.
        /// </summary>
        private bool m_used;
		/// <summary>
		/// Property for the Used column
		/// </summary>
		public bool Used
		{
			get { return m_used; }
			set {  m_used = value;  }
		}
    
        #endregion

        #region Helper classes/methods
		/// <summary>
		/// Returns the typed Dho
		/// </summary>
		public AcctListRecHistoryDHO MyTransientDHO
		{
			get { return TransientDHO as AcctListRecHistoryDHO; }
		}

        /// <summary>
        /// The display text is the account number, a single space, then ActName.
        /// </summary>
        public string DisplayString
        {
            get { return this.AcctNum.ToString() + " " + this.ActName; }
        }

        /// <summary>
        /// The internal account id of this record
        /// </summary>
        public int ID
        {
            // ID is the internal account id, not the history date id.
            get { return ActIntId; }
        }
        #endregion

        public override bool Equals(object o)
        {
            // The cast below relies on base.Equals returning false for objects of any other type.
            if (!base.Equals(o))
                return false;

            AcctListRecHistory other = (AcctListRecHistory)o;
            // Two records with equal DHO data still differ when their Used flags differ.
            if (m_used != other.m_used)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // The hash ignores m_used; this is consistent with Equals, because objects equal there
            // are also equal under the base check.
            return base.GetHashCode();
        }

        public override object Clone()
        {
            // The base clone does not copy m_used, so it is copied here.
            AcctListRecHistory newObj = (AcctListRecHistory)base.Clone();
            newObj.m_used = this.m_used;
            return newObj;
        }
    }
}
