#region Using

using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.Domain.Entities.Support;

#endregion Using

namespace Sage.Simply.Domain.Entities.Reports
{
	#region TransientEntityList

	/// <summary>
	/// List of back-ordered report rows, loaded for a single vendor or customer id.
	/// </summary>
	public class BackOrderedRptDataList : TransientEntityList<BackOrderedRptData>
	{
		public void LoadVend(int id)
		{
			BackOrderedRptDataDLO lo = new BackOrderedRptDataDLO();
			// Rows are read through the global operation of ConnectionManager and added to this
			// list.
			this.TransformDHOList(lo.LoadVend(ConnectionManager.Instance.GlobalOperation, id));
		}
		public void LoadCust(int id)
		{
			BackOrderedRptDataDLO lo = new BackOrderedRptDataDLO();
			this.TransformDHOList(lo.LoadCust(ConnectionManager.Instance.GlobalOperation, id));
		}
		/// <summary>
		/// Returns a new list of the same type filled by CopyTo.
		/// </summary>
		public override object Clone()
		{
			BackOrderedRptDataList boRD = new BackOrderedRptDataList();
			this.CopyTo(boRD);
			return boRD;
		}

		/// <summary>
		/// Transforms a data hander object into an BackOrderedRptData
		/// </summary>
		/// <param name="dho"></param>
		/// <returns></returns>
		protected override BackOrderedRptData TransformDHO(TransientDHO dho)
		{
			// A DHO of any other type raises InvalidCastException here.
			BackOrderedRptDataDHO BackOrderedRptDataDHOObject = (BackOrderedRptDataDHO)dho;
			return new BackOrderedRptData(BackOrderedRptDataDHOObject);
		}
	}
	
	#endregion
}

namespace Sage.Simply.Domain.Entities.Reports
{
	#region TransientEntity

	/// <summary>
	/// Summary description for PendOrdersByVCRptData.
	/// </summary>
	public class PendOrdersByVCRptData : TransientEntity
	{
		#region Constructors

		/// <summary>
		/// Create a new PendOrdersByVCRptData.
		/// </summary>
		public PendOrdersByVCRptData()
		{
			PendOrdersByVCRptDataDHO pendOrdersByVCRptDataDHO = new PendOrdersByVCRptDataDHO();
			this.TransientDHO = pendOrdersByVCRptDataDHO;
		}

		/// <summary>
		/// Creates a new PendOrdersByVCRptData using the data contained in the PendOrdersByVCRptDataDHO.
		/// </summary>
		/// <param name="dho">PendOrdersByVCRptDataDHO with the initial values</param>
		public PendOrdersByVCRptData(PendOrdersByVCRptDataDHO dho) : base(dho)
		{
		}

		#endregion Constructors


		#region Attributes

		#region ID
		/// <summary>
		/// Gets/Sets the value of <c>ID</c>.
		/// </summary>
		public int ID
		{
			get { return this.MyTransientDHO.lId; }
			set { this.MyTransientDHO.lId = value; }
		}
		#endregion ID

		#region InvLocId
		/// <summary>
		/// Gets/Sets the value of <c>InvLocId</c>.
		/// </summary>
		public int InvLocId
		{
			get { return this.MyTransientDHO.lInvLocId; }
			set { this.MyTransientDHO.lInvLocId = value; }
		}
		#endregion InvLocId
		#region SONum
		/// <summary>
		/// Gets/Sets the value of <c>SONum</c>.
		/// </summary>
		public string SONum
		{
			get { return this.MyTransientDHO.sSONum; }
			set { this.MyTransientDHO.sSONum = value; }
		}
		#endregion SONum

		#region SODate
		/// <summary>
		/// Gets/Sets the value of <c>SODate</c>.
		/// </summary>
		public System.DateTime? SODate
		{
			get { return this.MyTransientDHO.dtSODate; }
			set { this.MyTransientDHO.dtSODate = value; }
		}
		#endregion SODate
		#region ShipDate
		/// <summary>
		/// Gets/Sets the value of <c>ShipDate</c>.
		/// </summary>
		public System.DateTime? ShipDate
		{
			get { return this.MyTransientDHO.dtShipDate; }
			set { this.MyTransientDHO.dtShipDate = value; }
		}
		#endregion ShipDate
		
		#region Total
		/// <summary>
		/// Gets/Sets the value of <c>Total</c>.
		/// </summary>
		public double Total
		{
			get { return this.MyTransientDHO.dTotal; }
			set { this.MyTransientDHO.dTotal = value; }
		}
		#endregion Total

		#region CurrncyId
		/// <summary>
		/// Gets/Sets the value of <c>CurrncyId</c>.
		/// </summary>
		public int CurrncyId
		{
			get { return this.MyTransientDHO.lCurrncyId; }
			set { this.MyTransientDHO.lCurrncyId = value; }
		}
		#endregion CurrncyId

		#region ExchRate
		/// <summary>
		/// Gets/Sets the value of <c>ExchRate</c>.
		/// </summary>
		public double ExchRate
		{
			get { return this.MyTransientDHO.dExchRate; }
			set { this.MyTransientDHO.dExchRate = value; }
		}
		#endregion ExchRate

