/*
 * Abstract data grid row that holds thirteen budget period amounts as Money, Period1 through
 * Period13. Each is an abstract read/write property, so subclasses supply the storage.
 */
namespace Simply.Domain.Ledgers
{
	public abstract class BudgetLine : Sage.Simply.Common.DataGridLine
	{
		public abstract Sage.Simply.Domain.Entities.Money Period1
		{
			get;
			set;
		}

		public abstract Sage.Simply.Domain.Entities.Money Period2
		{
			get;
			set;
		}

		public abstract Sage.Simply.Domain.Entities.Money Period3
		{
			get;
			set;
		}

		public abstract Sage.Simply.Domain.Entities.Money Period4
		{
			get;
			set;
		}

		public abstract Sage.Simply.Domain.Entities.Money Period5
		{
			get;
			set;
		}

		public abstract Sage.Simply.Domain.Entities.Money Period6
		{
			get;
			set;
		}

		public abstract Sage.Simply.Domain.Entities.Money Period7
		{
			get;
			set;
		}

		public abstract Sage.Simply.Domain.Entities.Money Period8
		{
			get;
			set;
		}

		public abstract Sage.Simply.Domain.Entities.Money Period9
		{
			get;
			set;
		}

		public abstract Sage.Simply.Domain.Entities.Money Period10
		{
			get;
			set;
		}

		public abstract Sage.Simply.Domain.Entities.Money Period11
		{
			get;
			set;
		}

		public abstract Sage.Simply.Domain.Entities.Money Period12
		{
			get;
			set;
		}

		public abstract Sage.Simply.Domain.Entities.Money Period13
		{
			get;
			set;
		}
	}
}
