using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using System.Diagnostics;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
    /// This wrapper class allows a consumer to run CRUD operations on the 
    /// ITRLine. <p/>
    /// <p/>
    /// In addition it gives additional properties for each of the ITRLine 
    /// columns.<p/>
    /// </summary>
    [Serializable()] 
	public class ITRLineDHO : SimplyDHO 
	{
		#region Private Fields
		
		private int m_iTRecId;
		/// <summary>
		/// A short, so line numbers above 32767 cannot be held.
		/// </summary>
		private short m_lineNum;
		private int m_inventId;
		private int m_acctId;
		private double m_qty;
		private double m_price;
		private double m_amt;
		private double m_cost;
		private double m_rev;
		private bool m_tsfIn;
		private bool m_varLine;
		private bool m_reversal;
		private bool m_service;
		private int m_acctDptId;
		private int m_invLocId;
		private bool m_defPrc;
		private int m_prcListId;
		private double m_basePrice;
		private double m_lineDisc;
		private bool m_defBsPric;
		/// <summary>
		/// Starts as empty so that two freshly built lines compare equal on Source; the setter
		/// still accepts null.
		/// </summary>
		private string m_source = string.Empty;

		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ITRLineDHO class.
		/// </summary>
		public ITRLineDHO() : base() 
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the ITRLineDHO class.
		/// </summary>
		/// <param name="iTRecId">Initial value of the ITRecId property.</param>
		/// <param name="lineNum">Initial value of the LineNum property.</param>
		public ITRLineDHO(int iTRecId, short lineNum) : this() 
		{
			// Sets the two values the key is built from, so a line made this way already has its
			// key; every other field keeps its default of zero or false.
			ITRecId = iTRecId;
			LineNum = lineNum;
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets and sets the ITRecId property.
		/// </summary>
		public int ITRecId
		{
			[DebuggerStepThrough()]
			get { return m_iTRecId; }
			[DebuggerStepThrough()]
			set { m_iTRecId = value; }
		}

		/// <summary>
		/// Gets and sets the LineNum property.
		/// </summary>
		public short LineNum
		{
			[DebuggerStepThrough()]
			get { return m_lineNum; }
			[DebuggerStepThrough()]
			set { m_lineNum = value; }
		}

		/// <summary>
		/// Gets and sets the Source property.
		/// </summary>
		public string Source
		{
			[DebuggerStepThrough()]
			get { return m_source; }
			[DebuggerStepThrough()]
			set { m_source = value; }
		}

		/// <summary>
		/// Gets and sets the InventId property.
		/// </summary>
		public int InventId
		{
			[DebuggerStepThrough()]
			get { return m_inventId; }
			[DebuggerStepThrough()]
			set { m_inventId = value; }
		}

		/// <summary>
		/// Gets and sets the AcctId property.
		/// </summary>
		public int AcctId
		{
			[DebuggerStepThrough()]
			get { return m_acctId; }
			[DebuggerStepThrough()]
			set { m_acctId = value; }
		}

		/// <summary>
		/// Gets and sets the Qty property.
		/// </summary>
		public double Qty
		{
			[DebuggerStepThrough()]
			get { return m_qty; }
			[DebuggerStepThrough()]
			set { m_qty = value; }
		}

		/// <summary>
		/// Gets and sets the Price property.
		/// </summary>
		public double Price
		{
			[DebuggerStepThrough()]
			get { return m_price; }
			[DebuggerStepThrough()]
			set { m_price = value; }
		}

		/// <summary>
		/// Gets and sets the Amt property.
		/// </summary>
		public double Amt
		{
			[DebuggerStepThrough()]
			get { return m_amt; }
			[DebuggerStepThrough()]
			set { m_amt = value; }
		}

		/// <summary>
		/// Gets and sets the Cost property.
		/// </summary>
		public double Cost
		{
			[DebuggerStepThrough()]
			get { return m_cost; }
			[DebuggerStepThrough()]
			set { m_cost = value; }
		}

		/// <summary>
		/// Gets and sets the Rev property.
		/// </summary>
		public double Rev
		{
			[DebuggerStepThrough()]
			get { return m_rev; }
			[DebuggerStepThrough()]
			set { m_rev = value; }
		}

		/// <summary>
		/// Gets and sets the TsfIn property.
		/// </summary>
		public bool TsfIn
		{
			[DebuggerStepThrough()]
			get { return m_tsfIn; }
			[DebuggerStepThrough()]
			set { m_tsfIn = value; }
		}

		/// <summary>
		/// Gets and sets the VarLine property.
		/// </summary>
		public bool VarLine
		{
			[DebuggerStepThrough()]
			get { return m_varLine; }
			[DebuggerStepThrough()]
			set { m_varLine = value; }
		}

		/// <summary>
		/// Gets and sets the Reversal property.
		/// </summary>
		public bool Reversal
		{
			[DebuggerStepThrough()]
			get { return m_reversal; }
			[DebuggerStepThrough()]
			set { m_reversal = value; }
		}

		/// <summary>
		/// Gets and sets the Service property.
		/// </summary>
		public bool Service
		{
			[DebuggerStepThrough()]
			get { return m_service; }
			[DebuggerStepThrough()]
			set { m_service = value; }
		}

		/// <summary>
		/// Gets and sets the AcctDptId property.
		/// </summary>
		public int AcctDptId
		{
			[DebuggerStepThrough()]
			get { return m_acctDptId; }
			[DebuggerStepThrough()]
			set { m_acctDptId = value; }
		}

		/// <summary>
		/// Gets and sets the InvLocId property.
		/// </summary>
		public int InvLocId
		{
			[DebuggerStepThrough()]
			get { return m_invLocId; }
			[DebuggerStepThrough()]
			set { m_invLocId = value; }
		}

		/// <summary>
		/// Gets and sets the DefPrc property.
		/// </summary>
		public bool DefPrc
		{
			[DebuggerStepThrough()]
			get { return m_defPrc; }
			[DebuggerStepThrough()]
			set { m_defPrc = value; }
		}

		/// <summary>
		/// Gets and sets the PrcListId property.
		/// </summary>
		public int PrcListId
		{
			[DebuggerStepThrough()]
			get { return m_prcListId; }
			[DebuggerStepThrough()]
			set { m_prcListId = value; }
		}

		/// <summary>
		/// Gets and sets the BasePrice property.
		/// </summary>
		public double BasePrice
		{
			[DebuggerStepThrough()]
			get { return m_basePrice; }
			[DebuggerStepThrough()]
			set { m_basePrice = value; }
		}

		/// <summary>
		/// Gets and sets the LineDisc property.
		/// </summary>
		public double LineDisc
		{
			[DebuggerStepThrough()]
			get { return m_lineDisc; }
			[DebuggerStepThrough()]
			set { m_lineDisc = value; }
		}

		/// <summary>
		/// Gets and sets the DefBsPric property.
		/// </summary>
		public bool DefBsPric
		{
			[DebuggerStepThrough()]
			get { return m_defBsPric; }
			[DebuggerStepThrough()]
			set { m_defBsPric = value; }
		}

		/// <summary>
		/// Gets the Key associated with this record.  This is an override
		/// of the base key generation method.
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				// The key is built only from ITRecId and LineNum, so two lines with the same
				// record id and line number share a key whatever their other values. A new key
				// object is created on every read.
				return new KeyInfo<KeyInfoWrapper.ITRLineKey>(new KeyInfoWrapper.ITRLineKey(this.ITRecId, this.LineNum));
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// In this case it is looking at value types and doing a quick compare.
		/// </summary>
		/// <param name="o">The Object to compare with the current Object.</param>
		/// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
		public override bool Equals(object o)
		{
			if (!base.Equals(o))
			{
				return false;
			}
			
			// The cast assumes base.Equals returns true only when o is an ITRLineDHO; if it ever
			// passes another type, this line throws InvalidCastException instead of returning
			// false.
			ITRLineDHO aITRLineDHO = (ITRLineDHO)o; 	
			// Every field must match exactly, so a line is unequal even when only a flag or the
			// discount differs. Doubles are compared exactly through boxed Double.Equals: 0.1 +
			// 0.2 does not equal 0.3, NaN equals NaN, and 0.0 equals -0.0. Add any new field both
			// here and to the field list.
			if (!System.Object.Equals(this.m_iTRecId, aITRLineDHO.m_iTRecId) ||
				!System.Object.Equals(this.m_lineNum, aITRLineDHO.m_lineNum) ||
				( m_source != aITRLineDHO.m_source) ||
				!System.Object.Equals(this.m_inventId, aITRLineDHO.m_inventId) ||
				!System.Object.Equals(this.m_acctId, aITRLineDHO.m_acctId) ||
				!System.Object.Equals(this.m_qty, aITRLineDHO.m_qty) ||
				!System.Object.Equals(this.m_price, aITRLineDHO.m_price) ||
				!System.Object.Equals(this.m_amt, aITRLineDHO.m_amt) ||
				!System.Object.Equals(this.m_cost, aITRLineDHO.m_cost) ||
				!System.Object.Equals(this.m_rev, aITRLineDHO.m_rev) ||
				!System.Object.Equals(this.m_tsfIn, aITRLineDHO.m_tsfIn) ||
				!System.Object.Equals(this.m_varLine, aITRLineDHO.m_varLine) ||
				!System.Object.Equals(this.m_reversal, aITRLineDHO.m_reversal) ||
				!System.Object.Equals(this.m_service, aITRLineDHO.m_service) ||
				!System.Object.Equals(this.m_acctDptId, aITRLineDHO.m_acctDptId) ||
				!System.Object.Equals(this.m_invLocId, aITRLineDHO.m_invLocId) ||
				!System.Object.Equals(this.m_defPrc, aITRLineDHO.m_defPrc) ||
				!System.Object.Equals(this.m_prcListId, aITRLineDHO.m_prcListId) ||
				!System.Object.Equals(this.m_basePrice, aITRLineDHO.m_basePrice) ||
				!System.Object.Equals(this.m_lineDisc, aITRLineDHO.m_lineDisc) ||
				!System.Object.Equals(this.m_defBsPric, aITRLineDHO.m_defBsPric))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current Object.</returns>
		public override int GetHashCode()
		{
			// No field compared in Equals feeds the hash here, so changing a quantity or price
			// leaves the hash unchanged while changing equality.
			return base.GetHashCode();
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public override object Clone()
		{
			// No field is copied here; the copy holds whatever base.Clone produces, and the cast
			// throws if that is not an ITRLineDHO.
			ITRLineDHO aITRLineDHO = (ITRLineDHO)base.Clone();
			return aITRLineDHO;
		}

		#endregion
	}
}