		/// <summary>
		/// Dynamically cast TransientDHO into PendOrdersByVCRptDataDHO and return it.
		/// </summary>
		public PendOrdersByVCRptDataDHO MyTransientDHO
		{
			// The `as` cast yields null when the held DHO is of another type, so the property
			// accessors would then raise NullReferenceException.
			get { return TransientDHO as PendOrdersByVCRptDataDHO; }
		}

		#endregion Attributes
	}

	#endregion

	#region TransientEntityList

	public class PendOrdersByVCRptDataList : TransientEntityList<PendOrdersByVCRptData>
	{
		/// <summary>
		/// Sort and filter criteria are passed unchanged to the data layer.
		/// </summary>
		public void LoadVend(int id, IBasicList sortCriteria, IBasicList filterCriteria)
		{
			PendOrdersByVCRptDataDLO lo = new PendOrdersByVCRptDataDLO();
			this.TransformDHOList(lo.LoadVend(ConnectionManager.Instance.GlobalOperation, id, sortCriteria, filterCriteria));
		}
		public void LoadCust(int id, IBasicList sortCriteria, IBasicList filterCriteria)
		{
			PendOrdersByVCRptDataDLO lo = new PendOrdersByVCRptDataDLO();
			this.TransformDHOList(lo.LoadCust(ConnectionManager.Instance.GlobalOperation, id, sortCriteria, filterCriteria));
		}

		public override object Clone()
		{
			PendOrdersByVCRptDataList boRD = new PendOrdersByVCRptDataList();
			this.CopyTo(boRD);
			return boRD;
		}

		/// <summary>
		/// Transforms a data hander object into an PendOrdersByVCRptData
		/// </summary>
		/// <param name="dho"></param>
		/// <returns></returns>
		protected override PendOrdersByVCRptData TransformDHO(TransientDHO dho)
		{
			// A DHO of any other type raises InvalidCastException here.
			PendOrdersByVCRptDataDHO PendOrdersByVCRptDataDHOObject = (PendOrdersByVCRptDataDHO)dho;
			return new PendOrdersByVCRptData(PendOrdersByVCRptDataDHOObject);
		}
	}
	
	#endregion
}

namespace Sage.Simply.Domain.Entities
{
	#region TransientEntity

	/// <summary>
	/// Summary description for VCTranRptData.
	/// </summary>
	public class VCTranRptData : TransientEntity
	{
		#region Constructors

		/// <summary>
		/// Create a new VCTranRptData.
		/// </summary>
		public VCTranRptData()
		{
			VCTranRptDataDHO vCTranRptDataDHO = new VCTranRptDataDHO();
			this.TransientDHO = vCTranRptDataDHO;
		}

		/// <summary>
		/// Creates a new VCTranRptData using the data contained in the VCTranRptDataDHO.
		/// </summary>
		/// <param name="dho">VCTranRptDataDHO with the initial values</param>
		public VCTranRptData(VCTranRptDataDHO dho) : base(dho)
		{
		}

		#endregion Constructors


		#region Attributes

		#region CusTr_lId
		/// <summary>
		/// Gets/Sets the value of <c>CusTr_lId</c>.
		/// </summary>
		public int CusTr_lId
		{
			// The CusTr properties read and write the tVenTr fields of the DHO, so vendor and
			// customer rows share one shape.
			get { return this.MyTransientDHO.tVenTr_lId; }
			set { this.MyTransientDHO.tVenTr_lId = value; }
		}
		#endregion

		#region VenId
		/// <summary>
		/// Gets/Sets the value of <c>VenId</c>.
		/// </summary>
		public int VenId
		{
			get { return this.MyTransientDHO.lVenId; }
			set { this.MyTransientDHO.lVenId = value; }
		}
		#endregion

		#region CusTr_dtDate
		/// <summary>
		/// Gets/Sets the value of <c>CusTr_dtDate</c>.
		/// </summary>
		public System.DateTime? CusTr_dtDate
		{
			get { return this.MyTransientDHO.tVenTr_dtDate; }
			set { this.MyTransientDHO.tVenTr_dtDate = value; }
		}
		#endregion

		#region CusTr_sSource
		/// <summary>
		/// Gets/Sets the value of <c>CusTr_sSource</c>.
		/// </summary>
		public string CusTr_sSource
		{
			get { return this.MyTransientDHO.tVenTr_sSource; }
			set { this.MyTransientDHO.tVenTr_sSource = value; }
		}
		#endregion

		#region CusTr_nTranType
		/// <summary>
		/// Gets/Sets the value of <c>CusTr_nTranType</c>.
		/// </summary>
		public short CusTr_nTranType
		{
			get { return this.MyTransientDHO.tVenTr_nTranType; }
			set { this.MyTransientDHO.tVenTr_nTranType = value; }
		}
		#endregion

		#region PreTaxAmt
		/// <summary>
		/// Gets/Sets the value of <c>PreTaxAmt</c>.
		/// </summary>
		public double PreTaxAmt
		{
			get { return this.MyTransientDHO.dPreTaxAmt; }
			set { this.MyTransientDHO.dPreTaxAmt = value; }
		}
		#endregion

