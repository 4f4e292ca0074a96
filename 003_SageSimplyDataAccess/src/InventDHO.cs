using System;
using System.Reflection;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Serializable object with data related to an invent.
    /// </summary>
    [Serializable()]
    public class InventDHO : LedgerDHO
    {
        #region Member Variables
        /// <summary>
        /// Part code
        /// </summary>
        private string m_partCode = String.Empty;
            
		/// <summary>
		/// Asset Account Number
		/// </summary>
		private int m_acNAsset;
            
		/// <summary>
		/// Expense Account Number
		/// </summary>
		private int m_acNExp;
            
		/// <summary>
		/// Revenue Account Number
		/// </summary>
		private int m_acNRev;
            
		/// <summary>
		/// Variance Account Number
		/// </summary>
		private int m_acNVar;
            
		/// <summary>
		/// Service
		/// </summary>
		private bool m_service;
            
		/// <summary>
		/// Sell As Stock
		/// </summary>
		private bool m_sellAsStk;
            
		/// <summary>
		/// Buy As Stock
		/// </summary>
		private bool m_buyAsStk;
            
		/// <summary>
		/// Sell To Stock
		/// </summary>
		private bool m_sellToStk;
            
		/// <summary>
		/// Buy To Stock
		/// </summary>
		private bool m_buyToStk;
            
		/// <summary>
		/// Sell In
		/// </summary>
		private string m_sellUnit = String.Empty;
            
		/// <summary>
		/// Buy In
		/// </summary>
		private string m_buyUnit = String.Empty;
            
		/// <summary>
		/// Stock In
		/// </summary>
		private string m_stockUnit = String.Empty;
            
		/// <summary>
		/// Conversion From Stock to Sell
		/// </summary>
		private double m_sellRel;
            
		/// <summary>
		/// Conversion From Stock to Buy
		/// </summary>
		private double m_buyRel;
            
		/// <summary>
		/// Duty Percent
		/// </summary>
		private double m_dutyPer;
            
		/// <summary>
		/// Used Relationship
		/// </summary>
		private bool m_usedRel;
            
		/// <summary>
		/// Build Quantity
		/// </summary>
		private double m_bldQty;
            
		/// <summary>
		/// Build Cost
		/// </summary>
		private double m_bldCost;
            
		/// <summary>
		/// Assembly
		/// </summary>
		private int m_acNBOM;
            
		/// <summary>
		/// Internal Service
		/// </summary>
		private bool m_intServ;
            
		/// <summary>
		/// Activity
		/// </summary>
		private bool m_servAct;
            
		/// <summary>
		/// Time Unit Applies
		/// </summary>
		private bool m_relTime;
            
		/// <summary>
		/// Minimum Amount
		/// </summary>
		private short m_relAmt;
            
		/// <summary>
		/// Select Units
		/// </summary>
		private short m_relSel;
            
		/// <summary>
		/// Item Status
		/// </summary>
		private short m_status;
            
		/// <summary>
		/// Able To Charge
		/// </summary>
		private bool m_okToChrg;
            
		/// <summary>
		/// Task Type
		/// </summary>
		private short m_invType;
            
		/// <summary>
		/// Flat Fee
		/// </summary>
		private double m_flatFee;
            
		/// <summary>
		/// Assets
		/// </summary>
		private int m_dptAssId;
            
		/// <summary>
		/// Expenses
		/// </summary>
		private int m_dptExpId;
            
		/// <summary>
		/// Revenues
		/// </summary>
		private int m_dptRevId;
            
		/// <summary>
		/// Variance
		/// </summary>
		private int m_dptVarId;
            
		/// <summary>
		/// Tag Nbr
		/// </summary>
		private int m_dptBOMId;
            
		/// <summary>
		/// Pay Rate
		/// </summary>
		private short m_payRate;
            
		/// <summary>
		/// Unique Id
		/// </summary>
		private int m_compId;
            
		/// <summary>
		/// Version Number
		/// </summary>
		private int m_modVer;
            
		/// <summary>
		/// Invent Category ID
		/// </summary>
		private int m_invCatId;
            
		/// <summary>
		/// Foreign Name
		/// </summary>
		private string m_nameF = String.Empty;
            
		/// <summary>
		/// Sell In - Foreign
		/// </summary>
		private string m_sellUnitF = String.Empty;
            
		/// <summary>
		/// Buy In - Foreign
		/// </summary>
		private string m_buyUnitF = String.Empty;
            
		/// <summary>
		/// Stock In - Foreign
		/// </summary>
		private string m_stockUntF = String.Empty;
        
		/// <summary>
		/// Invent Serial Number
		/// </summary>
		private bool m_serialNum;
        #endregion
            
        #region Properties
        /// <summary>
        /// Gets or sets the Part code
        /// </summary>
        /// <remarks>
        /// Max length of text is 50 characters.
        /// </remarks>
        public String PartCode
        {
            [DebuggerStepThrough]
            get
            { 
                return m_partCode;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_partCode = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Asset Account Number
        /// </summary>
        public int AcNAsset
        {
            [DebuggerStepThrough]
            get
            { 
                return m_acNAsset;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_acNAsset = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Expense Account Number
        /// </summary>
        public int AcNExp
        {
            [DebuggerStepThrough]
            get
            { 
                return m_acNExp;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_acNExp = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Revenue Account Number
        /// </summary>
        public int AcNRev
        {
            [DebuggerStepThrough]
            get
            { 
                return m_acNRev;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_acNRev = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Variance Account Number
        /// </summary>
        public int AcNVar
        {
            [DebuggerStepThrough]
            get
            { 
                return m_acNVar;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_acNVar = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Service
        /// </summary>
        public bool Service
        {
            [DebuggerStepThrough]
            get
            { 
                return m_service;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_service = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Sell As Stock
        /// </summary>
        public bool SellAsStk
        {
            [DebuggerStepThrough]
            get
            { 
                return m_sellAsStk;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_sellAsStk = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Buy As Stock
        /// </summary>
        public bool BuyAsStk
        {
            [DebuggerStepThrough]
            get
            { 
                return m_buyAsStk;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_buyAsStk = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Sell To Stock
        /// </summary>
        public bool SellToStk
        {
            [DebuggerStepThrough]
            get
            { 
                return m_sellToStk;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_sellToStk = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Buy To Stock
        /// </summary>
        public bool BuyToStk
        {
            [DebuggerStepThrough]
            get
            { 
                return m_buyToStk;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_buyToStk = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Sell In
        /// </summary>
        /// <remarks>
        /// Max length of text is 10 characters.
        /// </remarks>
        public String SellUnit
        {
            [DebuggerStepThrough]
            get
            { 
                return m_sellUnit;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_sellUnit = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Buy In
        /// </summary>
        /// <remarks>
        /// Max length of text is 10 characters.
        /// </remarks>
        public String BuyUnit
        {
            [DebuggerStepThrough]
            get
            { 
                return m_buyUnit;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_buyUnit = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Stock In
        /// </summary>
        /// <remarks>
        /// Max length of text is 10 characters.
        /// </remarks>
        public String StockUnit
        {
            [DebuggerStepThrough]
            get
            { 
                return m_stockUnit;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_stockUnit = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Conversion From Stock to Sell
        /// </summary>
        public double SellRel
        {
            [DebuggerStepThrough]
            get
            { 
                return m_sellRel;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_sellRel = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Conversion From Stock to Buy
        /// </summary>
        public double BuyRel
        {
            [DebuggerStepThrough]
            get
            { 
                return m_buyRel;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_buyRel = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Duty Percent
        /// </summary>
        public double DutyPer
        {
            [DebuggerStepThrough]
            get
            { 
                return m_dutyPer;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_dutyPer = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Used Relationship
        /// </summary>
        public bool UsedRel
        {
            [DebuggerStepThrough]
            get
            { 
                return m_usedRel;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_usedRel = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Build Quantity
        /// </summary>
        public double BuildQty
        {
            [DebuggerStepThrough]
            get
            { 
                return m_bldQty;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_bldQty = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Build Cost
        /// </summary>
        public double BldCost
        {
            [DebuggerStepThrough]
            get
            { 
                return m_bldCost;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_bldCost = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Assembly
        /// </summary>
        public int AcNBOM
        {
            [DebuggerStepThrough]
            get
            { 
                return m_acNBOM;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_acNBOM = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Internal Service
        /// </summary>
        public bool InternalServ
        {
            [DebuggerStepThrough]
            get
            { 
                return m_intServ;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_intServ = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Activity
        /// </summary>
        public bool ServActivity
        {
            [DebuggerStepThrough]
            get
            { 
                return m_servAct;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_servAct = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Time Unit Applies
        /// </summary>
        public bool RelTime
        {
            [DebuggerStepThrough]
            get
            { 
                return m_relTime;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_relTime = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Minimum Amount
        /// </summary>
        public short RelAmt
        {
            [DebuggerStepThrough]
            get
            { 
                return m_relAmt;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_relAmt = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Select Units
        /// </summary>
        public short RelSel
        {
            [DebuggerStepThrough]
            get
            { 
                return m_relSel;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_relSel = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Item Status
        /// </summary>
        public short Status
        {
            [DebuggerStepThrough]
            get
            { 
                return m_status;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_status = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Able To Charge
        /// </summary>
        public bool OkToChrg
        {
            [DebuggerStepThrough]
            get
            { 
                return m_okToChrg;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_okToChrg = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Task Type
        /// </summary>
        public short InvType
        {
            [DebuggerStepThrough]
            get
            { 
                return m_invType;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_invType = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Flat Fee
        /// </summary>
        public double FlatFee
        {
            [DebuggerStepThrough]
            get
            { 
                return m_flatFee;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_flatFee = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Assets
        /// </summary>
        public int DptAssId
        {
            [DebuggerStepThrough]
            get
            { 
                return m_dptAssId;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_dptAssId = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Expenses
        /// </summary>
        public int DptExpId
        {
            [DebuggerStepThrough]
            get
            { 
                return m_dptExpId;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_dptExpId = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Revenues
        /// </summary>
        public int DptRevId
        {
            [DebuggerStepThrough]
            get
            { 
                return m_dptRevId;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_dptRevId = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Variance
        /// </summary>
        public int DptVarId
        {
            [DebuggerStepThrough]
            get
            { 
                return m_dptVarId;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_dptVarId = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Tag Nbr
        /// </summary>
        public int DptBOMId
        {
            [DebuggerStepThrough]
            get
            { 
                return m_dptBOMId;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_dptBOMId = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Pay Rate
        /// </summary>
        public short PayRate
        {
            [DebuggerStepThrough]
            get
            { 
                return m_payRate;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_payRate = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Unique Id
        /// </summary>
        public int CompId
        {
            [DebuggerStepThrough]
            get
            { 
                return m_compId;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_compId = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Version Number
        /// </summary>
        /// <remarks>Database stores numbers between -2147483648 and 2147483647.</remarks>
        public int ModVer
        {
            [DebuggerStepThrough]
            get
            { 
                return m_modVer;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_modVer = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Invent Category ID
        /// </summary>
        /// <remarks>Database stores numbers between -2147483648 and 2147483647.</remarks>
        public int InvCatId
        {
            [DebuggerStepThrough]
            get
            { 
                return m_invCatId;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_invCatId = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Foreign Name
        /// </summary>
        /// <remarks>
        /// Max length of text is 50 characters.
        /// </remarks>
        public String NameF
        {
            [DebuggerStepThrough]
            get
            { 
                return m_nameF;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_nameF = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Sell In - Foreign
        /// </summary>
        /// <remarks>
        /// Max length of text is 10 characters.
        /// </remarks>
        public String SellUnitF
        {
            [DebuggerStepThrough]
            get
            { 
                return m_sellUnitF;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_sellUnitF = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Buy In - Foreign
        /// </summary>
        /// <remarks>
        /// Max length of text is 10 characters.
        /// </remarks>
        public String BuyUnitF
        {
            [DebuggerStepThrough]
            get
            { 
                return m_buyUnitF;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_buyUnitF = value;
            }
        }  
            
        /// <summary>
        /// Gets or sets the Stock In - Foreign
        /// </summary>
        /// <remarks>
        /// Max length of text is 10 characters.
        /// </remarks>
        public String StockUntF
        {
            [DebuggerStepThrough]
            get
            { 
                return m_stockUntF;      
            }
            [DebuggerStepThrough]
            set  
            { 
                m_stockUntF = value;
            }
        }  
        
        /// <summary>
        /// Gets or sets the Invent Serial Number
        /// </summary>
        public bool SerialNum
        {
            [DebuggerStepThrough]
            get
            {
                return m_serialNum;
            }
            [DebuggerStepThrough]
            set
            {
                m_serialNum = value;
            }
        }
        #endregion

        #region Methods
        #region Constructors
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public InventDHO()
        { 
        }
        
        /// <summary>
        /// Constructor where key fields are provided.
        /// </summary>
        /// <param name="id">The Invent Id</param>
        public InventDHO(int id)
        {
        }
        #endregion

        #region Key and Equality Testing
        /// <summary>
        /// Gets the key.
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                // The key is built from the base ID on every call, so it reflects the current ID
                // rather than a copy taken earlier.
                return new KeyInfo<int>(this.ID);
            }
        }

        /// <summary>
        /// Determines whether this DHO holds the same values as another.
        /// </summary>
        /// <param name="o">Object to compare to.</param>
        /// <returns>True if the base values and all fields of this DHO equal those of o; otherwise false.</returns>
        public override bool Equals(Object o)
        {
            // Returning here when base.Equals is false means the cast below only runs when the
            // base comparison has already succeeded.
            if (!base.Equals(o))
            {
                return false;
            }

            InventDHO inventDHO = (InventDHO) o;

            // Every field is compared. The doubles use exact equality, so values that differ only
            // by rounding, such as 0.1+0.2 and 0.3, count as different.
            if (!Object.Equals(m_partCode, inventDHO.m_partCode) ||
                !Object.Equals(m_acNAsset, inventDHO.m_acNAsset) ||
                !Object.Equals(m_acNExp, inventDHO.m_acNExp) ||
                !Object.Equals(m_acNRev, inventDHO.m_acNRev) ||
                !Object.Equals(m_acNVar, inventDHO.m_acNVar) ||
                !Object.Equals(m_service, inventDHO.m_service) ||
                !Object.Equals(m_sellAsStk, inventDHO.m_sellAsStk) ||
                !Object.Equals(m_buyAsStk, inventDHO.m_buyAsStk) ||
                !Object.Equals(m_sellToStk, inventDHO.m_sellToStk) ||
                !Object.Equals(m_buyToStk, inventDHO.m_buyToStk) ||
                !Object.Equals(m_sellUnit, inventDHO.m_sellUnit) ||
                !Object.Equals(m_buyUnit, inventDHO.m_buyUnit) ||
                !Object.Equals(m_stockUnit, inventDHO.m_stockUnit) ||
                !Object.Equals(m_sellRel, inventDHO.m_sellRel) ||
                !Object.Equals(m_buyRel, inventDHO.m_buyRel) ||
                !Object.Equals(m_dutyPer, inventDHO.m_dutyPer) ||
                !Object.Equals(m_usedRel, inventDHO.m_usedRel) ||
                !Object.Equals(m_bldQty, inventDHO.m_bldQty) ||
                !Object.Equals(m_bldCost, inventDHO.m_bldCost) ||
                !Object.Equals(m_acNBOM, inventDHO.m_acNBOM) ||
                !Object.Equals(m_intServ, inventDHO.m_intServ) ||
                !Object.Equals(m_servAct, inventDHO.m_servAct) ||
                !Object.Equals(m_relTime, inventDHO.m_relTime) ||
                !Object.Equals(m_relAmt, inventDHO.m_relAmt) ||
                !Object.Equals(m_relSel, inventDHO.m_relSel) ||
                !Object.Equals(m_status, inventDHO.m_status) ||
                !Object.Equals(m_okToChrg, inventDHO.m_okToChrg) ||
                !Object.Equals(m_invType, inventDHO.m_invType) ||
                !Object.Equals(m_flatFee, inventDHO.m_flatFee) ||
                !Object.Equals(m_dptAssId, inventDHO.m_dptAssId) ||
                !Object.Equals(m_dptExpId, inventDHO.m_dptExpId) ||
                !Object.Equals(m_dptRevId, inventDHO.m_dptRevId) ||
                !Object.Equals(m_dptVarId, inventDHO.m_dptVarId) ||
                !Object.Equals(m_dptBOMId, inventDHO.m_dptBOMId) ||
                !Object.Equals(m_payRate, inventDHO.m_payRate) ||
                !Object.Equals(m_compId, inventDHO.m_compId) ||
                !Object.Equals(m_modVer, inventDHO.m_modVer) ||
                !Object.Equals(m_invCatId, inventDHO.m_invCatId) ||
                !Object.Equals(m_nameF, inventDHO.m_nameF) ||
                !Object.Equals(m_sellUnitF, inventDHO.m_sellUnitF) ||
                !Object.Equals(m_buyUnitF, inventDHO.m_buyUnitF) ||
                !Object.Equals(m_stockUntF, inventDHO.m_stockUntF) ||
                !Object.Equals(m_serialNum, inventDHO.m_serialNum))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns a hash code.
        /// </summary>
        /// <returns>A hash code.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the base alone, so two DHOs that are equal under this Equals
            // still produce the same hash whenever the base state is equal.
            return base.GetHashCode();
        }

        #endregion

        #endregion

        /// <summary>
        /// Clone this DHO
        /// </summary>
        /// <returns>Copy of this DHO</returns>
        public override Object Clone()
        {
            // The copy is made entirely by base.Clone, and no fields of this class are handled
            // here.
            InventDHO copy = (InventDHO) base.Clone();
            return copy;
        }
        
        /// <summary>
        /// Returns a Revision that is passed in to Save().
        /// </summary>
        /// <returns>
        /// Returns a Revision that can be passed into Save()
        /// </returns>
        public override Revision CreateNewRevision()
        {
            // Each save receives a new audit stamp revision, which matches the audit-stamp
            // concurrency check used for these rows.
            return new AuditStampRevision();
        }
    }
}
