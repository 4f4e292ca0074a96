/*
 * Holds one LinkedAccountsLine record as a serializable object. CompId and LineNum identify the
 * record, and 40 further int fields hold its values. The properties only store and return their
 * backing fields, with no checks. Key turns the two identifying fields into a LinkActKey wrapped
 * in KeyInfo. Equals compares the base state and then every one of the 42 fields. Clone defers to
 * the base class, and CreateNewRevision supplies a new AuditStampRevision. Set CompId and LineNum
 * before reading Key, because Key is rebuilt from them on each read.
 */
namespace Sage.Simply.DataAccess
{
	using System;
	using System.Diagnostics;
	using System.Xml.Serialization;

	using Sage.Simply.Common;
	using Sage.Simply.DataTypes;

	using Sage.Simply.DataAccess;


	using Sage.DALRONO.RALNONO.Framework;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;

	using Sage.Simply.DataAccess.KeyInfoWrapper;
	

	/// <summary>
	/// Marks the type for runtime serialization. Every field declared in this class is an int or a
	/// short, so these fields add no object references to the serialized graph.
	/// </summary>
	[Serializable()]
	public class LinkedAccountsLineDHO : SimplyDHO
	{
		/// <summary>
		/// Leaves every field at zero, so a record made this way has the key CompId 0, LineNum 0
		/// until both are assigned.
		/// </summary>
		public LinkedAccountsLineDHO()
		{
		}

		/// <summary>
		/// The arguments set CompId and LineNum, so the record is keyed on construction.
		/// </summary>
		public LinkedAccountsLineDHO( int compId, short lineNum )
		{
		#region PropertyInitialization
			// Only the two key fields are set here; the 40 value fields stay at zero until they
			// are assigned through their properties.
			m_compId = compId;
			m_lineNum = lineNum;
		#endregion
		}
		#region Properties