		#region DiscPer
		/// <summary>
		/// Gets/Sets the value of <c>DiscPer</c>.
		/// </summary>
		public double DiscPer
		{
			get { return this.MyTransientDHO.dDiscPer; }
			set { this.MyTransientDHO.dDiscPer = value; }
		}
		#endregion

		#region DiscDay
		/// <summary>
		/// Gets/Sets the value of <c>DiscDay</c>.
		/// </summary>
		public short DiscDay
		{
			get { return this.MyTransientDHO.nDiscDay; }
			set { this.MyTransientDHO.nDiscDay = value; }
		}
		#endregion

		#region NetDay
		/// <summary>
		/// Gets/Sets the value of <c>NetDay</c>.
		/// </summary>
		public short NetDay
		{
			get { return this.MyTransientDHO.nNetDay; }
			set { this.MyTransientDHO.nNetDay = value; }
		}
		#endregion

		#region HasDetail
		/// <summary>
		/// Gets/Sets the value of <c>HasDetail</c>.
		/// </summary>
		public bool HasDetail
		{
			get { return this.MyTransientDHO.bHasDetail; }
			set { this.MyTransientDHO.bHasDetail = value; }
		}
		#endregion

		#region NotRecd
		/// <summary>
		/// Gets/Sets the value of <c>NotRecd</c>.
		/// </summary>
		public bool NotRecd
		{
			get { return this.MyTransientDHO.bNotRecd; }
			set { this.MyTransientDHO.bNotRecd = value; }
		}
		#endregion

		#region DiscBfrTx
		/// <summary>
		/// Gets/Sets the value of <c>DiscBfrTx</c>.
		/// </summary>
		public bool DiscBfrTx
		{
			get { return this.MyTransientDHO.bDiscBfrTx; }
			set { this.MyTransientDHO.bDiscBfrTx = value; }
		}
		#endregion

		#region IsCash
		/// <summary>
		/// Gets/Sets the value of <c>IsCash</c>.
		/// </summary>
		public bool IsCash
		{
			get { return this.MyTransientDHO.bIsCash; }
			set { this.MyTransientDHO.bIsCash = value; }
		}
		#endregion

		#region IsForCurr
		/// <summary>
		/// Gets/Sets the value of <c>IsForCurr</c>.
		/// </summary>
		public bool IsForCurr
		{
			get { return this.MyTransientDHO.bIsForCurr; }
			set { this.MyTransientDHO.bIsForCurr = value; }
		}
		#endregion

		#region CurrncyId
		/// <summary>
		/// Gets/Sets the value of <c>CurrncyId</c>.
		/// </summary>
		public int CurrncyId
		{
			get { return this.MyTransientDHO.lCurrncyId; }
			set { this.MyTransientDHO.lCurrncyId = value; }
		}
		#endregion

		#region CusTr_dExchRate
		/// <summary>
		/// Gets/Sets the value of <c>CusTr_dExchRate</c>.
		/// </summary>
		public double CusTr_dExchRate
		{
			get { return this.MyTransientDHO.tVenTr_dExchRate; }
			set { this.MyTransientDHO.tVenTr_dExchRate = value; }
		}
		#endregion

		#region JECashId
		/// <summary>
		/// Gets/Sets the value of <c>JECashId</c>.
		/// </summary>
		public int JECashId
		{
			get { return this.MyTransientDHO.lJECashId; }
			set { this.MyTransientDHO.lJECashId = value; }
		}
		#endregion

		#region Ref
		/// <summary>
		/// Gets/Sets the value of <c>Ref</c>.
		/// </summary>
		public string Ref
		{
			get { return this.MyTransientDHO.sRef; }
			set { this.MyTransientDHO.sRef = value; }
		}
		#endregion

		#region OrdId
		/// <summary>
		/// Gets/Sets the value of <c>OrdId</c>.
		/// </summary>
		public int OrdId
		{
			get { return this.MyTransientDHO.lOrdId; }
			set { this.MyTransientDHO.lOrdId = value; }
		}
		#endregion

		#region PdType
		/// <summary>
		/// Gets/Sets the value of <c>PdType</c>.
		/// </summary>
		public short PdType
		{
			get { return this.MyTransientDHO.nPdType; }
			set { this.MyTransientDHO.nPdType = value; }
		}
		#endregion

		#region CreditNam
		/// <summary>
		/// Gets/Sets the value of <c>CreditNam</c>.
		/// </summary>
		public string CreditNam
		{
			get { return this.MyTransientDHO.sCreditNam; }
			set { this.MyTransientDHO.sCreditNam = value; }
		}
		#endregion

		#region PPFilled
		/// <summary>
		/// Gets/Sets the value of <c>PPFilled</c>.
		/// </summary>
		public bool PPFilled
		{
			get { return this.MyTransientDHO.bPPFilled; }
			set { this.MyTransientDHO.bPPFilled = value; }
		}
		#endregion

		#region CusTrDt_lId
		/// <summary>
		/// Gets/Sets the value of <c>CusTrDt_lId</c>.
		/// </summary>
		public int CusTrDt_lId
		{
			// Detail-level fields use the tVenTrDt fields, which are kept separate from the header
			// fields of the same name.
			get { return this.MyTransientDHO.tVenTrDt_lId; }
			set { this.MyTransientDHO.tVenTrDt_lId = value; }
		}
		#endregion

