/*
 * A wrapper over a TransactionDetailDHO that exposes one combined transaction row. It carries
 * header fields such as the header id, date, source, payment terms and exchange rate, and detail
 * fields such as the detail id, amounts, bank account and audit data. Every property reads or
 * writes the matching holder field directly, with no validation or change notification of its own,
 * so the holder is the only state. The holder is either created empty by the parameterless
 * constructor or handed in by the other constructor.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

namespace Sage.Simply.Domain.Entities
{
	#pragma warning disable 1591// Ignore the Warnings About Documentation Comments // Sage Coding Guideline

	public class TransactionDetail : TransientEntity
	{
	#region Constructors
	public TransactionDetail() : base()
	{
		// Installing a new, empty TransactionDetailDHO gives every property below a holder to read
		// from and write to.
		TransactionDetailDHO myDHO = new TransactionDetailDHO();
		TransientDHO = myDHO;
	}

	/// <summary>
	/// Wraps an existing holder; the properties then read and write that holder's values.
	/// </summary>
	public TransactionDetail(TransactionDetailDHO dho) : base(dho)
	{
	}
	#endregion

	#region Properties
	/// <summary>
	/// The new modifier makes this member hide any inherited member of the same name. Code that
	/// holds this object through a base-type reference reaches the inherited member, not this
	/// accessor; the same applies to the other members marked new.
	/// </summary>
	public new int HeaderId
	{
		get
		{
			return MyTransientDHO.lHeaderId;
		}

		set
		{
			MyTransientDHO.lHeaderId = value;
		}
	}

	public new int VenCusId
	{
		get
		{
			return MyTransientDHO.lVenCusId;
		}

		set
		{
			MyTransientDHO.lVenCusId = value;
		}
	}

	public new System.Nullable<DateTime> HeaderDate
	{
		get
		{
			return MyTransientDHO.dtHeaderDate;
		}

		set
		{
			MyTransientDHO.dtHeaderDate = value;
		}
	}

	public new string HeaderSource
	{
		get
		{
			return MyTransientDHO.sHeaderSource;
		}

		set
		{
			MyTransientDHO.sHeaderSource = value;
		}
	}

	public new short HeaderTranType
	{
		get
		{
			return MyTransientDHO.nHeaderTranType;
		}

		set
		{
			MyTransientDHO.nHeaderTranType = value;
		}
	}

	public new double PreTaxAmt
	{
		get
		{
			return MyTransientDHO.dPreTaxAmt;
		}

		set
		{
			MyTransientDHO.dPreTaxAmt = value;
		}
	}

	public new double DiscPer
	{
		get
		{
			return MyTransientDHO.dDiscPer;
		}

		set
		{
			MyTransientDHO.dDiscPer = value;
		}
	}

	public new short DiscDay
	{
		get
		{
			return MyTransientDHO.nDiscDay;
		}

		set
		{
			MyTransientDHO.nDiscDay = value;
		}
	}

	public new short NetDay
	{
		get
		{
			return MyTransientDHO.nNetDay;
		}

		set
		{
			MyTransientDHO.nNetDay = value;
		}
	}

	public new bool HasDetail
	{
		get
		{
			return MyTransientDHO.bHasDetail;
		}

		set
		{
			MyTransientDHO.bHasDetail = value;
		}
	}

	public new bool NotRecd
	{
		get
		{
			return MyTransientDHO.bNotRecd;
		}

		set
		{
			MyTransientDHO.bNotRecd = value;
		}
	}

	public new bool DiscBfrTx
	{
		get
		{
			return MyTransientDHO.bDiscBfrTx;
		}

		set
		{
			MyTransientDHO.bDiscBfrTx = value;
		}
	}

	public new bool IsCash
	{
		get
		{
			return MyTransientDHO.bIsCash;
		}

		set
		{
			MyTransientDHO.bIsCash = value;
		}
	}

	public new bool IsForCurr
	{
		get
		{
			return MyTransientDHO.bIsForCurr;
		}

		set
		{
			MyTransientDHO.bIsForCurr = value;
		}
	}

	public new int CurrncyId
	{
		get
		{
			return MyTransientDHO.lCurrncyId;
		}

		set
		{
			MyTransientDHO.lCurrncyId = value;
		}
	}

	/// <summary>
	/// The header and the detail keep separate exchange rates in separate holder fields, so setting
	/// HeaderExchRate leaves DetailExchRate unchanged, and the reverse is also true.
	/// </summary>
	public new double HeaderExchRate
	{
		get
		{
			return MyTransientDHO.dHeaderExchRate;
		}

		set
		{
			MyTransientDHO.dHeaderExchRate = value;
		}
	}

	public new int JECashId
	{
		get
		{
			return MyTransientDHO.lJECashId;
		}

		set
		{
			MyTransientDHO.lJECashId = value;
		}
	}

	public new string Ref
	{
		get
		{
			return MyTransientDHO.sRef;
		}

		set
		{
			MyTransientDHO.sRef = value;
		}
	}

	public new int OrdId
	{
		get
		{
			return MyTransientDHO.lOrdId;
		}

		set
		{
			MyTransientDHO.lOrdId = value;
		}
	}

	public new short PdType
	{
		get
		{
			return MyTransientDHO.nPdType;
		}

		set
		{
			MyTransientDHO.nPdType = value;
		}
	}

	public new string CreditNam
	{
		get
		{
			return MyTransientDHO.sCreditNam;
		}

		set
		{
			MyTransientDHO.sCreditNam = value;
		}
	}

	public new bool PPFilled
	{
		get
		{
			return MyTransientDHO.bPPFilled;
		}

		set
		{
			MyTransientDHO.bPPFilled = value;
		}
	}

	public int DetailId
	{
		get
		{
			return MyTransientDHO.lDetailId;
		}

		set
		{
			MyTransientDHO.lDetailId = value;
		}
	}

	/// <summary>
	/// These four AS fields are the parts that the AuditStamp property combines. They can only be
	/// set one at a time here, because AuditStamp itself has no setter.
	/// </summary>
	public System.Nullable<DateTime> ASDate
	{
		get
		{
			return MyTransientDHO.dtASDate;
		}

		set
		{
			MyTransientDHO.dtASDate = value;
		}
	}

	public System.Nullable<DateTime> ASTime
	{
		get
		{
			return MyTransientDHO.tmASTime;
		}

		set
		{
			MyTransientDHO.tmASTime = value;
		}
	}

	public string ASUserId
	{
		get
		{
			return MyTransientDHO.sASUserId;
		}

		set
		{
			MyTransientDHO.sASUserId = value;
		}
	}

	public string ASOrgId
	{
		get
		{
			return MyTransientDHO.sASOrgId;
		}

		set
		{
			MyTransientDHO.sASOrgId = value;
		}
	}

	public int VenCusTrId
	{
		get
		{
			return MyTransientDHO.lVenCusTrId;
		}

		set
		{
			MyTransientDHO.lVenCusTrId = value;
		}
	}

	public System.Nullable<DateTime> DetailDate
	{
		get
		{
			return MyTransientDHO.dtDetailDate;
		}

		set
		{
			MyTransientDHO.dtDetailDate = value;
		}
	}

	/// <summary>
	/// Amount and AmtHm are stored independently. Nothing in this class derives one from the other
	/// through an exchange rate, so a caller that changes one must set the other itself.
	/// </summary>
	public double Amount
	{
		get
		{
			return MyTransientDHO.dAmount;
		}

		set
		{
			MyTransientDHO.dAmount = value;
		}
	}

	public double AmtHm
	{
		get
		{
			return MyTransientDHO.dAmtHm;
		}

		set
		{
			MyTransientDHO.dAmtHm = value;
		}
	}

	public string DetailSource
	{
		get
		{
			return MyTransientDHO.sDetailSource;
		}

		set
		{
			MyTransientDHO.sDetailSource = value;
		}
	}

	public short DetailTranType
	{
		get
		{
			return MyTransientDHO.nDetailTranType;
		}

		set
		{
			MyTransientDHO.nDetailTranType = value;
		}
	}

	public int BnkAcctId
	{
		get
		{
			return MyTransientDHO.lBnkAcctId;
		}

		set
		{
			MyTransientDHO.lBnkAcctId = value;
		}
	}

	public bool HistTran
	{
		get
		{
			return MyTransientDHO.bHistTran;
		}

		set
		{
			MyTransientDHO.bHistTran = value;
		}
	}

	public bool CCard
	{
		get
		{
			return MyTransientDHO.bCCard;
		}

		set
		{
			MyTransientDHO.bCCard = value;
		}
	}

	public double DetailExchRate
	{
		get
		{
			return MyTransientDHO.dDetailExchRate;
		}

		set
		{
			MyTransientDHO.dDetailExchRate = value;
		}
	}

	public int ChqId
	{
		get
		{
			return MyTransientDHO.lChqId;
		}

		set
		{
			MyTransientDHO.lChqId = value;
		}
	}

	public int BankDptId
	{
		get
		{
			return MyTransientDHO.lBankDptId;
		}

		set
		{
			MyTransientDHO.lBankDptId = value;
		}
	}

	public int WebStore
	{
		get
		{
			return MyTransientDHO.bWebStore;
		}

		set
		{
			MyTransientDHO.bWebStore = value;
		}
	}

	public double AmtOwg
	{
		get
		{
			return MyTransientDHO.dAmtOwg;
		}

		set
		{
			MyTransientDHO.dAmtOwg = value;
		}
	}

	public new bool Reversed
	{
		get
		{
			return MyTransientDHO.bReversed;
		}

		set
		{
			MyTransientDHO.bReversed = value;
		}
	}

	public AuditStamp AuditStamp
	{
		get
		{
			// Builds a new AuditStamp from the four AS properties on every read. Changing the
			// returned object does not change this row; to update it, assign ASDate, ASTime,
			// ASUserId and ASOrgId instead.
			return new AuditStamp(ASDate, ASTime, ASUserId, ASOrgId);
		}
	}

	#endregion
	#region BizRules

	#endregion
	#region Suggested Business Rules

	#endregion
	#region Suggested Methods

	#endregion

	#region Protected Properties
	/// <summary>
	/// Exposes the DataObject as its proper type
	/// </summary>
	public TransactionDetailDHO MyTransientDHO
	{
		get
		{
			// The as cast returns null when the installed holder is some other type, and each
			// property above would then throw a NullReferenceException when accessed.
			return TransientDHO as TransactionDetailDHO;
		}
	}
	#endregion
	#region Private Methods
	#endregion
	}
}
#pragma warning restore // Restore the warnings // Sage Coding Guideline
