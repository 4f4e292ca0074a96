using Sage.Simply.DataAccess;


namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This implements an ListRec for use with an AcctListRecMgr. It has all properties of the AccountListRec.
	/// </summary>
	public class AcctListRecConsd : AccountListRec
	{
		#region Constructors

		/// <summary>
		/// The default constructor
		/// </summary>
		public AcctListRecConsd()
		{
		}

		/// <summary>
		/// A constructor for an AccountListRec.
		/// </summary>
		public AcctListRecConsd(AcctListRecConsdDHO dho) : base(dho)
		{
		}

		#endregion Constructors

		#region ListRec Fields/Properties

		/// <summary>
		/// This is the sum of all subaccounts' CurrentBalance (YTC)
		/// </summary>
		[StatusField(false)]
		public Money CurrentBalanceAllSubs
		{
			get
			{
				// Home-currency sums are stored as bare amounts and tagged with the home currency
				// when read.
				return new Money(MyTransientDHO.SumOfdYtc, Currencies.Instance.GetHomeCurrency());
			}
			set
			{
				MyTransientDHO.SumOfdYtc = value.Amount;
			}
		}

		/// <summary>
		/// This is the sum of all subaccounts' CurrentBalance (YTC)
		/// for last year
		/// </summary>
		[StatusField(false)]
		public Money CurrentBalanceAllSubsLY
		{
			get
			{
				return new Money(MyTransientDHO.SumOfdYtcLY, Currencies.Instance.GetHomeCurrency());
			}
			set
			{
				MyTransientDHO.SumOfdYtcLY = value.Amount;
			}
		}

		/// <summary>
		/// This is the sum of all subaccounts' ForeignCurrentBalance (YTC)
		/// </summary>
		[StatusField(false)]
		public Money FrgnCurrentBalanceAllSubs
		{
			get
			{
				// Foreign sums are tagged with the record's own Currency.
				return new Money(MyTransientDHO.SumOfdForYtc, Currency);
			}
			set
			{
				MyTransientDHO.SumOfdForYtc = value.Amount;
			}
		}

		/// <summary>
		/// This is the sum of all subaccounts' ForeignCurrentBalance (YTC)
		/// for last year
		/// </summary>
		[StatusField(false)]
		public Money FrgnCurrentBalanceAllSubsLY
		{
			get
			{
				return new Money(MyTransientDHO.SumOfdForYtcLY, Currency);
			}
			set
			{
				MyTransientDHO.SumOfdForYtcLY = value.Amount;
			}
		}

		/// <summary>
		/// This is the sum of all subaccounts' StartBalance (YTS)
		/// </summary>
		[StatusField(false)]
		public Money StartBalanceAllSubs
		{
			get
			{
				return new Money(MyTransientDHO.SumOfdYts, Currencies.Instance.GetHomeCurrency());
			}
			set
			{
				MyTransientDHO.SumOfdYts = value.Amount;
			}
		}

		/// <summary>
		/// This is the sum of all subaccounts' StartBalance (YTS)
		/// for last year
		/// </summary>
		[StatusField(false)]
		public Money StartBalanceAllSubsLY
		{
			get
			{
				return new Money(MyTransientDHO.SumOfdYtsLY, Currencies.Instance.GetHomeCurrency());
			}
			set
			{
				MyTransientDHO.SumOfdYtsLY = value.Amount;
			}
		}

		/// <summary>
		/// This is the sum of all subaccounts' ForeignStartBalance (YTS)
		/// </summary>
		[StatusField(false)]
		public Money FrgnStartBalanceAllSubs
		{
			get
			{
				return new Money(MyTransientDHO.SumOfdForYts, Currency);
			}
			set
			{
				MyTransientDHO.SumOfdForYts = value.Amount;
			}
		}

		/// <summary>
		/// This is the sum of all subaccounts' ForeignStartBalance (YTS)
		/// for last year
		/// </summary>
		[StatusField(false)]
		public Money FrgnStartBalanceAllSubsLY
		{
			get
			{
				return new Money(MyTransientDHO.SumOfdForYtsLY, Currency);
			}
			set
			{
				MyTransientDHO.SumOfdForYtsLY = value.Amount;
			}
		}

		#endregion ListRec Fields/Properties

		#region Other Properties

		/// <summary>
		/// This property is used internally by this ListRec collection. This property should be avoided
		/// by users of this ListRec.
		/// </summary>
		public AcctListRecConsdDHO MyTransientDHO
		{
			get
			{
				// Returns null if the holder is of another type; the sum properties would then
				// throw.
				return TransientDHO as AcctListRecConsdDHO;
			}
		}


		#endregion Other Properties

		#region Framework implementation

		/// <summary>
		/// Framework implementation.
		/// </summary>
		protected override void ZeroDBObject()
		{
			// A new empty holder clears all subaccount sums.
			TransientDHO = new AcctListRecConsdDHO();
		}

		#endregion Framework implementation

	}
}