		#region ASDate
		/// <summary>
		/// Gets/Sets the value of <c>ASDate</c>.
		/// </summary>
		public System.DateTime? ASDate
		{
			get { return this.MyTransientDHO.dtASDate; }
			set { this.MyTransientDHO.dtASDate = value; }
		}
		#endregion

		#region ASTime
		/// <summary>
		/// Gets/Sets the value of <c>ASTime</c>.
		/// </summary>
		public System.DateTime? ASTime
		{
			get { return this.MyTransientDHO.tmASTime; }
			set { this.MyTransientDHO.tmASTime = value; }
		}
		#endregion

		#region ASUserId
		/// <summary>
		/// Gets/Sets the value of <c>ASUserId</c>.
		/// </summary>
		public string ASUserId
		{
			get { return this.MyTransientDHO.sASUserId; }
			set { this.MyTransientDHO.sASUserId = value; }
		}
		#endregion

		#region ASOrgId
		/// <summary>
		/// Gets/Sets the value of <c>ASOrgId</c>.
		/// </summary>
		public string ASOrgId
		{
			get { return this.MyTransientDHO.sASOrgId; }
			set { this.MyTransientDHO.sASOrgId = value; }
		}
		#endregion

		#region CusTrId
		/// <summary>
		/// Gets/Sets the value of <c>CusTrId</c>.
		/// </summary>
		public int CusTrId
		{
			get { return this.MyTransientDHO.lVenTrId; }
			set { this.MyTransientDHO.lVenTrId = value; }
		}
		#endregion

		#region CusTrDt_dtDate
		/// <summary>
		/// Gets/Sets the value of <c>CusTrDt_dtDate</c>.
		/// </summary>
		public System.DateTime? CusTrDt_dtDate
		{
			get { return this.MyTransientDHO.tVenTrDt_dtDate; }
			set { this.MyTransientDHO.tVenTrDt_dtDate = value; }
		}
		#endregion

		#region Amount
		/// <summary>
		/// Gets/Sets the value of <c>Amount</c>.
		/// </summary>
		public double Amount
		{
			get { return this.MyTransientDHO.dAmount; }
			set { this.MyTransientDHO.dAmount = value; }
		}
		#endregion

		#region AmtHm
		/// <summary>
		/// Gets/Sets the value of <c>AmtHm</c>.
		/// </summary>
		public double AmtHm
		{
			get { return this.MyTransientDHO.dAmtHm; }
			set { this.MyTransientDHO.dAmtHm = value; }
		}
		#endregion

		#region CusTrDt_sSource
		/// <summary>
		/// Gets/Sets the value of <c>CusTrDt_sSource</c>.
		/// </summary>
		public string CusTrDt_sSource
		{
			get { return this.MyTransientDHO.tVenTrDt_sSource; }
			set { this.MyTransientDHO.tVenTrDt_sSource = value; }
		}
		#endregion

		#region CusTrDt_nTranType
		/// <summary>
		/// Gets/Sets the value of <c>CusTrDt_nTranType</c>.
		/// </summary>
		public short CusTrDt_nTranType
		{
			get { return this.MyTransientDHO.tVenTrDt_nTranType; }
			set { this.MyTransientDHO.tVenTrDt_nTranType = value; }
		}
		#endregion

		#region BnkAcctId
		/// <summary>
		/// Gets/Sets the value of <c>BnkAcctId</c>.
		/// </summary>
		public int BnkAcctId
		{
			get { return this.MyTransientDHO.lBnkAcctId; }
			set { this.MyTransientDHO.lBnkAcctId = value; }
		}
		#endregion

		#region HistTran
		/// <summary>
		/// Gets/Sets the value of <c>HistTran</c>.
		/// </summary>
		public bool HistTran
		{
			get { return this.MyTransientDHO.bHistTran; }
			set { this.MyTransientDHO.bHistTran = value; }
		}
		#endregion

		#region CCard
		/// <summary>
		/// Gets/Sets the value of <c>CCard</c>.
		/// </summary>
		public bool CCard
		{
			get { return this.MyTransientDHO.bCCard; }
			set { this.MyTransientDHO.bCCard = value; }
		}
		#endregion

		#region CusTrDt_dExchRate
		/// <summary>
		/// Gets/Sets the value of <c>CusTrDt_dExchRate</c>.
		/// </summary>
		public double CusTrDt_dExchRate
		{
			get { return this.MyTransientDHO.tVenTrDt_dExchRate; }
			set { this.MyTransientDHO.tVenTrDt_dExchRate = value; }
		}
		#endregion

		#region ChqId
		/// <summary>
		/// Gets/Sets the value of <c>ChqId</c>.
		/// </summary>
		public int ChqId
		{
			get { return this.MyTransientDHO.lChqId; }
			set { this.MyTransientDHO.lChqId = value; }
		}
		#endregion

		#region BankDptId
		/// <summary>
		/// Gets/Sets the value of <c>BankDptId</c>.
		/// </summary>
		public int BankDptId
		{
			get { return this.MyTransientDHO.lBankDptId; }
			set { this.MyTransientDHO.lBankDptId = value; }
		}
		#endregion