		/// <summary>
		/// First part of the key. Key and Equals both read it, so changing it on a record that is
		/// already in use changes that record's identity.
		/// </summary>
		private int m_compId;
		public int CompId
		{
			// DebuggerStepThrough makes the debugger step over this accessor instead of into it;
			// the same attribute is on every accessor in this class.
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
		/// Second part of the key. As a short it holds -32768 to 32767. A larger int must be cast
		/// to fit and then wraps; for example, (short)32768 is -32768.
		/// </summary>
		private short m_lineNum;
		public short LineNum
		{
			[DebuggerStepThrough]
			get
			{
				return m_lineNum;
			}
			[DebuggerStepThrough]
			set
			{
				m_lineNum = value;
			}
		}
		/// <summary>
		/// This field and each following m_acN field up to m_acNQpipEx is stored and returned
		/// exactly as given, with no range check. Each one is also compared in Equals, so a new
		/// field added here needs a matching check there before it counts toward equality.
		/// </summary>
		private int m_acNcashV;
		public int AcNcashV
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNcashV;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNcashV = value;
			}
		}
		private int m_acNcashC;
		public int AcNcashC
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNcashC;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNcashC = value;
			}
		}
		private int m_acNcashE;
		public int AcNcashE
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNcashE;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNcashE = value;
			}
		}
		private int m_acNaccRec;
		public int AcNaccRec
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNaccRec;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNaccRec = value;
			}
		}
		private int m_acNaccPay;
		public int AcNaccPay
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNaccPay;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNaccPay = value;
			}
		}
		private int m_acNholOwe;
		public int AcNholOwe
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNholOwe;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNholOwe = value;
			}
		}
		private int m_acNqTipPy;
		public int AcNqTipPy
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNqTipPy;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNqTipPy = value;
			}
		}
		private int m_acNretErn;
		public int AcNretErn
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNretErn;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNretErn = value;
			}
		}
		private int m_acNcurErn;
		public int AcNcurErn
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNcurErn;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNcurErn = value;
			}
		}
		private int m_acNFrRev;
		public int AcNFrRev
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNFrRev;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNFrRev = value;
			}
		}
		private int m_acNsalDis;
		public int AcNsalDis
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNsalDis;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNsalDis = value;
			}
		}
		private int m_acNFrExp;
		public int AcNFrExp
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNFrExp;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNFrExp = value;
			}
		}
		private int m_acNuicExp;
		public int AcNuicExp
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNuicExp;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNuicExp = value;
			}
		}
		private int m_acNcppExp;
		public int AcNcppExp
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNcppExp;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNcppExp = value;
			}
		}
		private int m_acNqppExp;
		public int AcNqppExp
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNqppExp;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNqppExp = value;
			}
		}
		private int m_acNwcbExp;
		public int AcNwcbExp
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNwcbExp;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNwcbExp = value;
			}
		}
		private int m_acNqHipEx;
		public int AcNqHipEx
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNqHipEx;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNqHipEx = value;
			}
		}
		private int m_acNehtExp;
		public int AcNehtExp
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNehtExp;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNehtExp = value;
			}
		}
		private int m_acNadcExp;
		public int AcNadcExp
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNadcExp;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNadcExp = value;
			}
		}
		private int m_acNpurDis;
		public int AcNpurDis
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNpurDis;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNpurDis = value;
			}
		}
		private int m_acNinvAdj;
		public int AcNinvAdj
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNinvAdj;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNinvAdj = value;
			}
		}
		private int m_acNTkDuty;
		public int AcNTkDuty
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNTkDuty;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNTkDuty = value;
			}
		}
		private int m_acNActCon;
		public int AcNActCon
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNActCon;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNActCon = value;
			}
		}
		private int m_acNinTran;
		public int AcNinTran
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNinTran;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNinTran = value;
			}
		}
		private int m_acNPrePyC;
		public int AcNPrePyC
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNPrePyC;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNPrePyC = value;
			}
		}
		private int m_acNPrePay;
		public int AcNPrePay
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNPrePay;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNPrePay = value;
			}
		}
		private int m_acNPrePyP;
		public int AcNPrePyP
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNPrePyP;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNPrePyP = value;
			}
		}
		private int m_acNUExpAP;
		public int AcNUExpAP
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNUExpAP;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNUExpAP = value;
			}
		}
		private int m_acNUExpBP;
		public int AcNUExpBP
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNUExpBP;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNUExpBP = value;
			}
		}
		private int m_acNUExpCP;
		public int AcNUExpCP
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNUExpCP;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNUExpCP = value;
			}
		}
		private int m_acNUExpDP;
		public int AcNUExpDP
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNUExpDP;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNUExpDP = value;
			}
		}
		private int m_acNUExpEP;
		public int AcNUExpEP
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNUExpEP;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNUExpEP = value;
			}
		}
		private int m_acNUExpAE;
		public int AcNUExpAE
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNUExpAE;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNUExpAE = value;
			}
		}
		private int m_acNUExpBE;
		public int AcNUExpBE
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNUExpBE;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNUExpBE = value;
			}
		}
		private int m_acNUExpCE;
		public int AcNUExpCE
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNUExpCE;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNUExpCE = value;
			}
		}
		private int m_acNUExpDE;
		public int AcNUExpDE
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNUExpDE;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNUExpDE = value;
			}
		}
		private int m_acNUExpEE;
		public int AcNUExpEE
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNUExpEE;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNUExpEE = value;
			}
		}
		private int m_acNRQPay;
		public int AcNRQPay
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNRQPay;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNRQPay = value;
			}
		}
		private int m_acNRQBank;
		public int AcNRQBank
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNRQBank;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNRQBank = value;
			}
		}
		private int m_acNQpipEx;
		public int AcNQpipEx
		{
			[DebuggerStepThrough]
			get
			{
				return m_acNQpipEx;
			}
			[DebuggerStepThrough]
			set
			{
				m_acNQpipEx = value;
			}
		}
		#endregion

		/// <summary>
		/// Rebuilt on every read rather than cached, so it always reflects the current CompId and
		/// LineNum. For example, CompId 5 and LineNum 2 give a KeyInfo wrapping LinkActKey(5, 2),
		/// and each read returns a new object.
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				return new KeyInfo<LinkActKey>(
				new LinkActKey( CompId, LineNum ));
			}
		}

		/// <summary>
		/// Equality requires the base state to match, and then every one of the 42 fields declared
		/// here in declaration order. The first mismatch returns false without checking the
		/// remaining fields.
		/// </summary>
		public override bool Equals(object o)
		{
			// The base comparison runs first, so any state held by SimplyDHO must already match
			// before this class's own fields are looked at.
			if ( !(base.Equals(o)) )
			{
				return false;
			}

			// This is a direct cast. If o reaches this point and is not a LinkedAccountsLineDHO or
			// a subclass of it, the cast throws InvalidCastException instead of returning false.
			LinkedAccountsLineDHO item = (LinkedAccountsLineDHO)o;

			// object.Equals boxes both values and compares them by value, so 7 and 7 count as
			// equal. The two key fields are compared before any value field.
			if ( !object.Equals(this.m_compId, item.m_compId ))
			{
				return false;
			}
			if ( !object.Equals(this.m_lineNum, item.m_lineNum ))
			{
				return false;
			}
			// Each m_acN field from here on is compared the same way. Two records with the same
			// key but m_acNcashV values of 100 and 101 are therefore not equal.
			if ( !object.Equals(this.m_acNcashV, item.m_acNcashV ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNcashC, item.m_acNcashC ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNcashE, item.m_acNcashE ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNaccRec, item.m_acNaccRec ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNaccPay, item.m_acNaccPay ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNholOwe, item.m_acNholOwe ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNqTipPy, item.m_acNqTipPy ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNretErn, item.m_acNretErn ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNcurErn, item.m_acNcurErn ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNFrRev, item.m_acNFrRev ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNsalDis, item.m_acNsalDis ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNFrExp, item.m_acNFrExp ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNuicExp, item.m_acNuicExp ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNcppExp, item.m_acNcppExp ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNqppExp, item.m_acNqppExp ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNwcbExp, item.m_acNwcbExp ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNqHipEx, item.m_acNqHipEx ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNehtExp, item.m_acNehtExp ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNadcExp, item.m_acNadcExp ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNpurDis, item.m_acNpurDis ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNinvAdj, item.m_acNinvAdj ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNTkDuty, item.m_acNTkDuty ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNActCon, item.m_acNActCon ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNinTran, item.m_acNinTran ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNPrePyC, item.m_acNPrePyC ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNPrePay, item.m_acNPrePay ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNPrePyP, item.m_acNPrePyP ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNUExpAP, item.m_acNUExpAP ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNUExpBP, item.m_acNUExpBP ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNUExpCP, item.m_acNUExpCP ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNUExpDP, item.m_acNUExpDP ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNUExpEP, item.m_acNUExpEP ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNUExpAE, item.m_acNUExpAE ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNUExpBE, item.m_acNUExpBE ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNUExpCE, item.m_acNUExpCE ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNUExpDE, item.m_acNUExpDE ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNUExpEE, item.m_acNUExpEE ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNRQPay, item.m_acNRQPay ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNRQBank, item.m_acNRQBank ))
			{
				return false;
			}
			if ( !object.Equals(this.m_acNQpipEx, item.m_acNQpipEx ))
			{
				return false;
			}

			// Reached only when the base comparison and all 42 field comparisons agree.
			return true;
		}

		/// <summary>
		/// The hash comes only from the base class and none of the fields here feed it. Records
		/// that differ only in these fields may share a hash, which is allowed because Equals still
		/// tells them apart.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
		public override Object Clone()
		{
			// No field is copied here. The result is whatever base.Clone returns, cast to this
			// type, so any copying of CompId, LineNum and the 40 value fields depends on the base
			// implementation.
			LinkedAccountsLineDHO result = (LinkedAccountsLineDHO)base.Clone();
			return result;
		}

		/// <summary>
		/// Each call returns a new AuditStampRevision, so no revision object is shared between
		/// calls or between records.
		/// </summary>
		public override Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}
	}
}
