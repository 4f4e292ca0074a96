using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// GroupExpenseIncomeAccts Data Handling Object
	/// </summary>
	[Serializable]
	public class GroupExpenseIncomeAcctsDHO : SimplyDHO
	{
		#region [ Members ]
		/// <summary>
		/// Every id starts at 0 until it is set. The group key comes first; each posting category
		/// after it has an account id (AcId) and a department id (DpId). Together that is 49 Int32
		/// values, and Equals compares each of them.
		/// </summary>
		private Int32	m_grpExpId	= 0;
		/// <summary>
		/// The holiday, regular, overtime and second overtime pairs come before the income pairs,
		/// and Equals checks them in that same order.
		/// </summary>
		private Int32	m_holAcId	= 0;
		private Int32	m_holDpId	= 0;
		private Int32	m_regAcId	= 0;
		private Int32	m_regDpId	= 0;
		private Int32	m_ovtAcId	= 0;
		private Int32	m_ovtDpId	= 0;
		private Int32	m_ovt2AcId	= 0;
		private Int32	m_ovt2DpId	= 0;
		/// <summary>
		/// Incomes A to T come in twenty pairs, each an account id followed by its department id. A
		/// new income letter needs a field pair here, a property pair below and two comparisons in
		/// Equals.
		/// </summary>
		private Int32	m_incAAcId	= 0;
		private Int32	m_incADpId	= 0;
		private Int32	m_incBAcId	= 0;
		private Int32	m_incBDpId	= 0;
		private Int32	m_incCAcId	= 0;
		private Int32	m_incCDpId	= 0;
		private Int32	m_incDAcId	= 0;
		private Int32	m_incDDpId	= 0;
		private Int32	m_incEAcId	= 0;
		private Int32	m_incEDpId	= 0;
		private Int32	m_incFAcId	= 0;
		private Int32	m_incFDpId	= 0;
		private Int32	m_incGAcId	= 0;
		private Int32	m_incGDpId	= 0;
		private Int32	m_incHAcId	= 0;
		private Int32	m_incHDpId	= 0;
		private Int32	m_incIAcId	= 0;
		private Int32	m_incIDpId	= 0;
		private Int32	m_incJAcId	= 0;
		private Int32	m_incJDpId	= 0;
		private Int32	m_incKAcId	= 0;
		private Int32	m_incKDpId	= 0;
		private Int32	m_incLAcId	= 0;
		private Int32	m_incLDpId	= 0;
		private Int32	m_incMAcId	= 0;
		private Int32	m_incMDpId	= 0;
		private Int32	m_incNAcId	= 0;
		private Int32	m_incNDpId	= 0;
		private Int32	m_incOAcId	= 0;
		private Int32	m_incODpId	= 0;
		private Int32	m_incPAcId	= 0;
		private Int32	m_incPDpId	= 0;
		private Int32	m_incQAcId	= 0;
		private Int32	m_incQDpId	= 0;
		private Int32	m_incRAcId	= 0;
		private Int32	m_incRDpId	= 0;
		private Int32	m_incSAcId	= 0;
		private Int32	m_incSDpId	= 0;
		private Int32	m_incTAcId	= 0;
		private Int32	m_incTDpId	= 0;
		#endregion [ Members ]

		#region [ Constructor/Destructor ]

		/// <summary>
		/// Default constructor
		/// </summary>
		public GroupExpenseIncomeAcctsDHO() : base()
		{
		}

		/// <summary>
		/// Construct based on the specified key
		/// </summary>
		/// <param name="grpExpId">Group Benefit unique identifier</param>
		public GroupExpenseIncomeAcctsDHO(Int32 grpExpId)
		{
		}

		#endregion [ Constructor/Destructor ]

		#region [ Properties ]

		/// <summary>
		/// Primary key of group benefit table
		/// </summary>
		public Int32 GrpExpId
		{
			// Returns the stored key, which is 0 until a value is set. Key wraps this value, so it
			// is also the value lookups by key use.
			get
			{
				return m_grpExpId;
			}

			// The setter stores the value as given, with no range check. Zero, negative and
			// duplicate ids across groups are all accepted, and the key returned by Key changes
			// with it.
			set
			{
				m_grpExpId = value;
			}
		}
		/// <summary>
		/// Holiday vacation PayID to use when subtracting from GL use holac release - use for holiday tr & user retains authority to stop subtraction
		/// </summary>
		public Int32 HolAcId
		{
			get
			{
				return m_holAcId;
			}

			// Stored as given, like every other id setter in this class. Nothing here checks that
			// the account exists or that the holiday account and department are set together.
			set
			{
				m_holAcId = value;
			}
		}
		/// <summary>
		/// Holiday vacation DislId to use when subtracting from GL use holdp release - use for holiday tr & user retains authority to stop subtraction
		/// </summary>
		public Int32 HolDpId
		{
			get
			{
				return m_holDpId;
			}

			// The department id is stored on its own, so a record can hold an account id with
			// department 0, or the other way round.
			set
			{
				m_holDpId = value;
			}
		}
		/// <summary>
		/// Regular vacation PayID to use when subtracting from GL use reglac release
		/// </summary>
		public Int32 RegAcId
		{
			get
			{
				return m_regAcId;
			}

			set
			{
				m_regAcId = value;
			}
		}
		/// <summary>
		/// Regular vacation DislId to use when subtracting from GL use regldp release
		/// </summary>
		public Int32 RegDpId
		{
			get
			{
				return m_regDpId;
			}

			set
			{
				m_regDpId = value;
			}
		}
		/// <summary>
		/// Overtime PayID to use when subtracting from GL use thelac release
		/// </summary>
		public Int32 OvtAcId
		{
			get
			{
				return m_ovtAcId;
			}

			set
			{
				m_ovtAcId = value;
			}
		}
		/// <summary>
		/// Overtime DislId to use when subtracting from GL use OVTLDP release
		/// </summary>
		public Int32 OvtDpId
		{
			get
			{
				return m_ovtDpId;
			}

			set
			{
				m_ovtDpId = value;
			}
		}
		/// <summary>
		/// Overtime PayID to use when subtracting from GL use OVT2AC release -this was for another employer but could have some uses some day b/c we do not have an OT2 in V2 Sage users define the acct for the claim
		/// </summary>
		public Int32 Ovt2AcId
		{
			get
			{
				return m_ovt2AcId;
			}

			// This second overtime pair is stored and compared in Equals the same way as the first
			// overtime pair.
			set
			{
				m_ovt2AcId = value;
			}
		}
		/// <summary>
		/// Overtime DislId to use when subtracting from GL use  OVT2DB release this is not used anymore BUT OVT2 was for another employer  but could have some uses some day b/c we do not have an OT2 in V2 Sage users define the acct for the claim
		/// </summary>
		public Int32 Ovt2DpId
		{
			get
			{
				return m_ovt2DpId;
			}

			set
			{
				m_ovt2DpId = value;
			}
		}
		/// <summary>
		/// Income a moneyid to use when adding to gl "income a" hours or dollars
		/// </summary>
		public Int32 IncAAcId
		{
			get
			{
				return m_incAAcId;
			}

			// Each income setter stores the value unchecked. A letter whose pair is never set
			// keeps 0 for both ids.
			set
			{
				m_incAAcId = value;
			}
		}
		/// <summary>
		/// Income a "debit" releaseid to use when adding to gl "income a" hours or dollars
		/// </summary>
		public Int32 IncADpId
		{
			get
			{
				return m_incADpId;
			}

			// The department id for an income letter is independent of its account id, and Equals
			// treats each half of the pair as a separate field.
			set
			{
				m_incADpId = value;
			}
		}
		/// <summary>
		/// Income b moneyid to use when adding to gl "income b" hours or dollars
		/// </summary>
		public Int32 IncBAcId
		{
			get
			{
				return m_incBAcId;
			}

			set
			{
				m_incBAcId = value;
			}
		}
		/// <summary>
		/// Income b "debit" releaseid to use when adding to gl "income b" hours or dollars
		/// </summary>
		public Int32 IncBDpId
		{
			get
			{
				return m_incBDpId;
			}

			set
			{
				m_incBDpId = value;
			}
		}
		/// <summary>
		/// Income c moneyid to use when adding to gl "income c" hours or dollars
		/// </summary>
		public Int32 IncCAcId
		{
			get
			{
				return m_incCAcId;
			}

			set
			{
				m_incCAcId = value;
			}
		}
		/// <summary>
		/// Income c "debit" releaseid to use when adding to gl "income c" hours or dollars
		/// </summary>
		public Int32 IncCDpId
		{
			get
			{
				return m_incCDpId;
			}

			set
			{
				m_incCDpId = value;
			}
		}
		/// <summary>
		/// Income d moneyid to use when adding to gl "income d" hours or dollars
		/// </summary>
		public Int32 IncDAcId
		{
			get
			{
				return m_incDAcId;
			}

			set
			{
				m_incDAcId = value;
			}
		}
		/// <summary>
		/// Income d "debit" releaseid to use when adding to gl "income d" hours or dollars
		/// </summary>
		public Int32 IncDDpId
		{
			get
			{
				return m_incDDpId;
			}

			set
			{
				m_incDDpId = value;
			}
		}
		/// <summary>
		/// Income e moneyid to use when adding to gl "income e" hours or dollars
		/// </summary>
		public Int32 IncEAcId
		{
			get
			{
				return m_incEAcId;
			}

			set
			{
				m_incEAcId = value;
			}
		}
		/// <summary>
		/// Income e "debit" releaseid to use when adding to gl "income e" hours or dollars
		/// </summary>
		public Int32 IncEDpId
		{
			get
			{
				return m_incEDpId;
			}

			set
			{
				m_incEDpId = value;
			}
		}
		/// <summary>
		/// Income f moneyid to use when adding to gl "income f" hours or dollars
		/// </summary>
		public Int32 IncFAcId
		{
			get
			{
				return m_incFAcId;
			}

			set
			{
				m_incFAcId = value;
			}
		}
		/// <summary>
		/// Income f "debit" releaseid to use when adding to gl "income f" hours or dollars
		/// </summary>
		public Int32 IncFDpId
		{
			get
			{
				return m_incFDpId;
			}

			set
			{
				m_incFDpId = value;
			}
		}
		/// <summary>
		/// Income g moneyid to use when adding to gl "income g" hours or dollars
		/// </summary>
		public Int32 IncGAcId
		{
			get
			{
				return m_incGAcId;
			}

			set
			{
				m_incGAcId = value;
			}
		}
		/// <summary>
		/// Income g "debit" releaseid to use when adding to gl "income g" hours or dollars
		/// </summary>
		public Int32 IncGDpId
		{
			get
			{
				return m_incGDpId;
			}

			set
			{
				m_incGDpId = value;
			}
		}
		/// <summary>
		/// Income h moneyid to use when adding to gl "income h" hours or dollars
		/// </summary>
		public Int32 IncHAcId
		{
			get
			{
				return m_incHAcId;
			}

			set
			{
				m_incHAcId = value;
			}
		}
		/// <summary>
		/// Income h "debit" releaseid to use when adding to gl "income h" hours or dollars
		/// </summary>
		public Int32 IncHDpId
		{
			get
			{
				return m_incHDpId;
			}

			set
			{
				m_incHDpId = value;
			}
		}
		/// <summary>
		/// Income i moneyid to use when adding to gl "income i" hours or dollars
		/// </summary>
		public Int32 IncIAcId
		{
			get
			{
				return m_incIAcId;
			}

			set
			{
				m_incIAcId = value;
			}
		}
		/// <summary>
		/// Income i "debit" releaseid to use when adding to gl "income i" hours or dollars
		/// </summary>
		public Int32 IncIDpId
		{
			get
			{
				return m_incIDpId;
			}

			set
			{
				m_incIDpId = value;
			}
		}
		/// <summary>
		/// Income j moneyid to use when adding to gl "income j" hours or dollars
		/// </summary>
		public Int32 IncJAcId
		{
			get
			{
				return m_incJAcId;
			}

			set
			{
				m_incJAcId = value;
			}
		}
		/// <summary>
		/// Income j "debit" releaseid to use when adding to gl "income j" hours or dollars
		/// </summary>
		public Int32 IncJDpId
		{
			get
			{
				return m_incJDpId;
			}

			set
			{
				m_incJDpId = value;
			}
		}
		/// <summary>
		/// Income k moneyid to use when adding to gl "income k" hours or dollars
		/// </summary>
		public Int32 IncKAcId
		{
			get
			{
				return m_incKAcId;
			}

			set
			{
				m_incKAcId = value;
			}
		}
		/// <summary>
		/// Income k "debit" releaseid to use when adding to gl "income k" hours or dollars
		/// </summary>
		public Int32 IncKDpId
		{
			get
			{
				return m_incKDpId;
			}

			set
			{
				m_incKDpId = value;
			}
		}
		/// <summary>
		/// Income l moneyid to use when adding to gl "income l" hours or dollars
		/// </summary>
		public Int32 IncLAcId
		{
			get
			{
				return m_incLAcId;
			}

			set
			{
				m_incLAcId = value;
			}
		}
		/// <summary>
		/// Income l "debit" releaseid to use when adding to gl "income l" hours or dollars
		/// </summary>
		public Int32 IncLDpId
		{
			get
			{
				return m_incLDpId;
			}

			set
			{
				m_incLDpId = value;
			}
		}
		/// <summary>
		/// Income m moneyid to use when adding to gl "income m" hours or dollars
		/// </summary>
		public Int32 IncMAcId
		{
			get
			{
				return m_incMAcId;
			}

			set
			{
				m_incMAcId = value;
			}
		}
		/// <summary>
		/// Income m "debit" releaseid to use when adding to gl "income m" hours or dollars
		/// </summary>
		public Int32 IncMDpId
		{
			get
			{
				return m_incMDpId;
			}

			set
			{
				m_incMDpId = value;
			}
		}
		/// <summary>
		/// Income n moneyid to use when adding to gl "income n" hours or dollars
		/// </summary>
		public Int32 IncNAcId
		{
			get
			{
				return m_incNAcId;
			}

			set
			{
				m_incNAcId = value;
			}
		}
		/// <summary>
		/// Income n "debit" releaseid to use when adding to gl "income n" hours or dollars
		/// </summary>
		public Int32 IncNDpId
		{
			get
			{
				return m_incNDpId;
			}

			set
			{
				m_incNDpId = value;
			}
		}
		/// <summary>
		/// Income o moneyid to use when adding to gl "income o" hours or dollars
		/// </summary>
		public Int32 IncOAcId
		{
			get
			{
				return m_incOAcId;
			}

			set
			{
				m_incOAcId = value;
			}
		}
		/// <summary>
		/// Income o "debit" releaseid to use when adding to gl "income o" hours or dollars
		/// </summary>
		public Int32 IncODpId
		{
			get
			{
				return m_incODpId;
			}

			set
			{
				m_incODpId = value;
			}
		}
		/// <summary>
		/// Income p moneyid to use when adding to gl "income p" hours or dollars
		/// </summary>
		public Int32 IncPAcId
		{
			get
			{
				return m_incPAcId;
			}

			set
			{
				m_incPAcId = value;
			}
		}
		/// <summary>
		/// Income p "debit" releaseid to use when adding to gl "income p" hours or dollars
		/// </summary>
		public Int32 IncPDpId
		{
			get
			{
				return m_incPDpId;
			}

			set
			{
				m_incPDpId = value;
			}
		}
		/// <summary>
		/// Income q moneyid to use when adding to gl "income q" hours or dollars
		/// </summary>
		public Int32 IncQAcId
		{
			get
			{
				return m_incQAcId;
			}

			set
			{
				m_incQAcId = value;
			}
		}
		/// <summary>
		/// Income q "debit" releaseid to use when adding to gl "income q" hours or dollars
		/// </summary>
		public Int32 IncQDpId
		{
			get
			{
				return m_incQDpId;
			}

			set
			{
				m_incQDpId = value;
			}
		}
		/// <summary>
		/// Income r moneyid to use when adding to gl "income r" hours or dollars
		/// </summary>
		public Int32 IncRAcId
		{
			get
			{
				return m_incRAcId;
			}

			set
			{
				m_incRAcId = value;
			}
		}
		/// <summary>
		/// Income r "debit" releaseid to use when adding to gl "income r" hours or dollars
		/// </summary>
		public Int32 IncRDpId
		{
			get
			{
				return m_incRDpId;
			}

			set
			{
				m_incRDpId = value;
			}
		}
		/// <summary>
		/// Income s moneyid to use when adding to gl "income s" hours or dollars
		/// </summary>
		public Int32 IncSAcId
		{
			get
			{
				return m_incSAcId;
			}

			set
			{
				m_incSAcId = value;
			}
		}
		/// <summary>
		/// Income s "debit" releaseid to use when adding to gl "income s" hours or dollars
		/// </summary>
		public Int32 IncSDpId
		{
			get
			{
				return m_incSDpId;
			}

			set
			{
				m_incSDpId = value;
			}
		}
		/// <summary>
		/// Income t moneyid to use when adding to gl "income t" hours or dollars
		/// </summary>
		public Int32 IncTAcId
		{
			get
			{
				return m_incTAcId;
			}

			set
			{
				m_incTAcId = value;
			}
		}
		/// <summary>
		/// Income t "debit" releaseid to use when adding to gl "income t" hours or dollars
		/// </summary>
		public Int32 IncTDpId
		{
			get
			{
				return m_incTDpId;
			}

			set
			{
				m_incTDpId = value;
			}
		}
		#endregion [ Properties ]

		#region [ Abstract Functions Impl ]
		public override KeyInfoBase Key
        {
			get
			{
				// A new key object is built from GrpExpId on every read, so a key taken before
				// GrpExpId is changed keeps the old value. For example, with GrpExpId set to 12
				// the key wraps 12; after setting it to 15, a fresh read wraps 15 while the
				// earlier key still holds 12.
				return new KeyInfo<Int32>(GrpExpId);
			}
        }
		#endregion [ Abstract Functions Impl ]

		#region [ Base Method Overrides ]

		/// <summary>
		/// Override of Equals method
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public override bool Equals(object o)
		{
			// If the base comparison rejects o, false is returned at once and none of the field
			// comparisons below run.
			if (!base.Equals(o))
				return false;

			// The cast is reached only after base.Equals has accepted o, and from here every field
			// is compared one by one. Object.Equals boxes both Int32 values and compares them by
			// value, so a field holding 5 on each side counts as equal even though the boxes are
			// separate objects.
			GroupExpenseIncomeAcctsDHO obj = (GroupExpenseIncomeAcctsDHO)o;

			// The group key is compared first, then the holiday, regular, overtime and second
			// overtime pairs, then incomes A to T, each as an account id followed by a department
			// id. The first mismatch returns false. A field added to this record also needs a line
			// in this list; without it, two records that differ only in that field would compare
			// as equal.
			if (!Object.Equals(this.m_grpExpId, obj.m_grpExpId))	return false;
			if (!Object.Equals(this.m_holAcId, obj.m_holAcId))	return false;
			if (!Object.Equals(this.m_holDpId, obj.m_holDpId))	return false;
			if (!Object.Equals(this.m_regAcId, obj.m_regAcId))	return false;
			if (!Object.Equals(this.m_regDpId, obj.m_regDpId))	return false;
			if (!Object.Equals(this.m_ovtAcId, obj.m_ovtAcId))	return false;
			if (!Object.Equals(this.m_ovtDpId, obj.m_ovtDpId))	return false;
			if (!Object.Equals(this.m_ovt2AcId, obj.m_ovt2AcId))	return false;
			if (!Object.Equals(this.m_ovt2DpId, obj.m_ovt2DpId))	return false;
			if (!Object.Equals(this.m_incAAcId, obj.m_incAAcId))	return false;
			if (!Object.Equals(this.m_incADpId, obj.m_incADpId))	return false;
			if (!Object.Equals(this.m_incBAcId, obj.m_incBAcId))	return false;
			if (!Object.Equals(this.m_incBDpId, obj.m_incBDpId))	return false;
			if (!Object.Equals(this.m_incCAcId, obj.m_incCAcId))	return false;
			if (!Object.Equals(this.m_incCDpId, obj.m_incCDpId))	return false;
			if (!Object.Equals(this.m_incDAcId, obj.m_incDAcId))	return false;
			if (!Object.Equals(this.m_incDDpId, obj.m_incDDpId))	return false;
			if (!Object.Equals(this.m_incEAcId, obj.m_incEAcId))	return false;
			if (!Object.Equals(this.m_incEDpId, obj.m_incEDpId))	return false;
			if (!Object.Equals(this.m_incFAcId, obj.m_incFAcId))	return false;
			if (!Object.Equals(this.m_incFDpId, obj.m_incFDpId))	return false;
			if (!Object.Equals(this.m_incGAcId, obj.m_incGAcId))	return false;
			if (!Object.Equals(this.m_incGDpId, obj.m_incGDpId))	return false;
			if (!Object.Equals(this.m_incHAcId, obj.m_incHAcId))	return false;
			if (!Object.Equals(this.m_incHDpId, obj.m_incHDpId))	return false;
			if (!Object.Equals(this.m_incIAcId, obj.m_incIAcId))	return false;
			if (!Object.Equals(this.m_incIDpId, obj.m_incIDpId))	return false;
			if (!Object.Equals(this.m_incJAcId, obj.m_incJAcId))	return false;
			if (!Object.Equals(this.m_incJDpId, obj.m_incJDpId))	return false;
			if (!Object.Equals(this.m_incKAcId, obj.m_incKAcId))	return false;
			if (!Object.Equals(this.m_incKDpId, obj.m_incKDpId))	return false;
			if (!Object.Equals(this.m_incLAcId, obj.m_incLAcId))	return false;
			if (!Object.Equals(this.m_incLDpId, obj.m_incLDpId))	return false;
			if (!Object.Equals(this.m_incMAcId, obj.m_incMAcId))	return false;
			if (!Object.Equals(this.m_incMDpId, obj.m_incMDpId))	return false;
			if (!Object.Equals(this.m_incNAcId, obj.m_incNAcId))	return false;
			if (!Object.Equals(this.m_incNDpId, obj.m_incNDpId))	return false;
			if (!Object.Equals(this.m_incOAcId, obj.m_incOAcId))	return false;
			if (!Object.Equals(this.m_incODpId, obj.m_incODpId))	return false;
			if (!Object.Equals(this.m_incPAcId, obj.m_incPAcId))	return false;
			if (!Object.Equals(this.m_incPDpId, obj.m_incPDpId))	return false;
			if (!Object.Equals(this.m_incQAcId, obj.m_incQAcId))	return false;
			if (!Object.Equals(this.m_incQDpId, obj.m_incQDpId))	return false;
			if (!Object.Equals(this.m_incRAcId, obj.m_incRAcId))	return false;
			if (!Object.Equals(this.m_incRDpId, obj.m_incRDpId))	return false;
			if (!Object.Equals(this.m_incSAcId, obj.m_incSAcId))	return false;
			if (!Object.Equals(this.m_incSDpId, obj.m_incSDpId))	return false;
			if (!Object.Equals(this.m_incTAcId, obj.m_incTAcId))	return false;
			if (!Object.Equals(this.m_incTDpId, obj.m_incTDpId))	return false;

			// Reached only when all 49 fields match: the group key, the four holiday, regular and
			// overtime pairs (8 values) and the twenty income pairs (40 values), so 1 + 8 + 40 =
			// 49.
			return true;
		}

		/// <summary>
		/// Override of GetHashCode method
		/// </summary>
		/// <returns>HashCode for object</returns>
		public override int GetHashCode()
		{
			// None of the fields compared in Equals feed into this hash. The value is whatever
			// base.GetHashCode gives, so changing an account or department id here does not change
			// it.
			return base.GetHashCode();
		}

		/// <summary>
		/// Override to provide a copy of this object's data
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// The copy comes entirely from base.Clone. No field is set here, so the group key and
			// every account and department id in the copy are exactly what base.Clone produced.
			GroupExpenseIncomeAcctsDHO dho = (GroupExpenseIncomeAcctsDHO)base.Clone();
			return dho;
		}
		#endregion [ Base Method Overrides ]
	}
}