		#region spare
		/// <summary>
		/// Gets/Sets the value of <c>spare</c>.
		/// </summary>
		public int spare
		{
			get { return this.MyTransientDHO.spare; }
			set { this.MyTransientDHO.spare = value; }
		}
		#endregion

		#region AmtOwg
		/// <summary>
		/// Gets/Sets the value of <c>AmtOwg</c>.
		/// </summary>
		public double AmtOwg
		{
			get { return this.MyTransientDHO.dAmtOwg; }
			set { this.MyTransientDHO.dAmtOwg = value; }
		}
		#endregion

		#region Reversed
		/// <summary>
		/// Gets/Sets the value of <c>Reversed</c>.
		/// </summary>
		public bool Reversed
		{
			get { return this.MyTransientDHO.bReversed; }
			set { this.MyTransientDHO.bReversed = value; }
		}
		#endregion

		/// <summary>
		/// Dynamically cast TransientDHO into VCTranRptDataDHO and return it.
		/// </summary>
		public VCTranRptDataDHO MyTransientDHO
		{
			// Returns null when the held DHO is not a VCTranRptDataDHO.
			get { return TransientDHO as VCTranRptDataDHO; }
		}

		#endregion Attributes
	}

	#endregion
}

namespace Sage.Simply.Domain.Entities.Reports
{
	#region TransientEntity

	/// <summary>
	/// Summary description for VendCustRptData.
	/// </summary>
	public class VendCustRptData : TransientEntity, IVendCustRptData
	{
		#region Constructors

		/// <summary>
		/// Create a new VendCustRptData.
		/// </summary>
		public VendCustRptData()
		{
			VendCustRptDataDHO vendCustRptDataDHO = new VendCustRptDataDHO();
			this.TransientDHO = vendCustRptDataDHO;
		}

		/// <summary>
		/// Creates a new VendCustRptData using the data contained in the VendCustRptDataDHO.
		/// </summary>
		/// <param name="dho">VendCustRptDataDHO with the initial values</param>
		public VendCustRptData(VendCustRptDataDHO dho) : base(dho)
		{
		}

		#endregion Constructors


		#region Attributes

		#region ID
		/// <summary>
		/// Gets/Sets the value of <c>ID</c>.
		/// </summary>
		public int ID
		{
			get { return this.MyTransientDHO.lId; }
			set { this.MyTransientDHO.lId = value; }
		}
		#endregion

		#region Name
		/// <summary>
		/// Gets/Sets the value of <c>Name</c>.
		/// </summary>
		public string Name
		{
			get { return this.MyTransientDHO.sName; }
			set { this.MyTransientDHO.sName = value; }
		}
		#endregion

		#region CurrencyId
		/// <summary>
		/// Gets/Sets the value of <c>CurrencyId</c>.
		/// </summary>
		public int CurrencyId
		{
			get { return this.MyTransientDHO.lCurrncyId; }
			set { this.MyTransientDHO.lCurrncyId = value; }
		}
		#endregion

		#region DepartmentID
		/// <summary>
		/// Gets/Sets the value of <c>DepartmentID</c>.
		/// </summary>
		public int DepartmentID
		{
			// DepartmentID is backed by the DHO's default department field.
			get { return this.MyTransientDHO.lDfltDptId; }
			set { this.MyTransientDHO.lDfltDptId = value; }
		}
		#endregion

		#region TotalDue
		/// <summary>
		/// Gets/Sets the value of <c>TotalDue</c>.
		/// </summary>
		public Double TotalDue
		{
			get { return this.MyTransientDHO.totalDue; }
			set { this.MyTransientDHO.totalDue = value; }
		}
		#endregion
		/// <summary>
		/// Dynamically cast TransientDHO into VendCustRptDataDHO and return it.
		/// </summary>
		public VendCustRptDataDHO MyTransientDHO
		{
			// Returns null when the held DHO is not a VendCustRptDataDHO.
			get { return TransientDHO as VendCustRptDataDHO; }
		}

		#endregion Attributes
	}

	#endregion
}
namespace Sage.Simply.Domain.Entities
{
	#region Helper classes

	public class RptAccessMapping
	{
		#region Static Instance and Init

		/// <summary>
		/// Shared for the whole process and built lazily by the Instance getter.
		/// </summary>
		private static RptAccessMapping m_instance;
		public static RptAccessMapping Instance
		{
			get 
			{ 
				// The instance is created on first use and Init runs before it is returned, so
				// callers always see both maps built.
				if (m_instance == null)
				{
					m_instance = new RptAccessMapping();
					m_instance.Init();
				}
				return m_instance; 
			}
		}
		#endregion

		private Dictionary<int, UnmanagedRptAccessModule> m_mapRptIdToUnmanagedModule;
		private Dictionary<UnmanagedRptAccessModule, List<int>> m_mapUnmanagedModuleToRptId;
		private int m_numOfRecsUnmanaged;

		private Dictionary<ManagedRptAccessModule, List<int>> m_mapManagedModuleToRptId;
		private int m_numOfRecsManaged;
	
