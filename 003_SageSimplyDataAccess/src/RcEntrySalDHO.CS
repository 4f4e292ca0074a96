using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
	///<summary>
	/// Represents a single row in the .Net representation of a tabular data source.
	///</summary>
	/// <include file='Comments.xml' path='DataObjects/Description/*'/>
	[Serializable]
	public class RcEntrySalDHO : RcEntryHeaderDHO
	{
		int m_cusId;
		string m_comment = string.Empty;
		string m_contact = string.Empty;
		string m_address1 = string.Empty;
		string m_address2 = string.Empty;
		string m_address3 = string.Empty;
		string m_address4 = string.Empty;
		string m_shipTo1 = string.Empty;
		string m_shipTo2 = string.Empty;
		string m_shipTo3 = string.Empty;
		string m_shipTo4 = string.Empty;
		string m_shipTo5 = string.Empty;
		string m_shipTo6 = string.Empty;
		bool m_cashSale;
		bool m_oneTime;
		bool m_comment1;
		bool m_shipTo;
		bool m_sO;
		bool m_quote;
		bool m_pdByCash;
		bool m_pdByCC;
		double m_discPer;
		short m_discDay;
		short m_netDay;
		double m_discAmt;
		string m_shipper = string.Empty;
		string m_cCName = string.Empty;
		bool m_useFCurr;
		int m_currncyId;
		double m_exchRate;
		int m_bankActId;
		string m_oneTmName = string.Empty;
		int m_bankDptId;
		bool m_paidByWeb;
		int m_soldBy;
		bool m_alocToAll;
		int m_invLocId;
		short m_tmplType;
		int m_addrId;
		short m_langPref;
		EntityDHOList m_salAccountLines;

		///<summary>
		/// Creates a new RcEntrySalDHO object.
		///</summary>
		public RcEntrySalDHO() : base()
		{
		}
		///<summary>
		/// Creates a new RcEntrySalDHO object.
		///</summary>
		///<param name="id">The <see cref="ID"/> of this RcEntrySalDHO object.</param>
		public RcEntrySalDHO(int id)
		{
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The CusId value of this RcEntrySalDHO object.</value>
		public int CusId
		{
			[DebuggerStepThrough]
			get { return m_cusId; }
			[DebuggerStepThrough]
			set { m_cusId = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The Comment value of this RcEntrySalDHO object.</value>
		public string Comment
		{
			[DebuggerStepThrough]
			get { return m_comment; }
			[DebuggerStepThrough]
			set { m_comment = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The Contact value of this RcEntrySalDHO object.</value>
		public string Contact
		{
			[DebuggerStepThrough]
			get { return m_contact; }
			[DebuggerStepThrough]
			set { m_contact = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The Address1 value of this RcEntrySalDHO object.</value>
		public string Address1
		{
			[DebuggerStepThrough]
			get { return m_address1; }
			[DebuggerStepThrough]
			set { m_address1 = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The Address2 value of this RcEntrySalDHO object.</value>
		public string Address2
		{
			[DebuggerStepThrough]
			get { return m_address2; }
			[DebuggerStepThrough]
			set { m_address2 = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The Address3 value of this RcEntrySalDHO object.</value>
		public string Address3
		{
			[DebuggerStepThrough]
			get { return m_address3; }
			[DebuggerStepThrough]
			set { m_address3 = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The Address4 value of this RcEntrySalDHO object.</value>
		public string Address4
		{
			[DebuggerStepThrough]
			get { return m_address4; }
			[DebuggerStepThrough]
			set { m_address4 = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The ShipTo1 value of this RcEntrySalDHO object.</value>
		public string ShipTo1
		{
			[DebuggerStepThrough]
			get { return m_shipTo1; }
			[DebuggerStepThrough]
			set { m_shipTo1 = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The ShipTo2 value of this RcEntrySalDHO object.</value>
		public string ShipTo2
		{
			[DebuggerStepThrough]
			get { return m_shipTo2; }
			[DebuggerStepThrough]
			set { m_shipTo2 = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The ShipTo3 value of this RcEntrySalDHO object.</value>
		public string ShipTo3
		{
			[DebuggerStepThrough]
			get { return m_shipTo3; }
			[DebuggerStepThrough]
			set { m_shipTo3 = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The ShipTo4 value of this RcEntrySalDHO object.</value>
		public string ShipTo4
		{
			[DebuggerStepThrough]
			get { return m_shipTo4; }
			[DebuggerStepThrough]
			set { m_shipTo4 = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The ShipTo5 value of this RcEntrySalDHO object.</value>
		public string ShipTo5
		{
			[DebuggerStepThrough]
			get { return m_shipTo5; }
			[DebuggerStepThrough]
			set { m_shipTo5 = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The ShipTo6 value of this RcEntrySalDHO object.</value>
		public string ShipTo6
		{
			[DebuggerStepThrough]
			get { return m_shipTo6; }
			[DebuggerStepThrough]
			set { m_shipTo6 = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The CashSale value of this RcEntrySalDHO object.</value>
		public bool CashSale
		{
			[DebuggerStepThrough]
			get { return m_cashSale; }
			[DebuggerStepThrough]
			set { m_cashSale = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The OneTime value of this RcEntrySalDHO object.</value>
		public bool OneTime
		{
			[DebuggerStepThrough]
			get { return m_oneTime; }
			[DebuggerStepThrough]
			set { m_oneTime = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The Comment1 value of this RcEntrySalDHO object.</value>
		public bool Comment1
		{
			[DebuggerStepThrough]
			get { return m_comment1; }
			[DebuggerStepThrough]
			set { m_comment1 = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The ShipTo value of this RcEntrySalDHO object.</value>
		public bool ShipTo
		{
			[DebuggerStepThrough]
			get { return m_shipTo; }
			[DebuggerStepThrough]
			set { m_shipTo = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The SO value of this RcEntrySalDHO object.</value>
		public bool SO
		{
			[DebuggerStepThrough]
			get { return m_sO; }
			[DebuggerStepThrough]
			set { m_sO = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The Quote value of this RcEntrySalDHO object.</value>
		public bool Quote
		{
			[DebuggerStepThrough]
			get { return m_quote; }
			[DebuggerStepThrough]
			set { m_quote = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The PdByCash value of this RcEntrySalDHO object.</value>
		public bool PdByCash
		{
			[DebuggerStepThrough]
			get { return m_pdByCash; }
			[DebuggerStepThrough]
			set { m_pdByCash = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The PdByCC value of this RcEntrySalDHO object.</value>
		public bool PdByCC
		{
			[DebuggerStepThrough]
			get { return m_pdByCC; }
			[DebuggerStepThrough]
			set { m_pdByCC = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The DiscPer value of this RcEntrySalDHO object.</value>
		public double DiscPer
		{
			[DebuggerStepThrough]
			get { return m_discPer; }
			[DebuggerStepThrough]
			set { m_discPer = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The DiscDay value of this RcEntrySalDHO object.</value>
		public short DiscDay
		{
			[DebuggerStepThrough]
			get { return m_discDay; }
			[DebuggerStepThrough]
			set { m_discDay = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The NetDay value of this RcEntrySalDHO object.</value>
		public short NetDay
		{
			[DebuggerStepThrough]
			get { return m_netDay; }
			[DebuggerStepThrough]
			set { m_netDay = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The DiscAmt value of this RcEntrySalDHO object.</value>
		public double DiscAmt
		{
			[DebuggerStepThrough]
			get { return m_discAmt; }
			[DebuggerStepThrough]
			set { m_discAmt = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The Shipper value of this RcEntrySalDHO object.</value>
		public string Shipper
		{
			[DebuggerStepThrough]
			get { return m_shipper; }
			[DebuggerStepThrough]
			set { m_shipper = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The CCName value of this RcEntrySalDHO object.</value>
		public string CCName
		{
			[DebuggerStepThrough]
			get { return m_cCName; }
			[DebuggerStepThrough]
			set { m_cCName = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The UseFCurr value of this RcEntrySalDHO object.</value>
		public bool UseFCurr
		{
			[DebuggerStepThrough]
			get { return m_useFCurr; }
			[DebuggerStepThrough]
			set { m_useFCurr = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The CurrncyId value of this RcEntrySalDHO object.</value>
		public int CurrncyId
		{
			[DebuggerStepThrough]
			get { return m_currncyId; }
			[DebuggerStepThrough]
			set { m_currncyId = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The ExchRate value of this RcEntrySalDHO object.</value>
		public double ExchRate
		{
			[DebuggerStepThrough]
			get { return m_exchRate; }
			[DebuggerStepThrough]
			set { m_exchRate = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The BankActId value of this RcEntrySalDHO object.</value>
		public int BankActId
		{
			[DebuggerStepThrough]
			get { return m_bankActId; }
			[DebuggerStepThrough]
			set { m_bankActId = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The OneTmName value of this RcEntrySalDHO object.</value>
		public string OneTmName
		{
			[DebuggerStepThrough]
			get { return m_oneTmName; }
			[DebuggerStepThrough]
			set { m_oneTmName = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The BankDptId value of this RcEntrySalDHO object.</value>
		public int BankDptId
		{
			[DebuggerStepThrough]
			get { return m_bankDptId; }
			[DebuggerStepThrough]
			set { m_bankDptId = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The PaidByWeb value of this RcEntrySalDHO object.</value>
		public bool PaidByWeb
		{
			[DebuggerStepThrough]
			get { return m_paidByWeb; }
			[DebuggerStepThrough]
			set { m_paidByWeb = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The SoldBy value of this RcEntrySalDHO object.</value>
		public int SoldBy
		{
			[DebuggerStepThrough]
			get { return m_soldBy; }
			[DebuggerStepThrough]
			set { m_soldBy = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The AlocToAll value of this RcEntrySalDHO object.</value>
		public bool AlocToAll
		{
			[DebuggerStepThrough]
			get { return m_alocToAll; }
			[DebuggerStepThrough]
			set { m_alocToAll = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The InvLocId value of this RcEntrySalDHO object.</value>
		public int InvLocId
		{
			[DebuggerStepThrough]
			get { return m_invLocId; }
			[DebuggerStepThrough]
			set { m_invLocId = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The TmplType value of this RcEntrySalDHO object.</value>
		public short TmplType
		{
			[DebuggerStepThrough]
			get { return m_tmplType; }
			[DebuggerStepThrough]
			set { m_tmplType = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The AddrId value of this RcEntrySalDHO object.</value>
		public int AddrId
		{
			[DebuggerStepThrough]
			get { return m_addrId; }
			[DebuggerStepThrough]
			set { m_addrId = value; }
		}
		/// <include file='Comments.xml' path='DataObjects/PropertyBody/*'/>
		///<value>The LangPref value of this RcEntrySalDHO object.</value>
		public short LangPref
		{
			[DebuggerStepThrough]
			get { return m_langPref; }
			[DebuggerStepThrough]
			set { m_langPref = value; }
		}
		/// <summary>
		/// Gets a value indicating whether or not the collection property <see cref="SalAccountLines"/> has been loaded.
		/// </summary>
		public bool HasSalAccountLinesBeenLoaded
		{
			get { return (null != m_salAccountLines); }
		}

		///<summary>
		/// The collection of DataObject that are children of this RcEntrySalDHO.
		///</summary>
		public Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList SalAccountLines
		{
			get
			{
				if (null == m_salAccountLines) m_salAccountLines = new EntityDHOList(new Sage.Simply.DataAccess.Collections.RcEntrySalLineDHODataSource(this));
				return m_salAccountLines;
			}
		}

		///<summary>
		/// Returns the unique key value of this RcEntrySalDHO.
		///</summary>
		public override KeyInfoBase Key
		{
			get { return new KeyInfo<int>(ID); }
		}

		/// <include file='Comments.xml' path='DataObjects/EnhancedEquals/*[not(self::example)]'/>
		///<param name='obj'><paramref name='obj'/> is an instance of <see cref='RcEntrySalDHO'/>.</param>
		///<returns><code><paramref name = 'obj'/></code> is an instance of <see cref='RcEntrySalDHO'/> and all of the properties have the same values.</returns>
		/// <example> Typical use of this method.
		/// <code>
		/// bool shortCircuit = obj1.Equals(obj2) ||
		///		!propertyX.Equals(myObj) ||
		///		!propertyY.Equals(myObj) ||
		///		!propertyZ.Equals(myObj);
		/// <b>return</b> otherGuy.Equals(myObj) && myObj.Equals(otherGuy) && shortCircuit;
		/// </code> When using this form of the method you can pass in any parameter and it will short circuit to false if it's not an <c>object</c>.
		/// </example>
		public override bool Equals(object o)
		{
			if (!base.Equals(o)) return false;
			RcEntrySalDHO compareTo = (RcEntrySalDHO)o;
			if (false
				|| !object.Equals(this.m_cusId, compareTo.m_cusId)
				|| !object.Equals(this.m_comment, compareTo.m_comment)
				|| !object.Equals(this.m_contact, compareTo.m_contact)
				|| !object.Equals(this.m_address1, compareTo.m_address1)
				|| !object.Equals(this.m_address2, compareTo.m_address2)
				|| !object.Equals(this.m_address3, compareTo.m_address3)
				|| !object.Equals(this.m_address4, compareTo.m_address4)
				|| !object.Equals(this.m_shipTo1, compareTo.m_shipTo1)
				|| !object.Equals(this.m_shipTo2, compareTo.m_shipTo2)
				|| !object.Equals(this.m_shipTo3, compareTo.m_shipTo3)
				|| !object.Equals(this.m_shipTo4, compareTo.m_shipTo4)
				|| !object.Equals(this.m_shipTo5, compareTo.m_shipTo5)
				|| !object.Equals(this.m_shipTo6, compareTo.m_shipTo6)
				|| !object.Equals(this.m_cashSale, compareTo.m_cashSale)
				|| !object.Equals(this.m_oneTime, compareTo.m_oneTime)
				|| !object.Equals(this.m_comment1, compareTo.m_comment1)
				|| !object.Equals(this.m_shipTo, compareTo.m_shipTo)
				|| !object.Equals(this.m_sO, compareTo.m_sO)
				|| !object.Equals(this.m_quote, compareTo.m_quote)
				|| !object.Equals(this.m_pdByCash, compareTo.m_pdByCash)
				|| !object.Equals(this.m_pdByCC, compareTo.m_pdByCC)
				|| !object.Equals(this.m_discPer, compareTo.m_discPer)
				|| !object.Equals(this.m_discDay, compareTo.m_discDay)
				|| !object.Equals(this.m_netDay, compareTo.m_netDay)
				|| !object.Equals(this.m_discAmt, compareTo.m_discAmt)
				|| !object.Equals(this.m_shipper, compareTo.m_shipper)
				|| !object.Equals(this.m_cCName, compareTo.m_cCName)
				|| !object.Equals(this.m_useFCurr, compareTo.m_useFCurr)
				|| !object.Equals(this.m_currncyId, compareTo.m_currncyId)
				|| !object.Equals(this.m_exchRate, compareTo.m_exchRate)
				|| !object.Equals(this.m_bankActId, compareTo.m_bankActId)
				|| !object.Equals(this.m_oneTmName, compareTo.m_oneTmName)
				|| !object.Equals(this.m_bankDptId, compareTo.m_bankDptId)
				|| !object.Equals(this.m_paidByWeb, compareTo.m_paidByWeb)
				|| !object.Equals(this.m_soldBy, compareTo.m_soldBy)
				|| !object.Equals(this.m_alocToAll, compareTo.m_alocToAll)
				|| !object.Equals(this.m_invLocId, compareTo.m_invLocId)
				|| !object.Equals(this.m_tmplType, compareTo.m_tmplType)
				|| !object.Equals(this.m_addrId, compareTo.m_addrId)
				|| !object.Equals(this.m_langPref, compareTo.m_langPref)
			) return false;
			if (false
				|| !object.Equals(this.m_salAccountLines, compareTo.m_salAccountLines)
			) return false;
			return true;
		}
		/// <include file='Comments.xml' path='DataObjects/GetHashCode/*[not(self::return)]'/>
		/// <return>A hash code for the current object.</return>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		/// <include file='Comments.xml' path='DataObjects/Clone/*'/>
		public override object Clone()
		{
			RcEntrySalDHO o = (RcEntrySalDHO)base.Clone();
			if (null != m_salAccountLines) o.m_salAccountLines = (EntityDHOList)((Sage.DALRONO.RALNONO.Framework.Common.Collections.DataList)this.m_salAccountLines).Clone();
			return (object)o;
		}
		/// <summary>
		/// Creates a new Revision object for this RcEntrySalDHO.
		/// </summary>
		public override Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}
	}
}