		public Dictionary<int, UnmanagedRptAccessModule> MapRptIdToUnmanagedModule { get { return m_mapRptIdToUnmanagedModule; } }
		public Dictionary<UnmanagedRptAccessModule, List<int>> MapUnmanagedModuleToRptId { get { return m_mapUnmanagedModuleToRptId; } }
		public Dictionary<ManagedRptAccessModule, List<int>> MapManagedModuleToRptId { get { return m_mapManagedModuleToRptId; } }


        #region Public methods

		/// <summary>
		/// Fills the list in place with one entry for each mapped report the list lacks, owned by
		/// the ID of the given UnmanagedRptAccess. Entries already in the list are never changed or
		/// removed.
		/// </summary>
		public void CheckRptAccessList(List<RptAccess> rptAccessList, UnmanagedRptAccess unmanaged, RptAccess access)
		{
			//Check if the list has all reports in the mapping defined (old lists may need to be filled)
			if (m_numOfRecsManaged == rptAccessList.Count)
				return;

			// This is captured before the loop because the loop adds entries. Once the first one
			// is added, Count is no longer zero.
			bool listIsEmpty = rptAccessList.Count == 0; //we need to know this at the end of the loop
			bool userIsAdmin = unmanaged.IsAdmin;

			foreach(KeyValuePair<ManagedRptAccessModule, List<int>> pair in m_mapManagedModuleToRptId)
			{
				foreach (int rptId in pair.Value)
				{
					//If the report is not in the list then create a new one with the correct info
					if (listIsEmpty || !this.ContainsReportID(rptAccessList, rptId))
					{
						// CreateInstance on the passed-in template builds each new entry, so every
						// entry added has the template's concrete type. The template itself is
						// never added to the list.
						RptAccess newAccess = (RptAccess)access.CreateInstance();
						newAccess.ID = unmanaged.ID;
						newAccess.ReportId = rptId;
						// Admins get access 1 on every report without consulting the module flags.
						if (userIsAdmin) //set access to true
						{
							newAccess.Access = 1;
						}
						else //Check for access
						{
							// The indexer raises KeyNotFoundException when rptId is missing from
							// the unmanaged map. Every report id added to the managed map must
							// therefore also appear in the unmanaged map.
							UnmanagedRptAccessModule module = this.m_mapRptIdToUnmanagedModule[rptId];
							// Access is stored as a short, 1 for allowed and 0 for denied, taken
							// from the matching unmanaged module flag.
							newAccess.Access = (short)(unmanaged.CanReportModule(module) ? 1 : 0);
						}
						rptAccessList.Add(newAccess);
						
					}
				}
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Both maps must be built before the check, because the assert compares the record counts
		/// each builder sets.
		/// </summary>
		private void Init()
		{
			this.BuildUnmanagedRptAccessMap();
			this.BuildManagedRptAccessMap();
			// Only the totals are compared: 20+2+8+2 = 32 unmanaged against 19+13 = 32 managed.
			// Moving an id between modules keeps this passing, but adding an id to one map only
			// fails it.
			SimplyAssert.IsTrue(m_numOfRecsUnmanaged == m_numOfRecsManaged,"Some reports are missing"); 
		}
		private void BuildUnmanagedRptAccessMap()
		{
			#region Map Rpt Access Module
			// A report id may appear under only one module. The reverse map built below uses
			// Dictionary.Add, which raises ArgumentException on a duplicate id.
			m_mapUnmanagedModuleToRptId = new Dictionary<UnmanagedRptAccessModule,List<int>>();
			//General Ledger
			{
				List<int> idList = new List<int>();
				idList.Add(244); //Chart of Accounts Listing
				idList.Add(240); //General Ledger Detail
				idList.Add(241); //General Ledger Summary
				idList.Add(319); //General Ledger Reconciliation
				idList.Add(242); //Transactions by Batch
				idList.Add(243); //Transactions by Batch Recap
				idList.Add(289); //Trial Balance
				idList.Add(383); //Balance Sheet
				idList.Add(290); //Profit and Loss
				idList.Add(291); //P&L by Department
				idList.Add(297); //Comparative Balance Sheet
				idList.Add(298); //Comparative P&L
				idList.Add(299); //Comparative P&L by Department
				idList.Add(391); //Profit and Loss by Timeframe
				idList.Add(392); //P&L by Department by Timeframe
				idList.Add(393); //Budgeted Profit and Loss
				idList.Add(227); //Dashboard
				idList.Add(379); //Cashflow Projection
				idList.Add(257); //CustomReports
				idList.Add(228); //Automated Reports
				m_mapUnmanagedModuleToRptId.Add(UnmanagedRptAccessModule.GJ , idList);
			}
			{//General Journal
				List<int> idList = new List<int>();
				idList.Add(221); //General Journal
				idList.Add(300); //Transaction Audit
				m_mapUnmanagedModuleToRptId.Add(UnmanagedRptAccessModule.GL , idList); 
			}
			{//BRAccess
				List<int> idList = new List<int>();
				idList.Add(318); //Reconciliation Audit
				idList.Add(245); //Bank Account and Transaction List
				idList.Add(229); //Receipts                      
				idList.Add(412); //Bank Deposit Review
				idList.Add(246); //Outstanding Checks
				idList.Add(247); //Reconciliation Summary
				idList.Add(312); //Unpresented Deposits
				idList.Add(346); //Cashflow Report				
				m_mapUnmanagedModuleToRptId.Add(UnmanagedRptAccessModule.BR , idList);
			}
			{//DSAccess
				List<int> idList = new List<int>();
				idList.Add(381); //Department by Category
				idList.Add(407); //Company Details
				m_mapUnmanagedModuleToRptId.Add(UnmanagedRptAccessModule.DS , idList);
			}
			#endregion

			// The count is reset before summing, because the total drives the completeness check
			// in CheckRptAccessList.
			m_numOfRecsUnmanaged = 0;
			m_mapRptIdToUnmanagedModule = new Dictionary<int,UnmanagedRptAccessModule>();
			foreach(KeyValuePair<UnmanagedRptAccessModule, List<int>> pair in m_mapUnmanagedModuleToRptId)
			{
				m_numOfRecsUnmanaged += pair.Value.Count;
				foreach (int id in pair.Value)
				{
					// This builds the reverse lookup used for non-admin users in
					// CheckRptAccessList.
					m_mapRptIdToUnmanagedModule.Add(id, pair.Key);
				}
			}		
		}

		private void BuildManagedRptAccessMap()
		{
			#region Map Managed Rpt Access Module
			// The ids here are the full set of reports a permission list is expected to hold.
			// Adding an id here also requires adding it to the unmanaged map.
			m_mapManagedModuleToRptId = new Dictionary<ManagedRptAccessModule,List<int>>();
			{
				List<int> idList = new List<int>(); //Financials
				idList.Add(244); //Chart of Accounts Listing
				idList.Add(240); //General Ledger Detail
				idList.Add(241); //General Ledger Summary
				idList.Add(319); //General Ledger Reconciliation
				idList.Add(242); //Transactions by Batch
				idList.Add(243); //Transactions by Batch Recap
				idList.Add(289); //Trial Balance
				idList.Add(383); //Balance Sheet
				idList.Add(290); //Profit and Loss
				idList.Add(291); //P&L by Department
				idList.Add(297); //Comparative Balance Sheet
				idList.Add(298); //Comparative P&L
				idList.Add(299); //Comparative P&L by Department
				idList.Add(391); //Profit and Loss by Timeframe
				idList.Add(392); //P&L by Department by Timeframe
				idList.Add(393); //Budgeted Profit and Loss
				idList.Add(227); //Dashboard
				idList.Add(379); //Cashflow Projection
				idList.Add(257); //CustomReports
				m_mapManagedModuleToRptId.Add(ManagedRptAccessModule.Financials , idList);

                idList = new List<int>(); //Banking
                idList.Add(221); //General Journal
                idList.Add(300); //Transaction Audit
                idList.Add(228); //Automated Reports
                idList.Add(318); //Reconciliation Audit
                idList.Add(245); //Bank Account and Transaction List
                idList.Add(229); //Receipts                      
                idList.Add(381); //Department by Category
                idList.Add(407); //Company Details
                idList.Add(412); //Bank Deposit Review
                idList.Add(246); //Outstanding Checks
                idList.Add(247); //Reconciliation Summary
                idList.Add(312); //Unpresented Deposits
				idList.Add(346); //Cashflow Report
                m_mapManagedModuleToRptId.Add(ManagedRptAccessModule.Banking, idList);
			}

			#endregion
			// This total is the target count that CheckRptAccessList compares the list length
			// against.
			m_numOfRecsManaged = 0;
			foreach (KeyValuePair<ManagedRptAccessModule, List<int>> pair in m_mapManagedModuleToRptId)
			{
					m_numOfRecsManaged += pair.Value.Count;
			}		

		}

		/// <summary>
		/// Linear search by ReportId. It returns false on an empty list.
		/// </summary>
		private bool ContainsReportID(List<RptAccess> rptAccessList, int reportId)
		{
			foreach (RptAccess rptAccess in rptAccessList)
			{
				if (rptAccess.ReportId == reportId) return true;
			}
			return false;
		}

		#endregion
	}

	/// <summary>
	/// Holds the report flag for each access module of a user or role, together with its ID and
	/// admin status, for use by RptAccessMapping.
	/// </summary>
	public class UnmanagedRptAccess
	{
		Dictionary<UnmanagedRptAccessModule, bool> m_access;
		int m_id;
		bool m_isAdmin;

		public UnmanagedRptAccess(User user)
		{
			m_id = user.ID;
			m_isAdmin = user.Admin;

			 // All sixteen modules get an entry, so CanReportModule finds any module these
			 // constructors know about.
			 m_access = new Dictionary<UnmanagedRptAccessModule, bool>();
			 m_access.Add(UnmanagedRptAccessModule.GL, User.PassHasReport(user.GLAccess)); 
			 m_access.Add(UnmanagedRptAccessModule.GJ, User.PassHasReport(user.GJAccess)); 
			 m_access.Add(UnmanagedRptAccessModule.BR, User.PassHasReport(user.BRAccess)); 
			 m_access.Add(UnmanagedRptAccessModule.DS, User.PassHasReport(user.DSAccess)); 
			 m_access.Add(UnmanagedRptAccessModule.PA, User.PassHasReport(user.PAAccess)); 
			 m_access.Add(UnmanagedRptAccessModule.PUJ, User.PassHasReport(user.PUJAccess)); 
			 m_access.Add(UnmanagedRptAccessModule.PYJ, User.PassHasReport(user.PYJAccess)); 
			 m_access.Add(UnmanagedRptAccessModule.RE, User.PassHasReport(user.REAccess)); 
			 m_access.Add(UnmanagedRptAccessModule.SJ, User.PassHasReport(user.SJAccess)); 
			 m_access.Add(UnmanagedRptAccessModule.RJ, User.PassHasReport(user.RJAccess)); 
			 m_access.Add(UnmanagedRptAccessModule.PR, User.PassHasReport(user.PRAccess)); 
			 m_access.Add(UnmanagedRptAccessModule.PRJ, User.PassHasReport(user.PRJAccess)); 
			 m_access.Add(UnmanagedRptAccessModule.INV, User.PassHasReport(user.INAccess)); 
			 m_access.Add(UnmanagedRptAccessModule.IJ, User.PassHasReport(user.IJAccess)); 
			 m_access.Add(UnmanagedRptAccessModule.PJ, User.PassHasReport(user.PJAccess)); 
			 m_access.Add(UnmanagedRptAccessModule.TB, User.PassHasReport(user.TBAccess)); 
		}

		/// <summary>
		/// A role with FullAccess is treated the same way as an admin user.
		/// </summary>
		public UnmanagedRptAccess(UserRole userRole)
		{
		    m_id = userRole.ID;
		    m_isAdmin = userRole.FullAccess;

		    m_access = new Dictionary<UnmanagedRptAccessModule, bool>();
		    m_access.Add(UnmanagedRptAccessModule.GL, User.PassHasReport(userRole.GLAccess));
		    m_access.Add(UnmanagedRptAccessModule.GJ, User.PassHasReport(userRole.GJAccess));
		    m_access.Add(UnmanagedRptAccessModule.BR, User.PassHasReport(userRole.BRAccess));
		    m_access.Add(UnmanagedRptAccessModule.DS, User.PassHasReport(userRole.DSAccess));
		    m_access.Add(UnmanagedRptAccessModule.PA, User.PassHasReport(userRole.PAAccess));
		    m_access.Add(UnmanagedRptAccessModule.PUJ, User.PassHasReport(userRole.PUJAccess));
		    m_access.Add(UnmanagedRptAccessModule.PYJ, User.PassHasReport(userRole.PYJAccess));
		    m_access.Add(UnmanagedRptAccessModule.RE, User.PassHasReport(userRole.REAccess));
		    m_access.Add(UnmanagedRptAccessModule.SJ, User.PassHasReport(userRole.SJAccess));
		    m_access.Add(UnmanagedRptAccessModule.RJ, User.PassHasReport(userRole.RJAccess));
		    m_access.Add(UnmanagedRptAccessModule.PR, User.PassHasReport(userRole.PRAccess));
		    m_access.Add(UnmanagedRptAccessModule.PRJ, User.PassHasReport(userRole.PRJAccess));
		    m_access.Add(UnmanagedRptAccessModule.INV, User.PassHasReport(userRole.INAccess));
		    m_access.Add(UnmanagedRptAccessModule.IJ, User.PassHasReport(userRole.IJAccess));
		    m_access.Add(UnmanagedRptAccessModule.PJ, User.PassHasReport(userRole.PJAccess));
		    m_access.Add(UnmanagedRptAccessModule.TB, User.PassHasReport(userRole.TBAccess));
		}
		public int ID { get { return m_id; } }
		public bool IsAdmin { get { return m_isAdmin; } }
		/// <summary>
		/// An unknown module triggers an assert and then returns false, so missing modules deny
		/// access.
		/// </summary>
		public bool CanReportModule(UnmanagedRptAccessModule module)
		{
			if (m_access.ContainsKey(module))
			{
				return m_access[module];
			}
			SimplyAssert.IsTrue(false, "UnmanagedRptAccessModule not found");
			return false;
		}
	}

    /// <summary>
    /// Converts Money to and from DBNull, String and double. Any other source or destination type
    /// is handed to the base TypeConverter.
    /// </summary>
    public class MoneyTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // DBNull is accepted as a source so that database nulls can be bound without a
            // separate check.
            if (sourceType == typeof(System.DBNull) || sourceType == typeof(String) || sourceType == typeof(double))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // A null or DBNull value becomes a Money of zero instead of raising, so empty database
            // columns read as a zero amount.
            if(value==null || value.GetType() == typeof(System.DBNull))
                return new Money(0);
            if (value is String)
            {
                // Text goes through SimplyFormat.StringToDouble, so the parsing rules are
                // SimplyFormat's and the culture argument passed in is not used here.
                return new Money(SimplyFormat.StringToDouble((String)value));
            }
            if (value is double)
            {
                return new Money((double)value);
            }
            return base.ConvertFrom(context, culture, value);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(String))
            {
                // The value is cast straight to Money, so anything else passed in raises
                // InvalidCastException rather than falling back to the base converter.
                Money money = (Money)value;
                return money.ToString();
            }
            if (destinationType == typeof(double))
            {
                // Only the Amount is returned, so any other state the Money holds is dropped when
                // converting to double.
                return ((Money)value).Amount;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
	#endregion
}
